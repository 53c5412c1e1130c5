using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Damage.DTO
{
    /// <summary>
    /// The <c>Location</c> class represents xml structure of the Header element in the xml representation of damage.
    /// </summary>
    [XmlRoot(ElementName = "Location")]
    public class Location
    {
        /// <summary>
        /// This is a position on the damage diagram with X and Y coordinates, unlike the rental
        /// Location in Settings.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Gets and sets the Xposition of the <see cref="Location"/>.
        /// </summary>
        [XmlElement(ElementName = "X", Order = 1)]
        public int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        /// <summary>
        /// Gets and sets the Yposition of the <see cref="Location"/>.
        /// </summary>
        [XmlElement(ElementName = "Y", Order = 2)]
        public int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }
    }
}
