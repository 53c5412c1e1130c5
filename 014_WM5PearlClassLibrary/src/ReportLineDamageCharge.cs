/*
 * Renders one damage row. The label is looked up in ReportDictionary.DamageLookup by damage key,
 * not translated by language. The charge is formatted as money with the currency logo or code, and
 * both then go through FormatLine at the given heading and indent. The fields are read only when
 * OutputString is called, so setting DamageKey, Charge or CurrencyCode after construction changes
 * the printed row.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Dumps out the translation for a Damage Code
    /// </summary>
    public class ReportLineDamageCharge : ReportLineBase
    {
        #region Variables
        private string damageKey;
        private double charge;
        private string currencyCode;
        #endregion

        #region Constructor
        public ReportLineDamageCharge(string currencyCode, int indent, int heading, string damageKey, double charge)
            : base("", indent, heading, ChargeItem.ChargeItemType.DamageItem)
        {
            this.damageKey = damageKey;
            this.charge = charge;
            this.currencyCode = currencyCode;

        }
        #endregion

        #region Properties
        public string DamageKey
        {
            get { return damageKey; }
            set { damageKey = value; }
        }

        public double Charge
        {
            get { return charge; }
            set { charge = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        #endregion
        public override string OutputString
        {
            get
            {
                string returnValue;
                string lineTitle = ReportDictionary.DamageLookup[damageKey];
                string formattedMoney = ReportUtils.FormatMoneyValue(currencyCode, charge);
                returnValue = ReportUtils.FormatLine(Heading,   // int currentHeading
                                                    Indent,     // int currentIndent
                                                    lineTitle,   // string receiptItemString
                                                    formattedMoney);  // string valueString

                return returnValue;
            }
        }

        /// <summary>
        /// A NaN charge makes ValueIsNull true, but OutputString checks neither it nor SkipIfEmpty.
        /// Such a row still prints, showing 0.00 from FormatMoney.
        /// </summary>
        public override bool ValueIsNull
        {
            get { return double.IsNaN(this.charge); }
        }
    }
}
