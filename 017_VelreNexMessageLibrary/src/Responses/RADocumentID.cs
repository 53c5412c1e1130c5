/*
 * Holds a document number, customer name and brand name as a mutable value object. It has no
 * equality override, so two instances with the same values compare unequal.
 */
namespace VelreNexMessageLibrary.Responses
{
    public class RADocumentID
    {
        private string documentNumber;
        private string customerName;
        private string brandName;

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public string DocumentNumber
        {
            get { return documentNumber; }
            set { documentNumber = value; }
        }

        public string BrandName
        {
            get { return brandName; }
            set { brandName = value; }
        }

        /// <summary>
        /// The parameter order is document number, then customer name, then brand. All three are
        /// strings, so swapped arguments compile silently.
        /// </summary>
        public RADocumentID(string documentNumber, string customerName, string brandName)
        {
            this.customerName = customerName;
            this.documentNumber = documentNumber;
            this.brandName = brandName;
        }

    }
}
