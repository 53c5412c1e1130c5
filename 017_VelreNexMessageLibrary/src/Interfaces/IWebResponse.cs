/*
 * Abstracts a web response: its session ID, body stream, and closing it.
 */
using System.IO;

namespace VelreNexMessageLibrary.Interfaces
{
    public interface IWebResponse
    {
        string GetSessionID();

        Stream GetResponseStream();

        void Close();
    }
}
