/*
 * Admin menu with three options that open the inventory and ready-line screens. A key press goes
 * to GoBack first. Otherwise it is upper-cased and mapped A, B or C to the screen type that
 * NavigateTo then opens. The layout code builds a header panel and one panel holding the three
 * lettered rows.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.ReadyLine;
using WM5Pearl.Navigation;

namespace WM5Pearl.PearlUserControls.Admin
{
    public class ReadyLineMenu : BaseControl, IHandleKeys
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panHeader;
        private Label lblHeader;
        private Label lblHeaderText;
        private Panel pan1;
        private Label lbl1;
        private Label lblText1;
        private Label lblULine1;
        private Panel pan2;
        private Label lbl2;
        private Label lblText2;
        private Label lblULine2;
        private Label lbl0;
        private Label label2;
        private Label label3;
        private Label label4;

        public ReadyLineMenu()
        {
            InitializeComponent();
            // InitializeComponent creates both panels hidden, so they are made visible here.
            this.pan1.Visible = true;
            this.pan2.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panHeader = new Panel();
            this.lblHeader = new Label();
            this.lblHeaderText = new Label();
            this.pan1 = new Panel();
            this.label2 = new Label();
            this.lblText2 = new Label();
            this.lbl2 = new Label();
            this.lbl0 = new Label();
            this.label3 = new Label();
            this.lblText1 = new Label();
            this.lbl1 = new Label();
            this.label4 = new Label();
            this.lblULine2 = new Label();
            this.lblULine1 = new Label();
            this.pan2 = new Panel();
            this.panHeader.SuspendLayout();
            this.pan1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeader
            // 
            this.panHeader.BackColor = Color.White;
            this.panHeader.Controls.Add(this.lblHeader);
            this.panHeader.Controls.Add(this.lblHeaderText);
            this.panHeader.Dock = DockStyle.Top;
            this.panHeader.Location = new Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new Size(240, 29);
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblHeader.ForeColor = SystemColors.WindowText;
            this.lblHeader.Location = new Point(15, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(199, 19);
            this.lblHeader.Text = "Inventory and Ready Line";
            // 
            // lblHeaderText
            // 
            this.lblHeaderText.BackColor = Color.White;
            this.lblHeaderText.ForeColor = SystemColors.WindowText;
            this.lblHeaderText.Location = new Point(6, 11);
            this.lblHeaderText.Name = "lblHeaderText";
            this.lblHeaderText.Size = new Size(234, 12);
            this.lblHeaderText.Text = "....................................................................";
            this.lblHeaderText.TextAlign = ContentAlignment.TopCenter;
            // 
            // pan1
            // 
            this.pan1.BackColor = Color.White;
            this.pan1.Controls.Add(this.label2);
            this.pan1.Controls.Add(this.lblText2);
            this.pan1.Controls.Add(this.lbl2);
            this.pan1.Controls.Add(this.lbl0);
            this.pan1.Controls.Add(this.label3);
            this.pan1.Controls.Add(this.lblText1);
            this.pan1.Controls.Add(this.lbl1);
            this.pan1.Controls.Add(this.label4);
            this.pan1.Controls.Add(this.lblULine2);
            this.pan1.Dock = DockStyle.Top;
            this.pan1.Location = new Point(0, 29);
            this.pan1.Name = "pan1";
            this.pan1.Size = new Size(240, 85);
            this.pan1.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(37, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(176, 16);
            this.label2.Text = "Add to Inventory";
            // 
            // lblText2
            // 
            this.lblText2.BackColor = Color.White;
            this.lblText2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblText2.ForeColor = SystemColors.WindowText;
            this.lblText2.Location = new Point(37, 48);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new Size(197, 17);
            this.lblText2.Text = "Remove from Ready line";
            // 
            // lbl2
            // 
            this.lbl2.BackColor = Color.Black;
            this.lbl2.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lbl2.ForeColor = Color.White;
            this.lbl2.Location = new Point(15, 48);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new Size(17, 17);
            this.lbl2.Text = "C";
            this.lbl2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbl0
            // 
            this.lbl0.BackColor = Color.Black;
            this.lbl0.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lbl0.ForeColor = Color.White;
            this.lbl0.Location = new Point(15, 4);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new Size(17, 17);
            this.lbl0.Text = "A";
            this.lbl0.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(4, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(234, 12);
            this.label3.Text = "....................................................................";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblText1
            // 
            this.lblText1.BackColor = Color.White;
            this.lblText1.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblText1.ForeColor = SystemColors.WindowText;
            this.lblText1.Location = new Point(37, 26);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new Size(176, 16);
            this.lblText1.Text = "Add to Ready line";
            // 
            // lbl1
            // 
            this.lbl1.BackColor = Color.Black;
            this.lbl1.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lbl1.ForeColor = Color.White;
            this.lbl1.Location = new Point(15, 26);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(17, 17);
            this.lbl1.Text = "B";
            this.lbl1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.White;
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(3, 34);
            this.label4.Name = "label4";
            this.label4.Size = new Size(234, 12);
            this.label4.Text = "....................................................................";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblULine2
            // 
            this.lblULine2.BackColor = Color.White;
            this.lblULine2.ForeColor = SystemColors.WindowText;
            this.lblULine2.Location = new Point(5, 57);
            this.lblULine2.Name = "lblULine2";
            this.lblULine2.Size = new Size(234, 12);
            this.lblULine2.Text = "....................................................................";
            this.lblULine2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblULine1
            // 
            this.lblULine1.BackColor = Color.White;
            this.lblULine1.ForeColor = SystemColors.WindowText;
            this.lblULine1.Location = new Point(-3, 73);
            this.lblULine1.Name = "lblULine1";
            this.lblULine1.Size = new Size(234, 12);
            this.lblULine1.Text = "....................................................................";
            this.lblULine1.TextAlign = ContentAlignment.TopCenter;
            // 
            // pan2
            // 
            this.pan2.BackColor = Color.White;
            this.pan2.Dock = DockStyle.Top;
            this.pan2.Location = new Point(0, 114);
            this.pan2.Name = "pan2";
            this.pan2.Size = new Size(240, 10);
            this.pan2.Visible = false;
            // 
            // ReadyLineMenu
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pan2);
            this.Controls.Add(this.pan1);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.lblULine1);
            this.Name = "ReadyLineMenu";
            this.Size = new Size(240, 297);
            this.panHeader.ResumeLayout(false);
            this.pan1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void HandleKeys(KeyPressEventArgs e)
        {
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            // Upper-casing lets 'a', 'b' and 'c' select the same items as 'A', 'B' and 'C'.
            SelectMenuItem(Char.ToUpper(e.KeyChar));
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            // After the screen-opened notification the parent takes focus, with a null check on
            // Parent.
            OnScreenOpened(null, "", true);

            if (Parent != null)
                Parent.Focus();
        }

        private void SelectMenuItem(char key)
        {
            Type controlClass = null;
            MenuOption feature = null;
            bool batchAllowed = false;

            // Any key other than A, B or C leaves controlClass null, and NavigateTo below is still
            // called with it.
            switch (key)
            {
                case 'A':
                    controlClass = typeof(AddVehicleToInventory);
                    break;

                case 'B':
                    controlClass = typeof(AddVehicleToReadyLine);         
                    break;

                case 'C':
                    controlClass = typeof(RemoveVehicleFromReadyLine);
                    break;
            }

            // Every option passes a null feature, an empty string and batchAllowed false.
            NavigateTo(new NavigationParameters(this, "", controlClass, feature, batchAllowed, false));


        }
    }
}
