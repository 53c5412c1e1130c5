using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static WM5PearlClassLibrary.Settings;

namespace WM5Pearl.PearlUserControls
{
    /// <summary>
    /// Vehicle detail screen for a closed rental agreement. It passes false to the base constructor
    /// and overrides the hooks that decide navigation and which panels are shown.
    /// </summary>
    public class VehicleDetailClosed : Common.VehicleDetail
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public VehicleDetailClosed()
            : base(false)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get the type which can handle Navigation back
        /// This is used to Navigate back to correct screen
        /// even when some screens have been skipped.
        /// </summary>
        /// <returns></returns>
        internal override Type GetNavigationControl()
        {
            // Back navigation goes to the closed documents view, not to the screen that was shown
            // just before, so any skipped screens are passed over.
            return typeof(ViewClosedDocuments.ViewDocument);
        }

        /// <summary>
        /// Always true for this screen, so the base class can treat the document as a closed
        /// rental.
        /// </summary>
        internal override bool IsClosedRental()
        {
            return true;
        }

        internal override bool ShowPanCheckIn()
        {
            // The check-in panel is shown only for a vehicle exchange. The flag is stored as well
            // as returned, so later reads of isPanCheckinVisible agree with this result.
            isPanCheckinVisible = isVehicleExchange;
            return isPanCheckinVisible;
        }

        internal override bool ShowOptionB()
        {
            // Option B is never shown on a closed rental. The flag is reset here so a value left
            // over from earlier cannot show it.
            isOptionBVisible = false;
            return isOptionBVisible;
        }

        /// <summary>
        /// Get the document details from the 3 tier
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="brand"></param>
        internal override void GetDocument(string docNumber, string brand)
        {
            try
            {
                WM5PearlClassLibrary.Device currentDevice = WM5PearlClassLibrary.Settings.Config.CurrentDevice;
                // The closed-agreement lookup is keyed by device country, user, device ID and
                // current location mnemonic, so all of these must be set up before this screen
                // opens.
                WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.GetClosedRentalAgreementDetail(
                    docNumber,
                   currentDevice.Country.CountryId,
                   CurrentUser.UserId,
                   WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID,
                   CurrentLocation.RentalLocationMnemonic,
                   brand);
            }
            catch (Exception e)
            {
                // Any failure is wrapped so callers only need to catch VehicleDetailException. The
                // inner exception keeps the original cause.
                throw new VehicleDetailException("Error in GetDocument. " + e.Message, e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // VehicleDetailClosed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "VehicleDetailClosed";
            this.Size = new System.Drawing.Size(239, 283);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
