namespace WM5Pearl.PearlUserControls.ReadyLine
{
    partial class AddVehicleToInventory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.txtMVA = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUline2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMVA
            // 
            this.txtMVA.Location = new System.Drawing.Point( 127, 30 );
            this.txtMVA.Name = "txtMVA";
            this.txtMVA.Size = new System.Drawing.Size( 105, 23 );
            this.txtMVA.TabIndex = 2;
            this.txtMVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.TextBox_KeyPress );
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 5, 34 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 82, 20 );
            this.label3.Text = "MVA";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Bold );
            this.lblTitle.Location = new System.Drawing.Point( 3, 3 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 229, 20 );
            this.lblTitle.Text = "Add to Inventory";
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new System.Drawing.Point( 0, 23 );
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size( 239, 1 );
            this.lblUline4.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.lblUline4 );
            this.panel3.Controls.Add( this.lblTitle );
            this.panel3.Controls.Add( this.label3 );
            this.panel3.Controls.Add( this.txtMVA );
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point( 0, 0 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 240, 59 );
            // 
            // lblUline2
            // 
            this.lblUline2.Location = new System.Drawing.Point( 1, 59 );
            this.lblUline2.Name = "lblUline2";
            this.lblUline2.Size = new System.Drawing.Size( 239, 1 );
            this.lblUline2.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point( 5, 97 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size( 232, 58 );
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AddVehicleToInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.lblUline2 );
            this.Controls.Add( this.lblStatus );
            this.Controls.Add( this.panel3 );
            this.Name = "AddVehicleToInventory";
            this.Size = new System.Drawing.Size( 240, 297 );
            this.panel3.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMVA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitle;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblStatus;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline2;
    }
}
