/*
 * Pages through a counter product list. HasMorePages always returns true and CountOnPage always
 * returns 1, while both constructors ignore their page size, list and options arguments and
 * NextPage does nothing.
 */
using WM5PearlClassLibrary.CounterProducts;

namespace WM5Pearl.PearlUserControls.CounterProducts
{
    public class CounterProductPresenter
    {
        public CounterProductPresenter(bool options)
        {}

        public CounterProductPresenter(int pageSize, CounterProductList list, bool options)
        {}

        public bool HasMorePages
        {
            get { return  true; }
        }

        public int CountOnPage
        {
            get { return 1;}
        }

        public void NextPage() { }

    }
}
