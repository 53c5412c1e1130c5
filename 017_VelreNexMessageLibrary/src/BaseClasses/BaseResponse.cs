/*
 * Fields shared by every reply: auth and err are read from the XML, while IsEmpty starts false and
 * stays outside the XML.
 */
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.BaseClasses
{
  public abstract class BaseResponse
  {
    [XmlElement(ElementName = "auth")]
    public string Authorised;

    [XmlElement(ElementName = "err")]
    public string Error;
    
    private bool isEmpty = false;
    [XmlIgnore]
    public bool IsEmpty
    {
      get
      {
        return isEmpty;
      }
      set
      {
        isEmpty = value;
      }
    }
  }
}
