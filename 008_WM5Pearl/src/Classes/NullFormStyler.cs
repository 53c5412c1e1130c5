/*
 * Implements IFormStyler with an Apply method that leaves the given form unchanged.
 */
using System.Windows.Forms;

namespace WM5Pearl.Classes
{
    public class NullFormStyler : IFormStyler
    {
        #region IFormStyler Members

        public void Apply( Form form )
        {
            // do nothing
        }

        #endregion

    }
}
