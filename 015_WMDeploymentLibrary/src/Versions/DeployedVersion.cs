/*
 * Pairs a DeviceCriteria with a Version under a DeployedVersion XML root. Both start as new
 * instances, so neither is null unless set to null.
 */
using System;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.Versions
{
	[XmlRoot("DeployedVersion")]
	public class DeployedVersion
	{
		DeviceCriteria criteria = new DeviceCriteria();
		
		[XmlElement("Criteria")]
		public DeviceCriteria Criteria
		{
			get { return criteria; }
			set { criteria = value; }
		}

		private Version version = new Version();

		[XmlElement("Version")]
		public Version Version
		{
			get { return version; }
			set { version = value; }
		}
	}
}
