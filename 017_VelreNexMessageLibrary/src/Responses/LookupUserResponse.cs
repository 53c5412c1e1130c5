/*
 * Reads a prs reply carrying fnm, lnm and role into name and role fields.
 */
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Responses
{
  [XmlRoot(ElementName = "prs")]
  public class LookupUserResponse : VelreNexMessageLibrary.BaseClasses.BaseResponse
  {
    [XmlElement(ElementName = "fnm")]
    public string FirstName ;

    [XmlElement(ElementName = "lnm")]
    public string LastName ;
    
    [XmlElement(ElementName = "role")]
    public string RoleCode ;

    /// <summary>
    /// Preset values survive when the reply lacks req or S_LU_1; elements that are present
    /// overwrite them.
    /// </summary>
    [XmlElement(ElementName = "req")]
    public string RequestType = "S_LU_1";

    [XmlElement(ElementName = "S_LU_1")]
    public string LookupUserRequestType = "" ;
  }
}
