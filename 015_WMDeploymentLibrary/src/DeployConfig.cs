/*
 * Holds deployment settings read by XML serialization: the deployer versions with their exclusion
 * patterns, server and FTP locations, and local directories. Path-valued properties store the raw
 * text on set and resolve it on every get through BaseConfig, so a relative value reads back as a
 * full path under the application directory.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using WMDeploymentLibrary.FileHelper;

namespace WMDeploymentLibrary
{
	/// <summary>
	/// One deployer version entry, made of its name, which ToString returns, and the file patterns
	/// excluded from it.
	/// </summary>
	public class DeployVersion
	{
		private string version;
		private List<FilePathSearchPattern> exclusions;
		
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		public List<FilePathSearchPattern> Exclusions
		{
			get { return exclusions; }
			set { exclusions = value;
			}
		}

		public override string ToString()
		{
			return version;
		}
	}

	public abstract class BaseConfig
	{
		/// <summary>
		/// A relative value is merged onto the application directory, climbing one level per
		/// leading '..'. With the app in C:\App, ..\Data gives C:\Data and Backup gives
		/// C:\App\Backup. An absolute value is only rejoined with backslashes, so C:/x/y gives
		/// C:\x\y.
		/// </summary>
		protected string MergeWithAppRootIfRelative(string path)
		{
			FilePath fileToPath = new FilePath(path);

			if (fileToPath.IsRelative)
			{
				FilePath applicationDirectory = FilePath.AppPath;
				fileToPath = fileToPath.MergeWithRootPath(applicationDirectory);
			}

			return fileToPath.FullPath;
		}
	}


	public class DeployConfig : BaseConfig
	{
		private string manifestFileName;
		private string versionFileName;
		
		private List<DeployVersion> deployerVersions;
		
		private string serverBaseURL;

		private string ftpServer;
		private string ftpAccount;
		private string ftpDirectory;
		private string ftpPassword;

		private string applicationStartup;
		private string workingDirectory;
		private string backupDirectory;
		private string updateRoot;
		private string countryFileName;

		/// <summary>
		/// Because the getter resolves the path, serializing this object writes the resolved full
		/// path rather than the stored text. The same holds for ApplicationStartup,
		/// WorkingDirectory and BackupDirectory.
		/// </summary>
		public string UpdateRoot
		{
			get
			{
				return this.MergeWithAppRootIfRelative(updateRoot); ;
			}
			set
			{
				updateRoot = value;
			}
		}

		public string ManifestFileName
		{
			get { return manifestFileName; }
			set { manifestFileName = value; }
		}

		public string VersionFileName
		{
			get { return versionFileName; }
			set { versionFileName = value; }
		}

		public List<DeployVersion> DeployerVersions
		{
			get { return deployerVersions; }
			set { deployerVersions = value; }
		}

		public string ServerBaseURL
		{
			get { return serverBaseURL; }
			set { serverBaseURL = value; }
		}

		public string FTPServer
		{
			get { return ftpServer; }
			set { ftpServer = value; }
		}

		public string FTPAccount
		{
			get { return ftpAccount; }
			set { ftpAccount = value; }
		}

		public string FTPDirectory
		{
			get { return ftpDirectory; }
			set { ftpDirectory = value; }
		}

		public string FTPPassword
		{
			get { return ftpPassword; }
			set { ftpPassword = value; }
		}

		public string ApplicationStartup
		{
			get
			{
				return MergeWithAppRootIfRelative(applicationStartup);
			}
			set
			{
				applicationStartup = value;
			}
		}
		
		public string WorkingDirectory
		{
			get
			{
				return MergeWithAppRootIfRelative(workingDirectory);
			}
			set
			{
				workingDirectory = value;
			}
		}
		
		public string BackupDirectory
		{
			get
			{
				return MergeWithAppRootIfRelative(backupDirectory);
			}
			set
			{
				backupDirectory = value;
			}
		}


		/// <summary>
		/// IsNullable makes a null value serialize as an element marked nil instead of being left
		/// out.
		/// </summary>
		[XmlElement(IsNullable = true)]
		public string CountryFileName
		{
			get { return countryFileName; }
			set { countryFileName = value; }
		}
	}
}
