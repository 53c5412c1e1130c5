/*
 * Decorates a print preprocessor with per-language font mapping. At construction it loads the
 * FontMappings.xml resource, and for each document it picks the mapping for the document's
 * language and rewrites the printer string through PrinterStringBuilder.
 */
using System;
using System.Reflection;
using WM5PearlClassLibrary.Fonts;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Printing
{
    public class PrintFontPreprocessor : PrintPreprocessorDecorator
    {
        private FontLanguageMappings allMappings;
        private FontLanguageMapping currentMapping;

        public PrintFontPreprocessor(IPrintPreprocessor decoratee)
            : base(decoratee)
        {
            Assembly assembly = typeof(FontLanguageMappings).Assembly;

            try
            {
                allMappings = ResourceLoader.LoadResource<FontLanguageMappings>(
                            assembly, "Fonts", "FontMappings.xml");
            }
            catch (Exception)
            {
                // Any load failure gives an empty set of mappings instead, so construction does
                // not throw from this step.
                allMappings = new FontLanguageMappings();
            }
        }

        protected override string DoConversionToPrinterString(Document document)
        {
            SelectAppropriateMapping(document.LanguageCode);

            if (currentMapping == null)
                return document.PrinterString;

            PrinterStringBuilder builder = new PrinterStringBuilder(document.PrinterString, currentMapping);
            return builder.ToString();
        }

        private void SelectAppropriateMapping(string languageCode)
        {
            // The last mapping is kept and looked up again only when the language code differs. If
            // no mapping is found, the document is returned unchanged and the lookup repeats next
            // time.
            if (currentMapping == null || !currentMapping.LanguageCode.Equals(languageCode))
                currentMapping = allMappings.GetMappingForLanguage(languageCode);
        }
    }
}
