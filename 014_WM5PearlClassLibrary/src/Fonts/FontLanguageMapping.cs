/*
 * Holds a language code, an encoding and a list of font substitutions, and looks up the substitute
 * for a standard font name.
 */
using System.Collections.Generic;

namespace WM5PearlClassLibrary.Fonts
{
    public class FontLanguageMapping
    {
        private string languageCode;
        private string encoding;
        // The list of font mappings
        private List<FontMapping> mappings;

        public FontLanguageMapping()
        {
        }

        public FontLanguageMapping(string languageCode, string encoding)
        {
            this.encoding = encoding;
            this.languageCode = languageCode;
            // Since this is not an entity from the DB we have to 
            // instantiate it here
            mappings = new List<FontMapping>();
        }

        public string LanguageCode
        {
            get { return languageCode; }
            set { languageCode = value; }
        }

        public string Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        public List<FontMapping> Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }

        public string GetMappingForFont(string font)
        {
            // Returns the MappedFont of the first entry whose StandardFont equals the name exactly
            // and case-sensitively, or null when none does. Mappings must be non-null first.
            foreach (var fontMapping in mappings)
            {
                if (fontMapping.StandardFont == font) return fontMapping.MappedFont;
            }

            return null;
        }
    }
}
