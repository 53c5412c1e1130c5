/*
 * Serializes to a prq message whose req, D8, doc, brd and tsr elements follow their Order values 1
 * to 5.
 */
using System.Xml.Serialization;

using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
  [XmlRoot(ElementName = "prq")]
  public class GetOpenRentalAgreementDetailRequest : BaseRequest
  {
    [XmlElement(ElementName = "req", Order = 1)]
    public string RequestType = "D8";

    [XmlElement(ElementName = "D8", Order = 2)]
    public string RADetailCheckInRequestType = "";

    /// <summary>
    /// A null contract number or brand drops its element, whereas D8 and TSR default to empty and
    /// are written as empty elements.
    /// </summary>
    [XmlElement(ElementName = "doc", Order = 3)]
    public string RentalContractNumber ; 

    [XmlElement(ElementName = "brd", Order = 4)]
    public string BrandName ;
    
    //This is a parameter for the TSR.
    //-  1 - standard 2 - AD5 / 3 - ESD2
    [XmlElement(ElementName = "tsr", Order = 5)]
    public string TSR = "";
  }
}
