namespace VelreNexMessageLibrary.Responses
{
	using System.Xml.Serialization;
	using BaseClasses;

	/// <summary>
	/// Read from a prs root by XmlSerializer; the req and S_NU_1 initialisers are only defaults
	/// that matching elements in a received document overwrite. The new user id and status arrive
	/// as strings.
	/// </summary>
	[XmlRootAttribute("prs")]
	public class AddUserResponse : BaseResponse
	{
		#region Properties

		[XmlElement(ElementName = "req")]
		public string RequestType = "S_NU_1";

		[XmlElement(ElementName = "S_NU_1")]
		public string AddUserRequestType = "";

		[XmlElement(ElementName = "uid")]
		public string NewUserId;

		[XmlElement(ElementName = "stat")]
		public string Status;

		#endregion
	}
}
