namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;

	/// <summary>
	/// Read from a prs root; unlike the other responses the request code comes from a CSC element,
	/// not req, and has no default. Location and brand arrive in loc and brd.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class ChangeStationResponse : BaseResponse
	{
		#region Properties

		[XmlElement(ElementName = "CSC")]
		public string RequestType;

		[XmlElement(ElementName = "loc")]
		public string DeviceLocation;

		[XmlElement(ElementName = "brd")]
		public string DeviceLocationBrand;

		#endregion
	}
}
