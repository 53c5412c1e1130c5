/*
 * Sorts a scanned barcode into a kind: document number, vehicle MVA, bay number, ambiguous
 * MVA-or-document, or unknown. Accept picks the kind and calls the matching visitor method,
 * passing either the barcode as scanned or the useful part cut from a padded form. The choice
 * rests mainly on length, plus two regex patterns for zero-padded codes. NormaliseMVA separately
 * turns an 8-character MVA with a leading zero into the 7-character form.
 */
using System.Text.RegularExpressions;

namespace WM5Pearl.Classes.Barcode
{
    public class BarcodeInterpreter
    {
        /// <summary>
        /// Matches 10 digits where the last three are zeros; group 1 is the leading 7 digits, for
        /// example "1234567000" gives "1234567".
        /// </summary>
        private static readonly Regex tenDigitMVAWithPadding = new Regex(@"^([0-9]{7})000$");
		/// <summary>
		/// Matches 11 digits made of "000" followed by an 8-digit code that starts with 0; group 1
		/// is that 8-digit code.
		/// </summary>
		private static readonly Regex paddedNRTorVTC = new Regex(@"^000(0[0-9]{7})$");
        private readonly string Barcode;

        public BarcodeInterpreter(string barcode)
        {
            Barcode = barcode;
        }

        public void Accept(IBarcodeVisitor visitor)
        {
            // Null or empty input returns here, before either regex is run.
            if (string.IsNullOrEmpty(Barcode)) { visitor.VisitUnknown(Barcode); return;}
            Match tenDigitMatch = tenDigitMVAWithPadding.Match(Barcode);
            Match paddedNRTorVTCMatch = paddedNRTorVTC.Match(Barcode);

            // Length 9 and length 7 are classified by length alone, whatever characters they hold.
            if (Barcode.Length == 9)
            {
                visitor.VisitDocument(Barcode);
            }
            else if (Barcode.Length == 7)
            {
                visitor.VisitMVA(Barcode);
            }
            else if (paddedNRTorVTCMatch.Success)
            {
                visitor.VisitDocument(paddedNRTorVTCMatch.Groups[1].Value);     
            }   
            else if (Barcode.Length == 8)
            {
                Interpret8DigitCode(visitor);
            }
            else if (tenDigitMatch.Success)
            {
                visitor.VisitMVA(tenDigitMatch.Groups[1].Value);
            }
            else if (Barcode.Length == 3)
            {
                // It is 3 chars long and not an MVA/Doc, so assume it's a bay number.
                visitor.VisitBayNumber(Barcode);
            }
            else
            {
                visitor.VisitUnknown(Barcode);
            }
        }

        private void Interpret8DigitCode(IBarcodeVisitor visitor)
        {
            // An 8-character code that starts with '0' goes to VisitMVAOrDocument; any other first
            // character is treated as an MVA.
            if (Barcode[0] == '0' || Barcode.Substring(0, 2).Equals("00"))
            {
                visitor.VisitMVAOrDocument(Barcode);
            }
            else
            {
                visitor.VisitMVA(Barcode);
            }
        }

        public static string NormaliseMVA(string mva)
        {
            string mvaToUse = mva;
            // Only 8-character values with a leading '0' are shortened, so "01234567" becomes
            // "1234567"; null, empty and other values come back unchanged.
            if (!string.IsNullOrEmpty(mva) && mva.Length == 8 && mva[0] == '0')
            {
                mvaToUse = mva.Substring(1);
            }
            return mvaToUse;
        }
    }
}
