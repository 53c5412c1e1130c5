/*
 * Serializable pair of integer X and Y coordinates; XmlSerializer writes them as X then Y elements
 * inside a Location root, in the order the Order values set.
 */
using System.Xml.Serialization;
namespace WM5PearlClassLibrary {
    [XmlRoot(ElementName = "Location")]
    public class Location {
        private int x;
        private int y;
        [XmlElement(ElementName = "X", Order = 1)]
        public int X {
            get{return this.x;}
            set{this.x = value; }
        }
        [XmlElement(ElementName = "Y", Order = 2)]
        public int  Y {
            get{return  this.y;}
            set { this.y = value; }
        }
    } // public class Location
} // namespace WM5PearlClassLibrary
