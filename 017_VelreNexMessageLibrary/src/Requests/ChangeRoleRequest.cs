/*
 * Serializes to a prq message with req, S_CU_1, uid and role elements in that order.
 */
using System.Xml.Serialization;

using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
  [XmlRoot(ElementName = "prq")]
  public class ChangeRoleRequest : BaseRequest
  {
    [XmlElement(ElementName = "req", Order = 1)]
    public string RequestType = "S_CU_1";

    /// <summary>
    /// Empty rather than null, so an empty S_CU_1 element is still written.
    /// </summary>
    [XmlElement(ElementName = "S_CU_1", Order = 2)]
    public string ChangeRoleRequestType = "";

    [XmlElement(ElementName = "uid", Order = 3)]
    public string UserId ;
    
    [XmlElement(ElementName = "role", Order = 4)]
    public string RoleCode ;
  }
}
