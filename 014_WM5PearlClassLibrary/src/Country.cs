/*
 * Pairs a country code with a language code and gives the pair value semantics. Equality and
 * hashing use both fields, and ToString joins them as "code/language".
 */
namespace WM5PearlClassLibrary
{
    // *** This is a unique class added for .NET app ***
    public class Country
    {
        private string code;
        private string language;

        #region properties and operations

        public string CountryId
        {
            get { return code; }
            set { code = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        #endregion

        public Country()
        {
        }

        public Country(string Code, string oLang)
        {
            code = Code;
            language = oLang;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Country)) return false;
            Country c = (Country)obj;
            // Strings are compared by value, so two separate instances built from the same code
            // and language are equal.
            return code == c.code && language == c.language;
        }

        public override string ToString()
        {
            return string.Format("{0}/{1}", code, language);
        }

        public bool Equals(Country other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Both overloads agree, and two null codes or two null languages count as equal here.
            return Equals(other.code, code) && Equals(other.language, language);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The code hash is multiplied by 397 before the XOR, so swapped pairs such as
                // ("en","GB") and ("GB","en") do not simply produce the same hash. A null field
                // contributes 0.
                return ((code != null ? code.GetHashCode() : 0) * 397) ^ (language != null ? language.GetHashCode() : 0);
            }
        }
    }
}
