/*
 * Serialises under root prq with req carrying VCR1, then an element named after that code, then
 * the vehicle identifiers reg and mva, the location code and brand, and the device and agent ids.
 * The Order values fix the element sequence on the wire; fields left null are omitted.
 */
namespace VelreNexMessageLibrary.Requests
{
	using System.Xml.Serialization;
	using BaseClasses;

	[XmlRootAttribute("prq")]
	public class GetClosedRentalAgreementIdsRequest : BaseRequest
	{
		[XmlElement(ElementName = "req", Order = 1)]
		public string RequestType = "VCR1";

		[XmlElement(ElementName = "VCR1", Order = 2)]
		public string GetRAListRequestType = "";

		[XmlElement(ElementName = "reg", Order = 3)]
		public string RegistrationNum;

		[XmlElement(ElementName = "mva", Order = 4)]
		public string MVA;

		[XmlElement(ElementName = "PearlLocnCode", Order = 5)]
		public string RentalLocationMnemonic;

		[XmlElement(ElementName = "brd", Order = 6)]
		public string RentalLocationBrand;

		[XmlElement(ElementName = "DeviceId", Order = 7)]
		public string DeviceId;

		[XmlElement(ElementName = "AgentId", Order = 8)]
		public string AgentId;

	}
}
