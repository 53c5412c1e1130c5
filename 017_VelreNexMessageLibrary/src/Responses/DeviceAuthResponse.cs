namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;
	using Requests;

	/// <summary>
	/// Read from a prs root with req defaulting to DEV. The nested locations element binds to the
	/// Locations type, and dlo, dloBrand, dla and ccode give the device's location, brand, language
	/// and country. Any error text arrives in err.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class DeviceAuthResponse : BaseResponse
	{
		[XmlElement(ElementName = "req")]
		public string RequestType = "DEV";

		[XmlElement(ElementName = "DEV")]
		public string DeviceAuthRequestType = "";

		[XmlElement(ElementName = "locations")]
		public Locations Locations;

		[XmlElement(ElementName = "dlo")]
		public string LocationMnemonic;

		[XmlElement(ElementName = "dloBrand")]
		public string LocationBrand;

		[XmlElement(ElementName = "dla")]
		public string LanguageCode;

		[XmlElement(ElementName = "ccode")]
		public string CountryCode;

		[XmlElement(ElementName = "err")]
		public string Error;
	}
}
