/*
 * Drives printing through one printer plug-in held in static state that every caller shares. The
 * static constructor builds the preprocessor chain and loads the plug-in named in settings. If
 * loading fails there is no printer, and pairing, unpairing and printing a non-empty document then
 * throw PrinterException. Printers that need an address must first be paired through PairPrinter,
 * which records the address and pairing state that later prints rely on. Print brackets the work
 * with status start and end calls and converts the document through the preprocessors before
 * sending the text to the plug-in.
 */
using System;
using VelreNexUtilities;
using VelreNexUtilities.Status;
using VelreNexUtilities.PlugIn;
using VelreNexInterfaces;

namespace WM5PearlClassLibrary.Printing
{
    public class PrinterManager
    {
        private static bool paired = false;                     // true once the printer has been paired.
        private static IPrinter printer = null;                 // the loaded printer plug-in
        private static string printerAddress = null;           // printer's address, null if unknown.
        private static IPrintPreprocessor printPreprocessor;

        static PrinterManager()
        {
            ConstructPrintPreprocessors();
            Initialise();
        }

        private static void ConstructPrintPreprocessors()
        {
            // The font preprocessor wraps the newline preprocessor, which has no further
            // decoratee.
            IPrintPreprocessor decoratee = new PrintNewlinePreprocessor(null);
            printPreprocessor = new PrintFontPreprocessor(decoratee);
        }

        private static void Initialise()
        {
            if (printer == null)
            {
                try
                {
                    printer = PlugInHelper.LoadPlugIn<IPrinter>(
                        CommonFunctions.AppPath + "\\" + Settings.Config.PrinterAssembly,
                        Settings.Config.PrinterClass);
                }
                catch
                {
                    // Any load error is swallowed here; it surfaces later as "Printer not
                    // Initialised" when printing or pairing.
                    printer = null;
                }
            }
        }

        public static void PrintText(string language, string text)
        {
            text = ConvertLessThans(text);
            Print(new Document(language, text));
        }

        private static string ConvertLessThans(string p)
        {
            // Only this one entity is turned back into a character; other escapes such as &gt;
            // stay as they are.
            return p.Replace("&lt;", "<");
        }

        public static void Print(Document document)
        {
            StatusSingleton.Status.PrintStart();
            try
            {
                PerformPrint(document);
            }
            catch (Exception e)
            {
                // Every failure, including PrinterExceptions from the checks below, is wrapped in
                // a new PrinterException, and PrintEnd still runs.
                throw new PrinterException("Printing document Failed", e);
            }
            finally
            {
                StatusSingleton.Status.PrintEnd();
            }
        }

        private static void PerformPrint(Document document)
        {
            // An empty printer string, or a plug-in that is not real, ends the print quietly with
            // no error.
            if (CommonFunctions.IsEmptyString(document.PrinterString)) return;

            if (!IsPrinterReal()) return;

            if (printer.IsAddressRequired())
            {
                ValidatePrinterAddress();
                EnsurePaired();
            }

            PrintDocument(document);
        }

        private static bool IsPrinterReal()
        {
            if (printer == null) throw new PrinterException("Printer not Initialised", null);

            return printer.IsReal();
        }

        private static void ValidatePrinterAddress()
        {
            if (CommonFunctions.IsEmptyString(printerAddress))
                throw new PrinterException("Printer Address not known. Logon and Scan again.", null);
        }

        private static void EnsurePaired()
        {
            // Pairs again with the last recorded address, so a print can recover after an earlier
            // failed connect.
            if (!paired) PairPrinter(printerAddress);
        }

        private static void PrintDocument(Document document)
        {
            string textString = printPreprocessor.ConvertToPrinterString(document);
            printer.Print(textString);
        }

        public static bool UnpairPrinter()
        {
            if (printer == null)
                throw new PrinterException("Printer not Initialised", null);

            if (!paired) return true;

            bool unpaired = true;
            try
            {
                printer.DisconnectPrinter();
                paired = false;
            }
            catch
            {
                // A failed disconnect returns false and leaves the manager still marked as paired.
                unpaired = false;
            }

            return unpaired;
        }

        public static bool PairPrinter(string address)
        {
            if (printer == null)
                throw new PrinterException("Printer not Initialised", null);

            // A new or changed address drops the current pairing; paired is forced false even if
            // the disconnect failed.
            if (printerAddress == null || printerAddress != address)
            {
                if (paired)
                    UnpairPrinter();
                paired = false;
            }

            // Recorded before connecting, so a failed connect still leaves the address known for
            // later retries.
            printerAddress = address;

            // The same address while already paired skips reconnecting and returns true.
            if (!paired)
            {
                try
                {
                    printer.ConnectPrinter(address, Settings.Config.PrinterCOMPort);
                    printer.OpenPort();
                    paired = true;
                }
                catch (Exception e)
                {
                    throw new PrinterException("Printer failed to Pair. Login again and re-try.", e);
                }
            }

            return paired;
        }

        public static bool IsLoaded
        {
            get { return printer != null; }
        }

        public static bool IsActive
        {
            get { return IsLoaded && printer.IsReal(); }
        }
    }
}
