/*
 * Wraps an HttpWebRequest set up from the given method, URL, body length, keep-alive flag, timeout
 * and optional content type. It exposes only the body stream, the response and a cookie header.
 */
using System.IO;
using System.Net;

namespace DotNetHttp
{
	class HttpRequest
	{
		readonly HttpWebRequest request;

		public HttpRequest(string type, string url, int length, bool keepAlive, int timeout) : this(type, url, length, keepAlive, timeout, null)
		{
		}

		public HttpRequest(string type, string url, int length, bool keepAlive, int timeout, string requestType)
		{
			request = (HttpWebRequest) WebRequest.Create(url);
			request.Method = type;
			// Defaults to text/xml unless a requestType is given.
			request.ContentType = "text/xml";
			if (requestType != null)
			{
				request.ContentType = requestType;
			}
			request.Timeout = timeout;
			request.KeepAlive = keepAlive;
			request.AllowWriteStreamBuffering = false;
			request.MaximumAutomaticRedirections = 10;

			// A POST always declares a ContentLength, even 0; any other method declares one only
			// when length is positive.
			if (length > 0 || type.Equals("POST"))
			{
				request.ContentLength = length;
			}
		}

		public Stream GetRequestStream()
		{
			return request.GetRequestStream();
		}

		public HttpResponse GetResponse()
		{
			return new HttpResponse(request.GetResponse());
		}

		public void SetCookies(string cookies)
		{
			request.Headers.Add("cookie", cookies);
		}
	}
}
