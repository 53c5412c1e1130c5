/*
 * Fetches the current GMT from the configured time-service URL, retrying through Retryer. Any
 * failure that escapes is rethrown as TimeServiceNotAvailable.
 */
using System;
using WMDeploymentLibrary.Download;

namespace WMDeploymentLibrary.Time
{
	public class PearlTimeService : ITimeService
	{
		private static Retryer.FunctionToRetry<DateTime> f;

		#region ITimeService Members

		public DateTime GetGMT()
		{
			try
			{
				Retryer.FunctionToRetry<DateTime> functionToRetry =
				 new Retryer.FunctionToRetry<DateTime>(
				 () => DownloadGMT());
				return Retryer.Retry<DateTime>(
				 functionToRetry);
			}
			catch (Exception exception)
			{
				throw new TimeServiceNotAvailable(exception);
			}
		}


		private static DateTime DownloadGMT()
		{
			// The as-cast yields null when the server data is not a string, and that null is
			// passed straight to the parser.
			string timeServiceResponse = Downloader.GetServerData(TimeSettingsSingleton.Settings.Url) as string;
			return PearlTimeServiceParser.Parse(timeServiceResponse);
		}

		#endregion
	}
}
