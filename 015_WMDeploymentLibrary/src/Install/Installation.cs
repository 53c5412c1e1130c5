/*
 * Describes one installation as InstallBuilder writes it: the archive file name, the commands to
 * run before and after installing, and the shortcuts, all taken from the build for a single
 * configuration.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.Install
{
	public class Installation
	{
		private string installationFile;
		private List<Shortcut> shortcuts;
		private List<Command> preInstallCommands;
		private List<Command> postInstallCommands;

		public string InstallationFile
		{
			get { return installationFile; }
			set { installationFile = value; }
		}

		public List<Shortcut> Shortcuts
		{
			get { return shortcuts; }
			set { shortcuts = value; }
		}

		public List<Command> PreInstallCommands
		{
			get { return preInstallCommands; }
			set { preInstallCommands = value; }
		}

		public List<Command> PostInstallCommands
		{
			get { return postInstallCommands; }
			set { postInstallCommands = value; }
		}
	}
}
