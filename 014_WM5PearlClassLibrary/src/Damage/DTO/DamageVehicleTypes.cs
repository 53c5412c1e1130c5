/*
 * XML data class whose DamageVehicleTypes root holds repeated VehicleType elements, read into and
 * written from the VehicleTypes array.
 */
using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Damage.DTO
{
    [XmlRoot(ElementName = "DamageVehicleTypes")]
    public class DamageVehicleTypes
    {
        private VehicleTypeData[] vehicleTypes;
        [XmlElement(ElementName="VehicleType")]
        public VehicleTypeData[] VehicleTypes
        {
            get { return vehicleTypes; }
            set { vehicleTypes = value; }
        }
    }
}
