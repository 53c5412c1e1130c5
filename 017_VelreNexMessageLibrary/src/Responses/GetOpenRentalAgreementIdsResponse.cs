/*
 * Reads a prs reply into flat string fields: five numbered doc, nam and brd slots, then one set of
 * contract, vehicle, fuel and flag fields, plus every dmg element collected into Damage. Any
 * element the reply omits leaves its field null, and the auth and err fields come from
 * BaseResponse.
 */
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Responses
{
  /// <summary>
  /// LookupUserResponse uses the same prs root, so the serializer type the caller picks, not the
  /// root name, decides how a reply is read.
  /// </summary>
  [XmlRoot(ElementName = "prs")]
  public class GetOpenRentalAgreementIdsResponse : VelreNexMessageLibrary.BaseClasses.BaseResponse
  {
    [XmlElement(ElementName = "req")]
    public string RequestType;

    [XmlElement(ElementName = "D1")]
    public string IdVehicleRequestType;

    /// <summary>
    /// Slots are positional: doc1, nam1 and brd1 describe one entry, and a reply with fewer entries
    /// leaves the later slots null.
    /// </summary>
    [XmlElement(ElementName = "doc1")]
    public string DocumentNum1;
    [XmlElement(ElementName = "nam1")]
    public string Name1;
    [XmlElement(ElementName = "brd1")]
    public string Brand1;
    
    [XmlElement(ElementName = "doc2")]
    public string DocumentNum2;
    [XmlElement(ElementName = "nam2")]
    public string Name2;
    [XmlElement(ElementName = "brd2")]
    public string Brand2;
    
    [XmlElement(ElementName = "doc3")]
    public string DocumentNum3;
    [XmlElement(ElementName = "nam3")]
    public string Name3;
    [XmlElement(ElementName = "brd3")]
    public string Brand3;
    
    [XmlElement(ElementName = "doc4")]
    public string DocumentNum4;
    [XmlElement(ElementName = "nam4")]
    public string Name4;
    [XmlElement(ElementName = "brd4")]
    public string Brand4;
    
    [XmlElement(ElementName = "doc5")]
    public string DocumentNum5;
    [XmlElement(ElementName = "nam5")]
    public string Name5;
    [XmlElement(ElementName = "brd5")]
    public string Brand5;

    /// <summary>
    /// Kept as text like every field here, so numbers and flags are parsed by callers and a
    /// malformed value never fails deserialization.
    /// </summary>
    [XmlElement(ElementName = "kpl")]
    public string KilosPerLitre;
    [XmlElement(ElementName = "dat")]
    public string dat;
    [XmlElement(ElementName = "edf")]
    public string ExistingDamageFlag;
    [XmlElement(ElementName = "off")]
    public string OfflineCheckin;
    /// <summary>
    /// Separate from doc1 to doc5, because names must match exactly: this holds only the unnumbered
    /// doc element, as RenterName and Brand do for nam and brd.
    /// </summary>
    [XmlElement(ElementName = "doc")]
    public string RentalContractNumber ;
    [XmlElement(ElementName = "erf")]
    public string EarlyReturnFlag;
    [XmlElement(ElementName = "odf")]
    public string OverdueFlag ;
    [XmlElement(ElementName = "cole")]
    public string CollectionExpected;
    [XmlElement(ElementName = "colf")]
    public string colf;
    [XmlElement(ElementName = "fso")]
    public string FuelOption;
    [XmlElement(ElementName = "cur")]
    public string Currency;
    [XmlElement(ElementName = "cof")]
    public string CheckOutFuel;
    [XmlElement(ElementName = "nam")]
    public string RenterName;
    [XmlElement(ElementName = "dty")]
    public string DocumentType;
    [XmlElement(ElementName = "dol")]
    public string CheckinLocationMnemonic;
    [XmlElement(ElementName = "loc")]
    public string DeviceLocation;
    [XmlElement(ElementName = "chf")]
    public string CashPaymentFlag;
    [XmlElement(ElementName = "vec")]
    public string VehicleExchangeCount;
    [XmlElement(ElementName = "brd")]
    public string Brand ;
    [XmlElement(ElementName = "grpc")]
    public string GroupCharged;
    [XmlElement(ElementName = "pul")]
    public string pul;
    [XmlElement(ElementName = "own")]
    public string Owner;
    [XmlElement(ElementName = "mdl")]
    public string VehicleModelDescription;
    [XmlElement(ElementName = "mki")]
    public string MilesOrKms;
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
    [XmlElement(ElementName = "vts")]
    public string vts;
    [XmlElement(ElementName = "tde")]
    public string tde;
    [XmlElement(ElementName = "cod")]
    public string cod;
    [XmlElement(ElementName = "com")]
    public string CheckOutMileage;
    [XmlElement(ElementName = "nwe")]
    public string NonWaivableExcess;
    [XmlElement(ElementName = "cdw")]
    public string cdw;
    /// <summary>
    /// Repeated dmg elements are gathered into this one array in the order they appear, with no
    /// wrapper element around them.
    /// </summary>
    [XmlElement(ElementName = "dmg")]
    public string[] Damage;
    [XmlElement(ElementName = "tty")]
    public string ContractType;

  }
  
}
