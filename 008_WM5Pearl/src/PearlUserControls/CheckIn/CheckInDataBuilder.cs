/*
 * Turns a rental agreement and the check-in screen values into the CheckInData request.
 * BuildCheckInMessage copies agreement fields and caller values. SetDateDetail then fills the date
 * and the live or delayed type, and SetCollectionDetail fills the collection fields.
 * Vehicle-exchange handling depends on DataCache.IsVehicleExchange and the collection branch on
 * DataCache.CurrentProcess, so both must be set before building.
 */
using System.Globalization;
using WM5PearlClassLibrary;
using VelreNexUtilities;
using VelreNexMessageLibrary.Requests;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public static class CheckInDataBuilder
    {
        /// <summary>
        /// Fixed British culture so the fuel reading uses a dot decimal separator whatever the
        /// device's regional settings, e.g. 0.75 becomes "0.75".
        /// </summary>
        private static readonly CultureInfo serverCulture = new CultureInfo("en-GB");

        /// <summary>
        /// Gets the check in type.
        /// </summary>
        /// <returns></returns>
        private static string GetCheckInType()
        {
            // The same IsVehicleExchange flag later decides whether exchange reason and code are
            // filled, so the event type and those fields stay consistent.
            if (DataCache.IsVehicleExchange)
                return "VEX";
            else
                return "CIN";
        }

        /// <summary>
        /// Builds the check in message.
        /// </summary>
        /// <param name="rentalAgreement">The rental agreement.</param>
        /// <param name="milesOnCheckIn">The miles on check in.</param>
        /// <param name="fuelPreferenceC">The fuel preference C.</param>
        /// <param name="fuelPreferenceU">The fuel preference U.</param>
        /// <param name="refuelled">The refuelled.</param>
        /// <param name="ciFuel">The ci fuel.</param>
        /// <param name="isDelayed">if set to <c>true</c> [is delayed].</param>
        /// <returns></returns>
        public static CheckInData BuildCheckInMessage(IRentalAgreement rentalAgreement, string milesOnCheckIn,
            string fuelPreferenceC, string fuelPreferenceU, string refuelled, double ciFuel, bool isDelayed, string checkInDate)
        {
            try
            {
                CheckInData data = new CheckInData();
                data.ContractEventType = GetCheckInType();
                data.RentalContractNumber = rentalAgreement.RANumber;
                data.Brand = rentalAgreement.Brand;
                data.CheckinLocationMneumonic = rentalAgreement.DropOffLocation;
                data.CheckinLocationBrand = rentalAgreement.DropOffLocationBrand;
                data.LanguageCode = Settings.Config.CurrentLangauge.Code;
                data.Mva = rentalAgreement.RAVehicle.MVA;
                data.CheckinMileageReading = milesOnCheckIn;
                data.FuelChargePreferenceCalculated = fuelPreferenceC;
                data.FuelChargePreferenceUsed = fuelPreferenceU;
                data.CustomerPurchasedFuel = refuelled;
                data.CheckinFuelGaugeReading = ciFuel.ToString(serverCulture);
                data.OneWayFee = "";
                SetDateDetail(data, isDelayed, checkInDate);

                SetCollectionDetail(data);

                data.NoDamageIndicator = "Y";

                // Starts as "Y" and flips to "N" when any damage exists, old or new.
                if (rentalAgreement.RAVehicle.DamageList.DamageExists())
                {
                    data.NoDamageIndicator = "N";
                }

                // Only new damage is sent, and only the entries returned by GetUpdates; with no
                // new damage DamagesList keeps the object's default.
                if (rentalAgreement.RAVehicle.DamageList.HasNewDamage())
                {
                    data.DamagesList = rentalAgreement.RAVehicle.DamageList.GetUpdates();
                }
                data.CounterProductList = rentalAgreement.CounterProducts;

                data.DistanceReadingCorrect = "Y";

                data.ThirdPartyCheckin = CommonFunctions.MakeValidYOrN(rentalAgreement.ThirdPartyIndicator) ;

                data.OfflineCheckin = "";

                // Reads DataCache.LastSelectedVehicleExchange, which must be set whenever
                // IsVehicleExchange is true; otherwise both exchange fields are empty strings.
                if (DataCache.IsVehicleExchange)
                {
                    data.VehicleExchangeReason = DataCache.LastSelectedVehicleExchange.ExchangeDesc;
                    data.VehicleExchangeCode = DataCache.LastSelectedVehicleExchange.ExchangeCode;
                }
                else
                {
                    data.VehicleExchangeReason = "";
                    data.VehicleExchangeCode = "";
                }

                return data;
            }
            catch (BasePearlException ex)
            {
                // Only BasePearlException is rewrapped, keeping the original as inner exception;
                // other exceptions pass through unchanged.
                throw new BasePearlException(ex.Message, ex);
            }

        }

        private static void SetCollectionDetail(CheckInData data)
        {
            // CollectionFee is overwritten in both branches below, while OriginalOneWayFee stays
            // empty.
            data.CollectionFee = "";
            data.OriginalOneWayFee = "";

            if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn)
            {
                data.CollectionIdentifier = "Y";
                // Collection values come from DataCache.CurrentRentalAgreement, not from the
                // agreement passed to BuildCheckInMessage.
                data.CollectionFee = DataCache.CurrentRentalAgreement.CollectionFee;
                data.CollectionTag = DataCache.CurrentRentalAgreement.CollectionType;
            }
            else
            {
                data.CollectionIdentifier = "N";
                data.CollectionFee = "0";
                data.CollectionTag = "";
            }
        }

        /// <summary>
        /// Sets the date detail.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="isDelayed">if set to <c>true</c> [is delayed].</param>
        private static void SetDateDetail(CheckInData data, bool isDelayed, string checkInDate)
        {
            // The date string is passed through as given, with no parsing or formatting.
            data.CheckinDate = checkInDate;
            data.CheckinType = isDelayed ? CheckInRequest.DELAYED : CheckInRequest.CHECKIN_LIVE;

        }
    }
}
