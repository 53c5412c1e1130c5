/*
 * Shows one counter product as a row: an optional letter badge, the product type, the asset number
 * and a status icon chosen from the product's current status. All five icons sit at the same spot
 * on the right edge, so only the one matching the status is shown, and none if the status matches
 * none of them. Call UpdateStatusIcons again after the product's status changes to refresh the
 * row.
 */
using WM5PearlClassLibrary.CounterProducts;
using Symbol.Barcode;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using VelreNexInterfaces;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CounterProducts
{
    public partial class CounterProductPanel : UserControl
    {
        readonly CounterProduct Product;

        public CounterProductPanel(char letter, CounterProduct product) : this()
        {
            Product = product;
            // A space means no badge, so the label is hidden rather than shown blank.
            if (letter == ' ')
            {
                this.lblLetter.Visible = false;
            }
            else
            {
                this.lblLetter.Text = letter.ToString();
            }
            this.lblProductType.Text = product.ProductType;
            this.lblAssetNumber.Text = product.AssetNumber; 
            UpdateStatusIcons();
                        
        }

        public CounterProductPanel()
        {
            this.InitializeComponent();
        }

        public void UpdateStatusIcons()
        {
            this.picDamage.Visible = Product.Status == ProductStatus.Damaged;
            this.picLost.Visible = Product.Status == ProductStatus.Lost;
            this.picOK.Visible = Product.Status == ProductStatus.OK;
            this.picUnknown.Visible = Product.Status == ProductStatus.Unknown;
            this.picStolen.Visible = Product.Status == ProductStatus.Stolen;
        }
    }
}
