/*
 * Performs an installation that is described by a serialised Installation file in the source
 * directory. The phases run in a fixed order: pre-install commands, unpacking the archive,
 * creating shortcuts, then post-install commands. Each phase reports into its own nested
 * ProgressRunner on the same IProgress, and the step sizes of the outer runner weight the phases.
 * InstallShortcutsOnly reloads the same file and repeats only the shortcut phase.
 */
using System;
using System.Collections.Generic;
using VelreNexUtilities;
using WMDeploymentLibrary.Archive;
using WMDeploymentLibrary.FileHelper;
using DravaBex.Meters;
using VelreNexInterfaces;
using DravaBex.Interfaces;

namespace WMDeploymentLibrary.Install {
    public static class InstallRunner {

        public static void Install(string sourceDir, string installationFile, DravaBex.Interfaces.IProgress progress) {
            using (ProgressRunner runner = new ProgressRunner(progress, "Loading installation")) {
                // The step sizes weight each phase: 0.015 for loading and for pre-install
                // commands, 0.8 for unpacking and 0.04 for shortcuts. Post-install commands take a
                // step size computed from whatever progress remains.
                runner.StepSize = 0.015;

                FilePath file = new FilePath(sourceDir).Child(installationFile);
                Installation installation = Serialiser.Load<Installation>(file.FullPath);
                runner.Step();

                runner.Progress.ActivityName = "Running pre-install commands";
                RunCommands(installation, false, progress);
                runner.Step();

                runner.StepSize = 0.8;

                runner.Progress.ActivityName = "Installing files";
                Unpack(sourceDir, installation, progress);
                runner.Step();
                runner.StepSize = 0.04;

                runner.Progress.ActivityName = "Creating Shortcuts";
                CreateShortcuts(installation, progress);
                runner.Step();

                runner.SetStepSizeFromRemaining(1);

                runner.Progress.ActivityName = "Running post-install commands";
                RunCommands(installation, true, progress);
                runner.Step();

            }
        }


        /// <summary>
        /// Just used to rebuild the shortcuts from an installation script
        /// </summary>
        public static void InstallShortcutsOnly(string sourceDir, string installationFile) {
            FilePath file = new FilePath(sourceDir).Child(installationFile);
            Installation installation = Serialiser.Load<Installation>(file.FullPath);
            // Progress goes to a fresh ProgressTracker that is not read anywhere here.
            CreateShortcuts(installation, new ProgressTracker());
        }


        private static void RunCommands(Installation file, bool post, IProgress progress) {
            using (ProgressRunner runner = new ProgressRunner(progress, "")) {
                // The post flag selects the list, so one method serves both command phases.
                List<Command> commands = post ? file.PostInstallCommands : file.PreInstallCommands;
                // Spreads this phase's progress over one step per command.
                runner.SetStepSizeFromRemaining(commands.Count);
                foreach (Command command in commands) {
                    runner.Progress.ActivityName = command.Name;
                    // A new CommandVisitor is created for each command, and Visit routes the
                    // command to the handler for its kind. Processes are started and waited for,
                    // so the commands run one after another.
                    command.Visit(new CommandVisitor());
                    runner.Step();
                }
            }
        }

        private static void CreateShortcuts(Installation file, IProgress progress) {
            using (ProgressRunner runner = new ProgressRunner(progress, "")) {
                runner.SetStepSizeFromRemaining(file.Shortcuts.Count);
                foreach (Shortcut shortcut in file.Shortcuts) {
                    runner.Progress.ActivityName = shortcut.Name;
                    // Shortcut.Name serves as the path of the shortcut itself, and Target is the
                    // path it points to.
                    ShortcutCreator.CreateShortcut(new FilePath(shortcut.Target), new FilePath(shortcut.Name));
                    runner.Step();
                }
            }
        }


        private static void Unpack(string sourceDir, Installation file, IProgress progress) {
            // Both stream factories are plain file factories, so data is read from and written to
            // disk directly. The archive named by InstallationFile is read from sourceDir and
            // unpacked relative to the root path "\".
            ArchiveFile.UnpackArchive(new FileStreamFactory(), new FileStreamFactory(), new FilePath(sourceDir).Child(file.InstallationFile), new FilePath(@"\"), progress);
        }
    }
}
