/*
 * Maps the FR3 fuel reconciliation response under a prs root: only the code and its empty marker
 * element.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRootAttribute(ElementName = "prs")]
    public class FuelReconResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "FR3";

        [XmlElement(ElementName = "FR3")]
        public string FuelReconRequestType = "";
    }
}
