using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary.Fonts
{
    /// <summary>
    /// Maps fonts to languages.
    /// </summary>
    public class FontLanguageMappings
    {
        /// <summary>
        /// The list of language mappings.
        /// </summary>
        private List<FontLanguageMapping> languageMappings = new List<FontLanguageMapping>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FontLanguageMappings() 
        { 
        }

        /// <summary>
        /// Gets or sets the list of language font mappings.
        /// </summary>
        public List<FontLanguageMapping> LanguageMappings
        {
            get { return languageMappings; }
            set { languageMappings = value; }

        }

        /// <summary>
        /// Searches the list for a mapping against a specific language code.
        /// </summary>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public FontLanguageMapping GetMappingForLanguage(string languageCode)
        { 
            // Null is returned when no mapping matches, so callers must check for it.
            FontLanguageMapping fontLanguageMapping = null;

            foreach (FontLanguageMapping mapping in languageMappings)
            {
                // The match is exact and case sensitive, and the first match wins if codes repeat.
                // A mapping with a null LanguageCode throws here.
                if (mapping.LanguageCode.Equals(languageCode))
                {
                    fontLanguageMapping = mapping;
                    break;
                }
            }

            return fontLanguageMapping;
        }
    }
}
