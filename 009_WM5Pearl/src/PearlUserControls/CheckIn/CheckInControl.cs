/*
 * The check-in entry screen. It takes write-only date, time, fuel and damage fields, shows and
 * hides panels by enum, sets focus and text by field enum, and offers navigation to the damage,
 * counter products, collection fee and charges summary screens. Every setter and method body is
 * empty, the getters return null or true, and ActiveBrand returns null, so a caller that reads
 * ActiveBrand must cope with null.
 */
namespace WM5Pearl.PearlUserControls.CheckIn
{
    using System;
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.Forms;
	using WM5Pearl.PearlUserControls.Common;
	using VelreNexMessageLibrary.Responses;
	using WM5PearlClassLibrary.Logging;
	using WM5PearlClassLibrary.CheckIn;
	using WM5PearlClassLibrary;
	using WM5Pearl.PearlUserControls.Damage;
	using Microsoft.CompactFramework.Design;
	using WM5PearlClassLibrary.Warning;

	/// <summary> 
    /// checkInControl passes the name of the next screen to navigate to with the pic names
    /// </summary>
    public class CheckInControl : BaseControl
	{
        public CheckInControl()
        {}

		#region properties

         /// <summary>
         /// Day, Month, Year, Hour and Minute are write-only and discard their values.
         /// </summary>
         public string Day
         { set{ } }
        public string Month
        { set { } }
        public string Year
        { set { } }
        public string Hour
        { set { } }
        public string Minute
        { set { } }

        public string FuelOnCheckIn
        { set { } }

        /// <summary>
        /// Always null, so the distance entered at check-in cannot be read from here.
        /// </summary>
        public string MilesOnCheckIn
        { get { return null; } }

        public string FuelEstimate
        { set { } }

        public string ConfirmDamage
        { set { } }

        /// <summary>
        /// Both visibility flags always report true, whatever Show or Hide calls were made.
        /// </summary>
        public bool IsConfirmDistanceVisible
        {
            get { return true; } 
        }

        public bool ConfirmDamageVisible
        {
            get { return true; } 
        }

        /// <summary>
        /// A string, not a bool, and always null.
        /// </summary>
        public string IsRefuelled
        {
            get { return null; } 
        }
        
        public override string ActiveBrand
		{ get { return null; } }
	    #endregion

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion

		#region methods

        /// <summary>
        /// Takes separate editability for the day and for the hour and minute, plus the current
        /// time, but no field changes.
        /// </summary>
        public void ConfigureDateTimeFields(bool dayEditable, bool hourMinuteEditable,
            DateTime now)
        {}

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        public void SetFocus(CheckInFieldEnum enumToSet, bool selected)
        {}

        public void HideFuelEstimate()
        { }

        /// <summary>
        /// Neither ShowPanels nor HidePanels reads its array, so null or empty arrays are accepted.
        /// </summary>
        public void ShowPanels(CheckInPanelEnum[] panelsToShow)
        { }

        public void HidePanels(CheckInPanelEnum[] panelsToHide)
        {}

        public void NavigateToDamage()
        {}

        public void SetText(CheckInFieldEnum fieldEnum, string value)
        {}

        public void Tick()
        { }

        public void ShowConfirmText(bool visible)
        {}

        public void NavigateToCounterProducts()
        {}

        public void NavigateToCollectionFee()
        {}

        public void NavigateToChargesSummary()
        {}

        public void ShowDamageConfirm()
        { }

        public void HideDamageConfirm()
        {}

        public void ShowRefuelReceiptText(bool show)
        {}
	    #endregion
	}
}
