/*
 * Holds the printer command strings that report lines are built from. These include fixed codes
 * for line breaks, logo and sponsor images, drawn rule lines, and the page header and footer, plus
 * three lookup tables filled once by the static constructor. Headings and Indents are indexed
 * directly by a line's heading and indent numbers, so the valid values are 0 to 5 and 0 to 2.
 * Currencies maps lower-case currency codes to logo image commands. Adding entries to these public
 * tables at run time extends what FormatLine and FormatMoneyValue accept.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WM5PearlClassLibrary
{
    public static class ReportPrinterCodes
    {
        #region Variables
        /// <summary>
        /// Keys are lower case because FormatMoneyValue lowercases the code before the lookup. A
        /// code not found here is printed as upper-case text instead of a logo.
        /// </summary>
        private static Dictionary<string, string> currencies = new Dictionary<string, string>();
        private static List<string> headings = new List<string>();
        private static List<string> indents = new List<string>();
        private static readonly string crLf = "\r\n";
        private static readonly string zaltevexLogo = "! U1 PCX 23 13 !<zaltevex3.pcx\n";
        private static readonly string sponsorLine = "! U1 PCX 23 13 !<footer.pcx\n";
        private static readonly string subTotalLine = "! U1 X 340\n! U1 RY 24\n_______________________\n";
        private static readonly string totalLine = "! U1 X 340\n! U1 RY 24\n_______________________\n! U1 X 340\n_______________________\n";
        private static readonly string signatureLine = "! U1 X 0\n! U1 RY 24\n! U1 SETBOLD 2\n________________________________________________\n";
        private static readonly string sameLineSignLine = "! U1 X 140\n! U1 RY 7\n______________________________________________\n";
        /// <summary>
        /// Six CrLf codes, which Report.Generate appends after the last line.
        /// </summary>
        private static readonly string footer = crLf + crLf + crLf + crLf + crLf + crLf;
        private static readonly string finishPrint = "! U1 PRINT\n";
        private static readonly string indentLogo = "! U1 X 150\n";
        private static readonly string alignRight = "! U1 RIGHT\n";
        #endregion

        #region Properties
        public static Dictionary<string, string> Currencies
        {
            get { return ReportPrinterCodes.currencies; }
        }

        public static List<string> Headings
        {
            get { return ReportPrinterCodes.headings; }
        }

        public static List<string> Indents
        {
            get { return ReportPrinterCodes.indents; }
        }

        public static string CrLf
        {
            get { return ReportPrinterCodes.crLf; }
        }

        public static string ZaltevexLogo
        {
            get { return ReportPrinterCodes.zaltevexLogo; }
        }

        public static string SponsorLine
        {
            get { return ReportPrinterCodes.sponsorLine; }
        }

        public static string SubTotalLine
        {
            get { return ReportPrinterCodes.subTotalLine; }
        }

        public static string TotalLine
        {
            get { return ReportPrinterCodes.totalLine; }
        }

        public static string SignatureLine
        {
            get { return ReportPrinterCodes.signatureLine; }
        }

        public static string SameLineSignLine
        {
            get { return ReportPrinterCodes.sameLineSignLine; }
        }

        public static string Footer
        {
            get { return ReportPrinterCodes.footer; }
        }

        public static string FinishPrint
        {
            get { return ReportPrinterCodes.finishPrint; }
        }

        public static string IndentLogo
        {
            get { return ReportPrinterCodes.indentLogo; }
        }

        public static string AlignRight
        {
            get { return ReportPrinterCodes.alignRight; }
        }

        /// <summary>
        /// Built anew on each call from fixed setup commands, IndentLogo, the logo image and a
        /// closing position command. Report.Generate writes it once, before the first line.
        /// </summary>
        public static string Header
        {
            get
            {
                StringBuilder returnValue = new StringBuilder("! U1 JOURNAL\n! U1 PW 550\n");
                returnValue.Append("! U1 SETLP-TIMEOUT 40\n");
                returnValue.Append("! U1 SPEED 5\n");
                returnValue.Append("! U1 SETLF 11\n");
                
                returnValue.Append(indentLogo);
                returnValue.Append(zaltevexLogo);
                returnValue.Append("! U1 X 0\n! U1 RY 120\n");

                return returnValue.ToString();
            }
        }

        #endregion
        /// <summary>
        /// Returns the printer commands for a Code 128 barcode with its text.
        /// </summary>
        /// <param name="barcodeValue">The value to write in barcode.</param>
        /// <returns></returns>

        #region Methods
        public static string Barcode(int barcodeValue)
        {
            // The int is inserted with String.Format. For 4521, the first command ends in 1 1
            // 4521, and the barcode text command follows unchanged.
            return String.Format("! U1 BARCODE 128 1 1 60 1 1 {0}\n! U1 BARCODE-TEXT 0 1 15\n", barcodeValue);
        }
        #endregion

        #region Static Constructor
        /// <summary>
        /// Static field initializers run before this body, so the collections exist when it fills
        /// them. The order of the Add calls fixes each entry's index.
        /// </summary>
        static ReportPrinterCodes()
        {
            // Currencies
            Currencies.Add("eur", "! U1 PCX 23 13 !<euro.pcx\n");
            Currencies.Add("ukl", "! U1 PCX 23 13 !<pound.pcx\n");
            Currencies.Add("chf", "! U1 PCX 23 13 !<chf.pcx\n");
            Currencies.Add("dkk", "! U1 PCX 23 13 !<dkk.pcx\n");

            // Producing the Headings
            Headings.Add("! U1 SETLP 0 2 10\n! U1 SETSP 0\n");
            // Index 0 is the entry above, and indexes 1 to 5 follow in order. They match the
            // heading numbers that report lines pass, such as 1 for the main title and 4 for data
            // rows.
            Headings.Add("! U1 SETLP Ari10Bpt.cpf 0 24\n! U1 SETBOLD 2\n");
            Headings.Add("! U1 SETLP Ari09Bpt.cpf 0 24\n! U1 SETBOLD 0\n");
            Headings.Add("! U1 SETLP Ari08Bpt.cpf 0 24\n! U1 SETBOLD 2\n");
            Headings.Add("! U1 SETBOLD 0\n! U1 SETLP Ari08pt.cpf 0 24\n! U1 SETSP 1\n");
            Headings.Add("! U1 SETBOLD 0\n! U1 SETLP Ari07pt.cpf 0 24\n! U1 SETSP 1\n");

            // Producing the Indents
            Indents.Add("! U1 X 0\n");
            // Indent 0 is the entry above, and 1 and 2 follow. An indent of -1 or 3 would be out
            // of range for FormatLine.
            Indents.Add("! U1 X 280\n");
            Indents.Add("! U1 X 380\n");
        }
        #endregion
    }
}
