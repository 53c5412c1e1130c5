namespace WM5Pearl.PearlUserControls.ReadyLine
{
    partial class RemoveVehicleFromReadyLine : WM5Pearl.PearlUserControls.BaseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtReg = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtMVA = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUline2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblUline3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.txtCountry = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.Text = "MVA";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "Reg.";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(229, 20);
            this.lblTitle.Text = "Remove from Ready Line";
            // 
            // txtReg
            // 
            this.txtReg.Location = new System.Drawing.Point(127, 28);
            this.txtReg.MaxLength = 15;
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new System.Drawing.Size(105, 23);
            this.txtReg.TabIndex = 1;
            this.txtReg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReg_KeyPress);
            // 
            // txtMVA
            // 
            this.txtMVA.Location = new System.Drawing.Point(127, 55);
            this.txtMVA.Name = "txtMVA";
            this.txtMVA.Size = new System.Drawing.Size(105, 23);
            this.txtMVA.TabIndex = 0;
            this.txtMVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMVA_KeyPress);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblUline2);
            this.panel3.Controls.Add(this.lblUline3);
            this.panel3.Controls.Add(this.lblUline4);
            this.panel3.Controls.Add(this.txtCountry);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtMVA);
            this.panel3.Controls.Add(this.txtReg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 82);
            // 
            // lblUline2
            // 
            this.lblUline2.Location = new System.Drawing.Point(0, 79);
            this.lblUline2.Name = "lblUline2";
            this.lblUline2.Size = new System.Drawing.Size(239, 1);
            this.lblUline2.TabIndex = 0;
            // 
            // lblUline3
            // 
            this.lblUline3.Location = new System.Drawing.Point(0, 53);
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new System.Drawing.Size(239, 1);
            this.lblUline3.TabIndex = 1;
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new System.Drawing.Point(0, 23);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(239, 1);
            this.lblUline4.TabIndex = 2;
            // 
            // txtCountry
            // 
            this.txtCountry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCountry.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtCountry.Location = new System.Drawing.Point(90, 28);
            this.txtCountry.MaxLength = 2;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(30, 23);
            this.txtCountry.TabIndex = 7;
            this.txtCountry.Text = "GB";
            this.txtCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCountry_KeyPress);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(5, 85);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(227, 20);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RemoveVehicleFromReadyLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel3);
            this.Name = "RemoveVehicleFromReadyLine";
            this.Size = new System.Drawing.Size(240, 297);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTitle;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtReg;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMVA;
        private System.Windows.Forms.Panel panel3;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtCountry;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline2;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline3;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
        private System.Windows.Forms.Label lblStatus;
    }
}
