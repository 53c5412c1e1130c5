/*
 * Serializes to a prq message with req, S_DU_1, uid and del elements in that order.
 */
using System.Xml.Serialization;

using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
  [XmlRoot(ElementName = "prq")]
  public class DeleteUserRequest : BaseRequest
  {
    [XmlElement(ElementName = "req", Order = 1)]
    public string RequestType = "S_DU_1";

    [XmlElement(ElementName = "S_DU_1", Order = 2)]
    public string DeleteUserRequestType = "";

    /// <summary>
    /// When null, the uid or del element is left out of the XML entirely.
    /// </summary>
    [XmlElement(ElementName = "uid", Order = 3)]
    public string UserId ;
    
    [XmlElement(ElementName = "del", Order = 4)]
    public string Delete ;
    
  }
}
