namespace WM5Pearl.PearlUserControls
{
	partial class ErrorControl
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
			this.picBoxError = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textMessage = new System.Windows.Forms.TextBox();
			this.systemErrorLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picBoxError
			// 
			this.picBoxError.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.picBoxError.Location = new System.Drawing.Point( 20, 9 );
			this.picBoxError.Name = "picBoxError";
			this.picBoxError.ResourceName = "error.gif";
			this.picBoxError.Size = new System.Drawing.Size( 59, 41 );
			this.picBoxError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Bold );
			this.label1.Location = new System.Drawing.Point( 79, 10 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 110, 30 );
			this.label1.Text = "ERROR";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 0, 261 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 240, 20 );
			this.label2.Text = "Press Back or Enter to Continue";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textMessage
			// 
			this.textMessage.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
			this.textMessage.Location = new System.Drawing.Point( 20, 56 );
			this.textMessage.Multiline = true;
			this.textMessage.Name = "textMessage";
			this.textMessage.ReadOnly = true;
			this.textMessage.Size = new System.Drawing.Size( 200, 117 );
			this.textMessage.TabIndex = 14;
			// 
			// systemErrorLabel
			// 
			this.systemErrorLabel.Location = new System.Drawing.Point( 20, 184 );
			this.systemErrorLabel.Name = "systemErrorLabel";
			this.systemErrorLabel.Size = new System.Drawing.Size( 200, 62 );
			// 
			// ErrorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.picBoxError );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.textMessage );
			this.Controls.Add( this.systemErrorLabel );
			this.Name = "ErrorControl";
			this.Size = new System.Drawing.Size( 240, 297 );
			this.ResumeLayout( false );
		}

		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picBoxError;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textMessage;
		private System.Windows.Forms.Label systemErrorLabel;
	}
}
