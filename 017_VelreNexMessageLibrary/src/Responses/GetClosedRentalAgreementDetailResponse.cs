namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;

	/// <summary>
	/// Read from a prs root; req defaults to VCR2 and the element of the same name binds to
	/// DeleteUserRequestType. Every value, including dates, mileage and fuel readings, counts and
	/// flags, is kept as a raw string, so callers parse and validate it themselves. Check-in and
	/// pickup locations each come as a mnemonic plus brand pair.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class GetClosedRentalAgreementDetailResponse : BaseResponse
	{
		#region Properties

		[XmlElement(ElementName = "req")]
		public string RequestType = "VCR2";

		[XmlElement(ElementName = "VCR2")]
		public string DeleteUserRequestType = "";

		/// <summary>
		/// The document number binds to doc and brand to brd; the short element names are fixed by
		/// the attributes, so renaming a field is safe but changing an ElementName breaks reading.
		/// </summary>
		[XmlElement(ElementName = "doc")]
		public string RentalContractNumber;

		[XmlElement(ElementName = "brd")]
		public string BrandName;

		[XmlElement(ElementName = "nam")]
		public string RenterName;

		[XmlElement(ElementName = "dty")]
		public string DocumentType;

		/// <summary>
		/// dol with dolbrd and pul with pulbrd form the check-in and pickup location pairs.
		/// </summary>
		[XmlElement(ElementName = "dol")]
		public string CheckinLocationMnemonic;

		[XmlElement(ElementName = "dolbrd")]
		public string CheckinLocationBrand;

		[XmlElement(ElementName = "loc")]
		public string DeviceLocation;

		[XmlElement(ElementName = "fcpu")]
		public string FuelChargePreferenceUsed;

		[XmlElement(ElementName = "chf")]
		public string CashPaymentFlag;

		[XmlElement(ElementName = "vec")]
		public string VehicleExchangeCount;

		[XmlElement(ElementName = "vexc")]
		public string VehicleExchangeCode;

		[XmlElement(ElementName = "grpc")]
		public string GroupCharged;

		[XmlElement(ElementName = "pul")]
		public string PickupLocationMnemonic;

		[XmlElement(ElementName = "pulbrd")]
		public string PickupLocationBrand;

		[XmlElement(ElementName = "cli")]
		public string CorporateLicensee;

		[XmlElement(ElementName = "own")]
		public string OwnerLocationMnemonic;

		[XmlElement(ElementName = "mdl")]
		public string VehicleModelDescription;

		[XmlElement(ElementName = "vts")]
		public string VehicleTankSize;

		[XmlElement(ElementName = "mki")]
		public string MilesKilometreIndicator;

		[XmlElement(ElementName = "vbt")]
		public string VehicleBodyTypeCode;

		[XmlElement(ElementName = "vcol")]
		public string VehicleColour;

		[XmlElement(ElementName = "grpd")]
		public string GroupDriven;

		[XmlElement(ElementName = "reg")]
		public string RegistrationNumber;

		[XmlElement(ElementName = "mva")]
		public string MVANumber;

		[XmlElement(ElementName = "tde")]
		public string TaxDiskExpiryDate;

		/// <summary>
		/// Check-out date and time stay unparsed strings, as do the check-in date, type and the
		/// mileage and fuel gauge readings below.
		/// </summary>
		[XmlElement(ElementName = "cod")]
		public string CheckoutDateTime;

		[XmlElement(ElementName = "nwe")]
		public string NonWaivableExcess;

		[XmlElement(ElementName = "cdw")]
		public string CollisionDamageWaiver;

		[XmlElement(ElementName = "edf")]
		public string ExistingDamageFlag;

		[XmlElement(ElementName = "cemd")]
		public string ContractEventID;

		[XmlElement(ElementName = "cet")]
		public string ContractEventType;

		[XmlElement(ElementName = "dot")]
		public string CheckinType;

		[XmlElement(ElementName = "dod")]
		public string CheckinDate;

		[XmlElement(ElementName = "dom")]
		public string CheckinMileageReading;

		[XmlElement(ElementName = "vfr")]
		public string CheckinFuelGuageReading;

		[XmlElement(ElementName = "com")]
		public string CheckoutMileageReading;

		[XmlElement(ElementName = "cof")]
		public string CheckoutFuelGuageReading;

		[XmlElement(ElementName = "cpf")]
		public string CustomerPurchasedFuel;

		[XmlElement(ElementName = "tpi")]
		public string ThirdPartyCheckin;

		[XmlElement(ElementName = "col")]
		public string CollectionIdentifier;

		[XmlElement(ElementName = "wup")]
		public string WizardUpdated ;

		[XmlElement(ElementName = "sig")]
		public string ReceiptSigned ;

		[XmlElement(ElementName = "off")]
		public string OfflineCheckin;

		/// <summary>
		/// XmlElement on a string array binds each repeated dmg element, with no wrapping element,
		/// to one entry in document order; if no dmg element arrives the array stays null rather
		/// than empty.
		/// </summary>
		[XmlElement(ElementName = "dmg")]
		public string[] DamagesList;

		/// <summary>
		/// Filled the same way from repeated cpstatus elements, one entry each; absent elements
		/// leave it null.
		/// </summary>
		[XmlElement(ElementName = "cpstatus")]
		public string[] CounterProductList;

		#endregion
	}
}
