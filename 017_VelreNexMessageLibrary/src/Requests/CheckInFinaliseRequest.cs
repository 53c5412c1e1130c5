/*
 * Serialises under root prq with req carrying D5, then an element named after that code, then
 * perf, off, sig, rcpt and rft in Order sequence. The sig and rcpt flags are plain strings, and
 * any field left null is omitted by XmlSerializer.
 */
namespace VelreNexMessageLibrary.Requests
{
	using System.Xml.Serialization;
	using BaseClasses;

	[XmlRootAttribute("prq")]
	public class CheckInFinaliseRequest : BaseRequest
	{
		[XmlElement(ElementName = "req", Order = 1)]
		public string RequestType = "D5";

		[XmlElement(ElementName = "D5", Order = 2)]
		public string CheckInFinaliseRequestType = "";

		[XmlElement(ElementName = "perf", Order = 3)]
		public string PerformanceData;

		[XmlElement(ElementName = "off", Order = 4)]
		public string Office;

		[XmlElement(ElementName = "sig", Order = 5)]
		public string IsSigned;

		[XmlElement(ElementName = "rcpt", Order = 6)]
		public string IsReceiptPrinted;

		[XmlElement(ElementName = "rft", Order = 7)]
		public string RefundType;
	}
}
