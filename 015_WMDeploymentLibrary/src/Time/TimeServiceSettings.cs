/*
 * Plain holder for the time service's URL and default date and time, both stored exactly as given.
 */
using System;

namespace WMDeploymentLibrary.Time
{
	public class TimeServiceSettings : ITimeServiceSettings
	{
		string url;
		DateTime defaultDateTime;

		#region ITimeServiceSettings Members

		public string Url
		{
			get
			{
				return url;
			}
			set
			{
				url = value;
			}
		}

		public DateTime DefaultDateTime
		{
			get
			{
				return defaultDateTime;
			}
			set
			{
				defaultDateTime = value;
			}
		}

		#endregion
	}
}
