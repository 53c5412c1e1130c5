/*
 * Describes a build: its file sets, shortcuts, pre- and post-install commands, and its
 * installation and packaging configurations. The ...For methods each return a new list, in stored
 * order, of the items whose AppliesToConfiguration accepts the given configuration name, and they
 * leave the stored lists unchanged. The Remove... methods instead prune fileSets in place by
 * Origin. The lists must be assigned before any filter or prune method runs, because each method
 * iterates its list directly.
 */
using System;
using System.Collections.Generic;

namespace WMDeploymentLibrary.Install {
	public class Build {
        List<FileSet> fileSets;
        List<Shortcut> shortcuts;
        List<Command> preInstallCommands;
        List<Command> postInstallCommands;
        List<Configuration> installationConfigurations;
        List<Configuration> packagingConfigurations;

        #region Field Get / Set

        public List<Configuration> InstallationConfigurations {
            get { return installationConfigurations; }
            set { installationConfigurations = value; }
        }

        public List<Configuration> PackagingConfigurations {
            get { return packagingConfigurations; }
            set { packagingConfigurations = value; }
        }

        public List<FileSet> FileSets {
			get { return fileSets; }
			set { fileSets = value; }
		}

		public List<Shortcut> Shortcuts {
			get { return shortcuts; }
			set { shortcuts = value; }
		}

		public List<Command> PreInstallCommands {
			get { return preInstallCommands; }
			set { preInstallCommands = value; }
		}

		public List<Command> PostInstallCommands {
			get { return postInstallCommands; }
			set { postInstallCommands = value; }
		}
        #endregion

        public List<FileSet> FileSetsFor(string config) {
            List<FileSet> filesFor = new List<FileSet>();
            foreach(FileSet fileSet in fileSets) {
                if(fileSet.AppliesToConfiguration(config)) {
                    filesFor.Add(fileSet);
                }
            }
            return filesFor;
        }

        public List<Command> PreInstallCommandsFor(string config) {
            return FilterCommands(preInstallCommands, config);
        }

        public List<Command> PostInstallCommandsFor(string config) {
            return FilterCommands(postInstallCommands, config);
        }

        /// <summary>
        /// Shared by the pre- and post-install filters so both apply the same per-command
        /// configuration test.
        /// </summary>
        private static List<Command> FilterCommands(List<Command> list, string config) {
            List<Command> filesFor = new List<Command>();
            foreach (Command cmd in list) {
                if (cmd.AppliesToConfiguration(config)) {
                    filesFor.Add(cmd);
                }
            }
            return filesFor;
            
        }

        public List<Shortcut> ShortcutsFor(string name) {
            List<Shortcut> shortcutsFor = new List<Shortcut>();
            foreach (Shortcut shortcut in this.Shortcuts) {
                if (shortcut.AppliesToConfiguration(name)) {
                    shortcutsFor.Add(shortcut);
                }
            }
            return shortcutsFor;
        }

        /// <summary>
        /// Removes only file sets whose Origin is a non-empty string other than desiredOrigin, and
        /// keeps any with a null or empty Origin. Example: origins "A", "", null and "B" with
        /// desiredOrigin "A" leave "A", "" and null.
        /// </summary>
        public void RemoveFileSetsWhichAreNotOfCorrectOrigin(string desiredOrigin) {
            // Walks from the last index down so that RemoveAt never shifts an item that has not
            // yet been checked.
            for (int i = fileSets.Count - 1; i >= 0; --i) {
                string fileSetOrigin = fileSets[i].Origin;
                if (fileSetOrigin != null && !fileSetOrigin.Equals(string.Empty) && !fileSetOrigin.Equals(desiredOrigin)) {
                    fileSets.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Stricter than the method above: keeps only file sets whose Origin equals desiredOrigin
        /// exactly, so null and empty origins are removed as well. desiredOrigin must not be null,
        /// since Equals is called on it.
        /// </summary>
        public void RemoveAllFileSetsExcept(string desiredOrigin) {
            for (int i = fileSets.Count - 1; i >= 0; --i) {
                string fileSetOrigin = fileSets[i].Origin;
                if (!desiredOrigin.Equals(fileSetOrigin)) {
                    fileSets.RemoveAt(i);
                }
            }
        }
	}
}
