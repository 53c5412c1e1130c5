/*
 * Runs a three-stage PIN change screen. First the old PIN is checked, then a new PIN is entered
 * and confirmed in a panel that stays hidden until the old PIN passes, and finally a success panel
 * is shown. All three password boxes share one KeyPress handler, which acts only on Enter and
 * Backspace. The IsAuthenticated and IsChangeCompleted flags tell that handler which stage a key
 * belongs to. Every failed check or change raises an attempt counter shown on screen, and after
 * success the next Enter navigates away and disposes the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls;
using WM5Pearl.Classes;
using WM5PearlClassLibrary.Settings;

namespace WM5Pearl.PearlUserControls
{
	public class ChangePIN : BaseControl, IHandleKeys
	{
		#region "Constants"
		/// <summary>
		/// Page number reported to the header through OnScreenOpened on activation.
		/// </summary>
		private const string HDR_PAGE_NUM = "11";
		#endregion

		#region "Member Variable Declarations"
		/// <summary>
		/// Decides whether Enter authenticates or submits; it is cleared again by Backspace on an
		/// empty new PIN box.
		/// </summary>
		private bool IsAuthenticated = false;
		/// <summary>
		/// Once true, any Enter from a password box leaves the page.
		/// </summary>
		private bool IsChangeCompleted = false;
		/// <summary>
		/// Counts failures of both authentication and change; nothing here resets or caps it.
		/// </summary>
		private int iAttempt = 0;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panSuccess;
		private System.Windows.Forms.Label lblPinChangedText;
		private System.Windows.Forms.PictureBox picTick;
		private System.Windows.Forms.PictureBox picStar1;
		private System.Windows.Forms.PictureBox picStar3;
		private System.Windows.Forms.PictureBox picStar2;
		private System.Windows.Forms.Panel panOldPIN;
		private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtOldPIN;
		private System.Windows.Forms.Label lblPinText;
		private System.Windows.Forms.Label lblAttempText;
		private System.Windows.Forms.Panel panAttempt;
		private System.Windows.Forms.Label lblAttempt;
		private System.Windows.Forms.Label lblUline1;
		private System.Windows.Forms.Panel panDetail;
		private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtNewPIN;
		private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtConfirmPIN;
		private System.Windows.Forms.Label lblNewPINText;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblConfirmPINText;
		private System.Windows.Forms.Label lblULine3;
		#endregion

		#region "Constructors"
		public ChangePIN() : base()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because it wires handlers to the controls created
			// there.
			SetupForm();
		}	
		#endregion
		#region "Destructor/Dispose"

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

  
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePIN));
			this.panSuccess = new System.Windows.Forms.Panel();
			this.lblPinChangedText = new System.Windows.Forms.Label();
			this.picTick = new System.Windows.Forms.PictureBox();
			this.picStar1 = new System.Windows.Forms.PictureBox();
			this.picStar3 = new System.Windows.Forms.PictureBox();
			this.picStar2 = new System.Windows.Forms.PictureBox();
			this.panOldPIN = new System.Windows.Forms.Panel();
			this.txtOldPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
			this.lblPinText = new System.Windows.Forms.Label();
			this.lblAttempText = new System.Windows.Forms.Label();
			this.panAttempt = new System.Windows.Forms.Panel();
			this.lblAttempt = new System.Windows.Forms.Label();
			this.lblUline1 = new System.Windows.Forms.Label();
			this.panDetail = new System.Windows.Forms.Panel();
			this.txtNewPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
			this.txtConfirmPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
			this.lblNewPINText = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblConfirmPINText = new System.Windows.Forms.Label();
			this.lblULine3 = new System.Windows.Forms.Label();
			this.panSuccess.SuspendLayout();
			this.panOldPIN.SuspendLayout();
			this.panAttempt.SuspendLayout();
			this.panDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// panSuccess
			// 
			this.panSuccess.Controls.Add(this.lblPinChangedText);
			this.panSuccess.Controls.Add(this.picTick);
			this.panSuccess.Controls.Add(this.picStar1);
			this.panSuccess.Controls.Add(this.picStar3);
			this.panSuccess.Controls.Add(this.picStar2);
			this.panSuccess.Dock = System.Windows.Forms.DockStyle.Top;
			this.panSuccess.Location = new System.Drawing.Point(0, 119);
			this.panSuccess.Name = "panSuccess";
			this.panSuccess.Size = new System.Drawing.Size(240, 18);
			this.panSuccess.Visible = false;
			// 
			// lblPinChangedText
			// 
			this.lblPinChangedText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPinChangedText.Location = new System.Drawing.Point(65, 1);
			this.lblPinChangedText.Name = "lblPinChangedText";
			this.lblPinChangedText.Size = new System.Drawing.Size(105, 16);
			this.lblPinChangedText.Text = "PIN Changed";
			// 
			// picTick
			// 
			this.picTick.Image = ((System.Drawing.Image)(resources.GetObject("picTick.Image")));
			this.picTick.Location = new System.Drawing.Point(49, 2);
			this.picTick.Name = "picTick";
			this.picTick.Size = new System.Drawing.Size(15, 14);
			// 
			// picStar1
			// 
			this.picStar1.Image = ((System.Drawing.Image)(resources.GetObject("picStar1.Image")));
			this.picStar1.Location = new System.Drawing.Point(1, 1);
			this.picStar1.Name = "picStar1";
			this.picStar1.Size = new System.Drawing.Size(15, 15);
			// 
			// picStar3
			// 
			this.picStar3.Image = ((System.Drawing.Image)(resources.GetObject("picStar3.Image")));
			this.picStar3.Location = new System.Drawing.Point(31, 1);
			this.picStar3.Name = "picStar3";
			this.picStar3.Size = new System.Drawing.Size(15, 15);
			// 
			// picStar2
			// 
			this.picStar2.Image = ((System.Drawing.Image)(resources.GetObject("picStar2.Image")));
			this.picStar2.Location = new System.Drawing.Point(16, 1);
			this.picStar2.Name = "picStar2";
			this.picStar2.Size = new System.Drawing.Size(15, 15);
			// 
			// panOldPIN
			// 
			this.panOldPIN.Controls.Add(this.txtOldPIN);
			this.panOldPIN.Controls.Add(this.lblPinText);
			this.panOldPIN.Controls.Add(this.lblAttempText);
			this.panOldPIN.Controls.Add(this.panAttempt);
			this.panOldPIN.Controls.Add(this.lblUline1);
			this.panOldPIN.Dock = System.Windows.Forms.DockStyle.Top;
			this.panOldPIN.Location = new System.Drawing.Point(0, 0);
			this.panOldPIN.Name = "panOldPIN";
			this.panOldPIN.Size = new System.Drawing.Size(240, 65);
			// 
			// txtOldPIN
			// 
			this.txtOldPIN.AcceptsReturn = true;
			this.txtOldPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtOldPIN.Location = new System.Drawing.Point(123, 1);
			this.txtOldPIN.Name = "txtOldPIN";
			this.txtOldPIN.PasswordChar = '*';
			this.txtOldPIN.Size = new System.Drawing.Size(113, 21);
			this.txtOldPIN.TabIndex = 8;
			// 
			// lblPinText
			// 
			this.lblPinText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblPinText.Location = new System.Drawing.Point(1, 2);
			this.lblPinText.Name = "lblPinText";
			this.lblPinText.Size = new System.Drawing.Size(84, 19);
			this.lblPinText.Text = "Old PIN";
			// 
			// lblAttempText
			// 
			this.lblAttempText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAttempText.Location = new System.Drawing.Point(129, 40);
			this.lblAttempText.Name = "lblAttempText";
			this.lblAttempText.Size = new System.Drawing.Size(72, 19);
			this.lblAttempText.Text = "ATTEMPT";
			// 
			// panAttempt
			// 
			this.panAttempt.BackColor = System.Drawing.Color.Black;
			this.panAttempt.Controls.Add(this.lblAttempt);
			this.panAttempt.Location = new System.Drawing.Point(102, 39);
			this.panAttempt.Name = "panAttempt";
			this.panAttempt.Size = new System.Drawing.Size(20, 20);
			// 
			// lblAttempt
			// 
			this.lblAttempt.BackColor = System.Drawing.Color.Black;
			this.lblAttempt.Location = new System.Drawing.Point(3, 2);
			this.lblAttempt.Name = "lblAttempt";
			this.lblAttempt.Size = new System.Drawing.Size(14, 16);
			this.lblAttempt.Text = "0";
			this.lblAttempt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblUline1
			// 
			this.lblUline1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline1.Location = new System.Drawing.Point(0, 15);
			this.lblUline1.Name = "lblUline1";
			this.lblUline1.Size = new System.Drawing.Size(239, 12);
			this.lblUline1.Text = ".........................................................................................";
			this.lblUline1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panDetail
			// 
			this.panDetail.Controls.Add(this.txtNewPIN);
			this.panDetail.Controls.Add(this.txtConfirmPIN);
			this.panDetail.Controls.Add(this.lblNewPINText);
			this.panDetail.Controls.Add(this.label3);
			this.panDetail.Controls.Add(this.lblConfirmPINText);
			this.panDetail.Controls.Add(this.lblULine3);
			this.panDetail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panDetail.Location = new System.Drawing.Point(0, 65);
			this.panDetail.Name = "panDetail";
			this.panDetail.Size = new System.Drawing.Size(240, 54);
			this.panDetail.Visible = false;
			// 
			// txtNewPIN
			// 
			this.txtNewPIN.AcceptsReturn = true;
			this.txtNewPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtNewPIN.Location = new System.Drawing.Point(122, 6);
			this.txtNewPIN.Name = "txtNewPIN";
			this.txtNewPIN.PasswordChar = '*';
			this.txtNewPIN.Size = new System.Drawing.Size(113, 21);
			this.txtNewPIN.TabIndex = 0;
			// 
			// txtConfirmPIN
			// 
			this.txtConfirmPIN.AcceptsReturn = true;
			this.txtConfirmPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtConfirmPIN.Location = new System.Drawing.Point(122, 29);
			this.txtConfirmPIN.Name = "txtConfirmPIN";
			this.txtConfirmPIN.PasswordChar = '*';
			this.txtConfirmPIN.Size = new System.Drawing.Size(113, 21);
			this.txtConfirmPIN.TabIndex = 1;
			// 
			// lblNewPINText
			// 
			this.lblNewPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblNewPINText.Location = new System.Drawing.Point(3, 6);
			this.lblNewPINText.Name = "lblNewPINText";
			this.lblNewPINText.Size = new System.Drawing.Size(84, 19);
			this.lblNewPINText.Text = "New PIN";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(0, -6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(239, 12);
			this.label3.Text = ".........................................................................................";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblConfirmPINText
			// 
			this.lblConfirmPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblConfirmPINText.Location = new System.Drawing.Point(3, 30);
			this.lblConfirmPINText.Name = "lblConfirmPINText";
			this.lblConfirmPINText.Size = new System.Drawing.Size(84, 19);
			this.lblConfirmPINText.Text = "Confirm PIN";
			// 
			// lblULine3
			// 
			this.lblULine3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblULine3.Location = new System.Drawing.Point(0, 45);
			this.lblULine3.Name = "lblULine3";
			this.lblULine3.Size = new System.Drawing.Size(239, 12);
			this.lblULine3.Text = ".........................................................................................";
			this.lblULine3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ChangePIN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panSuccess);
			this.Controls.Add(this.panDetail);
			this.Controls.Add(this.panOldPIN);
			this.Name = "ChangePIN";
			this.Size = new System.Drawing.Size(240, 297);
			this.panSuccess.ResumeLayout(false);
			this.panOldPIN.ResumeLayout(false);
			this.panAttempt.ResumeLayout(false);
			this.panDetail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Event Handlers"

		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Other keys return early, so ordinary typing reaches the text box untouched.
			if( !(WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) &&
				!(WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)))
				return;

			TextBox txt = (TextBox)sender;
            TextBox NextTextBox =null;
            TextBox PreviousTextBox = null;

            // Neighbours are chosen by control Name: old PIN has none, new PIN goes forward to
            // confirm and back to old, and confirm goes back to new.
            switch (txt.Name)
            {
                case "txtOldPIN" :
                    NextTextBox = null;
                    PreviousTextBox = null;

                    break;
                case "txtNewPIN" :
                    NextTextBox = txtConfirmPIN;
                    PreviousTextBox = txtOldPIN;

                    break;
                case "txtConfirmPIN" :
                    NextTextBox = null;
                    PreviousTextBox = txtNewPIN;

                    break;
                default:
                    return;
            }
            
			if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
			{
				// Backspace is not marked handled, so the box still processes it; focus only moves
				// back when the box is already empty.
				if(txt.Text.Trim() == "" && PreviousTextBox != null)
					PreviousTextBox.Focus();

				// Drops back to the first stage, but the old PIN text remains, so one Enter in
				// txtOldPIN re-authenticates.
				if(txt.Name == "txtNewPIN" && txt.Text.Trim() == "")
				{
					panDetail.Visible = false;
					IsAuthenticated = false;
				}
				return;
			}

			// Checked before authentication, so after success no other stage can run.
			if(IsChangeCompleted)
			{
				NavigateTo(new NavigationParameters(this, "", null, null, false, false));
				Dispose();
				return;
			}

			if(!IsAuthenticated)
			{
				if(txtOldPIN.Text.Trim() != "")
					AuthenticateUser();

				return;
			}

			// NextTextBox is null for both txtConfirmPIN and txtOldPIN, so Enter in either submits
			// when both new fields are filled. Enter in txtNewPIN only moves focus to confirm.
			if(txtNewPIN.Text.Trim() != "" && txtConfirmPIN.Text.Trim() != "" && NextTextBox == null)
			{
				// Compared after Trim but before ToUpper, so "abc" and "ABC" count as a mismatch
				// even though both would be sent as "ABC".
				if(txtNewPIN.Text.Trim() != txtConfirmPIN.Text.Trim())
				{
					txtNewPIN.Text = string.Empty;
					txtConfirmPIN.Text = string.Empty;

					txtNewPIN.Focus();
				}
				else
				{
					SendChangePINRequest();
				}
			}
			else if (NextTextBox != null)
			{
				NextTextBox.Focus();
			}
		}

		#endregion

		#region "Private Utility Methods"

        ///<summary>
        ///Setup back colours etc
        /// </summary>
		private void SetupForm()
		{
			// Overrides the designer's black, leaving the black panAttempt visible as a frame
			// around the white label.
			lblAttempt.BackColor = Color.White;
			txtOldPIN.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
			txtNewPIN.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
			txtConfirmPIN.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
		}

        /// <summary>
        /// Check the old PIN
        /// </summary>
		private void AuthenticateUser()
		{
			try
			{
				// An exception is the only sign of rejection; the PIN is trimmed and upper-cased,
				// the same form used when changing.
				CurrentUser.AuthenticateUser(Config.CurrentDevice.Country.CountryId, CurrentUser.UserId, txtOldPIN.Text.Trim().ToUpper());
				IsAuthenticated = true;
				panDetail.Visible = true;

				txtNewPIN.Focus();
			}
			catch (Exception exp)
			{
				IncrementAttempt();
				WM5PearlError.ShowError(exp);
			}
		}

		/// <summary>
		/// Each call adds one and redraws the label with a leading space, so after two failures it
		/// shows " 2".
		/// </summary>
		private void IncrementAttempt()
		{
			iAttempt++;
			lblAttempt.Text = " " + iAttempt.ToString();
		}

		private void SendChangePINRequest()
		{
			try
			{
				// Sends both PINs in the same trimmed, upper-cased form used for authentication.
				CurrentUser.ChangePassword(Config.CurrentDevice.Country.CountryId, 
                    CurrentUser.UserId, 
                    txtOldPIN.Text.Trim().ToUpper(), 
                    txtNewPIN.Text.Trim().ToUpper());

				IsChangeCompleted = true;
				// Disabling the panel blocks further edits to the new PIN fields; focus then moves
				// to the control itself.
				panDetail.Enabled = false;
				panSuccess.Visible = true;

				this.Focus();
			}
			catch (Exception exp)
			{
                IncrementAttempt();
                WM5PearlError.ShowError(exp);
			}
		}
		#endregion

		#region IHandleKeys
		/// <summary>
		/// Disposes this control whenever GoBack accepts the key, whatever stage it is in.
		/// </summary>
		public void HandleKeys(KeyPressEventArgs e)
		{
			if(GoBack(e.KeyChar))
			{
				e.Handled = true;
				Dispose();
			}
		}
		#endregion

		#region "Protected Methods"
		protected override void OnActivate(PageActivateEventArgs e)
		{
			OnScreenOpened(null, HDR_PAGE_NUM, true);
		}
		#endregion
	}
}
