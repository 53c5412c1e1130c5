/*
 * Contract for a type that receives Symbol barcode reader data together with its sender.
 */
using Symbol.Barcode;

namespace WM5Pearl.Classes
{
    internal interface IHandleScanner
    {
        void HandleScanner(object sender, ReaderData readerData);
    }
}
