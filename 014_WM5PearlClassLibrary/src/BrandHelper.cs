using System;
using WM5PearlClassLibrary.Damage;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Helper class to translate between the <see cref="BrandType"/> enumeration and String equivalent.
    /// </summary>
    public static class BrandHelper
    {
        /// <summary>
        /// Convert the String value of a brand into the enumerated value.
        /// </summary>
        /// <param name="key">The String value of the brand to convert (case insensitive matching).</param>
        /// <returns>The enumerated value of the given brand.</returns>
        /// <exception cref="ArgumentException">The key does not match one of the existing enumerated values.</exception>
        public static BrandType ToBrand(string key)
        {
            // Null or empty maps to None instead of throwing. Other keys are upper-cased, so
            // "budget" and "BUDGET" both match.
            if (String.IsNullOrEmpty(key))
            {
                return BrandType.None;
            }

            switch (key.ToUpper())
            {
                case "ZALTEVEX":
                    return BrandType.Zaltevex;
                case "BUDGET":
                    return BrandType.Budget;
            }

            throw new ArgumentException("Unknown brand: " + key);
        }

        /// <summary>
        /// Convert the String value of a brand into the enumerated value. If the key is empty, return the given default.
        /// </summary>
        /// <param name="key">The String value of the brand to convert (case insensitive matching).</param>
        /// <param name="defaultBrand">Value to be returned if the given key is null or empty.</param>
        /// <returns>The enumerated value of the given brand.</returns>
        /// <exception cref="ArgumentException">The key does not match one of the existing enumerated values.</exception>
        public static BrandType ToBrandOrElse(string key, BrandType defaultBrand)
        {
            // ToBrand already maps null or empty to None. This check lets the caller choose that
            // default instead.
            if (String.IsNullOrEmpty(key))
                return defaultBrand;

            return ToBrand(key);
        }

        /// <summary>
        /// Convert an enumerated value of a brand into the String equivalent.
        /// </summary>
        /// <param name="brand">Enumerated value to convert to a string.</param>
        /// <returns>The brand equivalent to the given enumerated type.</returns>
        /// <exception cref="ArgumentException">The given enumeration value does not translate into a valid brand string.</exception>
        public static string ToString(BrandType brand)
        {
            switch (brand)
            {
                case BrandType.None:
                    // None maps to an empty string, which ToBrand maps back to None.
                    return String.Empty;
                case BrandType.Zaltevex:
                    return "Zaltevex";
                case BrandType.Budget:
                    return "Budget";
                default:
                    throw new ArgumentException("Unknown brand: " + brand);
            }
        }
    }
}
