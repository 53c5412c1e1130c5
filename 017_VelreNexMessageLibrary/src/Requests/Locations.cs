/*
 * Wraps a list of Location entries. Each entry is serialized as a repeated location element
 * directly under the locations element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute( ElementName = "locations" )]
    public class Locations
    {
        [XmlElement( ElementName = "location", Order = 1 )]
        public List<Location> RentalLocations;
    }
}
