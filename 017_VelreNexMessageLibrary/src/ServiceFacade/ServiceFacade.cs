using System;
using System.Collections.Generic;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Messages;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.Transport;
using BrivoBex;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.ServiceFacade
{
    /// <summary>
    /// Thin facade over the message classes: each method fills one request object and hands it to
    /// the matching message type, which throws on transport, authorisation or server errors rather
    /// than returning them.
    /// </summary>
    internal class ServiceFacade : IServiceFacade
    {
        /// <summary>
        /// Send a RegisterDevice message and receive device registration result.
        /// </summary>
        public RegisterDeviceResponse RegisterDevice(UserId userId, string password, Locations locations)
        {
            // Resets the HTTP facade state and pings the server before registering, so
            // registration never runs on a connection left over from an earlier session; the ping
            // result is ignored here.
            Heartbeat();
            var message = new RegisterDeviceRequest
                              {
                                  UserName = userId.FullId,
                                  Password = password,
                                  DeviceId = System.Net.Dns.GetHostName(),
                                  Locations = locations
                              };

            // DeviceId is the machine's host name, not a value passed in by the caller, so the
            // server sees whatever the handheld is named on the network.
            var result = RegisterDeviceMessage.SendMessage(message);
            return result;
        }

        /// <summary>
        /// Send a Login message to attempt to login and start a session and
        /// set the current user, device and country id.
        /// </summary>
        public LoginResponse Login(UserId userId, string password, string countryId, string deviceId, Locations locations, string version, string machineName)
        {
            // As with registration, login always starts from a reset HTTP state; failures surface
            // as exceptions from the message send, not from this heartbeat.
            Heartbeat();
            var message = new LoginRequest
                              {
                                  UserName = userId.FullId,
                                  Password = password,
                                  CountryCode = countryId,
                                  Device = deviceId,
                                  Token = machineName,
                                  LoginLocations = locations,
                                  HardwareVersion = version
                              };

            // The machine name is sent in the Token field, not in Device; deviceId and machineName
            // are distinct values.
            return LoginMessage.SendMessage(message);
        }

        /// <summary>
        /// Adds a User
        /// </summary>
        /// <param name="userId">The externally visible user id.</param>
        /// <param name="password">The users password</param>
        /// <param name="firstName">This person's first name</param>
        /// <param name="lastName">This person's last name</param>
        /// <param name="roleCode">The role that this person is assigned</param>
        /// <returns>object containing the result of the operation</returns>
        public AddUserResponse AddUser(UserId userId, string password, string firstName, string lastName, string roleCode)
        {
            AddUserResponse response;
                var message = new AddUserRequest
                                  {
                                      UserName = userId.FullId,
                                      Role = roleCode,
                                      FirstName = firstName,
                                      LastName = lastName,
                                      NewPassword = password
                                  };

                // Unlike Login and RegisterDevice, user administration calls skip the heartbeat
                // and reuse the current HTTP state.
                response = AddUserMessage.SendMessage(message);
                return response;
        }

        /// <summary>
        /// Authenticates a request
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <param name="password">Current User Password</param>
        public void AuthenticateUser(UserId userId, string password)
        {
            var message = new AuthenticationRequest
                              {
                                  UserName = userId.FullId,
                                  Password = password
                              };

            // Returns nothing: a rejected credential shows up only as an exception thrown inside
            // SendMessage.
            AuthenticationMessage.SendMessage(message);
        }

        /// <summary>
        /// Changes a password
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <param name="currentPassword">Current User Password</param>
        /// <param name="newPassword">The new password value</param>
        public void ChangePassword(UserId userId, string currentPassword, string newPassword)
        {
            var message = new ChangePasswordRequest
                              {
                                  UserName = userId.FullId, // USERID
                                  CurrentPassword = currentPassword, // CURRENT_PASSWORD
                                  NewPassword = newPassword // NEW_PASSWORD
                              };

            // Success is silent; expired or wrong passwords are raised as exceptions by the shared
            // error check.
            ChangePasswordMessage.SendMessage(message);
        }

        /// <summary>
        /// Get Security Roles loaded on the system
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <returns>List of roles available</returns>
        public RolesResponse GetRoles(UserId userId)
        {
            var message = new RolesRequest
                              {
                                  AgentId = userId.FullId // USERID
                              };

            return RolesMessage.SendMessage(message);
        }

        /// <summary>
        /// Send a message to lookup all known details of a user based on their userid
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <returns>The known details of the user</returns>
        public LookupUserResponse LookupUser(UserId userId)
        {
            var message = new LookupUserRequest
                              {
                                  UserId = userId.FullId // USERID
                              };

            return LookupUserMessage.SendMessage(message);
        }

        /// <summary>
        /// Change the role of this user
         /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <param name="newRoleCode">The new role code</param>
        public void ChangeRole(UserId userId, string newRoleCode)
        {
            var message = new ChangeRoleRequest
                              {
                                  UserId = userId.FullId, // USERID
                                  RoleCode = newRoleCode // ROLE_CODE
                              };

            ChangeRoleMessage.SendMessage(message);
        }

        /// <summary>
        /// deletes a user
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        public void DeleteUser(UserId userId)
        {
            var message = new DeleteUserRequest
                              {
                                  UserId = userId.FullId, // USERID
                                  Delete = "Y" // DELETE
                              };

            // Delete is always sent as "Y"; this method cannot send a request that leaves the user
            // in place.
            DeleteUserMessage.SendMessage(message);
        }

        /// <summary>
        /// Resets a password for this user
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <param name="newPassword">the new password is not used but we must send
        /// something in the message</param>
        public void ResetPassword(UserId userId, string newPassword)
        {
            var message = new ResetPasswordRequest
                              {
                                  UserId = userId.FullId, // USERID
                                  NewPassword = newPassword, // NEW_PASSWORD
                                  Reset = "Y" // RESET
                              };

            // Reset is always "Y", and the new password value is still sent because the request
            // carries that field.
            ResetPasswordMessage.SendMessage(message);
        }

        /// <summary>
        /// gets the country, region and default language for this device
        /// </summary>
        /// <param name="deviceId">physical device id</param>
        /// <returns>country, region and default language for this device</returns>
        public DeviceAuthResponse GetDeviceDetails(string deviceId)
        {
            var message = new DeviceAuthRequest
                              {
                                  DeviceId = deviceId
                              };

            return DeviceAuthMessage.SendMessage(message);
        }

        /// <summary>
        /// Send a payment request to the server.
        /// </summary>
        /// <param name="userId">The externally visible user id</param>
        /// <param name="amount">The amount of the cash payment</param>
        /// <returns>The payment response</returns>
        public CashPaymentD9Response SendCashPayment(UserId userId, double amount)
        {
            var message = new CashPaymentD9Request
                              {
                                  Amount = amount,
                                  AgentId = userId.FullId
                              };

            // The amount travels as a double, so cash values are subject to binary floating point
            // rounding before serialisation.
            var response = CashPaymentD9Message.SendMessage(message);
            return response;
        }

        public CheckInD2Response CheckInD2()
        {
            // The request has no fields set, so everything the server needs must come from the
            // session it already holds.
            var message = new CheckInD2Request();
            var response = CheckInD2Message.SendMessage(message);
            return response;
        }

        public void FuelReconciliation(string documentNumber, string brandName, string mvaNumber, string documentType, string docm, int dropOffMileage, string refuellerUserId, double fuelQuantity, double fuelCost, int pumpNumber, int refuelMileage)
        {

            // Stays 0 when fuelCost is 0 or negative, so a free or uncosted refuel reports a unit
            // cost of 0.
            double costPerGallon = 0;

            // need to calculate cost per gallon
            if (fuelCost > 0)
            {
                // Example: a cost of 45.00 for 30 units gives 1.5 per unit. A zero quantity with a
                // positive cost gives Infinity, because double division does not throw.
                costPerGallon = fuelCost / fuelQuantity;
            }

            FuelReconRequest fuelReconRequest = new FuelReconRequest();
            fuelReconRequest.DocumentNumber = documentNumber;
            fuelReconRequest.BrandName = brandName;
            fuelReconRequest.ContractMID = docm;
            fuelReconRequest.DocumentType = documentType;
            fuelReconRequest.CheckinMileageReading = dropOffMileage.ToString();
            fuelReconRequest.MVA = mvaNumber;
            // A refuel mileage of 0 is treated as "not recorded" and sent as an empty string
            // rather than "0".
            if (refuelMileage == 0)
            {
                fuelReconRequest.OdometerReading = "";
            }
            else
            {
                fuelReconRequest.OdometerReading = refuelMileage.ToString();
            }
            // These ToString calls use the current culture, so the decimal separator depends on
            // the device's regional settings.
            fuelReconRequest.Quantity = fuelQuantity.ToString();
            fuelReconRequest.RefuellingPersonID = refuellerUserId;
            fuelReconRequest.PumpNumber = pumpNumber.ToString();
            fuelReconRequest.CostPerUnit = costPerGallon.ToString();
            // The vehicle id is always sent empty from here; the vehicle is identified by MVA and
            // ContractMID instead.
            fuelReconRequest.VehicleMID = "";
            FuelReconMessage.SendMessage(fuelReconRequest);
        }
        
        public CheckInFinaliseResponse CheckInFinalise(string isSigned, string isReceiptPrinted, string refundType, string office)
        {
            var message = new CheckInFinaliseRequest
                              {
                                  IsSigned = isSigned,
                                  IsReceiptPrinted = isReceiptPrinted,
                                  PerformanceData = GetPerformanceData(),
                                  RefundType = refundType,
                                  Office = office
                              };

            var response = CheckInFinaliseMessage.SendMessage(message);
            return response;
        }

        /// <summary>
        /// Returns the performance data in the format "D1,TimeMS|D8,TimeMS|D3,TimeMS"
        /// </summary>
        private static string GetPerformanceData()
        {
            // Timers are keyed by the request type's full name, matching the key used in
            // BaseMessage.GetData; renaming a request class changes the key.
            var gorationTime = MessageTimerSingleton.MessageTimer.GetMilliseconds(typeof (GetOpenRentalAgreementIdsRequest).FullName);
            var goradTime = MessageTimerSingleton.MessageTimer.GetMilliseconds(typeof (GetOpenRentalAgreementDetailRequest).FullName);
            var checkinTime = MessageTimerSingleton.MessageTimer.GetMilliseconds(typeof (CheckInRequest).FullName);

            // Example: timings of 120, 340 and 95 ms produce "D1,120|D8,340|D3,95".
            return String.Format("D1,{0}|D8,{1}|D3,{2}",
                                 gorationTime,
                                 goradTime,
                                 checkinTime);
        }

        public CheckInResponse CheckIn(CheckInRequest req)
        {
            CheckInResponse response = CheckInMessage.SendMessage(req);
            return response;
        }

        /// <summary>
        /// Obtain a set of closed rentals
        /// </summary>
        /// <param name="contractEventId">The rental agreement id</param>
        /// <param name="location">The rental location</param>
        /// <param name="brand">The location brand</param>
        /// <returns>A response containing lots of closed rental agreement data</returns>
        public ClosedDetailResponse GetClosedDetail(string contractEventId, string location, string brand)
        {
            // The brand argument is accepted but not placed in the request.
            var message = new ClosedDetailRequest
                              {
                                  ContractEventID = contractEventId,
                                  RentalLocationMnemonic = location
                              };
            var result = ClosedDetailMessage.SendMessage(message);
            return result;
        }

        public bool Heartbeat()
        {
            // Clears transport state before the ping so a previous failure does not carry over
            // into it.
            HttpFacadeSingleton.HttpFacade.ResetState();
            return HeartbeatMessage.Send();
        }

        public List<RADocumentID> GetClosedRentalAgreementIds(string registrationNum, string mva, UserId userId, string deviceID, string location, string brand)
        {
            var message = new GetClosedRentalAgreementIdsRequest
                              {
                                  AgentId = userId.FullId,
                                  DeviceId = deviceID,
                                  RentalLocationMnemonic = location,
                                  RegistrationNum = registrationNum,
                                  RentalLocationBrand = brand,
                                  MVA = mva
                              };

            var response = GetClosedRentalAgreementIdsMessage.SendMessage(message);
            var returnList = new List<RADocumentID>();

            // The response has up to five fixed slots; empty or null document numbers are skipped,
            // so the list can hold anywhere from zero to five entries, in slot order.
            if (!string.IsNullOrEmpty(response.Document))
                returnList.Add(new RADocumentID(response.Document, response.Name, response.Brand));
            
            if (!string.IsNullOrEmpty(response.DocumentNum1))
                returnList.Add(new RADocumentID(response.DocumentNum1, response.Name1, response.Brand1));
           
            if (!string.IsNullOrEmpty(response.DocumentNum2))
                returnList.Add(new RADocumentID(response.DocumentNum2, response.Name2, response.Brand2));
          
            if (!string.IsNullOrEmpty(response.DocumentNum3))
                returnList.Add(new RADocumentID(response.DocumentNum3, response.Name3, response.Brand3));
          
            if (!string.IsNullOrEmpty(response.DocumentNum4))
                returnList.Add(new RADocumentID(response.DocumentNum4, response.Name4, response.Brand4));

            return returnList;
        }

        public List<RADocumentHeader> GetRentalAgreementIdsForFuelReconciliation(string registrationNum, string mva, UserId userId,
                    string deviceID, string location, string brand)
        {
            var message = new GetRentalAgreementIdsForFuelReconciliationRequest
            {
                AgentId = userId.FullId,
                DeviceId = deviceID,
                RentalLocationMnemonic = location,
                RegistrationNum = registrationNum,
                MVA = mva,
                RentalLocationBrand = brand
            };

            var response = GetRentalAgreementIdsForFuelReconciliationMessage.SendMessage(message);
            var returnList = new List<RADocumentHeader>();

            // Unlike the closed-agreement lookup, this checks only for null, so a slot whose
            // document number is an empty string is still added. Up to six slots are read.
            if (response.DocumentNum != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum, response.Name, response.Brand, response.Mvi, response.DocumentM));

            if (response.DocumentNum1 != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum1, response.Name1, response.Brand1, response.Mvi1, response.DocumentM1));

            if (response.DocumentNum2 != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum2, response.Name2, response.Brand2, response.Mvi2, response.DocumentM2));

            if (response.DocumentNum3 != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum3, response.Name3, response.Brand3, response.Mvi3, response.DocumentM3));

            if (response.DocumentNum4 != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum4, response.Name4, response.Brand4, response.Mvi4, response.DocumentM4));

            if (response.DocumentNum5 != null)
                returnList.Add(new RADocumentHeader(response.DocumentNum5, response.Name5, response.Brand5, response.Mvi5, response.DocumentM5));

            return returnList;
        }

        /// <summary>
        /// Get a list of checkin rental agreement IDs for a vehicle.  Given that a vehicle might appear on more than one
        /// rental agreement, hence the list of rental agreement IDs
        /// </summary>
        /// <param name="registrationNum">number plate of the vehicle the customer dearrived on - might be empty</param>
        /// <param name="mva">the mva of the vehicle - might be empty</param>
        /// <param name="isCollection">'Y' if this is the check in for a one-way rental agreement (i.e. customer has dropped the rental vehicle at a new location, we
        /// are checking them in at their new location)
        /// 'N' is this is the normal check in for a vehicle (i.e. customer has delivered the rental vehicle back to the same location they had it from).
        /// 'A' if both. Display bot types to user - use will select the correct one
        /// </param>
        /// <param name="userId">the user that logged in</param>
        /// <param name="deviceId">the device that they have connected with - send anything if we don't have a device for this company</param>
        /// <param name="location">the location that they are declared at</param>
        /// <param name="brand">the brand of the location they are declared at</param>
        public GetOpenRentalAgreementIdsResponse GetOpenRentalAgreementIds(string registrationNum, string mva, string isCollection, UserId userId,
                    string deviceId, string location, string brand)
        {
            var message = new GetOpenRentalAgreementIdsRequest
                              {
                                  AgentId = userId.FullId,
                                  DeviceId = deviceId,
                                  RentalLocationMnemonic = location,
                                  RentalLocationBrand = brand,
                                  RegistrationNumber = registrationNum,
                                  MotorVehicleAgreement = mva,
                                  CollectionIdentifier = isCollection
                              };

            var response = GetOpenRentalAgreementIdsMessage.SendMessage(message);
            return response;
        }

        /// <summary>
        /// Get all the rental agreement details for a rental agreemnt that has already been closed
        /// </summary>
        public GetClosedRentalAgreementDetailResponse GetClosedRentalAgreementDetail(string documentNumber, string brandName, UserId userId,
                    string deviceId, string location)
        {
            var message = new GetClosedRentalAgreementDetailRequest
            {
                DocumentNum = documentNumber,
                BrandName = brandName,
                DeviceId = deviceId,
                AgentId = userId.FullId,
                RentalLocationMnemonic = location
            };

            var response = GetClosedRentalAgreementDetailMessage.SendMessage(message);
            return response;
        }

        /// <summary>
        /// Get all the information for a single rental agreement.  This information is used during checkin by the user
        /// </summary>
        /// <param name="documentNumber">The document number to get the data for</param>
        /// <param name="brandName">The brand the document is registered with</param>
        public GetRentalAgreementDetailForFuelReconciliationResponse GetRentalAgreementDetailForFuelReconciliation(string documentNumber, string brandName, string mvi, string docm,
                                    UserId userId, string deviceId, string location)
        {
            var message = new GetRentalAgreementDetailForFuelReconciliationRequest
            {
                RentalContractNumber = documentNumber,
                BrandName = brandName,
                MovementIndicator = mvi ?? "",
                ContractMID = docm ?? "",
                DeviceId = deviceId,
                AgentId = userId.FullId,
                RentalLocationMnemonic = location
            };

            // receive message
            var response = GetRentalAgreementDetailForFuelReconciliationMessage.SendMessage(message);
            return response;
        }

        /// <summary>
        /// Gets the receipt string from the server
        /// </summary>
        /// <param name="languageCode">The language to print the receipt in</param>
        /// <param name="type">The type of receipt</param>
        public string GetReceiptStandAlone(string languageCode, string type, string refundType)
        {
            var req = new ReceiptStandAloneRequest
                          {
                              Language = languageCode,
                              Type = type,
                              RefundType = refundType
                          };

            var response = ReceiptStandAloneMessage.SendMessage(req);
            // A null response from SendMessage would throw a NullReferenceException here.
            var printerString = response.PrinterString;

            return printerString;
        }

        public string ViewClosedIRFUpdate(UserId userId, string mva, string cemd, string irfSigned, string irfNumber,
                                          string confirmCash, string cashPaymentAmount, string vehicleExchangeCount)
        {
            var req = new ViewClosedSubmitVCR4Request
                          {
                              AgentId = userId.FullId,
                              MVANumber = mva,
                              ContractEventID = cemd,
                              IFRSigned = !String.IsNullOrEmpty(irfSigned)?irfSigned:"N",
                              IRFNumber = !String.IsNullOrEmpty(irfNumber)?irfNumber:"0",
                              CashPayment = confirmCash,
                              CashPaymentAmount = cashPaymentAmount ?? "",
                              VehicleExchanged = vehicleExchangeCount
                          };

            var response = ViewClosedSubmitVCR4Message.SendMessage(req);

            return response.PrinterStream;
        }


        public void UpdateDamage(UserId userId, string deviceId, string location, string registrationNum, string mva, string[] damages,
                                        string brand, string irfNumber, string referenceNumber)
        {
            var message = new UpdateDamageRequest
            {
                AgentId = userId.FullId,
                DeviceId = deviceId,
                RentalLocationMnemonic = location,
                RentalLocationBrand = brand,
                RegistrationNumber = registrationNum,
                MVANumber = mva,
                IRFNumber = irfNumber,
                ReferenceNumber = referenceNumber,
                DamagesList = damages
            };

            UpdateDamageMessage.SendMessage(message);
        }

        public VehicleIdDamageResponse GetDetailDamage(string registration, string mva, UserId userId, string deviceId, string location, string brand)
        {
            var message = new VehicleIdDamageRequest
                                        {
                                            AgentId = userId.FullId,
                                            DeviceId = deviceId,
                                            RentalLocationMnemonic = location,
                                            RentalLocationBrand = brand,
                                            RegistrationNumber = registration,
                                            MVANumber = mva,
                                            CollectionIdentifier = ""
                                        };

            var response = VehicleIdDamageMessage.SendMessage(message);

            return response;

        }

        /// <summary>
        /// Get all the information about a rental agreement from message L
        /// </summary>
        public GetOpenRentalAgreementDetailResponse GetOpenRentalAgreementDetail(string documentNumber, string brandName)
        {
            var message = new GetOpenRentalAgreementDetailRequest
            {
                RentalContractNumber = documentNumber,
                BrandName = brandName,
                TSR = ""
            };

            // receive message
            var response = GetOpenRentalAgreementDetailMessage.SendMessage(message);
            return response;
        }


        public ChangeStationResponse ChangeStation(string deviceId, string location, string brand)        {

            var message = new ChangeStationRequest { DeviceId = deviceId, LocationMnemonic = location, LocationBrand = brand };
            ChangeStationResponse msgResponse = ChangeStationMessage.SendMessage(message);

            return msgResponse;
        }
    }
}
