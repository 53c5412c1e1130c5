/*
 * A version identified only by its name, serialized as a Name element.
 */
using System;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.Versions
{
	[XmlRoot("Version")]
	public class Version
	{
		private string versionName;

		[XmlElement("Name")]
		public string VersionName
		{
			get { return versionName; }
			set { versionName = value; }
		}

		/// <summary>
		/// Names compare case-sensitively and two null names are equal, so a Version named v1
		/// differs from one named V1 and from one with no name.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is Version))
			{
				return false;
			}

			Version other = obj as Version;

			if (other.VersionName == null)
			{
				return VersionName == null;
			}

			return other.VersionName.Equals(VersionName);
		}
	}
}
