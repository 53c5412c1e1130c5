/*
 * Thin wrapper over a WebResponse that gives its Set-Cookie header text, its body stream and a way
 * to close it.
 */
using System.Net;

namespace DotNetHttp
{
	class HttpResponse
	{
		WebResponse response;

		internal HttpResponse(WebResponse response)
		{
			this.response = response;
		}

		public string GetCookieHeader()
		{
			return response.Headers["Set-Cookie"];
		}

		public System.IO.Stream GetResponseStream()
		{
			return response.GetResponseStream();
		}

		public void Close()
		{
			response.Close();
		}

	}
}
