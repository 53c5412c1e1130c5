/*
 * Parses a product code string into a three-character product type, an asset number and an
 * optional status letter. It can also encode the product back into the same "type+asset:status"
 * form. The constructor tries the pattern that carries a status first, falls back to one without
 * it, and throws ArgumentException when neither matches. Instances sort by type and then by asset
 * number, ignoring status.
 */
using System;
using System.Text.RegularExpressions;

namespace WM5PearlClassLibrary.CounterProducts
{
    // J2EE Equivalent Class CounterProduct.java
    public class CounterProduct : IComparable<CounterProduct>
    {
        /// <summary>
        /// This fallback pattern has no status part: three word characters for the type, then at
        /// least one more word character for the asset number, with trailing whitespace allowed.
        /// </summary>
        private const string UnknownStatusRegEx = @"^(\w\w\w)(\w+)\s*$";
        private static readonly string KnownStatusRegEx;
        private const string EncodingFormat = "{0}{1}:{2}";
        private readonly string assetNumber;
        private readonly string productType;
        private ProductStatus status;

        static CounterProduct()
        {
            // The next line fills the placeholders with the five accepted letters, so a colon
            // followed by exactly one of D, L, O, S or U is required.
            KnownStatusRegEx = @"^(\w\w\w)(\w+):({0}|{1}|{2}|{3}|{4})\s*$";
            KnownStatusRegEx = string.Format(KnownStatusRegEx, 'D', 'L', 'O', 'S', 'U');
        }

        public CounterProduct(string code)
        {
            Match counterProductMatch = Regex.Match(code, KnownStatusRegEx);

            if (!counterProductMatch.Success)
            {
                counterProductMatch = Regex.Match(code, UnknownStatusRegEx);
                if (!counterProductMatch.Success)
                {
                    throw new ArgumentException("The given counter product code does not match the expected format:" +
                                                code);
                }
            }

            productType = counterProductMatch.Groups[1].Value;
            assetNumber = counterProductMatch.Groups[2].Value;
            // The status pattern has three capture groups, which gives a Groups.Count of 4, while
            // the fallback pattern gives 3. So "CAR12345:L" takes its status from 'L', while
            // "CAR12345" gets Unknown.
            status = counterProductMatch.Groups.Count > 3 ? ConvertToStatus(counterProductMatch.Groups[3].Value) : ProductStatus.Unknown;
        }

        public string ProductType
        {
            get { return productType; }
        }

        public string AssetNumber
        {
            get { return assetNumber; }
        }

        public ProductStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        private static ProductStatus ConvertToStatus(string statusString)
        {
            // The status letter's character code becomes the enum value directly, so 'D' becomes
            // ProductStatus value 68.
            return (ProductStatus) Enum.ToObject(typeof (ProductStatus), (int) statusString[0]);
        }

        public int CompareTo(CounterProduct other)
        {
            // Status takes no part in ordering, so two products with the same type and asset
            // number compare as equal whatever their status.
            int results = ProductType.CompareTo(other.productType);

            if (results != 0)
            {
                return results;
            }

            return AssetNumber.CompareTo(other.AssetNumber);
        }

        public string Encode()
        {
            // Reverses the parsing by casting Status back to a character, so "CAR12345:L" encodes
            // to the same text again.
            return string.Format(EncodingFormat, ProductType, AssetNumber, (char) Status);
        }
    }
}
