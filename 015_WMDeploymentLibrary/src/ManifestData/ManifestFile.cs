/*
 * Serializable list of manifest items plus a command to run on completion. It supports a deep copy
 * of the items, ordered equality, and a diff against another manifest that reports changed paths
 * as missing only.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using VelreNexUtilities.Collections;

namespace WMDeploymentLibrary.ManifestData
{
	[XmlRoot("Manifest")]
	public class ManifestFile
	{
		private List<ManifestFileItem> items = new List<ManifestFileItem>();
		private string executeOnComplete = "";


		public ManifestFile()
		{

		}

		public ManifestFile(ManifestFile other)
		{
			foreach (ManifestFileItem item in other.items)
			{
				items.Add(new ManifestFileItem(item));
			}
		}



		[XmlArray("Items")]
		public List<ManifestFileItem> Items
		{
			get
			{
				return items;
			}
			set
			{
				items = value;
			}
		}

		[XmlElement("ExecuteOnComplete")]
		public string ExecuteOnComplete
		{
			get { return executeOnComplete; }
			set { executeOnComplete = value; }
		}


		/// <summary>
		/// Items must match pairwise in order, so the same items in another order are unequal. A
		/// null ExecuteOnComplete equals only null.
		/// </summary>
		public override bool Equals(object obj)
		{
			ManifestFile manifest = obj as ManifestFile;

			if (manifest == null)
			{
				return false;
			}

			if (executeOnComplete == null && manifest.executeOnComplete != null)
			{
				return false;
			}

			if (executeOnComplete != null && !executeOnComplete.Equals(manifest.executeOnComplete))
			{
				return false;
			}

			if (Items.Count != manifest.Items.Count)
			{
				return false;
			}

			for (int i = 0; i < Items.Count; ++i)
			{
				if (!Items[i].Equals(manifest.Items[i]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Diff receives the other manifest's items first. TakeOutChangedFiles then removes from
		/// additional any item whose RelativePath also appears in missing.
		/// </summary>
		public void CalculateDifference(ManifestFile other, out List<ManifestFileItem> missing, out List<ManifestFileItem> additional)
		{
			Comparison.Comparator.Diff(other.items, this.items, out missing, out additional);

			TakeOutChangedFiles(missing, additional);
		}

		private void TakeOutChangedFiles(List<ManifestFileItem> missing, List<ManifestFileItem> additional)
		{
			// some additional files will conflict with missing files and are just changed.
			// remove those from additional.
			List<string> missingNames = new List<string>();

			foreach (ManifestFileItem missingItem in missing)
			{
				missingNames.Add(missingItem.RelativePath);
			}

			// Walking backwards lets RemoveAt run without skipping the item that slides into the
			// freed index. If missing and additional both hold app.dll, it ends up only in
			// missing.
			for (int cnt = additional.Count - 1; cnt >= 0; --cnt)
			{
				if (missingNames.Contains(additional[cnt].RelativePath))
				{
					additional.RemoveAt(cnt);
				}
			}
		}
	}
}
