/*
 * Pairs an exchange code and description with a table of exchange reasons keyed by the letters A
 * to G. Both constructors fill the table before setting anything else.
 */
using System.Collections;

namespace WM5PearlClassLibrary
{
    public class VehicleExchange
    {
        string exchangeCode;
        string exchangeDesc;

        public string ExchangeCode
        {
            get { return exchangeCode; }
            set { exchangeCode = value; }

        }
        public string ExchangeDesc
        {
            get { return exchangeDesc; }
            set { exchangeDesc = value; }
        }

        /// <summary>
        /// Public and replaced by LoadReasonTable, so the table made here is discarded on
        /// construction; string keys are case-sensitive, so "a" finds nothing.
        /// </summary>
        public Hashtable AvailableReasons = new Hashtable();


        public VehicleExchange()
        {
            LoadReasonTable();
        }

        public VehicleExchange(string exchangeCode, string exchangeDesc)
        {
            LoadReasonTable();
            this.exchangeCode = exchangeCode;
            this.exchangeDesc = exchangeDesc;
        }



        /// <summary>
        /// Builds a new table each call, so calling it again resets the reasons instead of failing
        /// on duplicate keys from Add.
        /// </summary>
        private void LoadReasonTable()
        {
            AvailableReasons = new Hashtable();
            AvailableReasons.Add("A", "Accident");
            AvailableReasons.Add("B", "Mechanical");
            AvailableReasons.Add("C", "Customer request");
            AvailableReasons.Add("D", "Turnback");
            AvailableReasons.Add("E", "Theft");
            AvailableReasons.Add("F", "Winterisation");
            AvailableReasons.Add("G", "Manufacturer recall");
        }
    }
}
