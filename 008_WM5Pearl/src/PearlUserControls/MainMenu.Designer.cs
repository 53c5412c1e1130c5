namespace WM5Pearl.PearlUserControls
{
   partial class MainMenu
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
         this.lblText5 = new System.Windows.Forms.Label();
         this.lblULine5 = new System.Windows.Forms.Label();
         this.lbl7 = new System.Windows.Forms.Label();
         this.lbl5 = new System.Windows.Forms.Label();
         this.lbl4 = new System.Windows.Forms.Label();
         this.lblText4 = new System.Windows.Forms.Label();
         this.lblULine4 = new System.Windows.Forms.Label();
         this.lblText8 = new System.Windows.Forms.Label();
         this.lblULine8 = new System.Windows.Forms.Label();
         this.pictureBox1 = new WM5Pearl.PearlUserControls.Display.VersionPictureBox();
         this.pan5 = new System.Windows.Forms.Panel();
         this.lbl8 = new System.Windows.Forms.Label();
         this.lblText7 = new System.Windows.Forms.Label();
         this.lblULine7 = new System.Windows.Forms.Label();
         this.pan8 = new System.Windows.Forms.Panel();
         this.pan7 = new System.Windows.Forms.Panel();
         this.pan4 = new System.Windows.Forms.Panel();
         this.lbl1 = new System.Windows.Forms.Label();
         this.lblHeaderText = new System.Windows.Forms.Label();
         this.pan1 = new System.Windows.Forms.Panel();
         this.lblText1 = new System.Windows.Forms.Label();
         this.lblULine1 = new System.Windows.Forms.Label();
         this.lblHeader = new System.Windows.Forms.Label();
         this.lblText3 = new System.Windows.Forms.Label();
         this.panHeader = new System.Windows.Forms.Panel();
         this.label9 = new System.Windows.Forms.Label();
         this.lbl3 = new System.Windows.Forms.Label();
         this.lblULine2 = new System.Windows.Forms.Label();
         this.pan3 = new System.Windows.Forms.Panel();
         this.lblULine3 = new System.Windows.Forms.Label();
         this.lblText2 = new System.Windows.Forms.Label();
         this.pan2 = new System.Windows.Forms.Panel();
         this.lbl2 = new System.Windows.Forms.Label();
         this.pan6 = new System.Windows.Forms.Panel();
         this.lbl6 = new System.Windows.Forms.Label();
         this.lblText6 = new System.Windows.Forms.Label();
         this.lblULine6 = new System.Windows.Forms.Label();
         this.pan5.SuspendLayout();
         this.pan8.SuspendLayout();
         this.pan7.SuspendLayout();
         this.pan4.SuspendLayout();
         this.pan1.SuspendLayout();
         this.panHeader.SuspendLayout();
         this.pan3.SuspendLayout();
         this.pan2.SuspendLayout();
         this.pan6.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblText5
         // 
         this.lblText5.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText5.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText5.Location = new System.Drawing.Point(34, 1);
         this.lblText5.Name = "lblText5";
         this.lblText5.Size = new System.Drawing.Size(176, 16);
         this.lblText5.Text = "Fuel Reconciliation";
         // 
         // lblULine5
         // 
         this.lblULine5.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine5.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine5.Location = new System.Drawing.Point(1, 9);
         this.lblULine5.Name = "lblULine5";
         this.lblULine5.Size = new System.Drawing.Size(234, 12);
         this.lblULine5.Text = "....................................................................";
         this.lblULine5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lbl7
         // 
         this.lbl7.BackColor = System.Drawing.Color.Black;
         this.lbl7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl7.ForeColor = System.Drawing.Color.Black;
         this.lbl7.Location = new System.Drawing.Point(15, 1);
         this.lbl7.Name = "lbl7";
         this.lbl7.Size = new System.Drawing.Size(17, 17);
         this.lbl7.Text = "G";
         this.lbl7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lbl5
         // 
         this.lbl5.BackColor = System.Drawing.Color.Black;
         this.lbl5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl5.ForeColor = System.Drawing.Color.Black;
         this.lbl5.Location = new System.Drawing.Point(15, 1);
         this.lbl5.Name = "lbl5";
         this.lbl5.Size = new System.Drawing.Size(17, 17);
         this.lbl5.Text = "E";
         this.lbl5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lbl4
         // 
         this.lbl4.BackColor = System.Drawing.Color.Black;
         this.lbl4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl4.ForeColor = System.Drawing.Color.Black;
         this.lbl4.Location = new System.Drawing.Point(15, 1);
         this.lbl4.Name = "lbl4";
         this.lbl4.Size = new System.Drawing.Size(17, 17);
         this.lbl4.Text = "D";
         this.lbl4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblText4
         // 
         this.lblText4.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText4.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText4.Location = new System.Drawing.Point(34, 1);
         this.lblText4.Name = "lblText4";
         this.lblText4.Size = new System.Drawing.Size(176, 16);
         this.lblText4.Text = "View closed rentals";
         // 
         // lblULine4
         // 
         this.lblULine4.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine4.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine4.Location = new System.Drawing.Point(1, 9);
         this.lblULine4.Name = "lblULine4";
         this.lblULine4.Size = new System.Drawing.Size(234, 12);
         this.lblULine4.Text = "....................................................................";
         this.lblULine4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblText8
         // 
         this.lblText8.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText8.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText8.Location = new System.Drawing.Point(34, 2);
         this.lblText8.Name = "lblText8";
         this.lblText8.Size = new System.Drawing.Size(176, 18);
         this.lblText8.Text = "Logoff";
         // 
         // lblULine8
         // 
         this.lblULine8.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine8.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine8.Location = new System.Drawing.Point(1, 12);
         this.lblULine8.Name = "lblULine8";
         this.lblULine8.Size = new System.Drawing.Size(234, 12);
         this.lblULine8.Text = "....................................................................";
         this.lblULine8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pictureBox1
         // 
         this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
         this.pictureBox1.Location = new System.Drawing.Point(0, 218);
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.Size = new System.Drawing.Size(240, 102);
         this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
         this.pictureBox1.Version = null;
         // 
         // pan5
         // 
         this.pan5.BackColor = System.Drawing.Color.Black;
         this.pan5.Controls.Add(this.lbl5);
         this.pan5.Controls.Add(this.lblText5);
         this.pan5.Controls.Add(this.lblULine5);
         this.pan5.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan5.Location = new System.Drawing.Point(0, 121);
         this.pan5.Name = "pan5";
         this.pan5.Size = new System.Drawing.Size(240, 23);
         this.pan5.Visible = false;
         // 
         // lbl8
         // 
         this.lbl8.BackColor = System.Drawing.Color.Black;
         this.lbl8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl8.ForeColor = System.Drawing.Color.Black;
         this.lbl8.Location = new System.Drawing.Point(16, 1);
         this.lbl8.Name = "lbl8";
         this.lbl8.Size = new System.Drawing.Size(17, 17);
         this.lbl8.Text = "H";
         this.lbl8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblText7
         // 
         this.lblText7.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText7.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText7.Location = new System.Drawing.Point(34, 1);
         this.lblText7.Name = "lblText7";
         this.lblText7.Size = new System.Drawing.Size(176, 16);
         this.lblText7.Text = "Admin";
         // 
         // lblULine7
         // 
         this.lblULine7.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine7.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine7.Location = new System.Drawing.Point(1, 9);
         this.lblULine7.Name = "lblULine7";
         this.lblULine7.Size = new System.Drawing.Size(234, 12);
         this.lblULine7.Text = "....................................................................";
         this.lblULine7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pan8
         // 
         this.pan8.BackColor = System.Drawing.Color.Black;
         this.pan8.Controls.Add(this.lbl8);
         this.pan8.Controls.Add(this.lblText8);
         this.pan8.Controls.Add(this.lblULine8);
         this.pan8.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan8.Location = new System.Drawing.Point(0, 190);
         this.pan8.Name = "pan8";
         this.pan8.Size = new System.Drawing.Size(240, 27);
         this.pan8.Visible = false;
         // 
         // pan7
         // 
         this.pan7.BackColor = System.Drawing.Color.Black;
         this.pan7.Controls.Add(this.lbl7);
         this.pan7.Controls.Add(this.lblText7);
         this.pan7.Controls.Add(this.lblULine7);
         this.pan7.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan7.Location = new System.Drawing.Point(0, 167);
         this.pan7.Name = "pan7";
         this.pan7.Size = new System.Drawing.Size(240, 23);
         this.pan7.Visible = false;
         // 
         // pan4
         // 
         this.pan4.BackColor = System.Drawing.Color.Black;
         this.pan4.Controls.Add(this.lbl4);
         this.pan4.Controls.Add(this.lblText4);
         this.pan4.Controls.Add(this.lblULine4);
         this.pan4.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan4.Location = new System.Drawing.Point(0, 98);
         this.pan4.Name = "pan4";
         this.pan4.Size = new System.Drawing.Size(240, 23);
         this.pan4.Visible = false;
         // 
         // lbl1
         // 
         this.lbl1.BackColor = System.Drawing.Color.Black;
         this.lbl1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl1.ForeColor = System.Drawing.Color.Black;
         this.lbl1.Location = new System.Drawing.Point(15, 0);
         this.lbl1.Name = "lbl1";
         this.lbl1.Size = new System.Drawing.Size(17, 17);
         this.lbl1.Text = "A";
         this.lbl1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblHeaderText
         // 
         this.lblHeaderText.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblHeaderText.ForeColor = System.Drawing.Color.LightCyan;
         this.lblHeaderText.Location = new System.Drawing.Point(1, 11);
         this.lblHeaderText.Name = "lblHeaderText";
         this.lblHeaderText.Size = new System.Drawing.Size(234, 12);
         this.lblHeaderText.Text = "....................................................................";
         this.lblHeaderText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pan1
         // 
         this.pan1.BackColor = System.Drawing.Color.Black;
         this.pan1.Controls.Add(this.lbl1);
         this.pan1.Controls.Add(this.lblText1);
         this.pan1.Controls.Add(this.lblULine1);
         this.pan1.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan1.Location = new System.Drawing.Point(0, 29);
         this.pan1.Name = "pan1";
         this.pan1.Size = new System.Drawing.Size(240, 23);
         this.pan1.Visible = false;
         // 
         // lblText1
         // 
         this.lblText1.BackColor = System.Drawing.Color.Black;
         this.lblText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText1.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText1.Location = new System.Drawing.Point(34, -1);
         this.lblText1.Name = "lblText1";
         this.lblText1.Size = new System.Drawing.Size(176, 16);
         this.lblText1.Text = "Check-In";
         // 
         // lblULine1
         // 
         this.lblULine1.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine1.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine1.Location = new System.Drawing.Point(1, 8);
         this.lblULine1.Name = "lblULine1";
         this.lblULine1.Size = new System.Drawing.Size(234, 12);
         this.lblULine1.Text = "....................................................................";
         this.lblULine1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblHeader
         // 
         this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblHeader.ForeColor = System.Drawing.Color.LightCyan;
         this.lblHeader.Location = new System.Drawing.Point(14, 4);
         this.lblHeader.Name = "lblHeader";
         this.lblHeader.Size = new System.Drawing.Size(168, 15);
         this.lblHeader.Text = "Welcome to MERLIN";
         // 
         // lblText3
         // 
         this.lblText3.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText3.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText3.Location = new System.Drawing.Point(34, 2);
         this.lblText3.Name = "lblText3";
         this.lblText3.Size = new System.Drawing.Size(176, 16);
         this.lblText3.Text = "Collection Check-In";
         // 
         // panHeader
         // 
         this.panHeader.BackColor = System.Drawing.Color.Black;
         this.panHeader.Controls.Add(this.label9);
         this.panHeader.Controls.Add(this.lblHeader);
         this.panHeader.Controls.Add(this.lblHeaderText);
         this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
         this.panHeader.Location = new System.Drawing.Point(0, 0);
         this.panHeader.Name = "panHeader";
         this.panHeader.Size = new System.Drawing.Size(240, 29);
         // 
         // label9
         // 
         this.label9.BackColor = System.Drawing.SystemColors.WindowText;
         this.label9.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Regular);
         this.label9.ForeColor = System.Drawing.Color.LightCyan;
         this.label9.Location = new System.Drawing.Point(217, -1);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(17, 18);
         this.label9.Text = "0";
         this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lbl3
         // 
         this.lbl3.BackColor = System.Drawing.Color.Black;
         this.lbl3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl3.ForeColor = System.Drawing.Color.Black;
         this.lbl3.Location = new System.Drawing.Point(15, 1);
         this.lbl3.Name = "lbl3";
         this.lbl3.Size = new System.Drawing.Size(17, 17);
         this.lbl3.Text = "C";
         this.lbl3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblULine2
         // 
         this.lblULine2.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine2.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine2.Location = new System.Drawing.Point(1, 8);
         this.lblULine2.Name = "lblULine2";
         this.lblULine2.Size = new System.Drawing.Size(234, 13);
         this.lblULine2.Text = "....................................................................";
         this.lblULine2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pan3
         // 
         this.pan3.BackColor = System.Drawing.Color.Black;
         this.pan3.Controls.Add(this.lbl3);
         this.pan3.Controls.Add(this.lblText3);
         this.pan3.Controls.Add(this.lblULine3);
         this.pan3.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan3.Location = new System.Drawing.Point(0, 75);
         this.pan3.Name = "pan3";
         this.pan3.Size = new System.Drawing.Size(240, 23);
         this.pan3.Visible = false;
         // 
         // lblULine3
         // 
         this.lblULine3.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine3.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine3.Location = new System.Drawing.Point(1, 9);
         this.lblULine3.Name = "lblULine3";
         this.lblULine3.Size = new System.Drawing.Size(234, 12);
         this.lblULine3.Text = "....................................................................";
         this.lblULine3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblText2
         // 
         this.lblText2.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText2.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText2.Location = new System.Drawing.Point(34, -1);
         this.lblText2.Name = "lblText2";
         this.lblText2.Size = new System.Drawing.Size(176, 19);
         this.lblText2.Text = "Damage Maintenance";
         // 
         // pan2
         // 
         this.pan2.BackColor = System.Drawing.Color.Black;
         this.pan2.Controls.Add(this.lbl2);
         this.pan2.Controls.Add(this.lblText2);
         this.pan2.Controls.Add(this.lblULine2);
         this.pan2.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan2.Location = new System.Drawing.Point(0, 52);
         this.pan2.Name = "pan2";
         this.pan2.Size = new System.Drawing.Size(240, 23);
         this.pan2.Visible = false;
         // 
         // lbl2
         // 
         this.lbl2.BackColor = System.Drawing.Color.Black;
         this.lbl2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl2.ForeColor = System.Drawing.Color.Black;
         this.lbl2.Location = new System.Drawing.Point(15, -1);
         this.lbl2.Name = "lbl2";
         this.lbl2.Size = new System.Drawing.Size(17, 17);
         this.lbl2.Text = "B";
         this.lbl2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // pan6
         // 
         this.pan6.BackColor = System.Drawing.SystemColors.WindowText;
         this.pan6.Controls.Add(this.lbl6);
         this.pan6.Controls.Add(this.lblText6);
         this.pan6.Controls.Add(this.lblULine6);
         this.pan6.Dock = System.Windows.Forms.DockStyle.Top;
         this.pan6.Location = new System.Drawing.Point(0, 144);
         this.pan6.Name = "pan6";
         this.pan6.Size = new System.Drawing.Size(240, 23);
         this.pan6.Visible = false;
         // 
         // lbl6
         // 
         this.lbl6.BackColor = System.Drawing.Color.Black;
         this.lbl6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
         this.lbl6.ForeColor = System.Drawing.Color.Black;
         this.lbl6.Location = new System.Drawing.Point(15, 1);
         this.lbl6.Name = "lbl6";
         this.lbl6.Size = new System.Drawing.Size(17, 17);
         this.lbl6.Text = "F";
         this.lbl6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblText6
         // 
         this.lblText6.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
         this.lblText6.ForeColor = System.Drawing.Color.LightCyan;
         this.lblText6.Location = new System.Drawing.Point(34, 1);
         this.lblText6.Name = "lblText6";
         this.lblText6.Size = new System.Drawing.Size(190, 17);
         this.lblText6.Text = "Inventory and Ready Line";
         // 
         // lblULine6
         // 
         this.lblULine6.BackColor = System.Drawing.SystemColors.WindowText;
         this.lblULine6.ForeColor = System.Drawing.Color.LightCyan;
         this.lblULine6.Location = new System.Drawing.Point(1, 9);
         this.lblULine6.Name = "lblULine6";
         this.lblULine6.Size = new System.Drawing.Size(234, 12);
         this.lblULine6.Text = "....................................................................";
         this.lblULine6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // MainMenu
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.Color.Black;
         this.Controls.Add(this.pan8);
         this.Controls.Add(this.pan7);
         this.Controls.Add(this.pan6);
         this.Controls.Add(this.pan5);
         this.Controls.Add(this.pan4);
         this.Controls.Add(this.pan3);
         this.Controls.Add(this.pan2);
         this.Controls.Add(this.pan1);
         this.Controls.Add(this.panHeader);
         this.Controls.Add(this.pictureBox1);
         this.Name = "MainMenu";
         this.pan5.ResumeLayout(false);
         this.pan8.ResumeLayout(false);
         this.pan7.ResumeLayout(false);
         this.pan4.ResumeLayout(false);
         this.pan1.ResumeLayout(false);
         this.panHeader.ResumeLayout(false);
         this.pan3.ResumeLayout(false);
         this.pan2.ResumeLayout(false);
         this.pan6.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Label lblText5;
      private System.Windows.Forms.Label lblULine5;
      private System.Windows.Forms.Label lbl7;
      private System.Windows.Forms.Label lbl5;
      private System.Windows.Forms.Label lbl4;
      private System.Windows.Forms.Label lblText4;
      private System.Windows.Forms.Label lblULine4;
      private System.Windows.Forms.Label lblText8;
      private System.Windows.Forms.Label lblULine8;
      private WM5Pearl.PearlUserControls.Display.VersionPictureBox pictureBox1;
      private System.Windows.Forms.Panel pan5;
      private System.Windows.Forms.Label lbl8;
      private System.Windows.Forms.Label lblText7;
      private System.Windows.Forms.Label lblULine7;
      private System.Windows.Forms.Panel pan8;
      private System.Windows.Forms.Panel pan7;
      private System.Windows.Forms.Panel pan4;
      private System.Windows.Forms.Label lbl1;
      private System.Windows.Forms.Label lblHeaderText;
      private System.Windows.Forms.Panel pan1;
      private System.Windows.Forms.Label lblText1;
      private System.Windows.Forms.Label lblULine1;
      private System.Windows.Forms.Label lblHeader;
      private System.Windows.Forms.Label lblText3;
      private System.Windows.Forms.Panel panHeader;
      private System.Windows.Forms.Label lbl3;
      private System.Windows.Forms.Label lblULine2;
      private System.Windows.Forms.Panel pan3;
      private System.Windows.Forms.Label lblULine3;
      private System.Windows.Forms.Label lblText2;
      private System.Windows.Forms.Panel pan2;
      private System.Windows.Forms.Label lbl2;
      private System.Windows.Forms.Label lbl6;
      private System.Windows.Forms.Label lblText6;
      private System.Windows.Forms.Label lblULine6;
      private System.Windows.Forms.Panel pan6;
      private System.Windows.Forms.Label label9;
   }
}
