using System.Xml.Serialization;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// Specifies the Damage Vehicle Types for driving of Vehicle Diagram Graphics
    /// </summary>
    [XmlRoot(ElementName = "DamageVehicleTypes")]
    public class DamageVehicleTypes {
        /// <summary>
        /// Null when the XML holds no VehicleType elements; callers that loop over it must allow
        /// for that.
        /// </summary>
        private VehicleTypeData[] vehicleTypes;
        /// <summary>
        /// Specified a Vehicle Type
        /// </summary>
        [XmlElement(ElementName = "VehicleType")]
        public VehicleTypeData[] VehicleTypes {
            // Each entry pairs a diagram image with its command file for one body type and
            // interior or exterior view.
            get { return vehicleTypes; }
            set { vehicleTypes = value; }
        }
    } // public class DamageVehicleTypes
} // namespace WM5PearlClassLibrary
