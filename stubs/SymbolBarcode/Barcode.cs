// Stand-in for the handheld's barcode scanner SDK (the Symbol.Barcode reader and the Barcode
// component that wraps it), which no package serves. Only what 008 calls: the component
// MerlinControl creates, its EnableScanner switch and OnRead event, and the ReaderData and
// Results a read carries. A scan is one line typed on the program's standard input; it is raised
// on the thread that created the component (the UI thread), as the real component does.
// Without input (a closed or empty standard input) it never raises anything.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Symbol
{
    public enum Results
    {
        SUCCESS,
        CANCELED,
        E_SCN_READTIMEOUT,
        E_SCN_READINCOMPATIBLE
    }
}

namespace Symbol.Barcode
{
    public class ReaderData
    {
        public ReaderData(Symbol.Results result, string text)
        {
            Result = result;
            Text = text;
        }

        public Symbol.Results Result { get; private set; }

        public string Text { get; private set; }
    }
}

namespace Barcode
{
    public class Barcode : Component
    {
        public delegate void ScannerReadEventHandler(object sender, Symbol.Barcode.ReaderData readerData);

        public event ScannerReadEventHandler OnRead;

        private readonly Control window;
        private Thread reader;
        private volatile bool enabled;

        public Barcode()
        {
            // A window of the creating thread, as the real component's message window.
            window = new Control();
            window.CreateControl();
        }

        /// <summary>
        /// While true, each line read from standard input is delivered through OnRead.
        /// </summary>
        public bool EnableScanner
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (enabled && reader == null)
                {
                    reader = new Thread(ReadLines);
                    reader.IsBackground = true;
                    reader.Start();
                }
            }
        }

        private void ReadLines()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string text = line.Trim();
                if (enabled && text.Length > 0)
                {
                    window.BeginInvoke(new Action<object>(Deliver), new Symbol.Barcode.ReaderData(Symbol.Results.SUCCESS, text));
                }
            }
        }

        private void Deliver(object readerData)
        {
            ScannerReadEventHandler handler = OnRead;
            if (handler != null)
            {
                handler(this, (Symbol.Barcode.ReaderData)readerData);
            }
        }
    }
}
