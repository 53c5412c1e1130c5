/*
 * Declares a single conversion from a Document to a printer string.
 */
namespace WM5PearlClassLibrary.Printing
{
    public interface IPrintPreprocessor
    {
        string ConvertToPrinterString(Document document);
    }
}
