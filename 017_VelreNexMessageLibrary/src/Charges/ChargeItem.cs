/*
 * Holds one charge line: a ChargeItemType identifier plus three amounts, an aggregate, a taxable
 * part and a non-taxable part. The amounts are set either through the four-argument constructor or
 * through the property setters after the parameterless one. Reading ChargeAggregateAmount falls
 * back to the taxable plus non-taxable sum whenever CommonFunctions.IsZero reports the stored
 * aggregate as zero. Callers that never set an aggregate still get a total this way.
 */
namespace VelreNexMessageLibrary.Charges
{
    using VelreNexUtilities;

    public class ChargeItem
    {
        /// <summary>
        /// Implements a class variable which describes a Charge Item.
        /// </summary>
        private ChargeItemType chargeIdentifier;

        /// <summary>
        /// Stays 0.0 unless set, which is the state that makes the ChargeAggregateAmount getter
        /// return the computed sum instead.
        /// </summary>
        private double chargeAggregateAmount;
        private double chargeTaxableAmount;
        private double chargeNonTaxableAmount;

        /// <summary>
        /// Members take implicit values by position, so AmountDue is 0 and Unknown is 57, as the
        /// trailing numbers record. Inserting a member anywhere but before Unknown shifts the
        /// underlying value of every later member and leaves those numbers wrong.
        /// </summary>
        public enum ChargeItemType
        {
            // Add new charge Types here.  
            AmountDue,
            Cash,                               // 1
            Collection,                         // 2
            CollisionDamageWaiver,              // 3
            ContractTax,                        // 4
            CounterProducts,                    // 5
            DamageAdminCost,                    // 6
            DamageAdminFeeA,                    // 7
            DamageAdminFeeB,                    // 8
            DamageChippedCracked,               // 9
            DamageCost,                         // 10
            DamageLiability,                    // 11
            DamageLiabilityBackOffice,          // 12
            DamageTaxBackout,                   // 13
            DaysCharged,                        // 14
            Delivery,                           // 15
            DeliveryCollection,                 // 16
            ExcessReduction,                    // 17
	        FuelRefund,                         // 18
	        LiabilityInsurance,                 // 19
	        LocationSurcharge,                  // 20
	        LossOfUseCost,                      // 21
	        MiscellaneousFees,                  // 22
            NetCharge,                          // 23
            NetDamageCost,                      // 24
	        NonTaxableTotal,                    // 25
            NonWaivableExcess,                  // 26
	        OneWayFees,                         // 27
            OnRoadExpenses,                     // 28
	        PersonalAccidentIns,                // 29
	        PrepaidFuel,                        // 30
	        Prepayments,                        // 31
	        PrepaymentCash,                     // 32
	        PrepaymentCheque,                   // 33
	        PrepaymentVoucher,                  // 34
	        RefuellingCharge,                   // 35
	        EzFuel,                             // 36
	        RefuelServiceFee,                   // 37
	        RefundCH,                           // 38
	        RefundCash,                         // 39
	        RefundHQ,                           // 40
	        RegistrationFees,                   // 41
	        RentalCharges,                      // 42
	        TaxableTotal,                       // 43
	        TheftProtection,                    // 44
            ThirdPartyExcess,                   // 45
	        TotalCharges,                       // 46
	        TotalDamageCost,                    // 47
	        TotalPrice,                         // 48
	        UnderAgeSurcharge,                  // 49
	        VAT,                                // 50
	        VehicleRental_NTD,                  // 51
	        VehicleRental_NTDI,                 // 52
	        VehicleRental_Other_Extras,         // 53
	        VehicleRental_Total_Extras,         // 54
	        YoungPersonExcess,                  // 55
            LateReturnFee,                      // 56
            Unknown                             // 57
        }

        /// <summary>
        /// Computed on each read and never stored, so it always reflects the current parts: taxable
        /// 80.0 plus non-taxable 20.0 gives 100.0.
        /// </summary>
        public double ChargeTaxablePlusNonTaxableAmount { get { return chargeTaxableAmount + chargeNonTaxableAmount; } }
        public ChargeItemType ChargeIdentifier { get { return chargeIdentifier; } set { chargeIdentifier = value; } }
        /// <summary>
        /// Traced: with aggregate 0, taxable 80 and non-taxable 20 the getter returns 100; with
        /// aggregate 95 it returns 95 whatever the parts hold. Setting the aggregate back to 0
        /// restores the fallback.
        /// </summary>
        public double ChargeAggregateAmount { get { return CommonFunctions.IsZero(this.chargeAggregateAmount) ? ChargeTaxablePlusNonTaxableAmount : this.chargeAggregateAmount; } set { this.chargeAggregateAmount = value; } }
        public double ChargeTaxableAmount { get { return chargeTaxableAmount; } set { chargeTaxableAmount = value; } }
		public double ChargeNonTaxableAmount { get { return chargeNonTaxableAmount; } set { chargeNonTaxableAmount = value; } }

        /// <summary>
        /// Leaves the identifier at AmountDue, the enum's zero value, and all three amounts at 0.
        /// </summary>
        public ChargeItem() { }
        /// <summary>
        /// Stores the values exactly as given and does not check that aggregate equals taxable plus
        /// non-taxable; passing 0 for aggregate defers to the getter's fallback.
        /// </summary>
        public ChargeItem(ChargeItemType itemType, double aggregate, double taxable, double nonTaxable)
        {
            this.chargeIdentifier = itemType;
            this.chargeAggregateAmount = aggregate;
            this.chargeTaxableAmount = taxable;
            this.chargeNonTaxableAmount = nonTaxable;
        }
    }
}
