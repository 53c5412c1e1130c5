/*
 * Runs a keyboard-driven vehicle check-in screen. Each key press in the focused field is
 * validated, the mileage and fuel values are passed to a fuel options calculator, and the
 * presenter decides which field gets focus next and which panels are shown or hidden.
 * HandleTextBoxKey sends each key to a handler for the focused field. Each handler builds
 * FocusShiftParameters and passes them to MoveFocus. Several handlers share state: isCheckInReady,
 * isTimeInput, isCollection, IsDamageViewed and showCollection. When a handler marks the screen
 * ready, Enter runs the 'B' command of OnKeyPress. That command leads to ProcessCheckinOption,
 * which sends the check-in, prints the receipt and then shows the charges summary.
 */
using System;
using Diagnostics = System.Diagnostics;
using Collections = System.Collections.Generic;

using Util = VelreNexUtilities;
using Message = VelreNexMessageLibrary;
using DateValidation = WM5PearlClassLibrary.DateValidation;
using Printing = WM5PearlClassLibrary.Printing;
using Settings = WM5PearlClassLibrary.Settings;
using Manager = WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.CheckIn {
    public class CheckInPresenter {
        #region FuelCalculator
        /// <summary>
        /// Holds every fuel and distance value for the screen. It is not readonly because
        /// TraceCalculator replaces it with a logging wrapper around the current instance.
        /// </summary>
        private IFuelOptionsCalculator fuelCalculator = null;
        public IFuelOptionsCalculator FuelCalculator {
            get {
                return fuelCalculator;
            }
        }
        #endregion FuelCalculator
        #region Constructor
        private readonly Manager.IRentalAgreement RentalAgreement;
        private readonly Common.ICheckInView View;

        /// <summary>
        /// Passing null settings makes the full constructor build its FuelSettings from the global
        /// Settings values.
        /// </summary>
        public CheckInPresenter(Common.ICheckInView view, 
                                Manager.IRentalAgreement rentalAgreement)
            : this(view, rentalAgreement, (FuelSettings)null) {
        }
        public CheckInPresenter(Common.ICheckInView view, 
                                Manager.IRentalAgreement rentalAgreement, FuelSettings settings) {
            this.View = view;
            this.RentalAgreement = rentalAgreement;

            // When no settings are supplied, the values come from the global Settings class, and
            // several of them are cast to double for FuelSettings.
            if (settings == null) {
                settings = new FuelSettings(
                    Settings.MaxDayDistance,
                    Settings.FuelChargeMeasure,
                    (double)Settings.FuelChargeRange,
                    (double)Settings.FSOReversalValue,
                    Settings.MinRefuelDistance,
                    (double)Settings.RefuelTolerance);
            }
            // The calculator must exist before Initialise runs, because Initialise reads
            // CheckOutFuel and FuelFraction from it and calls CalculateRentalDays.
            this.fuelCalculator = new FuelOptionsCalculator(this.RentalAgreement, settings);
            this.Initialise();
        }
        #endregion Constructor

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed from builds
        /// without DEBUG. Calls made by the constructor and Initialise happen before the wrapper is
        /// added, so they are not logged. Calling this twice wraps the calculator twice.
        /// </summary>
        [Diagnostics.Conditional("DEBUG")]
        public void TraceCalculator() {
            this.fuelCalculator = new FuelOptionsCalculatorLogger(this.fuelCalculator, Console.Out);
        }

        #region IsCollection
        /// <summary>
        /// Set only in Initialise, and true only when the current process is CollectionCheckIn.
        /// </summary>
        private bool isCollection;
        /// <summary>
        /// Property to tell if this is a collection
        /// </summary>
        public bool IsCollection {
            get {
                return isCollection;
            }
        }
        #endregion IsCollection
        #region IsDelayedCheckin
        /// <summary>
        /// Flipped by the 'A' key in OnKeyPress, and only for non-collection check-ins. When true,
        /// the user types the check-in date and time, and the Minute field becomes the step before
        /// mileage.
        /// </summary>
        private bool isTimeInput;
        /// <summary>
        /// A delayed check-in makes SendCheckInMessage use the date typed into the view instead of
        /// the calculated check-in date.
        /// </summary>
        public bool IsDelayedCheckin {
            get {
                return isCollection || isTimeInput;
            }
        }
        #endregion IsDelayedCheckin
        #region CurrentProcess
        private Manager.DataCache.CurrentProcessEnum CurrentProcess {
            get {
                return Manager.DataCache.CurrentProcess;
            }
        }
        #endregion CurrentProcess
        #region DamageIconState
        /// <summary>
        /// Never returns Invisible. The icon flashes whenever the vehicle's damage list has at
        /// least one entry.
        /// </summary>
        public Common.IconState DamageIconState {
            get {
                if (RentalAgreement.RAVehicle.DamageList.Count > 0) {
                    return Common.IconState.Flashing;
                }
                return Common.IconState.Visible;
            }
        }
        #endregion DamageIconState
        #region CounterProductsIconState
        /// <summary>
        /// Invisible when there are no counter products, and Initialise then hides that panel.
        /// Flashing when any status is unknown, in which case the 'B' command goes to the counter
        /// products screen instead of checking in.
        /// </summary>
        public Common.IconState CounterProductsIconState {
            get {
                if (RentalAgreement.CounterProducts.Count == 0) {
                    return Common.IconState.Invisible;
                }
                if (RentalAgreement.CounterProducts.ContainsUnknownStatuses) {
                    return Common.IconState.Flashing;
                }
                return Common.IconState.Visible;
            }
        }
        #endregion CounterProductsIcon
        #region ShowCollect
        /// <summary>
        /// Set by ProcessCheckinOption the first time it runs during a collection check-in, so the
        /// collection fee screen is shown only once. A later call goes on to send the check-in.
        /// </summary>
        private bool showCollection = false;
        /// <summary>
        /// Property to tell if collection was recorded or not.
        /// 
        /// </summary>
        public bool ShowCollection {
            get {
                return showCollection;
            }
            set {
                this.showCollection = value;
            }
        }
        #endregion ShowCollect

        #region IsDamageViewed
        /// <summary>
        /// Set to true by confirming damage, by the 'C' command, or when the 'B' command sends the
        /// user to the damage screen first. The 'B' command reads it to decide whether damage still
        /// has to be reviewed.
        /// </summary>
        public bool IsDamageViewed {
            get { return this.isDamageViewed; }
            set { this.isDamageViewed = value; }
        }
        private bool isDamageViewed;
        #endregion IsDamageViewed

        #region Initialise
        /// <summary>
        /// Stays true except for a collection check-in whose agreement's Collection value is "Y",
        /// where the date and time fields are shown but locked.
        /// </summary>
        private bool isDateEditable;

        private void Initialise() {
            // Shows check-out fuel as the calculator's level over its fraction. For example, a
            // CheckOutFuel of 6 with a FuelFraction of 8 is shown as "6/8".
            View.SetText(Common.CheckInFieldEnum.FuelOnCheckOut, fuelCalculator.CheckOutFuel + "/" + fuelCalculator.FuelFraction);
            this.isCollection = false;
            this.isDateEditable = true;

            if (CurrentProcess == Manager.DataCache.CurrentProcessEnum.CollectionCheckIn) {
                this.isCollection = true;
                this.isDateEditable = (RentalAgreement.Collection != "Y");
            }

            this.fuelCalculator.CalculateRentalDays();
            if (isCollection) {
                // Collection check-ins show the date and time fields, editable as decided above.
                // Other check-ins start with them off, until the 'A' key turns them on.
                this.View.ConfigureDateTimeFields(true, isDateEditable, RentalAgreement.CalculatedCheckInDate);
            } else {
                this.View.ConfigureDateTimeFields(false, false, RentalAgreement.CalculatedCheckInDate);
            }
            if (CounterProductsIconState == Common.IconState.Invisible) {
                this.View.HidePanels(Common.CheckInPanelEnum.CounterProducts);
            }
        }
        #endregion Initialise

        #region isCheckInReady
        /// <summary>
        /// Cleared at the start of every key press and by MoveBackward. Only the fuel, refuel,
        /// preference and damage confirmation handlers set it to true, when the last needed entry
        /// has been accepted.
        /// </summary>
        private bool isCheckInReady;
        #endregion isCheckInReady

        #region HandleTextBoxKey
        /// <summary>
        /// Only the first focused field in the order below is handled. Keys typed while no listed
        /// field has focus only reach the Enter check at the end.
        /// </summary>
        public void HandleTextBoxKey(char key) {
            // Cleared first so that readiness has to be confirmed again by the handler for this
            // key.
            isCheckInReady = false;

            if (View.HasFocus(Common.CheckInFieldEnum.Day)) {
                HandleDayTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.Hour)) {
                HandleHourTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.Minute)) {
                HandleMinuteTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.MilesOnCheckIn)) {
                HandleMilesOnCheckInTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.ConfirmDistance)) {
                HandleConfirmDistanceTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.FuelOnCheckIn)) {
                HandleFuelOnCheckInTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.IsRefuelled)) {
                HandleIsRefuelledTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.FuelPreference)) {
                HandleFuelPreferenceTextBoxKey(key);
            } else if (View.HasFocus(Common.CheckInFieldEnum.ConfirmDamage)) {
                HandleConfirmDamageTextBoxKey(key);
            }

            // Enter on a step that left the screen ready runs the check-in command exactly as if
            // 'B' had been pressed.
            if (Settings.KeyMappings.IsEnterChar(key) && isCheckInReady) {
                OnKeyPress('B');
            }
        }

        /// <summary>
        /// On Enter, DayValid checks the typed day against the current date and may rewrite the
        /// day, month and year through the ref arguments. The current month and year are passed in
        /// place of the view's values. If the check fails, focus stays on the field.
        /// </summary>
        public void HandleDayTextBoxKey(char key) {
            if (IsForwardChar(key)) {
                string day, month, year;

                day = View.Day;
                month = View.Month;
                year = View.Year;

                if (DateValidation.DataEntryValidation.DayValid(Manager.DataCache.CurrentDateTime,
                                                                day,
                                                                Manager.DataCache.CurrentDateTime.Month.ToString(),
                                                                Manager.DataCache.CurrentDateTime.Year.ToString(),
                                                                ref day, ref month, ref year)) {

                    View.Day = day;
                    View.Month = month;
                    View.Year = year;
                } else {
                    return;
                }
            } else if (!String.IsNullOrEmpty(View.GetText(Common.CheckInFieldEnum.Day))) {
                return;
            }

            // Day has no backward field, so backspace on an empty Day does nothing. Enter moves to
            // Hour.
            Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                Common.CheckInFieldEnum.Nothing,
                Common.CheckInFieldEnum.Day,
                Common.CheckInFieldEnum.Hour,
                true,
                true);
            MoveFocus(focusShiftParams);
        }
        /// <summary>
        /// Follows the same pattern as the Day handler. MinuteValid checks the full date and time
        /// typed so far and returns the normalised minute. Enter moves to mileage and backspace on
        /// an empty field returns to Hour.
        /// </summary>
        public void HandleMinuteTextBoxKey(char key) {
            string newMinute;

            if (IsForwardChar(key)) {
                newMinute = "";
                if (DateValidation.DataEntryValidation.MinuteValid(Manager.DataCache.CurrentDateTime, View.Day, View.Month,
                        View.Year, View.Hour, View.Minute, ref newMinute)) {
                    View.Minute = newMinute;
                } else {
                    return;
                }
            } else if (!String.IsNullOrEmpty(View.GetText(Common.CheckInFieldEnum.Minute))) {
                return;
            }
            Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                Common.CheckInFieldEnum.Hour,
                Common.CheckInFieldEnum.Minute,
                Common.CheckInFieldEnum.MilesOnCheckIn,
                true,
                true);
            MoveFocus(focusShiftParams);
        }
        /// <summary>
        /// HourValid checks the hour against the typed date and the current time. Enter moves to
        /// Minute and backspace on an empty field returns to Day.
        /// </summary>
        public void HandleHourTextBoxKey(char key) {
            string newHour;

            if (IsForwardChar(key)) {
                newHour = "";
                if (DateValidation.DataEntryValidation.HourValid(Manager.DataCache.CurrentDateTime,
                                                                 View.Day, View.Month,
                                                                 View.Year, View.Hour, ref newHour)) {
                    View.Hour = newHour;
                } else {
                    return;
                }
            } else if (!String.IsNullOrEmpty(View.GetText(Common.CheckInFieldEnum.Hour))) {
                return;
            }
            Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                Common.CheckInFieldEnum.Day,
                Common.CheckInFieldEnum.Hour,
                Common.CheckInFieldEnum.Minute,
                true,
                true);
            MoveFocus(focusShiftParams);
        }
        public void HandleMilesOnCheckInTextBoxKey(char key) {
            // Goes on only for Enter with valid miles, or for backspace on an empty miles field.
            // Any other key, and any invalid Enter, is ignored.
            if ((IsForwardChar(key) && DateValidation.DataEntryValidation.MilesValid(View.MilesOnCheckIn)) ||
                (IsBackChar(key) && String.IsNullOrEmpty(View.MilesOnCheckIn))) {

                if (IsForwardChar(key)) {
                    // Empty miles text throws a CheckInException instead of computing a distance.
                    if (View.MilesOnCheckIn == "") {
                        throw new CheckInException("Cannot calculate distance without Miles driven", null);
                    }

                    // The calculator works out the distance from the check-in miles, and the view
                    // shows the result.
                    fuelCalculator.SetCheckInMilesAndCalculateDistance(Util.CommonFunctions.GetIntValue(View.MilesOnCheckIn));

                    View.SetText(Common.CheckInFieldEnum.Distance, fuelCalculator.CalculatedDistance.ToString());

                    // A negative distance, or one above the maximum, shows the confirm prompt.
                    // Focus then goes to ConfirmDistance before the fuel panels appear.
                    bool confirmDistance = fuelCalculator.IfDistanceNegativeOrExceedsMaximum();
                    View.ShowConfirmText(confirmDistance);

                    fuelCalculator.CalculateAndSetIndicativeFuel();
                    // A positive estimate is shown with a margin sign. For example, an
                    // IndicativeFuel of 2 is shown as "+/- 2". Zero or less hides the estimate.
                    if (fuelCalculator.IndicativeFuel > 0) {
                        View.FuelEstimate = "+/- " + fuelCalculator.IndicativeFuel;
                    } else {
                        View.HideFuelEstimate();
                    }
                    // Fuel on check-in is cleared so that it has to be entered again after the
                    // distance changes.
                    View.FuelOnCheckIn = "";
                }

                Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                    (isTimeInput ? Common.CheckInFieldEnum.Minute : Common.CheckInFieldEnum.Nothing),
                    Common.CheckInFieldEnum.MilesOnCheckIn,
                    (View.IsConfirmDistanceVisible ? Common.CheckInFieldEnum.ConfirmDistance : Common.CheckInFieldEnum.FuelOnCheckIn),
                    true, //default value is true
                    true);//forward select all is true
                focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.Distance);
                // The check-out fuel and fuel reading panels are shown here only when no distance
                // confirmation is needed. Otherwise HandleConfirmDistanceTextBoxKey shows them.
                if (!View.IsConfirmDistanceVisible) {
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.CheckOutFuel,
                                                 Common.CheckInPanelEnum.FuelReading);
                }
                MoveFocus(focusShiftParams);
            }
        }

        public void HandleConfirmDamageTextBoxKey(char key) {
            // InvalidInput accepts only "Y" or "N" (in either case) on Enter and clears any other
            // value. For keys other than Enter it returns false, so the body also runs for those
            // keys.
            if (!InvalidInput(Common.CheckInFieldEnum.ConfirmDamage, key, new string[] { "Y", "N" })) {
                this.IsDamageViewed = true;
                // "N" means the damage has not been accepted. The user is sent to the damage
                // screen and the screen is not ready.
                if (View.ConfirmDamage == "N") {
                    isCheckInReady = false;
                    View.NavigateToDamage();
                    return;
                }

                // With Enter, this makes HandleTextBoxKey run the check-in command straight away.
                isCheckInReady = true;
                Common.FocusShiftParameters shiftParams;

                shiftParams = new Common.FocusShiftParameters(key,
                    Common.CheckInFieldEnum.IsRefuelled,
                    Common.CheckInFieldEnum.ConfirmDamage,
                    Common.CheckInFieldEnum.Nothing);

                MoveFocus(shiftParams);
            }
        }
        public void HandleFuelPreferenceTextBoxKey(char key) {
            string fuelPreference = "";
            // Accepts G, P or N. The upper-cased value is passed to the calculator.
            if (!InvalidInput(Common.CheckInFieldEnum.FuelPreference, key, new string[] { "G", "P", "N" }, ref fuelPreference)) {
                fuelCalculator.SetFuelPreferenceValues(fuelPreference);

                // If damage has not been viewed yet, focus moves to ConfirmDamage and the CheckIn
                // panel is shown. Backspace from there hides the FuelPreference and CheckIn panels
                // and returns to IsRefuelled.
                if (!IsDamageViewed) {
                    Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                        Common.CheckInFieldEnum.IsRefuelled,
                        Common.CheckInFieldEnum.ConfirmDamage,
                        Common.CheckInFieldEnum.Nothing,
                        true,
                        true);

                    focusShiftParams.AddBackwardPanels(Common.CheckInPanelEnum.FuelPreference, Common.CheckInPanelEnum.CheckIn);
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.CheckIn);

                    MoveFocus(focusShiftParams);
                }

                // Set whether or not the damage step is still pending, so Enter here can start the
                // check-in. The 'B' command will still ask for damage confirmation if it is
                // needed.
                isCheckInReady = true;
            }
        }
        public void HandleIsRefuelledTextBoxKey(char key) {
            string refuel = "";
            if (!InvalidInput(Common.CheckInFieldEnum.IsRefuelled, key, new string[] { "Y", "N" }, ref refuel)) {
                // Fuel on check-in is read again from the view so the calculator has the current
                // value together with the refuel answer.
                fuelCalculator.CheckInFuel = Util.CommonFunctions.GetDoubleValue(View.FuelOnCheckIn);
                fuelCalculator.Refuelled = refuel;

                // Preferences are recalculated only when moving forward. Backspace keeps the
                // existing values.
                if (!IsBackChar(key)) {
                    fuelCalculator.CalculateFuelChargePreferencesForUser();
                }

                Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                    Common.CheckInFieldEnum.FuelOnCheckIn,
                    Common.CheckInFieldEnum.IsRefuelled,
                    Common.CheckInFieldEnum.FuelPreference,
                    true, //default value is true
                    true); //forware select all is true
                focusShiftParams.AddBackwardPanels(Common.CheckInPanelEnum.Refuel);

                // When the calculator needs a user preference, the FuelPreference panel is shown,
                // prefilled with FuelPreferenceU, and the screen stays not ready. Otherwise the
                // CheckIn panel is shown, focus goes to ConfirmDamage if it is visible, and the
                // screen becomes ready.
                if (fuelCalculator.UserFuelPreferenceRequired()) {
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.FuelPreference);
                    focusShiftParams.DefaultValue = fuelCalculator.FuelPreferenceU;
                    isCheckInReady = false;
                } else {
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.CheckIn);
                    focusShiftParams.ForwardField = (View.ConfirmDamageVisible ? Common.CheckInFieldEnum.ConfirmDamage : Common.CheckInFieldEnum.Nothing);
                    isCheckInReady = true; 
                }
                MoveFocus(focusShiftParams);
            }
        }
        public void HandleFuelOnCheckInTextBoxKey(char key) {
            string fuelCheckedIn = View.FuelOnCheckIn;

            // An invalid fuel value, on any key except backspace, clears the field and keeps focus
            // there.
            if (!DateValidation.DataEntryValidation.FuelUsedValid(fuelCheckedIn)
                && !IsBackChar(key)) {
                View.FuelOnCheckIn = "";
                return;
            } else { // Fuel on check-in is valid
                if (!IsBackChar(key)) {
                    fuelCalculator.CheckInFuel = Util.CommonFunctions.GetDoubleValue(fuelCheckedIn);
                    // A previous refuel answer is kept only if it is a valid Y or N. Anything
                    // else, such as the "?" placeholder, is passed as an empty string.
                    fuelCalculator.Refuelled = (Util.CommonFunctions.IsValidYOrN(View.IsRefuelled) ? View.IsRefuelled : "");

                    // Preference defaults are reset on each new fuel entry. The preferences are
                    // computed now only if the refuel question will not be asked. Otherwise
                    // HandleIsRefuelledTextBoxKey computes them.
                    this.fuelCalculator.SetFuelChargePreferenceDefaults();
                    if (!this.fuelCalculator.UserRefuelQuestionRequired()) {
                        this.fuelCalculator.CalculateFuelChargePreferencesForUser();
                    }
                }

                Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                    (this.View.IsConfirmDistanceVisible ? Common.CheckInFieldEnum.ConfirmDistance : Common.CheckInFieldEnum.MilesOnCheckIn),
                     Common.CheckInFieldEnum.FuelOnCheckIn, Common.CheckInFieldEnum.Nothing);
                // With no damage confirmation, the default is cleared. If the refuel question is
                // needed below, the default is replaced with "?".
                if (!this.View.ConfirmDamageVisible) {
                    focusShiftParams.DefaultValue = "";
                }

                if (!this.View.IsConfirmDistanceVisible) {
                    focusShiftParams.AddBackwardPanels(Common.CheckInPanelEnum.Distance);
                }
                // The refuel question branch prefills IsRefuelled with "?" and shows the Refuel
                // panel. Backspace from IsRefuelled then hides the check-out fuel and reading
                // panels. The receipt hint depends on EzFuelApplies.
                if (fuelCalculator.UserRefuelQuestionRequired()) {
                    focusShiftParams.ForwardField = Common.CheckInFieldEnum.IsRefuelled;
                    focusShiftParams.DefaultValue = "?";
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.Refuel);
                    focusShiftParams.AddBackwardPanels(Common.CheckInPanelEnum.CheckOutFuel, Common.CheckInPanelEnum.FuelReading);
                    View.ShowRefuelReceiptText(RentalAgreement.EzFuelApplies());
                } else {
                    // Without the refuel question the fuel step is the last one, so the screen
                    // becomes ready and focus goes to ConfirmDamage when that field is visible.
                    focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.CheckIn);
                    this.isCheckInReady = true;
                    focusShiftParams.ForwardField = (View.ConfirmDamageVisible ? Common.CheckInFieldEnum.ConfirmDamage : Common.CheckInFieldEnum.Nothing);
                }

                MoveFocus(focusShiftParams);
            }
        }
        public void HandleConfirmDistanceTextBoxKey(char key) {
            // Check distance
            if (!this.View.CheckConfirmInput(key)) {
                Common.FocusShiftParameters focusShiftParams = new Common.FocusShiftParameters(key,
                        Common.CheckInFieldEnum.MilesOnCheckIn,
                        Common.CheckInFieldEnum.ConfirmDistance,
                        Common.CheckInFieldEnum.FuelOnCheckIn);

                focusShiftParams.AddForwardPanels(Common.CheckInPanelEnum.CheckOutFuel, Common.CheckInPanelEnum.FuelReading);
                focusShiftParams.AddBackwardPanels(Common.CheckInPanelEnum.Distance);

                MoveFocus(focusShiftParams);
            }
        }
        #endregion

        #region MoveFocus
        /// <summary>
        /// Enter moves forward and backspace moves backward. All other keys leave focus and panels
        /// unchanged.
        /// </summary>
        private void MoveFocus(Common.FocusShiftParameters focusShiftParameters) {
            if (IsForwardChar(focusShiftParameters.KeyPressed)) {
                MoveForward(focusShiftParameters);
            } else if (IsBackChar(focusShiftParameters.KeyPressed)) {
                MoveBackward(focusShiftParameters);
            }
        }
        private void MoveBackward(Common.FocusShiftParameters focusShiftParameters) {
            // A backward field of Nothing means this is the first step, so focus, panels and
            // readiness are left unchanged.
            if (focusShiftParameters.BackwardField != Common.CheckInFieldEnum.Nothing) {
                isCheckInReady = false;
                View.SetFocus(focusShiftParameters.BackwardField, focusShiftParameters.BackwardSelectAll);
                View.HidePanels(focusShiftParameters.BackwardPanels);
            }
        }
        private void MoveForward(Common.FocusShiftParameters focusShiftParameters) {
            // Forward panels are shown before any focus check, even if focus then stays on the
            // current field.
            View.ShowPanels(focusShiftParameters.ForwardPanels);
            // With no forward field, focus is set again on the current field only when it has
            // text, and its text is not selected.
            if (focusShiftParameters.ForwardField == Common.CheckInFieldEnum.Nothing) {
                if (View.GetText(focusShiftParameters.CurrentField) != "") {
                    View.SetFocus(focusShiftParameters.CurrentField, false);
                }
            } else if ((!focusShiftParameters.Mandatory) || View.GetText(focusShiftParameters.CurrentField) != "") {
                View.SetFocus(focusShiftParameters.ForwardField, focusShiftParameters.ForwardSelectAll);
                if (focusShiftParameters.DefaultValue != null) {
                    View.SetText(focusShiftParameters.ForwardField, focusShiftParameters.DefaultValue);
                }
            }
        }
        #endregion MoveFocus
        #region KeyHandling
        private static Boolean IsBackChar(char key) {
            return Settings.KeyMappings.IsBackspaceChar(key);
        }
        private static Boolean IsForwardChar(char key) {
            return Settings.KeyMappings.IsEnterChar(key);
        }

        /// <summary>
        /// Returns true only when the key is Enter and the upper-cased text matches none of the
        /// valid values. In that case the field is cleared. For example, "y" matches "Y". The text
        /// argument always receives the upper-cased field text.
        /// </summary>
        private bool InvalidInput(Common.CheckInFieldEnum field, char key, string[] validValues, ref string text) {
            text = this.View.GetText(field).ToUpper();
            if (Settings.KeyMappings.IsEnterChar(key)) {
                for (int i = 0; i < validValues.Length; i++) {
                    if (text == validValues[i]) {
                        return false;
                    }
                }
                View.SetText(field, "");
                return true;
            }
            return false;
        }
        /// <summary>
        /// Overload for callers that only need the yes/no result and not the field text.
        /// </summary>
        private bool InvalidInput(Common.CheckInFieldEnum field, char key, string[] validValues) {
            string ignoredText = "";
            return InvalidInput(field, key, validValues, ref ignoredText);
        }
        #endregion

        #region OnKeyPress
        /// <summary>
        /// Commands are matched without regard to case. Unhandled keys return false so the caller
        /// can deal with them.
        /// </summary>
        public bool OnKeyPress(char key) {
            switch (key.ToString().ToUpper()[0]) {
                case 'A': { //Toggle change date and time
                        if (!isCollection) {
                            // The fields are set up with the new toggle state before isTimeInput
                            // is flipped. Collection check-ins ignore this command because their
                            // date fields are fixed by Initialise.
                            View.ConfigureDateTimeFields(!isTimeInput, !isTimeInput, RentalAgreement.CalculatedCheckInDate);

                            isTimeInput = !isTimeInput;
                        }
                    } break;
                case 'B': { // Check-in
                        // Check-in goes ahead when a handler marked the screen ready, or when
                        // damage has been viewed and the miles and fuel values are present and
                        // valid.
                        if (isCheckInReady || (this.IsDamageViewed
                                && !String.IsNullOrEmpty(View.MilesOnCheckIn)
                                && DateValidation.DataEntryValidation.MilesValid(View.MilesOnCheckIn)
                                && !String.IsNullOrEmpty(View.FuelOnCheckIn)
                                && DateValidation.DataEntryValidation.FuelUsedValid(View.FuelOnCheckIn))) {
                            // The checks run in this order: unreviewed existing damage, unknown
                            // counter product statuses, unconfirmed damage, and only then the
                            // check-in itself. For example, with ExistingDamageFlag "Y" and no
                            // damage viewed, the first 'B' opens the damage screen and marks
                            // damage as viewed, so the next 'B' moves on to the later checks.
                            if(this.RentalAgreement.RAVehicle.ExistingDamageFlag == "Y" && !this.IsDamageViewed) {
                                this.IsDamageViewed = true;
                                this.View.NavigateToDamage();
                            } else if (RentalAgreement.CounterProducts.ContainsUnknownStatuses) {
                                View.NavigateToCounterProducts();
                            } else {
                                // A visible ConfirmDamage field answered "Y" also counts as
                                // viewing the damage.
                                bool isViewDamageConfirmed = View.ConfirmDamageVisible && View.ConfirmDamage == "Y";
                                if (!this.IsDamageViewed && !isViewDamageConfirmed) {
                                    View.ShowDamageConfirm();
                                } else {
                                    ProcessCheckinOption();
                                }
                            }
                        }
                    } break;
                case 'C': { //Damage
                        IsDamageViewed = true;
                        View.NavigateToDamage();
                    } break;
                case 'D': { // Counterproducts
                        // Does nothing when the agreement has no counter products.
                        if (RentalAgreement.CounterProducts.Count > 0) {
                            View.NavigateToCounterProducts();
                        }
                    } break;
                default: return false;
            }
            return true;
        }
        public void ProcessCheckinOption() {
            try {
                // The first call during a collection check-in only opens the collection fee
                // screen. Because showCollection is then true, the next call sends the check-in.
                if (this.isCollection && !this.showCollection && this.CurrentProcess == Manager.DataCache.CurrentProcessEnum.CollectionCheckIn) {
                    this.showCollection = true;

                    View.NavigateToCollectionFee();
                    return;
                }

                // The receipt is printed after sending because PrintReceipt reads CheckInData from
                // the agreement.
                SendCheckInMessage();
                PrintReceipt();

                // Return to view charges summary
                View.NavigateToChargesSummary();

            }
            catch (Util.BasePearlException ex) {
                // Only BasePearlException is wrapped with this method's name. Other exceptions
                // pass through unchanged.
                throw new Util.BasePearlException("Error - ProcessCheckinOption : ", ex);
            }
        }
        private void SendCheckInMessage() {
            try {
                bool delayedCheckin = this.IsDelayedCheckin;

                // A delayed check-in uses the raw date and time typed in the view. Other check-ins
                // format the calculated check-in date.
                string deliveryDateString = delayedCheckin ?
                    this.DateEnteredByUser :
                    Message.Requests.CheckInRequest.BuildDateInputString(RentalAgreement.CalculatedCheckInDate);

                // Combines the typed miles with the calculator's fuel level, refuel answer and two
                // fuel preference values into the check-in data.
                Manager.CheckInData checkIn = CheckInDataBuilder.BuildCheckInMessage(RentalAgreement,
                    this.View.MilesOnCheckIn,
                    fuelCalculator.FuelPreferenceC,
                    fuelCalculator.FuelPreferenceU,
                    fuelCalculator.Refuelled,
                    fuelCalculator.CheckInFuel,
                    delayedCheckin,
                    deliveryDateString);

                // Send check-in message, wait to receive and handle response
                RentalAgreement.CheckIn(checkIn);
            }
            catch (Util.BasePearlException ex) {

                // Rethrows with the same message and keeps the caught exception as the inner
                // exception.
                throw new Util.BasePearlException(ex.Message, ex);
            }
        }
        private void PrintReceipt() {
            // Prints only when the current user is allowed to print receipts and the check-in
            // produced a non-empty document. Printing then sets the global receipt-printed flag.
            if (Settings.CurrentUser.CanUseFunction(Manager.UsersAvailableFunction.PrintReceipt)
                && !this.RentalAgreement.CheckInData.CheckinDocument.IsEmpty) {

                Printing.PrinterManager.Print(this.RentalAgreement.CheckInData.CheckinDocument);
                Manager.DataCache.IsReceiptPrinted = true;
            }
        }
        #endregion OnKeyPress

        public string DateEnteredByUser {
            get {
                // Passes the view's year, month, day, hour and minute strings as they stand.
                // Validation depends on the Day, Hour and Minute handlers having run on Enter.
                return Message.Requests.CheckInRequest.BuildDateInputString(this.View.Year, this.View.Month, this.View.Day, this.View.Hour, this.View.Minute);
            }
        }
    }
}
