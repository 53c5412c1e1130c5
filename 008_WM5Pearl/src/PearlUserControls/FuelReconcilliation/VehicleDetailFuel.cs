/*
 * Shows the current rental agreement's vehicle and document details on a fuel reconciliation
 * screen and offers three lettered options. The constructor builds the controls, then SetupForm
 * loads the agreement into DataCache.CurrentRentalAgreement (unless the selection bypass flag is
 * set) and fills the labels. Any failure there sets isError, which OnActivate checks so that it
 * goes back instead of showing the header. Option A goes back. Option B sends a zero-fuel detail
 * record and then navigates. Option C opens FuelRecon.
 */
using System;
using System.Windows.Forms;

using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;
using WM5PearlClassLibrary.Resources;
using WM5Pearl.Classes;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
	public partial class VehicleDetailFuel : BaseControl, IHandleKeys
	{
		private const string HDR_PAGE_NUM = "25";

		/// <summary>
		/// Set by SetupForm on failure. OnActivate clears it before going back, so a later
		/// activation shows the page normally.
		/// </summary>
		private bool isError;

		public VehicleDetailFuel()
		{
      this.InitializeComponent();
      SetupForm();
		}

    private void SetupForm()
    {
      try
      {
        // An empty document number means no agreement is selected. Throwing sends control to the
        // catch, which shows the error and marks the page to go back.
        if (DataCache.CurrentDocumentNumber == "")
        {
          throw new VehicleDetailFuelException("Rental Agreement not set On VehicleFuelDetail Form", null);
        }

        // With the selection bypass flag set, the agreement already held in DataCache is displayed
        // as is, without fetching it again.
        if(!DataCache.IsSelectionByPass) {
          Device device = Config.CurrentDevice;
          DataCache.CurrentRentalAgreement.GetRentalAgreementDetailForFuelReconciliation(
            DataCache.CurrentDocumentNumber,
            device.Country.CountryId,
            Settings.CurrentUser.UserId,
            WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID,
            Settings.CurrentLocation.RentalLocationMnemonic,
            device.Brand);
        }

        lblDistance.Text = DataCache.CurrentRentalAgreement.DropOffMileage;
        lblDocNum.Text = DataCache.CurrentRentalAgreement.RANumber;
        lblModel.Text = DataCache.CurrentRentalAgreement.RAVehicle.Model + "/" + 
          DataCache.CurrentRentalAgreement.RAVehicle.VehicleBuildType + " Doors";
        lblMVA.Text = DataCache.CurrentRentalAgreement.RAVehicle.MVA;
        lblReg.Text = DataCache.CurrentRentalAgreement.RAVehicle.RegistrationNum;

        // Registrations starting with "XX" get a hyphen after that prefix; for example, "XXAB12"
        // becomes "XX-AB12".
        if (lblReg.Text.StartsWith("XX")) {
          lblReg.Text = lblReg.Text.Substring(0, 2) + "-" + lblReg.Text.Substring(2);
        }
      }
      catch (Exception ex)
      {
        WM5PearlError.ShowError(ex);
        isError = true;
      }
    }


		#region IBaseControl members

    /// <summary>
    /// When this page is activated set up the header.
    /// </summary>
    /// <param name="e"></param>
		protected override void OnActivate(PageActivateEventArgs e)
    {
      if (isError) 
      {
        isError = false;
        GoBack();
      }
      else 
      {
        base.OnScreenOpened(ResourceHelper.SafeGetImage("fuelReconciliation.gif"), HDR_PAGE_NUM, true);

        if (this.Parent != null)
        {
          this.Parent.Focus();
        }
      }
		}

    #endregion

		#region IHandleKeys Members

    void IHandleKeys.HandleKeys(KeyPressEventArgs e)
    {
      // Back and home keys are checked first. Only other keys reach the lettered options, which
      // are matched after ToUpper, so "b" acts like "B".
      if (this.GoBack(e.KeyChar))
      {
        e.Handled = true;
      }
      else if (this.HomeKey(e.KeyChar))
      {
        e.Handled = true;
      }
      else
      {
        switch (e.KeyChar.ToString().ToUpper())
        {
          case "A":   //back
            this.GoBack();
            break;

          case "B":  //no refuelling required
            SendNoRefuelMessage();
            // No target type is given. The parameters only name IdVehicleFuel as the control to go
            // back to.
            NavigationParameters noParams = new NavigationParameters(this, "", null, null, false, false);
            noParams.GoBackToControl = typeof(IdVehicleFuel);
            NavigateTo(noParams);
            break;

          case "C":
            NavigationParameters parameters = new NavigationParameters(this, "", typeof(FuelRecon), null, false, false);
            NavigateTo(parameters);
            break;
        }
      }
    }

    #endregion

		public override string ActiveBrand
		{
			get
			{
				return WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.Brand;
			}
		}

    private void SendNoRefuelMessage()
    {
      string rentalAgreementNumber = DataCache.CurrentRentalAgreement.RANumber;
      string brand = DataCache.CurrentRentalAgreement.Brand;
      string mva = DataCache.CurrentRentalAgreement.RAVehicle.MVA;
      string documentType = DataCache.CurrentRentalAgreement.DocumentType;
      string companyMid = DataCache.CurrentRentalAgreement.ContractMID;
      // Drop-off mileage is held as text and is converted to an int for the message.
      int currentMileage = CommonFunctions.GetIntValue(DataCache.CurrentRentalAgreement.DropOffMileage);
      string roNumber = Settings.CurrentUser.UserId;
      // A no-refuel record carries zero gallons, zero cost, zero fuel level and a zero change
      // mask.
      double fuelInGallons = 0.0;
      double totalFuelCost = 0.0;
      int fuelLevelPercentage = 0;
      int changeMask = 0;

      try
      {
        RentalAgreement.SendDetail(rentalAgreementNumber, brand, mva, documentType, companyMid, 
        currentMileage, roNumber, fuelInGallons, totalFuelCost, fuelLevelPercentage, changeMask);
      }
      catch (Exception ex)
      {
        // A send failure is only shown. The caller still navigates afterwards, so option B moves
        // on even when the send fails.
        WM5PearlError.ShowError(ex);
      }

    }

  }
}
