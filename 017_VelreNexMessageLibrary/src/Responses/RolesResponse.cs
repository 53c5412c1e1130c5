namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;
	using Requests;

	/// <summary>
	/// Read from a prs root with req defaulting to S_RR_1. Roles arrive in five fixed slots, each a
	/// role element paired with its rln name element by the shared digit, so role3 goes with rln3.
	/// Slots the document leaves out stay null, and there is no field for a sixth pair.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class RolesResponse : BaseResponse
	{
		#region Properties

		[XmlElement(ElementName = "req")]
		public string RequestType = "S_RR_1";

		[XmlElement(ElementName = "S_RR_1")]
		public string RolesRequestType = "";

		[XmlElement(ElementName = "role1")]
		public string Role1;

		[XmlElement(ElementName = "rln1")]
		public string RoleName1;

		[XmlElement(ElementName = "role2")]
		public string Role2;

		[XmlElement(ElementName = "rln2")]
		public string RoleName2;

		[XmlElement(ElementName = "role3")]
		public string Role3;

		[XmlElement(ElementName = "rln3")]
		public string RoleName3;

		[XmlElement(ElementName = "role4")]
		public string Role4;

		[XmlElement(ElementName = "rln4")]
		public string RoleName4;

		[XmlElement(ElementName = "role5")]
		public string Role5;

		[XmlElement(ElementName = "rln5")]
		public string RoleName5;

		#endregion
	}
}
