/*
 * XML data record for a vehicle type, deserialised from a "VehicleType" element. It has four
 * string children, read in a fixed order: Image, Commands, VehicleBodyType, InteriorExterior.
 */
using System.Xml.Serialization;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Damage.DTO
{
    /// <summary>
    /// Data source required to help select a vehicle type for 
    /// the damage map.
    /// </summary>
    [XmlRoot("VehicleType")]
    public class VehicleTypeData
    {
        private string image;
        private string cmdFile;
        private string bodyType;
        private string interiorExterior;

        [XmlElement("Image", Order = 1)]
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// The XML element is named "Commands", not "CmdFile", so files must use that tag.
        /// </summary>
        [XmlElement("Commands", Order = 2)]
        public string CmdFile
        {
            get { return cmdFile; }
            set { cmdFile = value; }
        }

        [XmlElement("VehicleBodyType", Order = 3)]
        public string BodyType
        {
            get { return bodyType; }
            set { bodyType = value; }
        }

        [XmlElement("InteriorExterior", Order = 4)]
        public string InteriorExterior
        {
            get { return interiorExterior; }
            set { interiorExterior = value; }

        }

    }
}
