// Stand-in for the handheld's Bluetooth receipt printer, which this machine does not have. The
// handheld program loads it as its IPrinter plug-in (Config.Xml PrinterAssembly PearlPrinter.dll,
// PrinterClass PearlPrinter.BluetoothPrinter) through 014 PrinterManager. Like the real printer it
// needs a Bluetooth address: ConnectPrinter pairs only with 12 hex digits (the address a printer
// barcode carries) and refuses anything else by throwing, which PrinterManager.PairPrinter turns
// into "Printer failed to Pair". Each document PrinterManager hands over is appended, after a
// separator line naming the paired printer, to PrintedDocuments.txt in this plug-in's own folder
// (beside WM5Pearl.exe).
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using VelreNexInterfaces;

namespace PearlPrinter
{
    public class BluetoothPrinter : IPrinter
    {
        /// <summary>The file each printed document is appended to, beside PearlPrinter.dll.</summary>
        public const string OutputFileName = "PrintedDocuments.txt";

        private static readonly Regex BluetoothAddress = new Regex("^[0-9A-Fa-f]{12}$");
        private static readonly object FileLock = new object();

        private string connectedAddress;
        private uint comPort;
        private bool portOpen;

        public BluetoothPrinter()
        {
        }

        /// <summary>
        /// The full path of the file printed documents go to.
        /// </summary>
        public static string OutputPath
        {
            get
            {
                string folder = Path.GetDirectoryName(typeof(BluetoothPrinter).Assembly.Location);
                return Path.Combine(folder, OutputFileName);
            }
        }

        /// <summary>
        /// Pairs with the printer at a 12-hex-digit Bluetooth address. PrinterManager ignores the
        /// result and treats only an exception as a refusal, so any other address throws.
        /// </summary>
        public bool ConnectPrinter(string address, uint COMPort)
        {
            string trimmed = address == null ? null : address.Trim();
            if (trimmed == null || !BluetoothAddress.IsMatch(trimmed))
            {
                connectedAddress = null;
                portOpen = false;
                throw new PrinterNotFoundException(string.Format(
                    "No Bluetooth printer at address '{0}': an address is 12 hex digits.", address));
            }

            connectedAddress = trimmed.ToUpperInvariant();
            comPort = COMPort;
            portOpen = false;
            return true;
        }

        public bool DisconnectPrinter()
        {
            connectedAddress = null;
            portOpen = false;
            return true;
        }

        /// <summary>
        /// Opens the serial port of the paired printer; there must be one.
        /// </summary>
        public bool OpenPort()
        {
            if (connectedAddress == null)
            {
                throw new InvalidOperationException("No printer is paired: connect to a printer before opening its port.");
            }
            portOpen = true;
            return true;
        }

        public void ClosePort()
        {
            portOpen = false;
        }

        /// <summary>
        /// Appends the document, as it is handed over, after a separator line naming the paired
        /// printer. Printing without a paired printer and open port throws.
        /// </summary>
        public void Print(string label)
        {
            if (connectedAddress == null)
            {
                throw new InvalidOperationException("No printer is paired: scan the printer's barcode first.");
            }
            if (!portOpen)
            {
                throw new InvalidOperationException(string.Format("The port of printer {0} is not open.", connectedAddress));
            }

            StringBuilder entry = new StringBuilder();
            entry.AppendFormat("===== Printed on printer {0} (COM{1}) at {2:yyyy-MM-dd HH:mm:ss} =====",
                connectedAddress, comPort, DateTime.Now);
            entry.Append('\n');
            string text = label ?? string.Empty;
            entry.Append(text);
            if (text.Length == 0 || text[text.Length - 1] != '\n')
            {
                entry.Append('\n');
            }

            lock (FileLock)
            {
                File.AppendAllText(OutputPath, entry.ToString(), new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// True: documents really are printed (to the file), so PrinterManager sends them.
        /// </summary>
        public bool IsReal()
        {
            return true;
        }

        /// <summary>
        /// True: like the Bluetooth printer, a scanned address is needed before printing.
        /// </summary>
        public bool IsAddressRequired()
        {
            return true;
        }

        /// <summary>The paired printer's address, or null when none is paired.</summary>
        public string PairedAddress
        {
            get { return connectedAddress; }
        }
    }

    /// <summary>
    /// Thrown by ConnectPrinter when the address is not a Bluetooth printer address.
    /// </summary>
    public class PrinterNotFoundException : IOException
    {
        public PrinterNotFoundException(string message) : base(message)
        {
        }
    }
}
