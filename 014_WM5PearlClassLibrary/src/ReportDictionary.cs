/*
 * Holds the static lookup data for reports: a default-language phrase for each ChargeItemType,
 * sparse per-language overrides of those phrases, a table from four-character damage codes to part
 * descriptions, a map from one-letter damage codes to damage ChargeItemType values, and two 6×3
 * integer grids. The static constructor fills everything once by calling Initialise. Initialise
 * passes phrases through Add and writes the other tables directly. Add accepts an override only
 * for a type that already has a default phrase, so default entries must come first. GetTranslation
 * then prefers an override for the requested language and falls back to the default phrase.
 */
using System.Collections.Generic;
using static WM5PearlClassLibrary.ChargeItem;
using System;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Every member is static, so the tables are shared by all callers. Anything a caller changes
    /// through the public properties or the returned collections is seen by every later reader.
    /// </summary>
    public static class ReportDictionary
    {
        /// <summary>
        /// Maps four-character damage codes to part descriptions. The default string comparer is
        /// ordinal and case-sensitive, so "3EAA" does not find the "3eaa" entry. Reading a missing
        /// code through the indexer throws KeyNotFoundException, so a reader that may meet unknown
        /// codes needs TryGetValue or ContainsKey.
        /// </summary>
        private static Dictionary<String, String> damageLookup = new Dictionary<String, String>();
        /// <summary>
        /// The setter replaces the whole dictionary. The entries Initialise added stay in the old
        /// instance, and every later lookup through this property sees only what the replacement
        /// holds.
        /// </summary>
        public static Dictionary<String, String> DamageLookup
        {
            get { return damageLookup; }
            set { damageLookup = value; }
        }

        /// <summary>
        /// A 6×3 grid. Initialise fills rows 1 to 5 in all three columns. Row 0 is never assigned
        /// and keeps the int default of 0.
        /// </summary>
        private static int[,] itemCharacters = new int[6, 3];
        /// <summary>
        /// Initialise writes through this property rather than the field, so its writes go to
        /// whatever array the getter returns. The runtime runs the static constructor before any
        /// outside code can reach the setter, so those writes land in the array created on the
        /// field line.
        /// </summary>
        public static int[,] ItemCharacters
        {
            get { return itemCharacters; }
            set { itemCharacters = value; }
        }
        /// <summary>
        /// Same 6×3 shape as itemCharacters, filled by Initialise for the same rows 1 to 5, with
        /// row 0 left at the int default.
        /// </summary>
        private static int[,] valueCharacters = new int[6, 3];
        /// <summary>
        /// Replacing the array changes what every later reader sees. A replacement smaller than 6×3
        /// makes reads at the indices Initialise uses throw IndexOutOfRangeException.
        /// </summary>
        public static int[,] ValueCharacters
        {
            get { return valueCharacters; }
            set { valueCharacters = value; }
        }

        /// <summary>
        /// Maps a one-letter damage code to the ChargeItemType whose phrase names that kind of
        /// damage. Initialise adds five case-sensitive keys: S, C, X, M and D.
        /// </summary>
        private static Dictionary<String, ChargeItemType> damageTypes = new Dictionary<String, ChargeItemType>();
        /// <summary>
        /// Only a getter is exposed, so the instance cannot be swapped from outside. The returned
        /// object is still the live dictionary, and callers can add or remove entries in it.
        /// </summary>
        public static Dictionary<String, ChargeItemType> DamageTypes { get { return damageTypes; } }

        /// <summary>
        /// Per-language overrides. The outer key is the language code passed to Add, and each inner
        /// map holds only the types that language changes. Add creates an inner map at the first
        /// accepted override for its language, so a language with no accepted override has no outer
        /// entry at all.
        /// </summary>
        private static Dictionary<String, Dictionary<ChargeItemType, String>>
            translations = new Dictionary<String, Dictionary<ChargeItemType, String>>();

        /// <summary>
        /// Default-language phrases, one per ChargeItemType that Initialise registers under
        /// languageCode. GetTranslation finds a phrase only for types present here, whatever
        /// language is requested.
        /// </summary>
        private static Dictionary<ChargeItemType, String>
            phrases = new Dictionary<ChargeItemType, String>();



        /// <summary>
        /// Looks up the phrase for name in language lan. For the default code it reads phrases
        /// alone. For any other code it starts from the default phrase and swaps in the override
        /// when translations holds both that language and that type. Examples: ("CH", Miles) gives
        /// "Kms". ("CH", Fuel) has no CH override and gives "Fuel". ("XX", Miles) finds no XX table
        /// and gives "Miles".
        /// </summary>
        public static String GetTranslation(String lan, ChargeItemType name)
        {
            // This is the result when name has no default phrase. The method never returns null,
            // because Add only stores non-null literals and both maps are private.
            String result = String.Empty;
            // The == comparison is ordinal and case-sensitive, so "en" skips this branch. It still
            // ends with the default phrase, because translations holds no "en" table.
            if (lan == languageCode)
            {
                // The guard avoids the KeyNotFoundException the indexer would throw for a type
                // Initialise never registered.
                if (phrases.ContainsKey(name))
                    result = phrases[name];
            }
            else
            {
                // Overrides are read only inside this check, so a type without a default phrase
                // yields String.Empty in every language. This matches Add, which never stores such
                // an override.
                if (phrases.ContainsKey(name))
                {
                    result = phrases[name];
                    // A null lan reaches this call and makes ContainsKey throw
                    // ArgumentNullException, but only when name has a default phrase. Otherwise
                    // the method returns String.Empty before getting here.
                    if (translations.ContainsKey(lan))
                    {
                        Dictionary<ChargeItemType, String> dictionary = translations[lan];
                        // Each language overrides only a subset of types. This check lets ("DE",
                        // Fuel) keep the default "Fuel" while ("DE", Miles) becomes "Kilometres".
                        if (dictionary.ContainsKey(name))
                            result = dictionary[name];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Default language code. It is declared after the dictionaries, but every static field
        /// initializer runs before the static constructor body. Initialise and Add therefore see
        /// "EN" here, not null.
        /// </summary>
        static String languageCode = "EN";


        /// <summary>
        /// The runtime runs this once, before the first use of any static member, so GetTranslation
        /// and the public properties always see filled tables. An exception inside Initialise, such
        /// as a repeated key passed to Dictionary.Add, surfaces as TypeInitializationException, and
        /// the type then stays unusable.
        /// </summary>
        static ReportDictionary()
        {
            Initialise();
        }

        /// <summary>
        /// Registers one phrase. A default-language call goes straight into phrases. Any other
        /// language is stored as an override only if name already has a default phrase; otherwise
        /// it is dropped with no error. Both paths end in Dictionary.Add, so registering the same
        /// type twice for one language throws ArgumentException.
        /// </summary>
        private static void Add(String lan, ChargeItemType name, String phrase)
        {
            // The default branch performs no lookup, so the order of entries inside the default
            // block does not matter. That block must still precede every language block so the
            // check below passes.
            if (lan == languageCode)
                phrases.Add(name, phrase);
            else
            {
                // An override for a type without a default phrase could never be returned by
                // GetTranslation. This check skips it silently rather than storing it.
                if (phrases.ContainsKey(name))
                {
                    Dictionary<ChargeItemType, String> dictionary;

                    // Reuses an existing language table, so successive calls for one code, such as
                    // the twelve DE entries, accumulate in one inner dictionary.
                    if (translations.ContainsKey(lan))
                    {
                        dictionary = translations[lan];
                    }
                    else
                    {
                        // First accepted override for this language: the new table is registered
                        // in translations before the phrase goes into it.
                        dictionary = new Dictionary<ChargeItemType, string>();
                        translations.Add(lan, dictionary);
                    }

                    // Throws ArgumentException if this language already overrides name.
                    dictionary.Add(name, phrase);
                }
            }
        }

        /// <summary>
        /// Fills every table in a fixed order: default phrases, then language overrides, then
        /// damage codes, damage letters and finally the two grids. Only the first two stages depend
        /// on order, because Add checks for a default phrase. A duplicate key in any stage aborts
        /// type initialization.
        /// </summary>
        private static void Initialise()
        {
            // Default (English)
            Add(languageCode, ChargeItemType.Hr, "Hr");
            // Each entry here adds one key to phrases. A type listed twice in this block makes Add
            // throw. A type left out here cannot be overridden later, because Add drops overrides
            // that lack a default.
            Add(languageCode, ChargeItemType.Day, "Day");
            Add(languageCode, ChargeItemType.End, "End");
            Add(languageCode, ChargeItemType.FSO, "FSO");
            Add(languageCode, ChargeItemType.Group, "Group");
            Add(languageCode, ChargeItemType.Hrs, "Hrs");
            Add(languageCode, ChargeItemType.MVA, "MVA");
            // The label mentions items marked *, which matches the " *" suffix on the Y-named
            // types further down. No language overrides this phrase.
            Add(languageCode, ChargeItemType.VAT, "VAT (on items marked *)");
            Add(languageCode, ChargeItemType.Accident, "Accident");
            Add(languageCode, ChargeItemType.Cash, "Cash");
            Add(languageCode, ChargeItemType.Customer, "Customer");
            Add(languageCode, ChargeItemType.Days, "Days");
            Add(languageCode, ChargeItemType.DamageLarge, "Large");
            Add(languageCode, ChargeItemType.DamageMedium, "Medium");
            Add(languageCode, ChargeItemType.DamageSmall, "Small");
            Add(languageCode, ChargeItemType.DamageChippedCracked, "Chipped/ Cracked");
            Add(languageCode, ChargeItemType.DamageDamaged, "Damaged");
            Add(languageCode, ChargeItemType.DamageMissing, "Missing");
            Add(languageCode, ChargeItemType.DamageScratchScrape, "Scratch/ Scrape");
            Add(languageCode, ChargeItemType.DamageDented, "Dented");
            Add(languageCode, ChargeItemType.EndLocation, "End Location");
            Add(languageCode, ChargeItemType.EstimateofRentalCharges, "Estimate of Rental Charges");
            Add(languageCode, ChargeItemType.Fuel, "Fuel");
            Add(languageCode, ChargeItemType.Mechanical, "Mechanical");
            Add(languageCode, ChargeItemType.Preparation, "Preparation");
            Add(languageCode, ChargeItemType.StartLocation, "Start Location");
            Add(languageCode, ChargeItemType.Turnback, "Turnback");
            Add(languageCode, ChargeItemType.Collection, "Collection");
            // Miles is overridden by CH and DE, and MilesDriven by the same two languages.
            // StartMiles and EndMiles have no overrides and keep their default text everywhere.
            Add(languageCode, ChargeItemType.Miles, "Miles");
            Add(languageCode, ChargeItemType.NonRevenueCheckinReceipt, "Non Revenue Checkin Receipt");
            Add(languageCode, ChargeItemType.FleetOwner, "Fleet Owner");
            Add(languageCode, ChargeItemType.Start, "Start");
            Add(languageCode, ChargeItemType.Theft, "Theft");
            Add(languageCode, ChargeItemType.Colour, "Colour");
            Add(languageCode, ChargeItemType.CheckoutLocation, "Checkout Location");
            Add(languageCode, ChargeItemType.Damage, "Damage");
            // AT and DE both override DocumentNumber with the same text, "Rental Agreement".
            // DocumentNumberBarcode is a separate type and keeps its default text in every
            // language.
            Add(languageCode, ChargeItemType.DocumentNumber, "Document Number");
            Add(languageCode, ChargeItemType.FTNNo, "FTN No.");
            Add(languageCode, ChargeItemType.MCRNumber, "MCR Number");
            Add(languageCode, ChargeItemType.NonRevenueRemark, "Non Revenue Remark");
            Add(languageCode, ChargeItemType.NonRevenueReason, "Non Revenue Reason");
            // RegNo is overridden only by DE, as "Vehicle Registration".
            Add(languageCode, ChargeItemType.RegNo, "Reg. No.");
            Add(languageCode, ChargeItemType.NonTaxableTotal, "Non Taxable");
            Add(languageCode, ChargeItemType.Offline, "Offline");
            Add(languageCode, ChargeItemType.ParkingNo, "Parking No.");
            Add(languageCode, ChargeItemType.RentersName, "Renters Name");
            Add(languageCode, ChargeItemType.SuperInsuranceExcess, "Super insurance excess");
            Add(languageCode, ChargeItemType.TaxableTotal, "Taxable");
            // TotalLine, SignatureLine and SubtotalLine store lowercase, underscore-joined text.
            // No language overrides them, so GetTranslation returns these strings unchanged for
            // every language code.
            Add(languageCode, ChargeItemType.TotalLine, "total_line");
            Add(languageCode, ChargeItemType.VehicleDocument, "Vehicle Document");
            Add(languageCode, ChargeItemType.Voucher, "Voucher");
            Add(languageCode, ChargeItemType.AgentId, "Agent Id");
            Add(languageCode, ChargeItemType.AmountDue, "Amount Due");
            Add(languageCode, ChargeItemType.BlankRow, "Blank Row");
            // The default closing text breaks lines with \n and has no {0} placeholder. The AT,
            // BE, CH, DE, DK, IT and PT overrides contain {0} and need String.Format with an
            // argument before display. The ES, FR and NL overrides contain none.
            Add(languageCode, ChargeItemType.ClosingStatement, "If you have a query with this rental please call Customer Service on 0200 0000001\n" +
                "For your next reservation call 0800 00 00 002\nor visit www.carhire-uk.example");
            Add(languageCode, ChargeItemType.CorporateLicencee, "Corporate/Licencee");
            // Every Y-named type's default text is its plain counterpart's text plus " *". For
            // example, DamageCostY here gives "Damage Cost *" and DamageCost further down gives
            // "Damage Cost".
            Add(languageCode, ChargeItemType.DamageCostY, "Damage Cost *");
            Add(languageCode, ChargeItemType.DamageItem, "Damage Item");
            Add(languageCode, ChargeItemType.DamageLiability, "Damage Liability");
            Add(languageCode, ChargeItemType.Delivery, "Delivery");
            Add(languageCode, ChargeItemType.EndDateTime, "End Date/Time");
            Add(languageCode, ChargeItemType.EndFuel, "End Fuel");
            Add(languageCode, ChargeItemType.FuelServiceOption, "Fuel service option");
            Add(languageCode, ChargeItemType.GroupCharged, "Group Charged");
            Add(languageCode, ChargeItemType.GroupDriven, "Group Driven");
            Add(languageCode, ChargeItemType.GroupReserved, "Group Reserved");
            Add(languageCode, ChargeItemType.InsurancePack, "Insurance Pack");
            Add(languageCode, ChargeItemType.LossOfUseCost, "Loss of use cost");
            Add(languageCode, ChargeItemType.NetCharge, "Net Charge");
            Add(languageCode, ChargeItemType.NetRate, "Net Rate");
            Add(languageCode, ChargeItemType.RegistrationFees, "Registration Fees");
            Add(languageCode, ChargeItemType.StartDateTime, "Start Date / Time");
            Add(languageCode, ChargeItemType.SignatureLine, "signature_line");
            Add(languageCode, ChargeItemType.VehicleDetails, "Vehicle Details");
            Add(languageCode, ChargeItemType.VehicleExchange, "Vehicle Exchange");
            Add(languageCode, ChargeItemType.VehicleRental, "Vehicle Rental");
            Add(languageCode, ChargeItemType.Winterisation, "Winterisation");
            Add(languageCode, ChargeItemType.ChargesSummary, "Charges - Summary");
            Add(languageCode, ChargeItemType.ContractTax, "Contract Tax");
            Add(languageCode, ChargeItemType.CustomerSignature, "Customer Signature");
            Add(languageCode, ChargeItemType.DaysCharged, "Days Charged");
            Add(languageCode, ChargeItemType.Deductions, "Deductions");
            Add(languageCode, ChargeItemType.DeliveryCollection, "Delivery / Collection");
            Add(languageCode, ChargeItemType.DamageTotal, "Damage Total");
            Add(languageCode, ChargeItemType.DocumentNumberBarcode, "Document Number Barcode");
            Add(languageCode, ChargeItemType.DriversSignature, "Drivers Signature");
            Add(languageCode, ChargeItemType.EndMiles, "End Miles");
            Add(languageCode, ChargeItemType.MethodofPayment, "Method of Payment");
            Add(languageCode, ChargeItemType.MiscellaneousFees, "Miscellaneous Fees");
            Add(languageCode, ChargeItemType.MovementInformation, "Movement Information");
            // DamageCost is registered after its starred form DamageCostY. That is harmless,
            // because default-language Add calls never look anything up.
            Add(languageCode, ChargeItemType.DamageCost, "Damage Cost");
            Add(languageCode, ChargeItemType.OneWayFees, "One Way Fees");
            Add(languageCode, ChargeItemType.RefundCash, "Refund Method - Cash");
            Add(languageCode, ChargeItemType.RefundHQ, "Refund Method - HQ");
            Add(languageCode, ChargeItemType.RentalInformation, "Rental Information");
            Add(languageCode, ChargeItemType.SuperTheftProtection, "Super theft protection");
            Add(languageCode, ChargeItemType.TotalDamageCost, "Total Damage Cost");
            Add(languageCode, ChargeItemType.Date, "Date");
            Add(languageCode, ChargeItemType.Status, "Status");
            Add(languageCode, ChargeItemType.CheckInAgentId, "Check-in Agent Id");
            Add(languageCode, ChargeItemType.RentalChargesSuppressed, "Rental Charges Suppressed");
            Add(languageCode, ChargeItemType.ChargesTotal, "Charges - Total");
            Add(languageCode, ChargeItemType.DamageAdminCost, "Damage Admin Cost");
            Add(languageCode, ChargeItemType.DamageLiabilityY, "Damage Liability *");
            Add(languageCode, ChargeItemType.DamageLiabilityOwed, "Damage Liability Owed");
            Add(languageCode, ChargeItemType.ExcessReduction, "Excess Reduction");
            Add(languageCode, ChargeItemType.FuelRefund, "Fuel Refund");
            // InsuranceExcess is one of the two types NL overrides. SuperInsuranceExcess,
            // ThirdPartyExcess and YoungPersonExcess are separate types and stay at default text.
            Add(languageCode, ChargeItemType.InsuranceExcess, "Insurance Excess");
            // CH, DE and FR each override LocationSurcharge with a different text. GetTranslation
            // selects by exact language code, so each language gets its own.
            Add(languageCode, ChargeItemType.LocationSurcharge, "Location Surcharge");
            Add(languageCode, ChargeItemType.MakeModelDescription, "Make Model Description");
            Add(languageCode, ChargeItemType.ManufacturerRecall, "Manufacturer Recall");
            Add(languageCode, ChargeItemType.MilesDriven, "Miles Driven");
            Add(languageCode, ChargeItemType.OnRoadExpenses, "On the Road Expenses");
            Add(languageCode, ChargeItemType.PersonalAccidentIns, "Personal Accident  Ins");
            Add(languageCode, ChargeItemType.Prepayments, "Prepayment");
            Add(languageCode, ChargeItemType.RefuellingCharge, "Refuelling Charge");
            // The type name is spelled RefuelServiceFee, but its text equals
            // RefuellingServiceFeeY's text without the trailing star.
            Add(languageCode, ChargeItemType.RefuelServiceFee, "Refuelling Service Fee");
            Add(languageCode, ChargeItemType.RentalCharges, "Rental Charges");
            Add(languageCode, ChargeItemType.RentalPrePayment, "Rental Pre-payment");
            Add(languageCode, ChargeItemType.SponsorLine, "Sponsor Line");
            Add(languageCode, ChargeItemType.StartMiles, "Start Miles");
            Add(languageCode, ChargeItemType.StartFuel, "Start Fuel");
            Add(languageCode, ChargeItemType.SubtotalLine, "subtotal_line");
            Add(languageCode, ChargeItemType.TheftProtection, "Theft protection");
            Add(languageCode, ChargeItemType.TotalPrice, "Total Price");
            Add(languageCode, ChargeItemType.TaxDiskExpiryDate, "Tax Disk Expiry Date");
            Add(languageCode, ChargeItemType.VehicleStatus, "Vehicle Status");
            Add(languageCode, ChargeItemType.BalanceDue, "Balance Due");
            Add(languageCode, ChargeItemType.DamageItemsSuppressedCharges, "Damage Items (suppressed charges)");
            Add(languageCode, ChargeItemType.PrepaymentCheque, "Prepayment (Cheque)");
            Add(languageCode, ChargeItemType.TotalPaidInCash, "Total: PAID IN CASH");
            Add(languageCode, ChargeItemType.DamageLiabilityOwedY, "Damage Liability Owed *");
            Add(languageCode, ChargeItemType.ThankYouForTryingHarderForZaltevex, "Thank you for trying harder for Zaltevex.");
            Add(languageCode, ChargeItemType.PrepaymentCash, "Prepayment (Cash)");
            Add(languageCode, ChargeItemType.RefuellingChargeY, "Refuelling Charge *");
            Add(languageCode, ChargeItemType.RefuellingServiceFeeY, "Refuelling Service Fee *");
            Add(languageCode, ChargeItemType.RentalChargesY, "Rental Charges *");
            Add(languageCode, ChargeItemType.PrepaymentVoucher, "Prepayment (Voucher)");
            Add(languageCode, ChargeItemType.TransactionCancelled, "Transaction Cancelled");
            // UnderAgeSurcharge and UnderageSurchargeY differ in the casing of their type names.
            // Their texts differ only by the trailing " *".
            Add(languageCode, ChargeItemType.UnderAgeSurcharge, "Underage Surcharge");
            Add(languageCode, ChargeItemType.OtherRentalCharges, "Other Rental Charges");
            Add(languageCode, ChargeItemType.OtherRentalChargesY, "Other Rental Charges *");
            Add(languageCode, ChargeItemType.ThirdPartyExcess, "Third Party Excess");
            Add(languageCode, ChargeItemType.UnderageSurchargeY, "Underage Surcharge *");
            Add(languageCode, ChargeItemType.YoungPersonExcess, "Young Person Excess");
            Add(languageCode, ChargeItemType.DamageLiabilityBackOffice, "Damage Liability Back Office");
            Add(languageCode, ChargeItemType.DamageAdminFeeA, "Damage Admin Fee A");
            Add(languageCode, ChargeItemType.DamageAdminFeeB, "Damage Admin Fee B");
            Add(languageCode, ChargeItemType.DamageTaxBackout, "Damage Tax Backout");
            Add(languageCode, ChargeItemType.NetDamageCost, "Net Damage Cost");
            Add(languageCode, ChargeItemType.PrepaidFuel, "Pre-paid Fuel");
            Add(languageCode, ChargeItemType.RefundCH, "Refund Cheque");
            Add(languageCode, ChargeItemType.TotalCharges, "Total Charges");
            Add(languageCode, ChargeItemType.VehicleRental_NTD, "Vehicle Rental NTD");
            Add(languageCode, ChargeItemType.VehicleRental_NTDI, "Vehicle Rental NTDI");
            Add(languageCode, ChargeItemType.VehicleRental_Other_Extras, "Vehicle Rental Other Extras");
            Add(languageCode, ChargeItemType.VehicleRental_Total_Extras, "Vehicle Rental Total Extras");

            // AT
            Add("AT", ChargeItemType.DocumentNumber, "Rental Agreement");
            // AT overrides four types in all: DocumentNumber, this closing text with its {0}
            // placeholder, DamageLiability and ExcessReduction. Every other type falls back to the
            // default text.
            Add("AT", ChargeItemType.ClosingStatement, "Thank you for choosing ZALTEVEX.\n"
                + "For your next Reservation call\n"
                + "0800_0000_0003 (Only for Austria)\n"
                + "or visit www.carhire-at.example. "
                + "Please quote Rental Agreement number {0} on all correspondence.");
            // Only the plain type changes. DamageLiabilityY, DamageLiabilityOwed and the related
            // types keep their default text under AT, so GetTranslation("AT", DamageLiabilityY)
            // returns "Damage Liability *".
            Add("AT", ChargeItemType.DamageLiability, "Non Waivable Excess");
            // CH also overrides ExcessReduction. Each language has its own inner table, so the two
            // Add calls do not collide.
            Add("AT", ChargeItemType.ExcessReduction, "Collision Damage Waiver");

            //BE
            Add("BE", ChargeItemType.ClosingStatement, "Thank you for choosing ZALTEVEX." +
                "\nFor your next Reservation visit www.carhire-be.example or call" +
                "\nour reservation office (++32)  070 000 004" +
                "\nIf you have a query with this rental contact customerservice-be.example." +
                " Please quote Rental Agreement number {0} on all your correspondence");

            //CH
            Add("CH", ChargeItemType.Miles, "Kms");
            // The CH closing text places its {0} placeholder at the very end of the string.
            Add("CH", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex." +
                "For your next reservation visit www.carhire-ch.example." +
                " If you have any query about this rental please contact customer.service@carhire-ch.example" +
                " or call (++41)1 0000005. Please quote rental agreement number on all correspondence .  RA  N° {0}");
            Add("CH", ChargeItemType.ExcessReduction, "CDW");
            Add("CH", ChargeItemType.LocationSurcharge, "Airport Tax");
            // CH maps both Miles and MilesDriven to "Kms", so the two labels read the same under
            // CH while staying distinct by default.
            Add("CH", ChargeItemType.MilesDriven, "Kms");
            Add("CH", ChargeItemType.PersonalAccidentIns, "Personal Insurance");

            //DE
            Add("DE", ChargeItemType.FSO, "Fuel Service Option");
            // DE has the largest override set, twelve types from FSO to RefuellingCharge. Every
            // type not listed falls back to the default text.
            Add("DE", ChargeItemType.Miles, "Kilometres");
            Add("DE", ChargeItemType.DocumentNumber, "Rental Agreement");
            Add("DE", ChargeItemType.RegNo, "Vehicle Registration");
            Add("DE", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex" +
                "\nFor any further information visit www.carhire-de.example" +
                "\nor call .... 01805 00 00 06" +
                "\nPlease quote rental agreement number {0} on all correspondence");
            Add("DE", ChargeItemType.DamageLiability, "Customer Liability");
            Add("DE", ChargeItemType.Delivery, "Delivery Charge");
            // Only VehicleRental changes under DE. VehicleRental_NTD, VehicleRental_NTDI and the
            // other VehicleRental_ types keep their default text.
            Add("DE", ChargeItemType.VehicleRental, "Rental Charge");
            Add("DE", ChargeItemType.LocationSurcharge, "Airport/Railway Surcharge");
            Add("DE", ChargeItemType.MakeModelDescription, "Vehicle Model");
            Add("DE", ChargeItemType.MilesDriven, "Kilometres Driven");
            // RefuellingChargeY has no DE override. Under DE the starred line reads "Refuelling
            // Charge *" while the plain one reads "Fuel incl. Service charge".
            Add("DE", ChargeItemType.RefuellingCharge, "Fuel incl. Service charge");

            //DK
            Add("DK", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex.\n" +
                "If you have a query with this rental please visit : " +
                "www.carhire-dk.example\nor call 45 00 00 00 07\n" +
                "Please quote Rental Agreement number {0}" +
                "on all correspondance. For your next reservation please visit : www.carhire-dk.example" +
                "\nor call 45 00 00 00 08");

            //ES
            Add("ES", ChargeItemType.ClosingStatement, "To contact our Customer Service, please visit: " +
                "www.carhire-es.example or call 900000009 (only for Spain). For your next reservation, visit www.carhire-es.example " +
                "or call our reservations center: 900000010.\nThe content of this document is " +
                "subject to Rental agreement Terms and Conditions signed by the renter at check-out time.");

            //FR
            Add("FR", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex\nThis receipt is an estimate " +
                "of your rental charges. If you have a query with this rental please call\nCustomer Service on 0 800 000 011\n" +
                "ZALTEVEX Location de voitures SAS au capital de 2.738.351€\nR.C.S Nanterre B 000 000 000  APE 711Z");
            // LocationSurcharge is the only FR override besides the closing text.
            Add("FR", ChargeItemType.LocationSurcharge, "Airport surcharge");

            //IT 
            Add("IT", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex\n" +
                "Invoice will follow. Gas cost is purely an estimate and it is subject to final audit after refuelling. " +
                "All charges subject to final audit. To contact Customer Service visit www.carhire-it.example " +
                "\nor call 06 00000\nPlease quote rental agreement number {0} on all correspondence");

            //NL
            Add("NL", ChargeItemType.ClosingStatement, "Thank you for choosing Zaltevex" +
                "\nFor your next reservation or further information visit: www.carhire-nl.example" +
                "\nOr call: 0800 000 0012 (only in the Netherlands)");
            // NL overrides only this type and ClosingStatement.
            Add("NL", ChargeItemType.InsuranceExcess, "Insurance excess per damage");

            //PT
            Add("PT", ChargeItemType.ClosingStatement, "Thank you for choosing ZALTEVEX.\n" +
                "For your next Reservation visit www.carhire-pt.example\n" +
                "Or call: 800 00 00 13 (Only for Portugal)\n" +
                "For Customer Service visit: www.carhire-pt.example\n" +
                "Or call: 21 000 00 14\n" +
                "Please quote Rental Agreement number {0} on all correspondence.");

            // Every key is four characters long, and the three blocks differ in their first two
            // characters. Several keys share one description; "Front Bumper" sits under 3eac,
            // 3eae, 3ebc, 3ecc and 3ecd. The table therefore reads from code to text but not
            // reliably back. Dictionary.Add throws on a repeated key, so a new code must be unique
            // across all blocks.
            damageLookup.Add("3eaa", "Left Front Headlight");
            damageLookup.Add("3eab", "Left Front Indicator Cluster");
            damageLookup.Add("3eac", "Front Bumper");
            damageLookup.Add("3ead", "Left Front Fog Light");
            damageLookup.Add("3eae", "Front Bumper");
            damageLookup.Add("3eaf", "Front Valance / Spoiler");
            damageLookup.Add("3eba", "Badge");
            damageLookup.Add("3ebb", "Front Radiator Grille");
            damageLookup.Add("3ebc", "Front Bumper");
            damageLookup.Add("3ebd", "Front Number Plate");
            damageLookup.Add("3ebe", "Front Valance / Spoiler");
            damageLookup.Add("3eca", "Right Front Indicator Cluster");
            damageLookup.Add("3ecb", "Right Front Headlight");
            damageLookup.Add("3ecc", "Front Bumper");
            damageLookup.Add("3ecd", "Front Bumper");
            damageLookup.Add("3ece", "Right Front Fog Light");
            damageLookup.Add("3ecf", "Front Valance / Spoiler");
            damageLookup.Add("3eda", "Left Front Wing Indicator");
            damageLookup.Add("3edb", "Left Front Wing");
            damageLookup.Add("3edc", "Left Front Wing Body Trim");
            damageLookup.Add("3edd", "Left Front Wing Badges");
            damageLookup.Add("3ede", "Left Front Wheel Trim");
            damageLookup.Add("3edf", "Left Front Steel Wheel");
            damageLookup.Add("3edg", "Left Front Alloy Wheel");
            damageLookup.Add("3edh", "Left Front Tyre");
            damageLookup.Add("3eea", "Bonnet");
            damageLookup.Add("3eeb", "Badge");
            damageLookup.Add("3efa", "Right Front Wing Indicator");
            damageLookup.Add("3efb", "Right Front Wing Badges");
            damageLookup.Add("3efc", "Right Front Wing Body Trim");
            damageLookup.Add("3efd", "Right Front Wing");
            damageLookup.Add("3efe", "Right Front Steel Wheel");
            damageLookup.Add("3eff", "Right Front Wheel Trim");
            damageLookup.Add("3efg", "Right Front Alloy Wheel");
            damageLookup.Add("3efh", "Right Front Tyre");
            damageLookup.Add("3ega", "Front Windscreen");
            damageLookup.Add("3egb", "Right Front Windscreen Wiper");
            damageLookup.Add("3egc", "Left Front Windscreen Wiper");
            damageLookup.Add("3egd", "Right Front Washer Jet");
            damageLookup.Add("3ege", "Left Front Washer Jet");
            damageLookup.Add("3eha", "Left Wing Mirror Glass");
            damageLookup.Add("3ehb", "Left Front Window");
            damageLookup.Add("3ehc", "Left Wing Mirror Casing");
            damageLookup.Add("3ehd", "Left Wing Mirror Casing Electric");
            damageLookup.Add("3ehe", "Left Front Door Handle");
            damageLookup.Add("3ehf", "Left Front Door");
            damageLookup.Add("3ehg", "Left Front Door Body Trim");
            damageLookup.Add("3ehh", "Left Sill");
            damageLookup.Add("3eja", "Sunroof");
            damageLookup.Add("3ejb", "Roof");
            damageLookup.Add("3ejc", "Radio Antenna Electric");
            damageLookup.Add("3ejd", "Radio Antenna Manual");
            damageLookup.Add("3eka", "Right Wing Mirror Glass");
            damageLookup.Add("3ekb", "Right Front Window");
            damageLookup.Add("3ekc", "Right Wing Mirror Casing");
            damageLookup.Add("3ekd", "Right Front Door Handle");
            damageLookup.Add("3eke", "Right Wing Mirror Casing Electric");
            damageLookup.Add("3ekf", "Right Front Door");
            damageLookup.Add("3ekg", "Right Front Door Body Trim");
            damageLookup.Add("3ekh", "Right Sill");
            damageLookup.Add("3ela", "Left Rear Quarter Light");
            damageLookup.Add("3elb", "Left Rear Quarter Panel");
            damageLookup.Add("3elc", "Left Rear Fuel Cap");
            damageLookup.Add("3eld", "Left Rear Wing");
            damageLookup.Add("3ele", "Left Rear Fuel Flap");
            damageLookup.Add("3elf", "Left Rear Wheel Trim");
            damageLookup.Add("3elg", "Left Rear Steel Wheel");
            damageLookup.Add("3elh", "Left Rear Alloy Wheel");
            // Within a group the fourth letter steps over i, so 3elh is followed by 3elj. Other
            // runs step over o and q as well, such as vian, viap, viar.
            damageLookup.Add("3elj", "Left Rear Tyre");
            damageLookup.Add("3ema", "Right Rear Fuel Cap");
            damageLookup.Add("3emb", "Right Rear Quarter Panel");
            damageLookup.Add("3emc", "Right Rear Quarter Light");
            damageLookup.Add("3emd", "Right Rear Fuel Flap");
            damageLookup.Add("3eme", "Right Rear Wing");
            damageLookup.Add("3emf", "Right Rear Steel Wheel");
            damageLookup.Add("3emg", "Right Rear Wheel Trim");
            damageLookup.Add("3emh", "Right Rear Alloy Wheel");
            damageLookup.Add("3emj", "Right Rear Tyre");
            damageLookup.Add("3ena", "Left Rear Light Cluster");
            damageLookup.Add("3enb", "Rear Bumper");
            damageLookup.Add("3enc", "Rear Valance");
            damageLookup.Add("3epa", "Rear Wiper Wash Jet");
            damageLookup.Add("3epb", "Rear Windscreen");
            damageLookup.Add("3epc", "Rear Wiper");
            damageLookup.Add("3epd", "Rear Spoiler");
            damageLookup.Add("3epe", "Boot");
            damageLookup.Add("3epf", "Rear Number Plate");
            damageLookup.Add("3epg", "Rear Badges");
            damageLookup.Add("3eph", "Boot Handle");
            damageLookup.Add("3epj", "Rear Bumper");
            damageLookup.Add("3epk", "Rear Valance");
            damageLookup.Add("3era", "Right Rear Light Cluster");
            damageLookup.Add("3erb", "Rear Bumper");
            damageLookup.Add("3erc", "Rear Valance");
            // Interior entries start here. The keys 3iaa to 3ieb and 5iaa to 5ieb carry the same
            // descriptions in the same order, key for key.
            damageLookup.Add("3iaa", "Dashboard");
            damageLookup.Add("3iab", "Dashboard Feature/Accessory");
            damageLookup.Add("3iac", "Cigarette Lighter");
            damageLookup.Add("3iad", "Radio/Cassette/CD");
            damageLookup.Add("3iae", "Steering Wheel");
            damageLookup.Add("3iaf", "Sunvisors / Mirrors");
            damageLookup.Add("3iag", "Front Seat Leather");
            damageLookup.Add("3iah", "Front Seat Cloth");
            damageLookup.Add("3iaj", "Interior Rear View Mirror");
            damageLookup.Add("3iba", "Door Lining");
            damageLookup.Add("3ibb", "Headlining / Sunroof Cover");
            damageLookup.Add("3ibc", "Interior Light");
            damageLookup.Add("3ibd", "Door Handles");
            damageLookup.Add("3ibe", "Carpets");
            damageLookup.Add("3ibf", "Seat Belts");
            damageLookup.Add("3ibg", "Head Restraint Cloth");
            damageLookup.Add("3ibh", "Head Restraint Leather");
            damageLookup.Add("3ica", "Rear Seat Cloth");
            damageLookup.Add("3icb", "Rear Seat Leather");
            damageLookup.Add("3icc", "Parcel Shelf / Load Cover");
            damageLookup.Add("3ida", "Trunk Carpet");
            damageLookup.Add("3idb", "Spare Wheel Alloy");
            damageLookup.Add("3idc", "Spare Wheel Steel");
            damageLookup.Add("3idd", "Tool Kit");
            damageLookup.Add("3ide", "Warning Triangle Kit");
            damageLookup.Add("3idf", "CD Multi-Changer");
            damageLookup.Add("3iea", "Keys");
            damageLookup.Add("3ieb", "Documents /Tax / Insurance Disc");
            // The 5e block matches the 3e block key for key from 5eaa through 5ekh. From 5ela
            // onward, the same third and fourth letters name different parts.
            damageLookup.Add("5eaa", "Left Front Headlight");
            damageLookup.Add("5eab", "Left Front Indicator Cluster");
            damageLookup.Add("5eac", "Front Bumper");
            damageLookup.Add("5ead", "Left Front Fog Light");
            damageLookup.Add("5eae", "Front Bumper");
            damageLookup.Add("5eaf", "Front Valance / Spoiler");
            damageLookup.Add("5eba", "Badge");
            damageLookup.Add("5ebb", "Front Radiator Grille");
            damageLookup.Add("5ebc", "Front Bumper");
            damageLookup.Add("5ebd", "Front Number Plate");
            damageLookup.Add("5ebe", "Front Valance / Spoiler");
            damageLookup.Add("5eca", "Right Front Indicator Cluster");
            damageLookup.Add("5ecb", "Right Front Headlight");
            damageLookup.Add("5ecc", "Front Bumper");
            damageLookup.Add("5ecd", "Front Bumper");
            damageLookup.Add("5ece", "Right Front Fog Light");
            damageLookup.Add("5ecf", "Front Valance / Spoiler");
            damageLookup.Add("5eda", "Left Front Wing Indicator");
            damageLookup.Add("5edb", "Left Front Wing");
            damageLookup.Add("5edc", "Left Front Wing Body Trim");
            damageLookup.Add("5edd", "Left Front Wing Badges");
            damageLookup.Add("5ede", "Left Front Wheel Trim");
            damageLookup.Add("5edf", "Left Front Steel Wheel");
            damageLookup.Add("5edg", "Left Front Alloy Wheel");
            damageLookup.Add("5edh", "Left Front Tyre");
            damageLookup.Add("5eea", "Bonnet");
            damageLookup.Add("5eeb", "Badge");
            damageLookup.Add("5efa", "Right Front Wing Indicator");
            damageLookup.Add("5efb", "Right Front Wing Badges");
            damageLookup.Add("5efc", "Right Front Wing Body Trim");
            damageLookup.Add("5efd", "Right Front Wing");
            damageLookup.Add("5efe", "Right Front Steel Wheel");
            damageLookup.Add("5eff", "Right Front Wheel Trim");
            damageLookup.Add("5efg", "Right Front Alloy Wheel");
            damageLookup.Add("5efh", "Right Front Tyre");
            damageLookup.Add("5ega", "Front Windscreen");
            damageLookup.Add("5egb", "Right Front Windscreen Wiper");
            damageLookup.Add("5egc", "Left Front Windscreen Wiper");
            damageLookup.Add("5egd", "Right Front Washer Jet");
            damageLookup.Add("5ege", "Left Front Washer Jet");
            damageLookup.Add("5eha", "Left Wing Mirror Glass");
            damageLookup.Add("5ehb", "Left Front Window");
            damageLookup.Add("5ehc", "Left Wing Mirror Casing");
            damageLookup.Add("5ehd", "Left Wing Mirror Casing Electric");
            damageLookup.Add("5ehe", "Left Front Door Handle");
            damageLookup.Add("5ehf", "Left Front Door");
            damageLookup.Add("5ehg", "Left Front Door Body Trim");
            damageLookup.Add("5ehh", "Left Sill");
            damageLookup.Add("5eja", "Sunroof");
            damageLookup.Add("5ejb", "Roof");
            damageLookup.Add("5ejc", "Radio Antenna Electric");
            damageLookup.Add("5ejd", "Radio Antenna Manual");
            damageLookup.Add("5eka", "Right Wing Mirror Glass");
            damageLookup.Add("5ekb", "Right Front Window");
            damageLookup.Add("5ekc", "Right Wing Mirror Casing");
            damageLookup.Add("5ekd", "Right Front Door Handle");
            damageLookup.Add("5eke", "Right Wing Mirror Casing Electric");
            damageLookup.Add("5ekf", "Right Front Door");
            damageLookup.Add("5ekg", "Right Front Door Body Trim");
            damageLookup.Add("5ekh", "Right Sill");
            // The keys 5ela to 5emf have no 3e counterpart with the same letters. After them, the
            // later 5e groups sit under different third letters than their 3e equivalents.
            damageLookup.Add("5ela", "Left Rear Door Glass");
            damageLookup.Add("5elb", "Left Rear Quarter Light");
            damageLookup.Add("5elc", "Left Rear Door Handle");
            damageLookup.Add("5eld", "Left Rear Door");
            damageLookup.Add("5ele", "Left Rear Door Body Trim");
            // 5elf and 5emf repeat the "Left Sill" and "Right Sill" text of 5ehh and 5ekh under
            // different codes.
            damageLookup.Add("5elf", "Left Sill");
            damageLookup.Add("5ema", "Right Rear Quarter Light");
            damageLookup.Add("5emb", "Right Rear Window");
            damageLookup.Add("5emc", "Right Rear Door Handle");
            damageLookup.Add("5emd", "Right Rear Door");
            damageLookup.Add("5eme", "Right Rear Door Body Trim");
            damageLookup.Add("5emf", "Right Sill");
            // From here, 5e repeats the 3e groups l, m, n, p and r under third letters n, p, r, s
            // and t, with matching fourth letters and text. For example, 3epb and 5esb are both
            // "Rear Windscreen", and 3ela and 5ena are both "Left Rear Quarter Light".
            damageLookup.Add("5ena", "Left Rear Quarter Light");
            damageLookup.Add("5enb", "Left Rear Quarter Panel");
            damageLookup.Add("5enc", "Left Rear Fuel Cap");
            damageLookup.Add("5end", "Left Rear Wing");
            damageLookup.Add("5ene", "Left Rear Fuel Flap");
            damageLookup.Add("5enf", "Left Rear Wheel Trim");
            damageLookup.Add("5eng", "Left Rear Steel Wheel");
            damageLookup.Add("5enh", "Left Rear Alloy Wheel");
            damageLookup.Add("5enj", "Left Rear Tyre");
            damageLookup.Add("5epa", "Right Rear Fuel Cap");
            damageLookup.Add("5epb", "Right Rear Quarter Panel");
            damageLookup.Add("5epc", "Right Rear Quarter Light");
            damageLookup.Add("5epd", "Right Rear Fuel Flap");
            damageLookup.Add("5epe", "Right Rear Wing");
            damageLookup.Add("5epf", "Right Rear Steel Wheel");
            damageLookup.Add("5epg", "Right Rear Wheel Trim");
            damageLookup.Add("5eph", "Right Rear Alloy Wheel");
            damageLookup.Add("5epj", "Right Rear Tyre");
            damageLookup.Add("5era", "Left Rear Light Cluster");
            damageLookup.Add("5erb", "Rear Bumper");
            damageLookup.Add("5erc", "Rear Valance");
            damageLookup.Add("5esa", "Rear Wiper Wash Jet");
            damageLookup.Add("5esb", "Rear Windscreen");
            damageLookup.Add("5esc", "Rear Wiper");
            damageLookup.Add("5esd", "Rear Spoiler");
            damageLookup.Add("5ese", "Boot");
            damageLookup.Add("5esf", "Rear Number Plate");
            damageLookup.Add("5esg", "Rear Badges");
            damageLookup.Add("5esh", "Boot Handle");
            damageLookup.Add("5esj", "Rear Bumper");
            damageLookup.Add("5esk", "Rear Valance");
            damageLookup.Add("5eta", "Right Rear Light Cluster");
            damageLookup.Add("5etb", "Rear Bumper");
            damageLookup.Add("5etc", "Rear Valance");
            damageLookup.Add("5iaa", "Dashboard");
            damageLookup.Add("5iab", "Dashboard Feature/Accessory");
            damageLookup.Add("5iac", "Cigarette Lighter");
            damageLookup.Add("5iad", "Radio/Cassette/CD");
            damageLookup.Add("5iae", "Steering Wheel");
            damageLookup.Add("5iaf", "Sunvisors / Mirrors");
            damageLookup.Add("5iag", "Front Seat Leather");
            damageLookup.Add("5iah", "Front Seat Cloth");
            damageLookup.Add("5iaj", "Interior Rear View Mirror");
            damageLookup.Add("5iba", "Door Lining");
            damageLookup.Add("5ibb", "Headlining / Sunroof Cover");
            damageLookup.Add("5ibc", "Interior Light");
            damageLookup.Add("5ibd", "Door Handles");
            damageLookup.Add("5ibe", "Carpets");
            damageLookup.Add("5ibf", "Seat Belts");
            damageLookup.Add("5ibg", "Head Restraint Cloth");
            damageLookup.Add("5ibh", "Head Restraint Leather");
            damageLookup.Add("5ica", "Rear Seat Cloth");
            damageLookup.Add("5icb", "Rear Seat Leather");
            damageLookup.Add("5icc", "Parcel Shelf / Load Cover");
            damageLookup.Add("5ida", "Trunk Carpet");
            damageLookup.Add("5idb", "Spare Wheel Alloy");
            damageLookup.Add("5idc", "Spare Wheel Steel");
            damageLookup.Add("5idd", "Tool Kit");
            damageLookup.Add("5ide", "Warning Triangle Kit");
            damageLookup.Add("5idf", "CD Multi-Changer");
            damageLookup.Add("5iea", "Keys");
            damageLookup.Add("5ieb", "Documents /Tax / Insurance Disc");
            // The ve block does not follow the 3e and 5e layout: the same letters can name a
            // different part. For example, 3eae is "Front Bumper" but veae is "Front Valance /
            // Spoiler". Codes cannot be carried between blocks by swapping the first two
            // characters.
            damageLookup.Add("veaa", "Left Front Headlight");
            damageLookup.Add("veab", "Left Front Indicator Cluster");
            damageLookup.Add("veac", "Front Bumper");
            damageLookup.Add("vead", "Left Front Fog Light");
            damageLookup.Add("veae", "Front Valance / Spoiler");
            damageLookup.Add("veba", "Badge");
            damageLookup.Add("vebb", "Front Radiator Grille");
            damageLookup.Add("vebc", "Front Number Plate");
            damageLookup.Add("vebd", "Front Bumper");
            damageLookup.Add("vebe", "Tow Hook");
            damageLookup.Add("vebf", "Front Valance / Spoiler");
            damageLookup.Add("veca", "Right Front Indicator Cluster");
            damageLookup.Add("vecb", "Right Front Headlight");
            damageLookup.Add("vecc", "Front Bumper");
            damageLookup.Add("vecd", "Right Front Fog Light");
            damageLookup.Add("vece", "Front Valance / Spoiler");
            damageLookup.Add("veda", "Left Front Wing");
            damageLookup.Add("vedb", "Left Front Indicator Cluster");
            damageLookup.Add("vedc", "Left Front Wing Body Trim");
            damageLookup.Add("vedd", "Left Front Wheel Trim");
            damageLookup.Add("vede", "Left Front Steel Wheel");
            damageLookup.Add("vedf", "Left Front Mud Flap");
            damageLookup.Add("vedg", "Left Front Tyre");
            damageLookup.Add("veea", "Bonnet");
            damageLookup.Add("veeb", "Badge");
            damageLookup.Add("vefa", "Right Front Wing Indicator");
            damageLookup.Add("vefb", "Right Front Wing");
            damageLookup.Add("vefc", "Right Front Wing Body Trim");
            damageLookup.Add("vefd", "Right Front Steel Wheel");
            damageLookup.Add("vefe", "Right Front Wheel Trim");
            damageLookup.Add("veff", "Right Front Mud Flap");
            damageLookup.Add("vefg", "Right Front Tyre");
            damageLookup.Add("vega", "Front Windscreen");
            damageLookup.Add("vegb", "Right Front Windscreen Wiper");
            damageLookup.Add("vegc", "Left Front Windscreen Wiper");
            damageLookup.Add("vegd", "Right Front Washer Jet");
            damageLookup.Add("vege", "Left Front Washer Jet");
            damageLookup.Add("veha", "Left Wing Mirror Glass");
            damageLookup.Add("vehb", "Left Front Window");
            damageLookup.Add("vehc", "Left Wing Mirror Casing");
            damageLookup.Add("vehd", "Left Wing Mirror Casing Electric");
            damageLookup.Add("vehe", "Left Front Door");
            damageLookup.Add("vehf", "Left Front Door Body Trim");
            damageLookup.Add("vehg", "Left Front Step");
            damageLookup.Add("vehh", "Left Sill");
            damageLookup.Add("vehj", "Left Front Door Handle");
            damageLookup.Add("veja", "Roof");
            damageLookup.Add("vejb", "Roof Rack");
            damageLookup.Add("vejc", "Radio Antenna Manual");
            damageLookup.Add("veka", "Right Wing Mirror Glass");
            damageLookup.Add("vekb", "Right Front Window");
            damageLookup.Add("vekc", "Right Wing Mirror Casing");
            damageLookup.Add("vekd", "Right Front Door");
            damageLookup.Add("veke", "Right Wing Mirror Casing Electric");
            damageLookup.Add("vekf", "Right Front Door Body Trim");
            damageLookup.Add("vekg", "Right Front Step");
            damageLookup.Add("vekh", "Right Sill");
            damageLookup.Add("vekj", "Right Front Door Handle");
            damageLookup.Add("vela", "Left Side Door");
            damageLookup.Add("velb", "Left Side Door Handle");
            damageLookup.Add("velc", "Left Front Door Body Trim");
            damageLookup.Add("veld", "Left Sill");
            damageLookup.Add("vema", "Right Side Door");
            damageLookup.Add("vemb", "Right Side Door Handle");
            damageLookup.Add("vemc", "Right Front Door Body Trim");
            damageLookup.Add("vemd", "Right Sill");
            damageLookup.Add("vena", "Left Rear Panel");
            damageLookup.Add("venb", "Left Side Door Runner");
            damageLookup.Add("venc", "Left Rear Fuel Cap");
            damageLookup.Add("vend", "Left Rear wheel Arch");
            damageLookup.Add("vene", "Left Rear Fuel Flap");
            damageLookup.Add("venf", "Left Rear Wheel Trim");
            damageLookup.Add("veng", "Left Rear Steel Wheel");
            damageLookup.Add("venh", "Left Rear Tyre");
            damageLookup.Add("venj", "Left Rear Mud Flap");
            damageLookup.Add("vepa", "Right Rear Panel");
            damageLookup.Add("vepb", "Right Rear Fuel Cap");
            damageLookup.Add("vepc", "Right Side Door Runner");
            damageLookup.Add("vepd", "Right Rear Fuel Flap");
            damageLookup.Add("vepe", "Right Rear Wheel Arch");
            damageLookup.Add("vepf", "Right Rear Steel Wheel");
            damageLookup.Add("vepg", "Right Rear Wheel Trim");
            damageLookup.Add("veph", "Right Rear Mud Flap");
            damageLookup.Add("vepj", "Right Rear Tyre");
            damageLookup.Add("vera", "Left Rear Door Glass");
            damageLookup.Add("verb", "Left Rear Light Cluster");
            damageLookup.Add("verc", "Left rear Door Badge");
            damageLookup.Add("verd", "Left Rear Door Handle/Lock");
            damageLookup.Add("vere", "Left Rear Door");
            damageLookup.Add("verf", "Rear Bumper");
            damageLookup.Add("vesa", "Number Plate Lights");
            damageLookup.Add("vesb", "Number Plate");
            damageLookup.Add("vesc", "Tow Bar");
            damageLookup.Add("vesd", "Rear Bumper");
            damageLookup.Add("vese", "Rear Step");
            damageLookup.Add("veta", "Right Rear Door Glass");
            damageLookup.Add("vetb", "Right Rear Door Handle");
            damageLookup.Add("vetc", "Right Rear Door Badge");
            damageLookup.Add("vetd", "Right Rear Light Cluster");
            damageLookup.Add("vete", "Right Rear Door");
            damageLookup.Add("vetf", "Rear Bumper");
            // The vi interior block is laid out differently from 3i and 5i. Its a group runs to
            // viay, and viag, viah and viaj name left, middle and right front seats rather than
            // leather and cloth.
            damageLookup.Add("viaa", "Dashboard");
            damageLookup.Add("viab", "Dashboard Feature/Accessory");
            damageLookup.Add("viac", "Cigarette Lighter");
            damageLookup.Add("viad", "Radio/Cassette/CD");
            damageLookup.Add("viae", "Steering Wheel");
            damageLookup.Add("viaf", "Sunvisors / Mirrors");
            damageLookup.Add("viag", "Front Seat Left");
            damageLookup.Add("viah", "Front Seat Middle");
            damageLookup.Add("viaj", "Front Seat Right");
            damageLookup.Add("viak", "Door Pocket Left");
            damageLookup.Add("vial", "Door Pocket Right");
            damageLookup.Add("viam", "Interior Rear View Mirror");
            damageLookup.Add("vian", "Window Winder Left");
            damageLookup.Add("viap", "Window Winder Right");
            damageLookup.Add("viar", "Door Lining");
            damageLookup.Add("vias", "Headlining");
            damageLookup.Add("viat", "Interior Light Front");
            damageLookup.Add("viau", "Door Handles");
            damageLookup.Add("viav", "Floor");
            damageLookup.Add("viaw", "Seat Belts");
            damageLookup.Add("viax", "Head Restraint");
            damageLookup.Add("viay", "Fire Extingusher");
            damageLookup.Add("viba", "Floor Panel");
            damageLookup.Add("vibb", "Left Panel");
            damageLookup.Add("vibc", "Right Panel");
            damageLookup.Add("vibd", "Rear Door Right Panel");
            damageLookup.Add("vibe", "Rear Door Left Panel");
            damageLookup.Add("vibf", "Interior Light");
            damageLookup.Add("vibg", "Interior Roof");
            damageLookup.Add("vibh", "Warning Triangle Kit");
            damageLookup.Add("vibj", "Middle Seat Left");
            damageLookup.Add("vibk", "Middle Seat Middle");
            damageLookup.Add("vibl", "Middle Seat Right");
            damageLookup.Add("vibm", "Rear Seat Left");
            damageLookup.Add("vibn", "Rear Seat Middle");
            damageLookup.Add("vibp", "Rear Seat Right");
            damageLookup.Add("vibr", "Spare Wheel");
            damageLookup.Add("vibs", "Tool Kit");
            damageLookup.Add("vibt", "Keys");
            // Last damage code. The vi block uses only groups a and b, unlike the a-to-e interior
            // groups under 3i and 5i.
            damageLookup.Add("vibu", "Documents /Tax / Insurance Disc");

            // None of these five types has a language override, so GetTranslation returns the
            // default damage text for any language code.
            damageTypes.Add("S", ChargeItemType.DamageScratchScrape);
            damageTypes.Add("C", ChargeItemType.DamageChippedCracked);
            // X, not D, maps to DamageDented; D maps to DamageDamaged two entries below.
            damageTypes.Add("X", ChargeItemType.DamageDented);
            damageTypes.Add("M", ChargeItemType.DamageMissing);
            damageTypes.Add("D", ChargeItemType.DamageDamaged);

            // ItemCharacters is filled row by row for rows 1 to 5, three columns each. The values
            // are stored as given, and nothing in this class reads them back.
            ItemCharacters[1, 0] = 32;
            ItemCharacters[1, 1] = 17;
            ItemCharacters[1, 2] = 32;

            ItemCharacters[2, 0] = 45;
            ItemCharacters[2, 1] = 19;
            ItemCharacters[2, 2] = 45;

            ItemCharacters[3, 0] = 45;
            ItemCharacters[3, 1] = 45;
            ItemCharacters[3, 2] = 25;

            ItemCharacters[4, 0] = 45;
            ItemCharacters[4, 1] = 23;
            ItemCharacters[4, 2] = 27;

            // Row 5 is the last row written. Index 5 is also the highest valid row for this 6×3
            // array, so adding a row 6 would need a larger array first.
            ItemCharacters[5, 0] = 55;
            ItemCharacters[5, 1] = 30;
            ItemCharacters[5, 2] = 38;

            // ValueCharacters is written at the same row and column indices as ItemCharacters,
            // again for rows 1 to 5.
            ValueCharacters[1, 0] = 0;
            ValueCharacters[1, 1] = 15;
            ValueCharacters[1, 2] = 0;

            ValueCharacters[2, 0] = 0;
            ValueCharacters[2, 1] = 18;
            ValueCharacters[2, 2] = 0;

            ValueCharacters[3, 0] = 0;
            ValueCharacters[3, 1] = 0;
            ValueCharacters[3, 2] = 13;

            ValueCharacters[4, 0] = 0;
            ValueCharacters[4, 1] = 18;
            ValueCharacters[4, 2] = 13;

            // Column 0 is 0 in every row written here, and row 0 is never written, so the whole
            // first column of ValueCharacters is 0.
            ValueCharacters[5, 0] = 0;
            ValueCharacters[5, 1] = 23;
            ValueCharacters[5, 2] = 17;
        }
    }
}
