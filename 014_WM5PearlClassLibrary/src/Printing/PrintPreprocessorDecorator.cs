namespace WM5PearlClassLibrary.Printing
{
    /// <summary>
    /// Base class for print preprocessors, which decorate an incoming document, and transforms
    /// it to a different version.
    /// </summary>
    public abstract class PrintPreprocessorDecorator : IPrintPreprocessor
    {
        private IPrintPreprocessor decoratee;

        /// <summary>
        /// Construct a new printer preprocessor that is chained to a decoratee printer preprocessor
        /// </summary>
        /// <param name="decoratee"></param>
        public PrintPreprocessorDecorator(IPrintPreprocessor decoratee)
        {
            this.decoratee = decoratee;
        }

        /// <summary>
        /// Asks this preprocessor to generate a printer string. If this preprocessor is to 
        /// be a final preprocessor (i.e. decoratee is null) then we just convert the incoming
        /// document to a printer string and return that. Otherwise, we transform and pass it down
        /// the chain.
        /// 
        /// See <see cref="DoConversionToPrinterString"/> for the part subclasses should implement.
        /// </summary>
        /// <param name="document">The document to convert to a printer string.</param>
        /// <returns>A printer string.</returns>
        public string ConvertToPrinterString(Document document)
        {
            // The subclass transform runs before the chain is followed, so this preprocessor's
            // change is applied first and the decoratee works on the already transformed document.
            Document d = MakeConversion(document);
            // A null decoratee ends the chain, and the transformed document's PrinterString
            // becomes the final result.
            return (decoratee == null)
                ? d.PrinterString
                : decoratee.ConvertToPrinterString(d);
        }

        /// <summary>
        /// Transforms the incoming document into a different version, which is then passed to
        /// the decoratee.
        /// </summary>
        /// <param name="document">The document to transform.</param>
        /// <returns>A copy of the document.</returns>
        private Document MakeConversion(Document document)
        {
            // A new Document is built instead of changing the incoming one, and the language code
            // is carried over unchanged to the next preprocessor.
            return new Document(document.LanguageCode, DoConversionToPrinterString(document));
        }

        /// <summary>
        /// Subclasses will implement this method in order to specify how the document should
        /// be transformed. It is passed the incoming document and must return
        /// an updated printer string.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        protected abstract string DoConversionToPrinterString(Document document);
    }
}
