using System;
using WM5PearlClassLibrary.CounterProducts;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.CounterProducts
{
    /// <summary>
    /// Presenter class that controls the behaviour of the CounterProductsControl user control.
    /// </summary>
    public class CounterProductPresenter
    {
        /// <summary>
        /// Also the number of letters A to H offered on one page.
        /// </summary>
        private const int DefaultProductsPerPage = 8;

        private readonly CounterProductList ProductList;
        private readonly bool IsReadOnly;
        private readonly int ProductsPerPage;

        /// <summary>
        /// Zero-based; it only moves forward through NextPage.
        /// </summary>
        private int currentPage = 0;

        /// <summary>
        /// Creates a new instance of the class, for the current rental agreement.
        /// </summary>
        /// <param name="readOnly"></param>
        public CounterProductPresenter(bool readOnly) : this(DefaultProductsPerPage, DataCache.CurrentRentalAgreement.CounterProducts, readOnly) { }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="productsPerPage"></param>
        /// <param name="productList"></param>
        /// <param name="readOnly"></param>
        public CounterProductPresenter(int productsPerPage, CounterProductList productList, bool readOnly)
        {
            ProductList = productList;
            IsReadOnly = readOnly;
            ProductsPerPage = productsPerPage;
        }

        /// <summary>
        /// Returns true if there are more pages to be displayed.
        /// </summary>
        public bool HasMorePages
        {
            get
            {
                return currentPage < NumberOfPages - 1;
            }
        }
        
        /// <summary>
        /// Returns the number of cops displayed on the current page.
        /// </summary>
        public int CountOnPage
        {
            get 
            {
                // An empty list has no pages, so page 0 shows nothing.
                if (currentPage >= NumberOfPages)
                    return 0;

                if (currentPage < NumberOfPages - 1)
                    return ProductsPerPage;

                // Last page holds the remainder, e.g. 19 products at 8 per page: page 2 starts at
                // 16 and shows 3.
                int firstProductOnPage = currentPage * ProductsPerPage;
                return ProductList.Count - firstProductOnPage;
            }
        }

        private int NumberOfPages
        {
            get
            {
                if (ProductList.Count == 0)
                    return 0;

                // Rounds up without floating point, e.g. 16 products give 2 pages and 17 give 3.
                return 1 + ((ProductList.Count - 1) / ProductsPerPage);
            }
        }
        
        /// <summary>
        /// Returns the letter associated with a particular product
        /// on the current page. If the underlying list is read-only,
        /// the space character is returned as the letter.
        /// </summary>
        /// <param name="indexOnPage"></param>
        /// <returns></returns>
        public char GetLetter(int indexOnPage)
        {
            // Best return a space than throw an exception when this is
            // called. Letters are not displayed when the list is read-only,
            // and in that case the return value here has no meaning.
            if (IsReadOnly)
                return ' ';

            // Index 0 is 'A', 1 is 'B' and so on. Matching is case-sensitive, so a lower-case key
            // never selects a product.
            return (char)(65 + indexOnPage);
        }

        /// <summary>
        /// Returns the product at a specific index on the current page.
        /// </summary>
        /// <param name="indexOnPage"></param>
        /// <returns></returns>
        public CounterProduct GetProduct(int indexOnPage)
        {
            int indexInList = (currentPage * ProductsPerPage) + indexOnPage;
            // No bounds check; indexOnPage must be below CountOnPage.
            return ProductList[indexInList];
        }
        
        /// <summary>
        /// Moves to the next page, if there is one.
        /// </summary>
        public void NextPage()
        {
            if(!HasMorePages)
                throw new InvalidOperationException(
                    string.Format("An attempt was made to move to page {0}, but there are only {1} pages.", currentPage+2, NumberOfPages));

            currentPage++;
        }

        /// <summary>
        /// Cycles the status of a particular product on the current page, based
        /// upon the key that is passed in.
        /// </summary>
        /// <param name="key">The key pressed</param>
        /// <returns></returns>
        public bool HandleKeys(char key)
        {
            // Can't toggle products if we are in read-only mode
            if (!IsReadOnly)
            {
                for (int i = 0; i < CountOnPage; i++)
                {
                    if (key == GetLetter(i))
                    {
                        CounterProduct product = GetProduct(i);

                        // Cycle: Unknown, then Offered, Declined, Loose, SoldAtCounter, then back
                        // to Offered. Unknown is never reached again except through the default
                        // case.
                        switch (product.Status)
                        {
                            case ProductStatus.Damaged:
                                product.Status = ProductStatus.Lost;
                                break;

                            case ProductStatus.Lost:
                                product.Status = ProductStatus.Stolen;
                                break;

                            case ProductStatus.Unknown:
                                product.Status = ProductStatus.OK;
                                break;

                            case ProductStatus.OK:
                                product.Status = ProductStatus.Damaged;
                                break;

                            case ProductStatus.Stolen:
                                product.Status = ProductStatus.OK;
                                break;

                            default:
                                product.Status = ProductStatus.Unknown;
                                break;
                        }

                        // Reports that the key was used, so the caller does not handle it again.
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
