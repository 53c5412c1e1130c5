using System.Xml.Serialization;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// Specifies a Vehicle type for the image and commands files
    /// </summary>
    [XmlRoot(ElementName = "VehicleType")]
    public class VehicleTypeData {
        /// <summary>
        /// Each field maps to one child element of VehicleType, read in the Order given on its
        /// property.
        /// </summary>
        private string image;
        private string cmdFile;
        private string bodyType;
        private string interiorExterior;
        /// <summary>
        /// Image file
        /// </summary>
        [XmlElement(ElementName = "Image", Order = 1)]
        public string Image {
            get { return image; }
            set { image = value; }
        }// Image
        /// <summary>
        /// Damage commands relative to the image
        /// </summary>
        [XmlElement(ElementName = "Commands", Order = 2)]
        public string CmdFile {
            // Names the command XML that DamagedVehicleNavigator loads through the resource
            // provider.
            get { return cmdFile; }
            set { cmdFile = value; }
        } // CmdFile
        /// <summary>
        ///     type of the vehicle body
        /// </summary>
        [XmlElement(ElementName = "VehicleBodyType", Order = 3)]
        public string BodyType {
            // Trimmed and joined with InteriorExterior by the navigator factory to build the cache
            // key, so the two values together must be unique across the file.
            get { return bodyType; }
            set { bodyType = value; }
        } // BodyType
        /// <summary>
        /// InteriorExterior
        /// </summary>
        [XmlElement(ElementName = "InteriorExterior", Order = 4)]
        public string InteriorExterior {
            // Appended to the body type to make the navigator key; for example body type ABC with
            // view X gives key ABCX.
            get { return interiorExterior; }
            set { interiorExterior = value; }
        } // public string InteriorExterior
    } // public class VehicleTypeData
} // namespace WM5PearlClassLibrary
