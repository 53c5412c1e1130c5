/*
 * Base for outgoing requests: the target URL is kept out of the XML and defaults to
 * MessageSettings.Config.MerlinServletURL unless a constructor receives one.
 */
using VelreNexMessageLibrary;

namespace VelreNexMessageLibrary.BaseClasses
{
  public abstract class BaseRequest
  {
    private string requestUrl;
    public BaseRequest() : this(MessageSettings.Config.MerlinServletURL) { }
    public BaseRequest(string requestUrl)
    {
      this.requestUrl = requestUrl;
    }

    [System.Xml.Serialization.XmlIgnore]
    public string RequestUrl 
    {
      get
      {
        return requestUrl;
      }
    }
  }
}
