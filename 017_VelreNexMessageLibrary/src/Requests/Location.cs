/*
 * Maps one location, as a loc mnemonic and a brd brand, for use inside the Locations list of a
 * registration response.
 */
using System.Xml;
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute(ElementName="location")]
    public class Location
    {
        [XmlElement(ElementName="loc", Order=1)]
        public string RentalLocationMnemonic;

        [XmlElement(ElementName="brd", Order=2)]
        public string RentalLocationBrand;    
    }
}
