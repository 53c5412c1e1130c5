/*
 * Time settings whose URL is always empty and whose default time is the local clock at each read.
 * The setters discard their values.
 */
using System;

namespace WMDeploymentLibrary.Time
{
	public class PCTimeServiceSettings:ITimeServiceSettings
	{
		#region ITimeServiceSettings Members

		public string Url
		{
			get
			{
				return "";
			}
			set
			{
			}
		}

		public DateTime DefaultDateTime
		{
			get
			{
				return DateTime.Now;
			}
			set
			{
			}
		}

		#endregion
	}
}
