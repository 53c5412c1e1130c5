/*
 * Pairs a language code with a printer string, both fixed at construction. IsEmpty defers to
 * CommonFunctions.IsEmptyString to say whether any printer text is present.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Printing
{
    public class Document
    {
        private string languageCode;
        private string printerString;

        public Document(string languageCode, string printerString)
        {
            this.languageCode = languageCode;
            this.printerString = printerString;
        }


        public string PrinterString
        {
            get { return printerString; }
        }

        public string LanguageCode
        {
            get { return languageCode; }
        }

        public bool IsEmpty
        {
            get { return CommonFunctions.IsEmptyString(printerString); }
        }
    }
}
