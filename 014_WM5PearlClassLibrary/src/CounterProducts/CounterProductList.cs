using System.Collections.Generic;
using System;

namespace WM5PearlClassLibrary.CounterProducts
{
    /// <summary>
    /// Represents a list of <see cref="CounterProduct"/>s. Entries in the list are displayed alphabetically.
    /// </summary>
    public class CounterProductList
    {
        private readonly List<CounterProduct> products = new List<CounterProduct>();

        /// <summary>
        /// Construct a list of counter products, created from the given list of product codes.
        /// </summary>
        /// <param name="productCodes">List of counter product codes to be contained, initially,
        /// in this object's list.</param>
        public CounterProductList(params String[] productCodes)
        {
            foreach (String productCode in productCodes)
            {
                CounterProduct cprod = new CounterProduct(productCode);

                products.Add(cprod);
            }

            // The order comes from CounterProduct's own comparison, so indexing and Encode both
            // follow the sorted order, not the argument order.
            products.Sort();
        }

        /// <summary>
        /// Get the number of products in this list.
        /// </summary>
        public int Count
        {
            get
            {
                return products.Count;
            }
        }

        /// <summary>
        /// Get whether the list of products contains products with an unknown status. If this
        /// returns <c>true</c> you should call <see cref="CounterProduct.SetStatusFromResult"/>
        /// on each product with an unknown status.
        /// </summary>
        public bool ContainsUnknownStatuses
        {
            get
            {
                return products.Exists(
                    delegate(CounterProduct product)
                    {
                        return product.Status == ProductStatus.Unknown;
                    });
            }
        }

        /// <summary>
        /// Get a specific product from this list.
        /// </summary>
        /// <param name="i">Index of the product to get</param>
        /// <returns>The <see cref="CounterProduct"/> at the given index.</returns>
        public CounterProduct this[int i]
        {
            get
            {
                return  products[i];
            }
        }

        /// <summary>
        /// Encode this list of counter products into the form expected by the service.
        /// The result's rank is equal to the number of counter products in this list.
        /// Counter products are ordered alphabetically.
        /// </summary>
        /// <returns>Array of encoded counter products.</returns>
        public String[] Encode()
        {
            // One encoded entry per product, in the sorted order. An empty list gives an empty
            // array.
            String[] results = new String[products.Count];

            for (int i = 0; i < results.Length; i++)
            {
                results[i] = products[i].Encode();
            }

            return results;
        }

    }
}
