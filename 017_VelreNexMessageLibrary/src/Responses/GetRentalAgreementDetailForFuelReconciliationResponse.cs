namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;

	/// <summary>
	/// Read from a prs root with req defaulting to FR2, bound to VehicleDetailFuelRequestType by
	/// the element of the same name. It carries the contract number, brand, document type, vehicle
	/// registration, mva, body type, model, check-in mileage, mile or kilometre indicator and
	/// currency code, all as raw strings. docm and vim bind to ContractMID and VehicleMID.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class GetRentalAgreementDetailForFuelReconciliationResponse : BaseResponse
	{
		#region Properties

		[XmlElement(ElementName = "req")]
		public string RequestType = "FR2";

		[XmlElement(ElementName = "FR2")]
		public string VehicleDetailFuelRequestType = "";

		[XmlElement(ElementName = "doc")]
		public string RentalContractNumber;

		[XmlElement(ElementName = "brd")]
		public string BrandName;

		[XmlElement(ElementName = "docm")]
		public string ContractMID;

		[XmlElement(ElementName = "dty")]
		public string DocumentType;

		[XmlElement(ElementName = "reg")]
		public string RegistrationNumber;

		[XmlElement(ElementName = "mva")]
		public string MVANumber;

		[XmlElement(ElementName = "vbt")]
		public string VehicleBodyTypeCode;

		[XmlElement(ElementName = "mdl")]
		public string VehicleModelDescription;

		[XmlElement(ElementName = "dom")]
		public string CheckinMileageReading;

		[XmlElement(ElementName = "vim")]
		public string VehicleMID;

		[XmlElement(ElementName = "mki")]
		public string MilesKilometreIndicator;

		[XmlElement(ElementName = "cur")]
		public string CurrencyCode;

		#endregion
	}
}
