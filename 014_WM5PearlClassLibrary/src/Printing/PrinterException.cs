/*
 * Raised by PrinterManager; message and inner exception pass straight to BasePearlException
 * unchanged.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Printing
{
    public class PrinterException : BasePearlException
    {
        public PrinterException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
