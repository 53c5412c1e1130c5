namespace WM5Pearl.PearlUserControls.CheckIn
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using WM5Pearl;
    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls;
    using WM5Pearl.PearlUserControls.Common;
    using WM5PearlClassLibrary;

    /// <summary>
    /// This class shows the user the vehicle detail of the document that he has retrieved
    /// Default : CheckIn screen.
    /// </summary>
    public class VehicleDetailCheckIn : VehicleDetail
    {
        /// <summary>
        /// This is what should appear in the header bar
        /// </summary>
        private const string HDR_PAGE_NUM = "2";
        private System.Windows.Forms.ImageList headerImages;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleDetailCheckIn));
            this.headerImages = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // headerImages
            // 
            this.headerImages.ImageSize = new System.Drawing.Size(35, 24);
            this.headerImages.Images.Clear();
            this.headerImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.headerImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // VehicleDetailCheckIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "VehicleDetailCheckIn";
            this.Size = new System.Drawing.Size(240, 297);
            this.ResumeLayout(false);

        }
        #endregion


        internal override Image GetPageImage()
        {
            // The header image appears only for a vehicle exchange. Otherwise no image is shown.
            if (DataCache.IsVehicleExchange)   // BMPInvoiceChange
            {
                return this.headerImages.Images[0];
            }
            else
            {
                return null;
            }
        }

        internal override string GetPageNumber()
        {
            return HDR_PAGE_NUM;
        }

        internal override System.Type GetNavigationControl()
        {
            return typeof(CheckInNormal);
        }

        /// <summary>
        /// The constructor for the VehicleDetailCheckIn class.
        /// </summary>
        public VehicleDetailCheckIn()
        {
            InitializeComponent();
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            // When loading has already failed, the screen goes straight back without activating
            // the base.
            if (isError)
            {
                GoBack();
                return;
            }

            base.OnActivate(e);
            if (this.Parent != null)
            {
                this.Parent.Focus();
            }
        }

        internal override bool ShowPanCheckIn()
        {
            // The check-in panel is always shown on this screen.
            isPanCheckinVisible = true;
            return isPanCheckinVisible;
        }

        /// <summary>
        /// The Cash CheckIn button is not to be disabled on this form
        /// </summary>
        internal override bool ShowOptionB()
        {
            return isOptionBVisible;
        }

        internal override void GetDocument(string docNumber, string brand)
        {
            try
            {
                //Code not using the StoredProc will pick up the mainmenu's doc and brand
                //This is required fix the null screen after removing the StoredProc calls
                //This will pick up the values from Recently viewed closed document branch
                //To avoid this userentered values are passed as parameter
                if (DataCache.IsSelectionByPass == false)
                {
                    DataCache.CurrentRentalAgreement.GetOpenRentalAgreementDetail(docNumber, brand);
                }
                else
                {
                    // On bypass the entered number and brand are ignored and a cash check-in is
                    // loaded with an empty value.
                    DataCache.CurrentRentalAgreement.GetCheckInDetailCash(string.Empty);
                }
                 
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as VehicleDetailCheckInException with the original as
                // inner exception, so callers catch one type.
                throw new VehicleDetailCheckInException("Error in GetDocument. " + ex.Message, ex);
            }
        }
    }
}
