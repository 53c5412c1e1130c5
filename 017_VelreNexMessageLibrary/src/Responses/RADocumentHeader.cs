/*
 * Extends a rental agreement document identity with two extra string values, Mvi and Docm. The
 * constructor fills all five values, and each can later be changed through its property.
 */
namespace VelreNexMessageLibrary.Responses
{
    public class RADocumentHeader : RADocumentID
    {
        private string mvi;
        private string docm;

        /// <summary>
        /// The first three arguments go to RADocumentID in that same order. Mvi and Docm are kept
        /// here.
        /// </summary>
        public RADocumentHeader(string documentNumber, string customerName, string brandName, string mvi, string docm)
            : base(documentNumber, customerName, brandName)
        {
            this.mvi = mvi;
            this.docm = docm;
        }

        public string Mvi
        {
            get { return mvi; }
            set { mvi = value; }
        }

        public string Docm
        {
            get { return docm; }
            set { docm = value; }
        }
    }
}
