namespace WM5Pearl.PearlUserControls.Common
{
    /// <summary>
    /// This defines the check in fields that the
    /// presenter/container is expecting to manage.
    /// </summary>
    public enum CheckInFieldEnum
    {
        /// <summary>
        /// The order here is the declared field order. Inserting values changes the numeric values
        /// of later members.
        /// </summary>
        Day,
        Hour,
        Minute,
        MilesOnCheckIn,
        ConfirmDistance,
        FuelOnCheckIn,
        FuelOnCheckOut,
        IsRefuelled,
        FuelPreference,
        ConfirmDamage,
        Nothing,
        Distance
    };

    /// <summary>
    /// Panels shown or hidden as a group through ShowPanels and HidePanels.
    /// </summary>
    public enum CheckInPanelEnum
    {
        Date,
        Miles,
        Distance,
        CheckOutFuel,
        FuelReading,
        FuelPreference,
        CheckIn,
        Refuel,
        Damage,
        CounterProducts
    };
    
    /// <summary>
    /// The check-in screen as seen by its presenter. Fields are strings, and the presenter does any
    /// parsing.
    /// </summary>
    public interface ICheckInView
    {
        string Day { get; set; }
        string Month { get; set; }
        string Year { get; set; }
        string Hour { get; set; }
        string Minute { get; set; }
        string FuelOnCheckIn { get; set; }
        string MilesOnCheckIn { get; }
        string FuelEstimate { set; }
        string ConfirmDamage { get; }
        bool   ConfirmDamageVisible { get; }
        string IsRefuelled { get; }

        bool IsConfirmDistanceVisible { get; }

        /// <summary>
        ///  Get the  field for the given field enum.
        /// </summary>
        /// <param name="field">Id of field to get.</param>
        /// <returns>Value from the field.</returns>
		string GetText(CheckInFieldEnum field);

        /// <summary>
        /// Set the field of the given enum with the given value.
        /// </summary>
        /// <param name="field">Id of field to set.</param>
        /// <param name="value">Value to set field to.</param>
        void SetText(CheckInFieldEnum field, string value);
        void ShowConfirmText(bool isShow);

        /// <summary>
        /// Sets the focus to the given field.
        /// </summary>
        /// <param name="field">Id of field to focus.</param>
        /// <param name="selectAllText">Should all field text be selected.</param>
        void SetFocus(CheckInFieldEnum field, bool selectAllText);

        /// <summary>
        /// Check to see if the given field has focus.
        /// </summary>
        /// <param name="field">Id of field to check</param>
        /// <returns>True if the field has focus; otherwise false.</returns>
        bool HasFocus(CheckInFieldEnum field);

        void HideFuelEstimate();

        /// <summary>
        /// Accepts any number of panels, so several can be changed in a single call.
        /// </summary>
        void ShowPanels(params CheckInPanelEnum[] panels);
        void HidePanels(params CheckInPanelEnum[] panels);
        void NavigateToDamage();
        void NavigateToCounterProducts();
        void NavigateToCollectionFee();
        void NavigateToChargesSummary();
        bool CheckConfirmInput(char key);
        void ShowDamageConfirm();
        void ConfigureDateTimeFields(bool visible, bool editable, System.DateTime value);
        void ShowRefuelReceiptText(bool doShow);
    }
}
