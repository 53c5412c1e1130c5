/*
 * Contract for a charge line that exposes an image that can be read and set.
 */
using System.Drawing;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public interface IImageLine
    {
        Image LineImage { get; set; }
    }
}
