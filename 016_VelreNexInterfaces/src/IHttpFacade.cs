/*
 * Contract for string-returning GET and POST calls, a state reset and a write-only timeout.
 */
namespace VelreNexInterfaces
{
    public interface IHttpFacade
    {
        string HttpGet(string url);

        string HttpPost(string url, string postData);

        void ResetState();

        int Timeout { set; }
    }
}
