namespace VelreNexMessageLibrary.Requests
{
	using System.Xml.Serialization;
	using BaseClasses;

	/// <summary>
	/// Same element layout as the closed rental agreement id request, reg, mva, location code,
	/// brand, device and agent ids in the same Order positions, but req carries FR1 and the second
	/// element is named FR1. Fields left null are omitted by XmlSerializer.
	/// </summary>
	[XmlRootAttribute("prq")]
	public class GetRentalAgreementIdsForFuelReconciliationRequest : BaseRequest
	{
		[XmlElement(ElementName = "req", Order = 1)]
		public string RequestType = "FR1";

		[XmlElement(ElementName = "FR1", Order = 2)]
		public string GetRAListFuelRequestType = "";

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
