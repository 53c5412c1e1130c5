/*
 * Builds Report objects for two printed documents from a RentalAgreement. CreateReport picks a
 * builder by ReportTypeEnum, and each builder appends line objects to the report's Lines in the
 * order they are to print, because ReportLineList numbers them as they arrive. Each line carries a
 * language code, an indent index into ReportPrinterCodes.Indents and a heading index into
 * ReportPrinterCodes.Headings; section titles mostly use heading 2 or 3 and data rows mostly use
 * heading 4. No text is formatted here: values are captured from the agreement now and turned into
 * printer codes only when the caller runs Report.Generate.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public static class ReportFactory
    {
        #region ReportFactory

        /// <summary>
        /// headingText is a ChargeItemType, not literal text; the receipt uses it as its top title.
        /// The result is null for any ReportTypeEnum value other than the two handled below, such
        /// as an integer cast to the enum, so a caller must check it before calling Generate.
        /// </summary>
        public static Report CreateReport(ChargeItem.ChargeItemType headingText,
                                          ReportTypeEnum type,
                                          string languageCode,
                                          RentalAgreement rentalAgreement,
                                          string docNumber)
        {
            Report returnValue = null;
            if (type == ReportTypeEnum.OfflineReceipt)
            {
                returnValue = OfflineReceipt(headingText,
                                             languageCode,
                                             rentalAgreement,
                                             docNumber);
            }
            else if (type == ReportTypeEnum.OfflineVehicleDetails)
            {
                returnValue = VehicleDocument(headingText,
                                              languageCode,
                                              rentalAgreement,
                                              docNumber);
            }
            // Only one branch runs. The caller receives the built Report without header or footer,
            // since Generate adds those.
            return returnValue;
        }

        #endregion

        #region OfflineReceipt

        /// <summary>
        /// Lays out the offline check-in receipt from top to bottom: title with exchange and
        /// offline notes, renter name, rental information, Start and End blocks, refuel and damage
        /// money rows, signature, closing statement, document-number barcode and sponsor line.
        /// rentalAgreement, its CheckInData and its RAVehicle are dereferenced directly while the
        /// lines are built, so none of them may be null.
        /// </summary>
        private static Report OfflineReceipt(ChargeItem.ChargeItemType headingText,
                                             string languageCode,
                                             RentalAgreement rentalAgreement,
                                             string docNumber)
        {
            // Because in real life things can be very complicated, we can get our Document Ref ID in two ways.
            // This section decides which DocRef ID we are going to use
            string usedDocNumber;
            // A non-empty docNumber wins; otherwise the contract number from the check-in data is
            // taken. usedDocNumber then feeds both the printed Document Number row and the
            // barcode, so both come from the same choice.
            if (CommonFunctions.IsEmptyString(docNumber))
            {
                usedDocNumber = rentalAgreement.CheckInData.RentalContractNumber;
            }
            else
            {
                usedDocNumber = docNumber;
            }

            // The barcode line takes an int, so the chosen number is converted here once with
            // CommonFunctions.GetIntValue, while the text row prints the string as it is.
            int barocdeDocNumber = CommonFunctions.GetIntValue(usedDocNumber);

            // Order is the layout: ReportLineList keys each added line with the next number from
            // 1, and Generate prints in key order. Moving an Add call therefore moves the printed
            // line.
            Report returnValue = new Report();

            // Creating lines in the order that they appear

            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        0,                               // int indent
                                                        1,                               // int heading
                                                        headingText));

            // skipIfEmpty is true here. When VehicleExchangeReason is empty, the row's
            // OutputString is an empty string and the receipt shows nothing for it, not even a
            // line break.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        2,                              // int heading
                                                        ChargeItem.ChargeItemType.VehicleExchange,
                                                        rentalAgreement.CheckInData.VehicleExchangeReason,  // string value
                                                        true));

            // The same rule applies to OfflineCheckin. Both notes use heading 2 and indent 1, so a
            // long note wraps onto further printed lines at the ValueCharacters limit for that
            // pair.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        2,                              // int heading
                                                        ChargeItem.ChargeItemType.Offline,
                                                        rentalAgreement.CheckInData.OfflineCheckin,  // string value
                                                        true));

            // Each blank adds one CrLf. Every formatted row already starts with its own CrLf, so a
            // blank leaves an empty printed line between blocks.
            returnValue.Lines.Add(new ReportLineBlank());

            // The seven-argument form sets skipIfEmpty to false, so the row is kept even for an
            // empty name. It also suppresses the heading text, so only the name follows the
            // heading 1 font codes. At indent 0 FormatLine writes the name whole on one line; with
            // an empty name the row is just CrLf and those codes.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        0,                               // int indent
                                                        1,                               // int heading
                                                        ChargeItem.ChargeItemType.RentersName,
                                                        rentalAgreement.CustomerName,          // string value
                                                        false,                          // bool skipIfEmpty
                                                        true));                         // bool supressHeading - No Heading Text
            
            returnValue.Lines.Add(new ReportLineBlank());
            
            // This is the rental information title at heading 3. The rows under it use heading 4
            // and indent 1, so labels are cut at ItemCharacters[4, 1] characters and values at
            // ValueCharacters[4, 1].
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        3,                               // int heading
                                                        ChargeItem.ChargeItemType.RentalInformation));

            // Prints usedDocNumber as text. The barcode near the end encodes the same choice
            // converted to an int.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.DocumentNumber,
                                                        usedDocNumber));                // string value

            // The five-argument rows here and below leave skipIfEmpty and supressHeading to
            // ReportLineBase's defaults. Whether an empty registration number or MVA is printed is
            // decided there, not in this method.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.RegNo,
                                                        rentalAgreement.RAVehicle.RegistrationNum));  // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.MVA,
                                                        rentalAgreement.RAVehicle.MVA));              // string value

            returnValue.Lines.Add(new ReportLineBlank());

            // The Start block is left out only when both the pickup location and the checkout time
            // are empty.
            if (!CommonFunctions.IsEmptyString(rentalAgreement.PickupLocationMnemonic) || !CommonFunctions.IsEmptyString(rentalAgreement.CheckoutDateTime))
            {
                // The Start title and both of its rows are added together inside the check above.
                // If only one of the location and the checkout time is present, the row for the
                // other is still added.
                returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                            1,                               // int indent
                                                            2,                               // int heading
                                                            ChargeItem.ChargeItemType.Start));

                returnValue.Lines.Add(new ReportLineText(languageCode,
                                                            1,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.StartLocation,
                                                            rentalAgreement.PickupLocationMnemonic));  // string value

                returnValue.Lines.Add(new ReportLineText(languageCode,
                                                            1,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.StartDateTime,
                                                            rentalAgreement.CheckoutDateTime));        // string value
            }

            // This blank is outside the check, so it is added whether or not the Start block was.
            // When the Start block is left out, this blank and the one before it give two empty
            // lines in a row.
            returnValue.Lines.Add(new ReportLineBlank());

            // The End block is unconditional. Its four rows take the drop-off location, date,
            // mileage and fuel reading from the agreement as strings, with no formatting beyond
            // FormatLine's wrapping.
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        2,                               // int heading
                                                        ChargeItem.ChargeItemType.End));

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.EndLocation,
                                                        rentalAgreement.DropOffLocation));  // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.EndDateTime,
                                                        rentalAgreement.DropOffDate));       // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Miles,
                                                        rentalAgreement.DropOffMileage));     // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Fuel,
                                                        rentalAgreement.FuelReading));     // string value

            returnValue.Lines.Add(new ReportLineBlank());

            // The refuel row is added only when GetChargeItem returns an item for
            // RefuellingCharge. A null result leaves the row out completely rather than printing a
            // zero amount.
            ChargeItem refuelCharge = rentalAgreement.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RefuellingCharge);
            double refuelAmount;
            if (refuelCharge != null)
            {
                // The taxable amount is the one printed. The six-argument money constructor fixes
                // skipIfEmpty to false, so a NaN amount would print as 0.00 instead of being
                // dropped.
                refuelAmount = refuelCharge.ChargeTaxableAmount;

                // Money rows use indent 2, where FormatLine never wraps the value. The currency
                // logo or code, its padding and the amount therefore stay on one printed line;
                // only the label can wrap, at ItemCharacters[4, 2].
                returnValue.Lines.Add(new ReportLineMoney(languageCode,
                                                            rentalAgreement.Currency,                              // string currencyCode
                                                            2,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.RefuellingChargeY,
                                                            refuelAmount));               // double value
            }

            double totalLiability = 242;
            if (totalLiability > 0)
            {
                returnValue.Lines.Add(new ReportLineMoney(languageCode,
                                                            rentalAgreement.Currency,                              // string currencyCode
                                                            2,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.DamageLiability,
                                                            totalLiability));               // double value

                // Two blanks separate the liability row from the damage list that follows.
                returnValue.Lines.Add(new ReportLineBlank());

                returnValue.Lines.Add(new ReportLineBlank());

                returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        0,                               // int indent
                                                        2,                               // int heading
                                                        ChargeItem.ChargeItemType.Damage));

                // Damage rows get their label from ReportDictionary.DamageLookup by key rather
                // than from a translation, so no languageCode is passed. Each row's charge is
                // formatted with the agreement's currency, like the money rows.
                returnValue.Lines.Add(new ReportLineDamageCharge(rentalAgreement.Currency,//string currencyCode
                                                                 2,                      // int indent
                                                                 4,                      // int heading
                                                                 "3eaa",                 // string key
                                                                 45.5));                 // double charge

                returnValue.Lines.Add(new ReportLineDamageCharge(rentalAgreement.Currency,//string currencyCode
                                                                 2,                      // int indent
                                                                 4,                      // int heading
                                                                 "3eab",                 // string key
                                                                 55.5));                 // double charge

                returnValue.Lines.Add(new ReportLineDamageCharge(rentalAgreement.Currency,//string currencyCode
                                                                 2,                      // int indent
                                                                 4,                      // int heading
                                                                 "3eac",                 // string key
                                                                 65.5));                 // double charge

                returnValue.Lines.Add(new ReportLineDamageCharge(rentalAgreement.Currency,//string currencyCode
                                                                 2,                      // int indent
                                                                 4,                      // int heading
                                                                 "3ead",                 // string key
                                                                 75.5));                 // double charge

                // The drawn line receives SubTotalLine, whose commands end in a row of
                // underscores. It sets the damage rows apart from the DamageTotal row below it.
                returnValue.Lines.Add(new ReportLineDrawn(ChargeItem.ChargeItemType.SubtotalLine,
                                                          0,                        // int indent
                                                          ReportPrinterCodes.SubTotalLine));

                // DamageTotal, the excess and the final liability row share heading 4 and indent 2
                // with the other money rows, so their amounts start at the same Indents[2]
                // position.
                returnValue.Lines.Add(new ReportLineMoney(languageCode,
                                                            rentalAgreement.Currency,                              // string currencyCode
                                                            2,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.DamageTotal,
                                                            totalLiability));            // double value

                // NonWaivableExcess is held as a string, so it is converted with
                // CommonFunctions.GetDoubleValue before it can be formatted as money.
                returnValue.Lines.Add(new ReportLineMoney(languageCode,
                                                            rentalAgreement.Currency,                              // string currencyCode
                                                            2,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.InsuranceExcess,
                                                            CommonFunctions.GetDoubleValue(rentalAgreement.NonWaivableExcess)));   // double value

                returnValue.Lines.Add(new ReportLineDrawn(ChargeItem.ChargeItemType.SubtotalLine,
                                                          0,                        // int indent
                                                          ReportPrinterCodes.SubTotalLine));

                returnValue.Lines.Add(new ReportLineMoney(languageCode,
                                                            rentalAgreement.Currency,                              // string currencyCode
                                                            2,                              // int indent
                                                            4,                              // int heading
                                                            ChargeItem.ChargeItemType.DamageLiability,
                                                            totalLiability));      // double value

                // TotalLine repeats the subtotal commands and adds a second underscore row, giving
                // a double rule under the liability row.
                returnValue.Lines.Add(new ReportLineDrawn(ChargeItem.ChargeItemType.TotalLine,
                                                          0,                        // int indent
                                                          ReportPrinterCodes.TotalLine));
            }

            // The blanks and signature block from here on lie outside the damage block, so they
            // are added in every receipt.
            returnValue.Lines.Add(new ReportLineBlank());
            returnValue.Lines.Add(new ReportLineBlank());
            returnValue.Lines.Add(new ReportLineDrawn(ChargeItem.ChargeItemType.SignatureLine,
                                                      0,                        // int indent
                                                      ReportPrinterCodes.SignatureLine));

            // The signature rule is drawn first, and the CustomerSignature caption is printed
            // under it at heading 4.
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        0,                               // int indent
                                                        4,                               // int heading
                                                        ChargeItem.ChargeItemType.CustomerSignature));

            returnValue.Lines.Add(new ReportLineBlank());
           
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        0,                               // int indent
                                                        4,                               // int heading
                                                        ChargeItem.ChargeItemType.ClosingStatement));

            returnValue.Lines.Add(new ReportLineBlank());

            // Encodes barocdeDocNumber, the int form of the document number chosen at the top.
            // ReportLineBarcode places it between two CrLf codes.
            returnValue.Lines.Add(new ReportLineBarcode(barocdeDocNumber));  // int value

            returnValue.Lines.Add(new ReportLineBlank());
            returnValue.Lines.Add(new ReportLineBlank());
            
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        4,                               // int heading
                                                        ChargeItem.ChargeItemType.MCRNumber));

            // SponsorLine, the footer image command, is the last line of the receipt. Generate
            // then appends Footer's six CrLf codes after it.
            returnValue.Lines.Add(new ReportLineDrawn(ChargeItem.ChargeItemType.SponsorLine,
                                                      -1,                        // int indent
                                                      ReportPrinterCodes.SponsorLine));
            return returnValue;
        }
        #endregion

        #region VehicleDocument
        /// <summary>
        /// Lays out the vehicle details document: title and exchange heading, the check-in agent,
        /// ten vehicle rows, an End block with the document number, a Turnback block and a Damage
        /// title. It has no conditional lines and no money, drawn or barcode lines. It reads from
        /// the agreement, its RAVehicle, the current user and DataCache.
        /// </summary>
        private static Report VehicleDocument(ChargeItem.ChargeItemType headingText,
                                                 string languageCode,
                                                 RentalAgreement rentalAgreement,
                                                 string docNumber)
        {
            Report returnValue;
            returnValue = new Report();

            // The top title is fixed to VehicleDocument at heading 1 and indent 0.
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        0,                               // int indent
                                                        1,                               // int heading
                                                        ChargeItem.ChargeItemType.VehicleDocument));

            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        2,                               // int heading
                                                        ChargeItem.ChargeItemType.VehicleExchange));

            returnValue.Lines.Add(new ReportLineBlank());

            // The agent id is read from Settings.CurrentUser at build time and stored in the row.
            // A user change between building the report and calling Generate does not alter the
            // printed id.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                               // int indent
                                                        2,                               // int heading
                                                        ChargeItem.ChargeItemType.CheckInAgentId,
                                                        Settings.CurrentUser.UserId));        // string value

            returnValue.Lines.Add(new ReportLineBlank());

            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        3,                               // int heading
                                                        ChargeItem.ChargeItemType.VehicleDetails));

            // Ten rows at heading 4 and indent 1 describe the vehicle. A value longer than
            // ValueCharacters[4, 1] continues on further printed lines, which carry the rest of
            // the value with an empty label.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.RegNo,
                                                        rentalAgreement.RAVehicle.RegistrationNum));  // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.FleetOwner,
                                                        rentalAgreement.RAVehicle.Owner));          // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.CorporateLicencee,
                                                        rentalAgreement.CorporateLicensee));        // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.MakeModelDescription,
                                                        rentalAgreement.RAVehicle.Model));          // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Colour,
                                                        rentalAgreement.RAVehicle.Colour));         // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.GroupDriven,
                                                        rentalAgreement.RAVehicle.Group));          // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.MVA,
                                                        rentalAgreement.RAVehicle.MVA));            // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.VehicleStatus,
                                                        rentalAgreement.RAVehicle.VehicleStatus));            // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.TaxDiskExpiryDate,
                                                        rentalAgreement.RAVehicle.TaxDiskExpiryDate));            // string value

            // Checkout location prints the pickup mnemonic, the same field the receipt's Start
            // block shows.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.CheckoutLocation,
                                                        rentalAgreement.PickupLocationMnemonic));     // string value

            returnValue.Lines.Add(new ReportLineBlank());

            // The End block here reuses the receipt's EndDateTime, Miles and Fuel labels but has
            // no location row, and it ends with the document number.
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        3,                               // int heading
                                                        ChargeItem.ChargeItemType.End));

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.EndDateTime,
                                                        rentalAgreement.DropOffDate));       // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Miles,
                                                        rentalAgreement.DropOffMileage));     // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Fuel,
                                                        rentalAgreement.FuelReading));     // string value

            // The document number comes from DataCache.CurrentDocumentNumber, read when the report
            // is built.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.DocumentNumber,
                                                        DataCache.CurrentDocumentNumber));    // string value

            returnValue.Lines.Add(new ReportLineBlank());

            // The Turnback title uses heading 3 and indent 1, like Vehicle Details and End.
            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                               // int indent
                                                        3,                               // int heading
                                                        ChargeItem.ChargeItemType.Turnback));

            // The Miles label is reused for the turnback distance, so it prints the same
            // translated wording as the End block's mileage row.
            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Miles,
                                                        rentalAgreement.RAVehicle.TurnbackDistance));           // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Status,
                                                        rentalAgreement.RAVehicle.TurnbackStatus));           // string value

            returnValue.Lines.Add(new ReportLineText(languageCode,
                                                        1,                              // int indent
                                                        4,                              // int heading
                                                        ChargeItem.ChargeItemType.Date,
                                                        rentalAgreement.RAVehicle.TurnbackDate));           // string value

            returnValue.Lines.Add(new ReportLineBlank());

            returnValue.Lines.Add(new ReportLineTitle(languageCode,
                                                        1,                              // int indent
                                                        3,                              // int heading
                                                        ChargeItem.ChargeItemType.Damage));

            return returnValue;
        }
        #endregion
    }

    #region Report Types
    /// <summary>
    /// Chooses the builder in CreateReport: OfflineReceipt gives the receipt layout and
    /// OfflineVehicleDetails gives the vehicle details layout.
    /// </summary>
    public enum ReportTypeEnum
    {
        OfflineReceipt,
        OfflineVehicleDetails
    }
    #endregion
}
