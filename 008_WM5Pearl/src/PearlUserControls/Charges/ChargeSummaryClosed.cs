/*
 * Shows the charge summary for a closed document, with its own page number and destinations.
 * Printing takes two steps. HandlePrintOption sets isPrintReceipt and opens a receipt-language
 * selection. When this page is activated again, OnActivate sees the flag, prints the receipt with
 * the chosen language and clears the flag. If isError is set on activation, the page goes straight
 * back.
 */
using System;
using System.Windows.Forms;

using VelreNexUtilities;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Charges;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.ViewClosedDocuments;
using Symbol.Barcode;
using VelreNexInterfaces;
using System.Drawing;

namespace WM5Pearl.PearlUserControls.Charges
{
	/// <summary>
	/// Summary description for ChargeSummaryClosed.
	/// </summary>
	public class ChargeSummaryClosed : ChargeSummary
	{
		private const string HDR_PAGE_NUMBER = "32";
		private const string IMAGE_CHANGE_LANGUAGE = "changeLanguage.gif";

		/// <summary>
		/// Carries state across navigation: it is set before the language screen opens and read
		/// when this page becomes active again.
		/// </summary>
		private bool isPrintReceipt;

		private System.ComponentModel.IContainer components = null;

		internal override string GetPageNumber()
		{
			return HDR_PAGE_NUMBER;
		}

		internal override void HandleHOption()
		{
            NavigationParameters nav = new NavigationParameters(
                this,
                "",
                typeof(WM5Pearl.PearlUserControls.ViewClosedDocuments.ViewConfirmClosed),
                null,
                false,
                false);
	
			NavigateTo(nav);
		}

		internal override void HandlePrintOption()
		{
			isPrintReceipt = true;

			MenuOption languageOption = new ReceiptLanguageOption(Settings.ReceiptLanguages);
			// The header shows the language currently set in the configuration.
			languageOption.headerLine = "Receipt In: " + Settings.Config.CurrentLangauge.Name;

			NavigationParameters np = new NavigationParameters();
            np.DestinationControl = typeof(WM5Pearl.PearlUserControls.OptionSelection);
			np.MenuOption = languageOption;

			NavigateTo(np);
		}

		protected override void OnActivate(PageActivateEventArgs e)
		{
			// An error state takes priority over printing; the page returns immediately.
			if (isError)
			{
                GoBack();
                return;
			}

			if(isPrintReceipt)
			{
				PrintReceipt();
				// Cleared after the attempt so later activations show the page normally;
				// PrintReceipt clears it as well on failure.
				isPrintReceipt = false;
			}
			else
			{  
				OnScreenOpened(null, GetPageNumber(), false);
                if (this.Parent != null)
                {
                    this.Parent.Focus();
                }
			}
		}

		private void PrintReceipt()
		{
			try
			{
				Language language;

                // Uses DataCache.LastSelectedLanguage when it is set, otherwise the configured
                // language. It is cleared only after a successful print, so a failed print keeps
                // it for the next attempt.
                if (DataCache.LastSelectedLanguage != null)
                {
                    language = DataCache.LastSelectedLanguage;
                }
                else
                {
                    language = Settings.Config.CurrentLangauge;
                }

				DataCache.CurrentRentalAgreement.PrintReceipt(language.Code);

				DataCache.LastSelectedLanguage = null;
			}
			catch(Exception e)
			{
				// Cleared so the next activation does not try to print again.
				isPrintReceipt = false;

				WM5PearlError.ShowError(e);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChargeSummaryClosed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
			this.Name = "ChargeSummaryClosed";
			this.Size = new System.Drawing.Size(241, 342);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
