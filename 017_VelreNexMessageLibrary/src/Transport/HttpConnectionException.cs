/*
 * Exception whose only content is a fixed server-connection failure message.
 */
using VelreNexUtilities ;

namespace VelreNexMessageLibrary.Transport
{
  public class HttpConnectionException : VelreNexUtilities.BasePearlException
  {
    public HttpConnectionException() : base("Error connecting to server.") {}
  }
}
