/*
 * Serialises under root prq as req holding S_AU_1, then an element named after that code, then uid
 * and pin, in the sequence set by Order. The URL constructor only forwards to BaseRequest.
 */
namespace VelreNexMessageLibrary.Requests
{
	using System.Xml.Serialization;
	using BaseClasses;

	[XmlRootAttribute("prq")]
	public class AuthenticationRequest : BaseRequest
	{
		[XmlElement(ElementName = "req", Order = 1)]
		public string RequestType = "S_AU_1";

		[XmlElement(ElementName = "S_AU_1", Order = 2)]
		public string ChangePasswordRequestType = "";

		[XmlElement(ElementName = "uid", Order = 3)]
		public string UserName;

		[XmlElement(ElementName = "pin", Order = 4)]
		public string Password;

		public AuthenticationRequest(){}
		public AuthenticationRequest(string requestUrl) : base(requestUrl){}
	}
}
