/*
 * Defines the XML form of the FR3 request under a "prq" root. After the code and its empty FR3
 * element come document, vehicle, mileage and refuelling details, all as strings, in the order 3
 * to 14.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class FuelReconRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "FR3";

        [XmlElement(ElementName = "FR3", Order = 2)]
        public string FuelReconRequestType = "";

        /// <summary>
        /// Only req and FR3 have preset values. Every other field is omitted from the XML while it
        /// is null, so only the details the caller sets appear.
        /// </summary>
        [XmlElement(ElementName = "doc", Order = 3)]
        public string DocumentNumber;
         
        [XmlElement(ElementName = "brd", Order = 4)]
        public string BrandName;

        [XmlElement(ElementName = "mva", Order = 5)]
        public string MVA;

		[XmlElement(ElementName = "dty", Order = 6)]
		public string DocumentType;

		[XmlElement(ElementName = "docm", Order = 7)]
		public string ContractMID; 
	
		[XmlElement(ElementName = "vcm", Order = 8)]
		public string VehicleMID;

		[XmlElement(ElementName = "dom", Order = 9)]
		public string CheckinMileageReading;

		[XmlElement(ElementName = "rfid", Order = 10)]
		public string RefuellingPersonID;

		/// <summary>
		/// The cost, quantity, pump and odometer values are strings, so the caller chooses their
		/// number format and XmlSerializer writes them unchanged.
		/// </summary>
		[XmlElement(ElementName = "rfcu", Order = 11)]
		public string CostPerUnit;

		[XmlElement(ElementName = "rfqu", Order = 12)]
		public string Quantity;

		[XmlElement(ElementName = "rfpn", Order = 13)]
		public string PumpNumber;

		[XmlElement(ElementName = "rfo", Order = 14)]
		public string OdometerReading;
    }
}
