/*
 * Declares the contract that callers use to reach a back-end service for device registration and
 * login, user and role administration, rental agreement lookups, check-in, fuel reconciliation and
 * damage recording. Implementations decide how each call is carried out. Most operations take a
 * UserId together with device, location and brand strings, so callers must have these values ready
 * before calling.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.Requests;

namespace VelreNexMessageLibrary.ServiceFacade
{
    /// <summary>
    /// Any implementation must supply every member below. Members returning void give the caller no
    /// result value, so an outcome can only show up through whatever the implementation does on
    /// failure.
    /// </summary>
    public interface IServiceFacade
    {
        RegisterDeviceResponse RegisterDevice(UserId userId, string password, Locations locations);
        LoginResponse Login(UserId userId, string password, string countryId, string deviceId, Locations locations, string version, string machineName);
        AddUserResponse AddUser(UserId userId, string password, string firstName, string lastName, string roleCode);
        /// <summary>
        /// Unlike Login, this returns nothing, so success cannot be read from a return value.
        /// </summary>
        void AuthenticateUser(UserId userId, string password);
        void ChangePassword(UserId userId, string currentPassword, string newPassword);
        RolesResponse GetRoles(UserId userId);
        LookupUserResponse LookupUser(UserId userId);
        void ChangeRole(UserId userId, string newRoleCode);
        void DeleteUser(UserId userId);
        void ResetPassword(UserId userId, string newPassword);
        DeviceAuthResponse GetDeviceDetails(string deviceId);
        CashPaymentD9Response SendCashPayment(UserId userId, double amount);
        /// <summary>
        /// Takes no arguments, so any rental or user context it needs has to come from state held
        /// by the implementation rather than from the caller.
        /// </summary>
        CheckInD2Response CheckInD2();
        void FuelReconciliation(string documentNumber, string brandName, string mvaNumber,
                                       string documentType, string docm, int dropOffMileage, string refuellerUserId,
                                       double fuelQuantity, double fuelCost, int pumpNumber, int refuelMileage);
        CheckInFinaliseResponse CheckInFinalise(string isSigned, string isReceiptPrinted, string refundType, string office);
        /// <summary>
        /// The only check-in call that takes a single request object instead of separate scalar
        /// parameters.
        /// </summary>
        CheckInResponse CheckIn(CheckInRequest req);
        GetOpenRentalAgreementDetailResponse GetOpenRentalAgreementDetail(string documentNumber, string brandName);
        ClosedDetailResponse GetClosedDetail(string contractEventID, string location, string brand);
        /// <summary>
        /// Returns a plain bool, which lets a caller test reachability without handling a response
        /// type.
        /// </summary>
        bool Heartbeat();
        List<RADocumentID> GetClosedRentalAgreementIds(string registrationNum, string mva, UserId userId, string deviceID, string location, string brand);
        /// <summary>
        /// Takes the same parameters as the closed-agreement lookup above but returns headers
        /// rather than document ids.
        /// </summary>
        List<RADocumentHeader> GetRentalAgreementIdsForFuelReconciliation(string registrationNum, string mva, UserId userId, string deviceID, string location, string brand);
        GetOpenRentalAgreementIdsResponse GetOpenRentalAgreementIds(string registrationNum, string mva, string isCollection,
                                                                           UserId userId, string deviceId, string location, string brand);
        GetClosedRentalAgreementDetailResponse GetClosedRentalAgreementDetail(string documentNumber, string brandName,
                                                                                     UserId userId, string deviceId, string location);
        GetRentalAgreementDetailForFuelReconciliationResponse GetRentalAgreementDetailForFuelReconciliation(string documentNumber, string brandName, string mvi, string docm,
                                                                                   UserId userId, string deviceId, string location);
        string GetReceiptStandAlone(string languageCode, string type, string refundType);
        /// <summary>
        /// Amounts, counts and flags all travel as strings, so converting them to and from numbers
        /// is left to the caller and the implementation.
        /// </summary>
        string ViewClosedIRFUpdate(UserId userId, string mva, string cemd, string irfSigned, string irfNumber, string confirmCash, string cashPaymentAmount, string vehicleExchangeCount);
        /// <summary>
        /// Damages are passed as a string array, and the call returns no result.
        /// </summary>
        void UpdateDamage(UserId userId, string deviceId, string location, string registrationNum, string mva, string[] damages, string brand, string irfNumber, string referenceNumber);
        VehicleIdDamageResponse GetDetailDamage(string registration, string mva, UserId userId, string deviceId, string location, string brand);
        ChangeStationResponse ChangeStation(string deviceId, string location, string brand);
    }
}
