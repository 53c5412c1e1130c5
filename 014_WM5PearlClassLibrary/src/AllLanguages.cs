using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Holds the list of available languages
    /// </summary>
    public class AllLanguages
    {
        private List<Language> languages = new List<Language>();

        public AllLanguages()
        {
        }

        /// <summary>
        /// Gets or sets the languages.
        /// </summary>
        public List<Language> Languages
        {
            get { return languages; }
            set { languages = value; }
        }

        /// <summary>
        /// Lists the codes of all languages.
        /// </summary>
        public List<string> ListCodes()
        {
            List<string> codes = new List<string>();
            foreach (Language language in languages)
            {
                codes.Add(language.Code);
            }
            return codes;
        }

        /// <summary>
        /// Lists the names of all languages.
        /// </summary>
        public List<string> ListNames()
        {
            List<string> names = new List<string>();
            foreach (Language language in languages)
            {
                names.Add(language.Name);
            }
            return names;
        }

        /// <summary>
        /// Gets the name of the language with the given code, or an empty string.
        /// </summary>
        public string GetNameForCode(string code)
        {
            // Returns an empty string when no code matches.
            string name = "";
            foreach (Language language in languages)
            {
                // The match ignores case; a null code or a null language code throws.
                if (language.Code.ToUpper() == code.ToUpper())
                {
                    name = language.Name;
                    break;
                }
            }
            return name;
        }
    }
}
