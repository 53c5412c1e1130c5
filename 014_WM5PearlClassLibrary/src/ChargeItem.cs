/*
 * Holds the amounts of one charge line, tagged with a ChargeItemType: an aggregate amount, a
 * taxable amount, a non-taxable amount and a combined taxable-plus-non-taxable amount. The
 * four-argument constructor fills every field and works out the combined amount once. After that,
 * each field is a plain read-write property with no cross-checks, so setting one part later does
 * not change the combined value. The parameterless constructor leaves every amount at 0 and the
 * identifier at Accident, the enum member whose value is 0.
 */
namespace WM5PearlClassLibrary {
    /// <summary>
    /// ChargeItem class
    /// </summary>
    public class ChargeItem {
        /// <summary>
        /// Supplied separately by the caller; nothing here relates it to the taxable or non-taxable
        /// parts, so it need not equal their sum.
        /// </summary>
        private double chargeAggregateAmount;
        /// <summary>
        /// Left at Accident, the member with value 0, when the parameterless constructor is used.
        /// </summary>
        private ChargeItem.ChargeItemType chargeIdentifier;
        private double chargeNonTaxableAmount;
        private double chargeTaxableAmount;
        /// <summary>
        /// Holds taxable + non-taxable, worked out only in the four-argument constructor and
        /// otherwise changed only through its own setter.
        /// </summary>
        private double chargeTaxablePlusNonTaxableAmount;
        /// <summary>Initializes a new instance of the <see cref="ChargeItem"/> class.</summary>
        public ChargeItem() { }
        /// <summary>
        /// Constructor of ChargeItem Class
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="aggregate"></param>
        /// <param name="taxable"></param>
        /// <param name="nonTaxable"></param>
        public ChargeItem(ChargeItem.ChargeItemType itemType, double aggregate, double taxable, double nonTaxable) {
            // The amounts are stored as given, with no check on sign or range; negative or NaN
            // values are kept unchanged.
            this.chargeIdentifier = itemType;
            this.chargeAggregateAmount = aggregate;
            this.chargeTaxableAmount = taxable;
            this.chargeNonTaxableAmount = nonTaxable;
            // Derived once here: taxable 12.5 and nonTaxable 3.0 give 15.5. Later changes to
            // either part through their setters leave this value as it was.
            this.chargeTaxablePlusNonTaxableAmount = taxable + nonTaxable;
        } // public ChargeItem
        /// <summary>
        /// ChargeTaxablePlusNonTaxableAmount
        /// </summary>
        public double ChargeTaxablePlusNonTaxableAmount {
            get { return this.chargeTaxablePlusNonTaxableAmount; }
            // Overwrites the combined amount directly, with no check against the taxable and
            // non-taxable fields.
            set { this.chargeTaxablePlusNonTaxableAmount = value; }
        } // public double ChargeTaxablePlusNonTaxableAmount
        /// <summary>
        /// ChargeIdentifier
        /// </summary>
        public ChargeItem.ChargeItemType ChargeIdentifier {
            get { return chargeIdentifier; }
            set { chargeIdentifier = value; }
        } // public ChargeItem.ChargeItemType ChargeIdentifier
        /// <summary>
        /// ChargeAggregateAmount
        /// </summary>
        public double ChargeAggregateAmount {
            get { return this.chargeAggregateAmount; }
            set { this.chargeAggregateAmount = value; }
        } // public double ChargeAggregateAmount
        /// <summary>
        /// ChargeTaxableAmount
        /// </summary>
        public double ChargeTaxableAmount {
            get { return this.chargeTaxableAmount; }
            // Changing the taxable part here leaves ChargeTaxablePlusNonTaxableAmount at its old
            // value.
            set { this.chargeTaxableAmount = value; }
        } // public double ChargeTaxableAmount
        /// <summary>
        /// ChargeNonTaxableAmount
        /// </summary>
        public double ChargeNonTaxableAmount {
            get { return this.chargeNonTaxableAmount; }
            // Changing the non-taxable part here leaves ChargeTaxablePlusNonTaxableAmount at its
            // old value.
            set { this.chargeNonTaxableAmount = value; }
        } // public double ChargeNonTaxableAmount
        /// <summary>
        /// ChargeItemType
        /// </summary>
        public enum ChargeItemType {
            /// <summary>
            /// Members take implicit int values from 0 upward in declaration order (Accident is 0,
            /// AgentId is 1, and so on). Inserting, removing or reordering a member therefore
            /// renumbers every member after it, and any code or data holding these as numbers would
            /// then read a different type.
            /// </summary>
            Accident, 
            AgentId, 
            AmountDue, 
            BalanceDue, 
            BlankRow, 
            Cash, 
            ChargesSummary, 
            ChargesTotal, 
            CheckInAgentId, 
            CheckoutLocation, 
            Collection, 
            Colour, 
            ContractTax, 
            ClosingStatement,
            CorporateLicencee, 
            Customer, 
            CustomerSignature, 
            Damage, 
            DamageAdminCost , 
            DamageAdminFeeA, 
            DamageAdminFeeB, 
            DamageChippedCracked, 
            DamageCost, 
            DamageCostY, 
            DamageDamaged, 
            DamageDented, 
            DamageItem, 
            DamageItemsSuppressedCharges, 
            DamageLarge, 
            DamageLiability, 
            DamageLiabilityBackOffice, 
            DamageLiabilityOwed, 
            DamageLiabilityOwedY, 
            DamageLiabilityY, 
            DamageMedium, 
            DamageMissing, 
            DamageScratchScrape, 
            DamageSmall, 
            DamageTaxBackout, 
            DamageTotal, 
            Date, 
            Day, 
            Days, 
            DaysCharged, 
            Deductions, 
            Delivery, 
            DeliveryCollection, 
            DocumentNumber, 
            DocumentNumberBarcode, 
            DriversSignature, 
            End, 
            EndDateTime, 
            EndFuel, 
            EndLocation, 
            EndMiles, 
            EstimateofRentalCharges, 
            ExcessReduction, 
            FleetOwner, 
            FSO, 
            FTNNo, 
            Fuel, 
            FuelServiceOption, 
            FuelRefund, 
            FullCashPayment, 
            Group, 
            GroupCharged, 
            GroupDriven,
            GroupReserved, 
            Hr, 
            Hrs, 
            InsuranceExcess, 
            InsurancePack, 
            LocationSurcharge,
            LossOfUseCost, 
            MakeModelDescription, 
            ManufacturerRecall, 
            MCRNumber, 
            Mechanical,
            MethodofPayment, 
            Miles, 
            MilesDriven, 
            MiscellaneousFees, 
            MovementInformation, 
            MVA, 
            NetCharge, 
            NetDamageCost, 
            NetRate, 
            NonRevenueCheckinReceipt, 
            NonRevenueRemark, 
            NonRevenueReason, 
            NonTaxableTotal, 
            Offline, 
            OneWayFees, 
            OnRoadExpenses, 
            OtherRentalCharges, 
            OtherRentalChargesY, 
            ParkingNo, 
            PersonalAccidentIns, 
            PrepaidFuel, 
            Preparation, 
            Prepayments, 
            PrepaymentCash, 
            PrepaymentCheque, 
            PrepaymentRefund, 
            PrepaymentVoucher, 
            RegNo, 
            RefuellingCharge, 
            RefuellingChargeY, 
            RefuelServiceFee, 
            RefuellingServiceFeeY, 
            RefundCH, 
            RefundCash, 
            RefundHQ, 
            RegistrationFees, 
            RentalCharges, 
            RentalChargesY, 
            RentalChargesSuppressed, 
            RentalInformation, 
            RentalPrePayment, 
            RentersName, 
            SignatureLine, 
            SponsorLine, 
            Start, 
            StartDateTime, 
            StartFuel, 
            StartLocation, 
            StartMiles, 
            Status, 
            SubtotalLine, 
            SuperInsuranceExcess, 
            SuperTheftProtection, 
            TaxableTotal, 
            TaxDiskExpiryDate, 
            ThankYouForTryingHarderForZaltevex, 
            Theft, 
            TheftProtection, 
            ThirdPartyExcess, 
            TotalCharges, 
            TotalDamageCost, 
            TotalLine, 
            TotalPaidInCash, 
            TotalPrice, 
            TransactionCancelled, 
            Turnback,
            UnderAgeSurcharge,
            UnderageSurchargeY,
            VAT,
            VCRCP ,
            VehicleDetails, 
            VehicleDocument, 
            VehicleExchange, 
            VehicleRental, 
            VehicleRental_NTD, 
            VehicleRental_NTDI, 
            VehicleRental_Other_Extras, 
            VehicleRental_Total_Extras, 
            VehicleStatus, 
            Voucher, 
            Winterisation, 
            YoungPersonExcess, 
            /// <summary>
            /// As the last member, this one can be followed by new members without changing the
            /// numeric value of any existing member.
            /// </summary>
            CounterProducts
        }
    } // public class ChargeItem
} // namespace WM5PearlClassLibrary
