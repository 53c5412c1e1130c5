/*
 * XML root LocalVersion holding a single Version, which starts as a new instance rather than null.
 */
using System;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.Versions
{
	[XmlRoot("LocalVersion")]
	public class LocalVersion
	{
		private Version version = new Version();

		[XmlElement("Version")]
		public Version Version
		{
			get { return version; }
			set { version = value; }
		}
	}
}
