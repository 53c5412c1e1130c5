/*
 * Serialises under root prq with req carrying S_RP_1, then an element named after that code, then
 * uid, res and npin in Order sequence. Only the parameterless constructor exists, so no request
 * URL is passed to BaseRequest here.
 */
namespace VelreNexMessageLibrary.Requests
{
	using System.Xml.Serialization;
	using BaseClasses;

	[XmlRootAttribute("prq")]
	public class ResetPasswordRequest : BaseRequest
	{
		[XmlElement(ElementName = "req", Order = 1)]
		public string RequestType = "S_RP_1";

		[XmlElement(ElementName = "S_RP_1", Order = 2)]
		public string ResetPasswordRequestType = "";

		[XmlElement(ElementName = "uid", Order = 3)]
		public string UserId;

		[XmlElement(ElementName = "res", Order = 4)]
		public string Reset;

		[XmlElement(ElementName = "npin", Order = 5)]
		public string NewPassword;

		public ResetPasswordRequest()
		{
		}
	}
}
