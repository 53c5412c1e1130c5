/*
 * Abstracts an outgoing web request: connect, write the request stream, get the response, and
 * carry a session ID.
 */
using System.IO;

namespace VelreNexMessageLibrary.Interfaces
{
    public interface IWebRequest
    {
        void Connect(string type, string url);
        void Connect(string type, string url, int length);

        Stream GetRequestStream();

        IWebResponse GetResponse();

        void SetSessionID(string sessionID);
    }
}
