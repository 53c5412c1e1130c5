/*
 * Language code and name pair, also used as a serialised element. The static constructor loads
 * Languages.xml from the application folder once into a dictionary keyed by code. Any failure is
 * swallowed, which leaves GetName returning codes unchanged.
 */
using System;
using System.Collections.Generic;
using VelreNexUtilities;
namespace WM5PearlClassLibrary
{
    public class Language
    {
        private static readonly string LANGUAGEFILE = "Languages.xml";

        private static Dictionary<string, Language> knownLanguages;

        static Language()
        {
            knownLanguages = new Dictionary<string, Language>();
            try
            {
                AllLanguages langs = Serialiser.Load<AllLanguages>(CommonFunctions.AppPath + "\\" + LANGUAGEFILE);
                foreach (Language lang in langs.Languages)
                {
                    // A duplicate or null code throws here. The catch then stops loading, keeping
                    // only the languages added before it.
                    knownLanguages.Add(lang.code, lang);
                }
            }
            catch (Exception) { }
        }

        private string code;
        private string name;


        public Language()
        {
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Language(string Code, string Name)
        {
            code = Code;
            name = Name;
        }
        /// <summary>
        /// Will look up and return name based on code. Will return the code if it wasn't found.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetName(string code)
        {
            // The lookup is case-sensitive, and a null code throws ArgumentNullException from
            // ContainsKey.
            if (knownLanguages.ContainsKey(code))
            {
                return knownLanguages[code].Name;
            }
            else
            {
                return code;
            }
        }
        
    }
}
