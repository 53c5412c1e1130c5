/*
 * Implements IHttpFacade by delegating to a DotNetHttpCoreFacade and retrying a GET or POST once
 * when it fails with a WebException whose status is connection-related. Before the retry, and
 * again if the retry fails, the core is flagged so that its next request disables keep-alive. Any
 * other exception is rethrown unchanged.
 */
using System;
using System.Net;
using VelreNexInterfaces;

namespace DotNetHttp
{
	public class DotNetHttpFacade : IHttpFacade
	{
		readonly DotNetHttpCoreFacade core = new DotNetHttpCoreFacade();

		public DotNetHttpFacade()
		{
		}

		public DotNetHttpFacade(DotNetHttpCoreFacade decoratee)
		{
			core = decoratee;
		}

		public string HttpGet(string url)
		{
			try
			{
				return core.HttpGet(url);
			}
			catch (Exception e)
			{
				if (RetryableWithReset(e))
					return RetryGet(url);
				// A bare throw keeps the original stack trace.
				throw;
			}
		}

		static bool RetryableWithReset(Exception e)
		{
			if (e is WebException)
			{
				WebException webException = e as WebException;
				switch (webException.Status)
				{
					case WebExceptionStatus.ConnectFailure:
					case WebExceptionStatus.ReceiveFailure:
					case WebExceptionStatus.SendFailure:
					case WebExceptionStatus.PipelineFailure:
					case WebExceptionStatus.ConnectionClosed:
					case WebExceptionStatus.KeepAliveFailure:
						return true;
				}
			}
			return false;
		}

		string RetryGet(string url)
		{
			core.ErrorOccurred();
			try
			{
				return core.HttpGet(url);
			}
			catch
			{
				core.ErrorOccurred();
				throw;
			}
		}

		public string HttpPost(string url, string postData)
		{
			try
			{
				return core.HttpPost(url, postData);
			}
			catch (Exception e)
			{
				if (RetryableWithReset(e))
					return RetryPost(url, postData);
				throw;
			}
		}

		public void ResetState()
		{
			core.ResetState();
			// Besides dropping cookies, this makes the next request open without keep-alive.
			core.ErrorOccurred();
		}

		public int Timeout
		{
			// Passed through in milliseconds.
			set { core.Timeout = value; }
		}

		string RetryPost(string url, string postData)
		{
			core.ErrorOccurred();
			try
			{
				return core.HttpPost(url, postData);
			}
			catch
			{
				core.ErrorOccurred();
				throw;
			}
		}

		public DotNetHttpCoreFacade Core
		{
			get { return core; }
		}
	}
}
