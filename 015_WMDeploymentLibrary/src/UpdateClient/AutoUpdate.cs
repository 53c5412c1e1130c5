/*
 * Runs the auto-update cycle and then launches a program. It shows the device serial number and
 * corrects the clock. When the run is interactive, or no update ran recently, it compares the
 * local version and manifest with the version the server assigns to this device. If they differ,
 * it downloads the server manifest and works out which files to fetch and which to delete. It then
 * downloads and checksum-validates the files into a working directory, backs up and replaces the
 * installed files, and rolls back on failure. Finally it saves the manifest, the version and the
 * last-update time. Progress is reported through nested ProgressRunner instances that share one
 * IProgress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using WMDeploymentLibrary.FileHelper;
using WMDeploymentLibrary.ManifestData;
using WMDeploymentLibrary.Versions;
using VelreNexUtilities;
using DravaBex.Interfaces;
using WMDeploymentLibrary.Download;
using DravaBex.Meters;
using WMDeploymentLibrary.Checksum;
using WMDeploymentLibrary.Exceptions;
using WMDeploymentLibrary.Time;
using WMDeploymentLibrary.Configuration;
using VelreNexInterfaces;
using Version = WMDeploymentLibrary.Versions.Version;

namespace WMDeploymentLibrary.UpdateClient
{
    public static class AutoUpdate
    {
        /// <summary>
        /// Hours since the last recorded update below which a non-interactive run skips the server
        /// check. For example, a run 10 hours after the last update is skipped, but a run 20 hours
        /// after is not.
        /// </summary>
        const double RECENT_RUNNING_THRESHOLD = 18;
        /// <summary>
        /// Passes an empty argument string to the launched process.
        /// </summary>
        public static void PerformUpdate(bool interactive, IDevice deviceNumber, IUpdatePanel panel, IProgress progress, string processToStart)
        {
            PerformUpdate(interactive, deviceNumber, panel, progress, processToStart, "");
        }
        public static void PerformUpdate(bool interactive, IDevice deviceNumber, IUpdatePanel panel, IProgress progress, string processToStart, string processArguments)
        {
            try
            {                
                DisplaySerialNumber(panel, deviceNumber);

                using (ProgressRunner progressRunner = new ProgressRunner(progress, "Auto-update"))
                {
                    //this needs to be a very small step size so that we can run in background easily
                    //it also keeps us from showing too much progress initially
                    progressRunner.StepSize = 0.02;

                    // The clock is corrected before HasRunRecently, because that method measures
                    // elapsed time from DateTime.Now.
                    UpdateTime(progressRunner, panel);
                    
                    //Only ever do a full update on a manual command, or after at least a day's wait
                    if (interactive || !HasRunRecently())
                        processToStart = AttemptToPerformUpdate(panel, deviceNumber, progressRunner, interactive, processToStart);

                    // processToStart may have been replaced by the manifest's completion program;
                    // an empty name launches nothing here.
                    if (processToStart.Length != 0)
                        StartProcess(processToStart, processArguments);
                }

            }
            catch (Exception e)
            {
                // Any failure in the steps above lands here. In interactive mode the user may
                // retry, which re-enters the whole procedure recursively with the same arguments.
                // Otherwise the process named at the time of the failure is started anyway.
                if (RetryAfterException(e, interactive))
                {
                    PerformUpdate(interactive, deviceNumber, panel, progress, processToStart, processArguments);
                }
                else
                {
                    StartProcess(processToStart, processArguments);
                }
            }
        }

        /// <summary>
        /// The panel shows the time both before and after SetDeviceTimeToGMTOrDefault, so it
        /// reflects whatever that call changed.
        /// </summary>
        private static void UpdateTime(ProgressRunner progressRunner, IUpdatePanel panel)
        {
            progressRunner.Progress.ActivityName = "Checking System Date";
            panel.TimeUpdate = CurrentTime;

            TimeSetterSingleton.Setter.SetDeviceTimeToGMTOrDefault(TimeServiceSingleton.Service);

            panel.TimeUpdate = CurrentTime;
        }

        //Update the user interface to show the serial number of the device.
        private static void DisplaySerialNumber(IUpdatePanel panel, IDevice deviceNumber)
        {
            panel.DeviceID = deviceNumber.SerialNumber;
        }

        /// <summary>
        /// True only when the last-update file exists and parses, the clock is more than one day
        /// past the setter's default time, and the last update was under RECENT_RUNNING_THRESHOLD
        /// hours ago. Because of the default-time test, a clock still near its default never counts
        /// as recent, so such a device always goes on to the full check.
        /// </summary>
        private static bool HasRunRecently()
        {
            bool recent = false;
            if (File.Exists(LastUpdateSingleton.Path))
            {
                try
                {
                    DateTime lastUpdateTime = LastUpdate.FromString(LastUpdateSingleton.Instance.Time);
                    DateTime now = DateTime.Now;
                    
                    TimeSpan timeSinceLastUpdate = now - lastUpdateTime;
                    if (((now - TimeSetterSingleton.Setter.DefaultTime).TotalDays > 1) && 
                        (timeSinceLastUpdate.TotalHours < RECENT_RUNNING_THRESHOLD))
                            recent = true;
                }
                catch
                {
                    //we are only concerned with the positive case, so if we hit an exception, move on
                }
            }

            return recent;
        }
        /// <summary>
        /// Called only after an install pass completes, so a skipped or failed run does not
        /// postpone the next check.
        /// </summary>
        private static void SaveLastUpdate()
        {
            try
            {
                LastUpdateSingleton.Instance.Time = LastUpdate.FromTime(DateTime.Now);
                LastUpdateSingleton.Save();
            }
            catch
            {
                //we are only concerned with the positive case, so if we hit an exception, move on
            }
        }

        /// <summary>
        /// Reads the local version and manifest, fetches the version the server requires for this
        /// device, and then either reports nothing to do or installs. It returns the process to
        /// start, which an install may replace.
        /// </summary>
        private static string AttemptToPerformUpdate(IUpdatePanel panel, IDevice deviceNumber, ProgressRunner progressRunner, bool interactive, string processToStart)
        {
            progressRunner.StepSize = 0.02;
            
            progressRunner.Progress.ActivityName = "Checking current version";
            Version actualLocalVersion = GetActualLocalVersion(panel);
            progressRunner.Step();


            bool invalidManifest;
            // invalidManifest is true when the local manifest could not be loaded or any entry no
            // longer matches disk. When loading failed, localFile is also null.
            ManifestFile localFile = GetLocalManifestFile(progressRunner.Progress, out invalidManifest);
            progressRunner.Step();

            progressRunner.Progress.ActivityName = "Checking server for updates";
            Version requiredVersion = GetRequiredVersion(panel, deviceNumber);
            progressRunner.Step();

            if (CanAvoidUpdate(interactive, requiredVersion, actualLocalVersion, invalidManifest, localFile) )
            {
                progressRunner.SetStepSizeFromRemaining(1);
                progressRunner.Step();

                NothingToDo(interactive);
            }
            else
                processToStart = PerformUpdate(progressRunner, interactive, requiredVersion, localFile, processToStart);
            
            return processToStart;
        }

        /// <summary>
        /// Installs, then saves the required version and the last-update time. These are saved even
        /// when DownloadAndInstall found no differences. The process to start switches to the
        /// manifest's completion program when the manifest names one.
        /// </summary>
        private static string PerformUpdate(ProgressRunner progressRunner, bool interactive, Version requiredVersion, ManifestFile localFile, string processToStart)
        {
            //Perform the update
            progressRunner.Progress.ActivityName = "Installing updates";
            string executableToStart;
            DownloadAndInstall(requiredVersion, localFile, progressRunner, interactive, out executableToStart);

            //at 100% for this step
            progressRunner.SetStepSizeFromRemaining(1);

            progressRunner.Progress.ActivityName = "Saving changes";
            SaveLocalVersion(requiredVersion);
            SaveLastUpdate();
            progressRunner.Step();

            if (executableToStart != string.Empty)
                processToStart = executableToStart;
            
            return processToStart;
        }

        /// <summary>
        /// An update is skipped only in a non-interactive run where the server version equals the
        /// local one and the local manifest loaded and still matched every file. An interactive run
        /// always goes on to compare manifests.
        /// </summary>
        private static bool CanAvoidUpdate(bool interactive, Version requiredVersion, Version actualLocalVersion, bool invalidManifest, ManifestFile localFile)
        {
            return (!interactive 
                && requiredVersion.Equals(actualLocalVersion) 
                && !invalidManifest
                && localFile != null);
        }

        /// <summary>
        /// Downloads the deployed-versions list through Retryer and picks the entry for this
        /// device. The list is read from the deployer folder, not from a version folder.
        /// </summary>
        private static Version GetRequiredVersion(IUpdatePanel panel, IDevice deviceNumber)
        {
            DeployedVersions deployedVersions = Retryer.Retry<DeployedVersions>(DownloadVersionsFile());
            Version requiredVersion = deployedVersions.GetVersionForDevice(deviceNumber);
            panel.RequiredVersion = requiredVersion.VersionName;
            return requiredVersion;
        }

        /// <summary>
        /// Wrapping the download in a delegate lets Retryer call it again after a failure.
        /// </summary>
        private static Retryer.FunctionToRetry<DeployedVersions> DownloadVersionsFile()
        {
            return delegate()
            {
                return Serialiser.GetRemote<DeployedVersions>(GetBaseDownloadURL() + DeploySettings.Config.VersionFileName, DeploySettings.Config.FTPAccount, DeploySettings.Config.FTPPassword);
            };
        }

        private static Version GetActualLocalVersion(IUpdatePanel panel)
        {
            LocalVersion localVersion= GetLocalVersion();
            Version localRealVersion = localVersion.Version;
            panel.CurrentVersion = localRealVersion.VersionName;
            return localRealVersion;
        }

        /// <summary>
        /// Written under the same file name as the remote versions list, but inside the application
        /// directory.
        /// </summary>
        private static void SaveLocalVersion(Version version)
        {
            LocalVersion localVersion = new LocalVersion();
            localVersion.Version = version;
            Serialiser.Save<LocalVersion>(GetLocalVersionFile().FullPath, localVersion);
        }

        /// <summary>
        /// Any load failure, including a missing file, gives a freshly constructed LocalVersion
        /// instead of failing the update.
        /// </summary>
        private static LocalVersion GetLocalVersion()
        {
            try
            {
                return Serialiser.Load<LocalVersion>(GetLocalVersionFile().FullPath);
            }
            catch(Exception)
            {
                return new LocalVersion();
            }
        }

        private static void StartProcess(string start, string processArguments)
        {
            ProcessSingleton.Instance.CreateProcess(start, processArguments);
        }

        /// <summary>
        /// Only interactive runs ask. The question shows the exception message, and Yes means
        /// retry.
        /// </summary>
        private static bool RetryAfterException(Exception e, bool interactive)
        {
            if (interactive && (MessageBox.Show(e.Message + "\nTry again?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                return true;
            
            return false;
        }

        /// <summary>
        /// With no usable local manifest, it starts from a manifest built from the remote one and
        /// trimmed to the entries already correct on disk, so only missing or wrong files are
        /// fetched. The stages then run in order: download into the working directory, replace
        /// files under the update root with backup, delete obsolete files, and save the remote
        /// manifest as the local one.
        /// </summary>
        private static void DownloadAndInstall(Version requiredVersion, ManifestFile localFile, ProgressRunner progressRunner, bool interactive, out string exeToStart)
        {
            exeToStart = string.Empty;
            
            //Performing download & validate of server manifest
            progressRunner.StepSize = 0.02;
            progressRunner.Progress.ActivityName = "Downloading updates index";
            ManifestFile remoteFile = GetRemoteManifestFile(requiredVersion, progressRunner.Progress);
            progressRunner.Step();

	        //Make sure that we are working off the actual file contents, not something outdated
            bool wasAdjusted;
            if (localFile == null)
            {
                localFile = new ManifestFile(remoteFile);
                AlignLocalManifestWithReality(localFile, progressRunner.Progress, out wasAdjusted);
                progressRunner.Step();
            }

            //Calculate the delta between local state and required state
            progressRunner.Progress.ActivityName = "Calculating updates";
            List<ManifestFileItem> download;
            List<ManifestFileItem> delete;
            CalculateDifferences(localFile, remoteFile, out download, out delete);
            // Nothing differs, so the method returns before any file is touched and before the
            // local manifest is saved.
            if (download.Count == 0 && delete.Count == 0)
            {
                NothingToDo(interactive);
                return;
            }
            
            //about to start the 'big' update
            progressRunner.SetStepSizeProportionFromRemaining(0.9);

	    //Download and validate the required files
            progressRunner.Progress.ActivityName = "Downloading updates";
            DownloadFiles(requiredVersion, download, progressRunner.Progress);
            progressRunner.Step();

            //Copy into workspace
            progressRunner.SetStepSizeFromRemaining(3);
            progressRunner.Progress.ActivityName = "Copying files";
            CopyFiles(download, progressRunner.Progress);
            progressRunner.Step();

            //Perform Delete on out of date files
            progressRunner.Progress.ActivityName = "Deleting files";
            DeleteFiles(delete, progressRunner.Progress);
            progressRunner.Step();

            //Store the manifest update
            SaveLocalManifestFile(remoteFile);

            // ExecuteOnComplete is resolved under the update root, and InstallPath throws if it
            // lands outside that root.
            if (remoteFile.ExecuteOnComplete != string.Empty)
                exeToStart = InstallPath(remoteFile.ExecuteOnComplete).FullPath;
        }

        /// <summary>
        /// Every path is resolved first, so an entry that escapes the update root throws before
        /// anything is deleted. DeleteIfPresent is then called on each path in turn.
        /// </summary>
        private static void DeleteFiles(List<ManifestFileItem> delete, IProgress progress)
        {
            using (ProgressRunner progressRunner = new ProgressRunner(progress, "Removing extra files", delete.Count))
            {
                FilePath updateRootDirectory = new FilePath(DeploySettings.Config.UpdateRoot);
                List<FilePath> deletePaths = new List<FilePath>();
                foreach (ManifestFileItem item in delete)
                {
                    deletePaths.Add(ChildWithin(updateRootDirectory, new FilePath(item.RelativePath)));
                }
                foreach (FilePath deletePath in deletePaths)
                {
                    DirectoryHelper.DeleteIfPresent(deletePath);
                    progressRunner.Step();
                }
            }
        }

        /// <summary>
        /// movedFiles maps each backup path to the original it came from. If any stage throws,
        /// RestoreFromBackup uses it to move the originals back before the exception is rethrown.
        /// </summary>
        private static void CopyFiles(List<ManifestFileItem> download, IProgress progress)
        {
            //Backup files and clean out existing files
            FilePath backupDirectory = new FilePath(DeploySettings.Config.BackupDirectory);
            FilePath installDirectory = new FilePath(DeploySettings.Config.UpdateRoot);
            FilePath workingDirectory = new FilePath(DeploySettings.Config.WorkingDirectory);

            DirectoryHelper.EnsureDirectoryExists(backupDirectory);
            DirectoryHelper.EnsureDirectoryExists(installDirectory);
            
            Dictionary<string, string> movedFiles = new Dictionary<string, string>();

            // Removes entries from the caller's list in place, so those files are not backed up,
            // replaced or validated here.
            RemoveLikelyAssemblyFilesRelatingToThisDirectory(download);

            try
            {
                using (ProgressRunner progressRunner = new ProgressRunner(progress, "Copying files"))
                {
                    //approx 10% for file movement
                    progressRunner.StepSize = 0.1;
                    MoveAffectedFiles(backupDirectory, installDirectory, download, movedFiles, progress);
                    progressRunner.Step();

                    //approx 75% for new file copying
                    progressRunner.StepSize = 0.75;
                    CopyNewFiles(installDirectory, download, workingDirectory, progress);
                    progressRunner.Step();
                    
                    //approx 40% of the remaining progress for validation
                    progressRunner.SetStepSizeProportionFromRemaining(0.4);
                    ValidateFiles(download, progress);
                    progressRunner.Step();

                    //100% of remaining progress for cleanup
                    progressRunner.SetStepSizeProportionFromRemaining(1);
                    RemoveBackupFiles(movedFiles, progress);
                    progressRunner.Step();
                }
            }
            catch (Exception)
            {
                RestoreFromBackup(movedFiles);
                throw;
            }

        }

        /// <summary>
        /// Drops .exe and .dll entries whose parent directory equals the running application's
        /// directory, ignoring case. Other files in that directory, and assemblies elsewhere, are
        /// kept. Iterating from the end keeps RemoveAt from shifting entries not yet visited.
        /// </summary>
        private static void RemoveLikelyAssemblyFilesRelatingToThisDirectory(List<ManifestFileItem> download)
        {
            string installDirectory = CommonFunctions.AppPath.ToUpper();
            FilePath root = new FilePath(DeploySettings.Config.UpdateRoot);
            for (int itemID = download.Count - 1; itemID >= 0; itemID--)
            {
                FilePath currentItem = root.Child(download[itemID].RelativePath);
                if (currentItem.Parent.FullPath.ToUpper().Equals(installDirectory))
                {
                    if (IsProbablyAnAssembly(currentItem))
                    {
                        download.RemoveAt(itemID);
                    }
                }
            }
        }

        /// <summary>
        /// Judged only by extension and ignoring case, so "APP.Exe" and "lib.DLL" both match.
        /// </summary>
        private static bool IsProbablyAnAssembly(FilePath path)
        {
            string file = path.Filename.ToUpper();
            return file.EndsWith(".EXE") || file.EndsWith(".DLL");
        }

        /// <summary>
        /// The first file that is missing, or wrong in size or checksum at its install path,
        /// throws, which makes CopyFiles roll back.
        /// </summary>
        private static void ValidateFiles(List<ManifestFileItem> download, IProgress progress)
        {
            using (ProgressRunner progressRunner = new ProgressRunner(progress, "Validating installed files", download.Count))
            {
                foreach (ManifestFileItem item in download)
                {
                    if (!PresentAndCorrect(item))
                        throw new FileDidNotCopyException(item.RelativePath);

                    progressRunner.Step();
                }
            }
        }

        /// <summary>
        /// For each backup, whatever now sits at the original path is deleted and the backup is
        /// moved back. The first failure ends the loop and is rethrown wrapped in an
        /// ApplicationException.
        /// </summary>
        private static void RestoreFromBackup(Dictionary<string, string> movedFiles)
        {
            try
            {
                foreach (string backupFile in movedFiles.Keys)
                {
                    string originalFile = movedFiles[backupFile];
                    DirectoryHelper.DeleteIfPresent(originalFile);
                    File.Move(backupFile, originalFile);
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException("Major error: Failure to restore after a failed copy.", e);
            }

        }

        /// <summary>
        /// Cleanup only. Any exception is swallowed, so leftover backups never fail an update that
        /// has already been validated.
        /// </summary>
        private static void RemoveBackupFiles(Dictionary<string, string> movedFiles, IProgress progress)
        {
            try
            {
                using (ProgressRunner progressRunner = new ProgressRunner(progress, "Removing backup files", movedFiles.Keys.Count))
                {
                    foreach (string backupFile in movedFiles.Keys)
                    {
                        DirectoryHelper.DeleteIfPresent(backupFile);
                    }
                    progressRunner.Step();
                }
            }
            catch (Exception)
            {
                //This is only cleanup, failure to cleanup is not a failure to update.
            }
        }

        /// <summary>
        /// If a move fails, the files already moved in are deleted before rethrowing. This leaves
        /// their paths empty for RestoreFromBackup to refill.
        /// </summary>
        private static void CopyNewFiles(FilePath installDirectory, List<ManifestFileItem> download, FilePath workingDirectory, IProgress progress)
        {
            List<string> movedFiles = new List<string>();
            try
            {
                using (ProgressRunner progressRunner = new ProgressRunner(progress, "Copying files", download.Count))
                {
                    foreach (ManifestFileItem item in download)
                    {
                        FilePath itemPath = new FilePath(item.RelativePath);
                        FilePath installPath = ChildWithin(installDirectory, itemPath);
                        string installFile = installPath.FullPath;
                        string workingFile = ChildWithin(workingDirectory, itemPath).FullPath;
                        DirectoryHelper.EnsureDirectoryExists(installPath.Parent);
                        // File.Move throws if installFile already exists, so this relies on
                        // MoveAffectedFiles having moved the old copy away.
                        File.Move(workingFile, installFile);
                        
                        movedFiles.Add(installFile);
                        progressRunner.Step();
                    }
                }
            }
            catch (Exception)
            {
                foreach (string oldFile in movedFiles)
                {
                    DirectoryHelper.DeleteIfPresent(oldFile);
                }
                throw;
            }
        }

        /// <summary>
        /// Each item that already exists under the install directory is moved to the same relative
        /// path under the backup directory. Items with no installed file are not recorded. An entry
        /// is recorded only after its move succeeds, so rollback touches only files that were
        /// actually moved.
        /// </summary>
        private static void MoveAffectedFiles(FilePath backupDirectory, FilePath installDirectory, List<ManifestFileItem> download, Dictionary<string, string> movedFiles, IProgress progress)
        {
            using (ProgressRunner progressRunner = new ProgressRunner(progress, "Backing up files", download.Count))
            {
                foreach (ManifestFileItem item in download)
                {
                    FilePath itemPath = new FilePath(item.RelativePath);
                    string currentFile = ChildWithin(installDirectory, itemPath).FullPath;
                    if (File.Exists(currentFile))
                    {
                        FilePath backedUpPath = ChildWithin(backupDirectory, itemPath);
                        string backedUpFile = backedUpPath.FullPath;
                        try
                        {
                            DirectoryHelper.EnsureDirectoryExists(backedUpPath.Parent);
                            // File.Move cannot overwrite, so any backup left at this path by an
                            // earlier run is removed first.
                            DirectoryHelper.DeleteIfPresent(backedUpFile);
                            File.Move(currentFile, backedUpFile);
                        }
                        catch (Exception e)
                        {
                            throw new ApplicationException("Could not backup file " + item.RelativePath + ": " + e.Message, e);
                        }
                        // Dictionary.Add throws on a repeated key, so two items with the same
                        // relative path stop the backup here.
                        movedFiles.Add(backedUpFile, currentFile);
                    }
                    progressRunner.Step();
                }
            }
        }

        /// <summary>
        /// Each file's step is its share of the total bytes; for example, a 300-byte file in a
        /// 1200-byte download advances progress by 0.25. After each file, progress is reset from
        /// the real byte count so far, which corrects any drift from the per-file steps.
        /// </summary>
        private static void DownloadFiles(Version version, List<ManifestFileItem> download, IProgress progress)
        {
            using (ProgressRunner overallRunner = new ProgressRunner(progress, "Downloading"))
            {
                long totalSize = CalculateTotalDownloadSize(download);

                long downloadedBytes = 0;
                string url = GetBaseURLForVersion(version);
                foreach (ManifestFileItem item in download)
                {
                    overallRunner.StepSize = (double)item.Filesize / (double)totalSize;
                    DownloadedFileSpec spec = DownloadAndValidateFile(overallRunner, item, url);
                    downloadedBytes += spec.FileSize;
                    overallRunner.SetProgress(downloadedBytes, totalSize);
                }
            }
        }

        /// <summary>
        /// These two calls are made for their check only: ChildWithin throws before any download if
        /// the relative path would resolve outside the working directory or the update root.
        /// Download and validation share one retried delegate, so a file that fails its size or
        /// checksum check is fetched again.
        /// </summary>
        private static DownloadedFileSpec DownloadAndValidateFile(ProgressRunner runner, ManifestFileItem item, string url)
        {
            ChildWithin(new FilePath(DeploySettings.Config.WorkingDirectory), new FilePath(item.RelativePath));
            ChildWithin(new FilePath(DeploySettings.Config.UpdateRoot), new FilePath(item.RelativePath));
            Retryer.FunctionToRetry<DownloadedFileSpec> fileGetter = delegate()
            {
                DownloadedFileSpec downloadedSpec = Downloader.GetServerFile(url, true, new FilePath(item.RelativePath), runner.Progress);
                ValidateFile(downloadedSpec, item);
                return downloadedSpec;
            };
            return Retryer.Retry<DownloadedFileSpec>(fileGetter);
        }

        private static long CalculateTotalDownloadSize(List<ManifestFileItem> download)
        {
            long totalSize = 0;
            foreach (ManifestFileItem item in download)
            {
                totalSize += item.Filesize;
            }
            return totalSize;
        }

        /// <summary>
        /// Size is checked before the costlier hash, so on a size mismatch the exception reports an
        /// empty actual checksum. The comparison is case-sensitive, so the manifest must hold
        /// uppercase hex as ChecksumCompute produces.
        /// </summary>
        private static void ValidateFile(DownloadedFileSpec spec, ManifestFileItem item)
        {
            FilePath workingDirectory = new FilePath(DeploySettings.Config.WorkingDirectory);
            FilePath downloadedPath = new FilePath(spec.FullPath);
            FilePath relativePath = downloadedPath.RelativeFrom(workingDirectory);


            if (spec.FileSize != item.Filesize)
                throw new InvalidDownloadedFileException(relativePath.FullPath, spec.FileSize, "", item.Filesize, item.Checksum);

            string checksum = ChecksumCompute.ComputeChecksum(spec.FullPath);
            if (checksum != item.Checksum)
                throw new InvalidDownloadedFileException(relativePath.FullPath, spec.FileSize, checksum, item.Filesize, item.Checksum);
        }

        /// <summary>
        /// remoteFile is the receiver, and its result fills both output lists.
        /// </summary>
        private static void CalculateDifferences(ManifestFile file, ManifestFile remoteFile, out List<ManifestFileItem> download, out List<ManifestFileItem> delete)
        {
            remoteFile.CalculateDifference(file, out download, out delete);
        }

        /// <summary>
        /// The spec returned by the retried download is ignored. The manifest is then read from the
        /// working directory under ManifestFileName.
        /// </summary>
        private static ManifestFile GetRemoteManifestFile(Version version, IProgress progress)
        {
            Retryer.FunctionToRetry<DownloadedFileSpec> downloader = delegate()
            {
                return Downloader.GetServerFile(GetBaseURLForVersion(version), true, new FilePath(DeploySettings.Config.ManifestFileName), progress);
            };

            Retryer.Retry<DownloadedFileSpec>(downloader);

            //Manifest is now valid, load it
            FilePath manifestFile = new FilePath(DeploySettings.Config.WorkingDirectory).Child(DeploySettings.Config.ManifestFileName);
            return Serialiser.Load<ManifestFile>(manifestFile.FullPath);

        }

        /// <summary>
        /// Loads the manifest saved by the last install and drops entries that no longer match
        /// disk. Any exception, including a missing file, yields null with wasAdjusted set, which
        /// rules out skipping the update.
        /// </summary>
        private static ManifestFile GetLocalManifestFile(IProgress progress, out bool wasAdjusted)
        {
            try
            {
                using (ProgressRunner progressRunner = new ProgressRunner(progress, "Loading Manifest", 2))
                {
                    ManifestFile file = Serialiser.Load<ManifestFile>(GetLocalManifestFileName().FullPath);
                    progressRunner.Step();
                    AlignLocalManifestWithReality(file, progress, out wasAdjusted);
                    progressRunner.Step();
                    return file;
                }
            }
            catch(Exception)
            {
                wasAdjusted = true;
                return null;
            }
        }

        /// <summary>
        /// Hashes every listed file and removes entries that are missing or wrong in size or
        /// checksum. Walking backwards keeps RemoveAt from skipping the next entry. wasAdjusted
        /// becomes true if any entry was removed.
        /// </summary>
        private static void AlignLocalManifestWithReality(ManifestFile file, IProgress progress, out bool wasAdjusted)
        {
            wasAdjusted = false;
            using (ProgressRunner progressRunner = new ProgressRunner(progress, "Verifying current installation", file.Items.Count))
            {
                for (int description = file.Items.Count - 1; description >= 0; description--)
                {
                    if (!PresentAndCorrect(file.Items[description]))
                    {
                        wasAdjusted = true;
                        file.Items.RemoveAt(description);
                    }
                    progressRunner.Step();
                }
            }
        }

        /// <summary>
        /// Existence and size are tested before hashing, so a missing or truncated file is rejected
        /// without a full read.
        /// </summary>
        private static bool PresentAndCorrect(ManifestFileItem item)
        {
            string installPath = InstallPath(item.RelativePath).FullPath;
            if (!PresentAtCorrectSize(item, installPath))
                return false;

            if (!CorrectChecksum(item, installPath))
                return false;

            return true;

        }

        private static bool PresentAtCorrectSize(ManifestFileItem item, string fileName)
        {
            if (!File.Exists(fileName))
                return false;

            if (!CorrectFileSize(item, fileName))
                return false;

            return true;
        }

        /// <summary>
        /// String.Equals is ordinal and case-sensitive, so a stored checksum containing lowercase
        /// letters never matches the uppercase hex.
        /// </summary>
        private static bool CorrectChecksum(ManifestFileItem item, string fileName)
        {
            string actualChecksum = ChecksumCompute.ComputeChecksum(fileName);
            if (!item.Checksum.Equals(actualChecksum))
                return false;
            return true;
        }

        private static bool CorrectFileSize(ManifestFileItem item, string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo.Length != item.Filesize)
                return false;

            return true;
        }

        private static void SaveLocalManifestFile(ManifestFile file)
        {
            try
            {
                Serialiser.Save<ManifestFile>(GetLocalManifestFileName().FullPath, file);
            }
            catch(Exception)
            {
                //Don't care because this is only the manifest file. if it is not present the process may take a little longer.
            }

        }

        /// <summary>
        /// Background runs stay silent.
        /// </summary>
        private static void NothingToDo(bool interactive)
        {
            if (interactive)
                MessageBox.Show("There are no updates.", "Auto Update");
        }

        private static FilePath GetLocalVersionFile()
        {
            return FilePath.AppPath.Child(new FilePath(DeploySettings.Config.VersionFileName));
        }

        private static FilePath GetLocalManifestFileName()
        {
            return FilePath.AppPath.Child(new FilePath(DeploySettings.Config.ManifestFileName));
        }

        /// <summary>
        /// With server base B and first DeployerVersions entry D this gives "B/D/".
        /// GetBaseURLForVersion then appends the version name, giving "B/D/V/" for version V.
        /// </summary>
        private static string GetBaseDownloadURL()
        {
            return DeploySettings.Config.ServerBaseURL + "/" + DeploySettings.Config.DeployerVersions[0] + "/";
        }

        private static string GetBaseURLForVersion(Version version)
        {
            return GetBaseDownloadURL() + version.VersionName + "/";
        }

        private static FilePath InstallPath(string child)
        {
            FilePath root = new FilePath(DeploySettings.Config.UpdateRoot);
            return ChildWithin(root, new FilePath(child));
        }

        /// <summary>
        /// Compares the absolute forms of root and result with trailing separators trimmed. The
        /// result must equal the root or start with the root plus a separator, ignoring case. With
        /// root C:\App, sub\a.txt passes and ..\x.txt throws. The appended separator stops
        /// C:\AppData counting as inside C:\App. An empty path is resolved as the current
        /// directory.
        /// </summary>
        private static FilePath ChildWithin(FilePath root, FilePath child)
        {
            FilePath result = root.Child(child);
            string rootFull = Path.GetFullPath(string.IsNullOrEmpty(root.FullPath) ? "." : root.FullPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string resultFull = Path.GetFullPath(string.IsNullOrEmpty(result.FullPath) ? "." : result.FullPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!resultFull.Equals(rootFull, StringComparison.OrdinalIgnoreCase) &&
                !resultFull.StartsWith(rootFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new ApplicationException("Path " + child.FullPath + " lies outside " + root.FullPath);
            return result;
        }

	/// <summary>
	/// Within 30 days of the setter's default time, the clock is treated as unset. Otherwise the
	/// text shows day/month/year hour:minute:second, with two-digit fields zero-padded and a
	/// four-digit year, labelled GMT.
	/// </summary>
	private static string CurrentTime
        {
            get
            {
                DateTime now = DateTime.Now;

                TimeSpan elapsedTime = now - TimeSetterSingleton.Setter.DefaultTime;

                if (elapsedTime.TotalDays < 30)
                    return "Date set to default";

                return string.Format("Date: {3:00}/{4:00}/{5:0000} {0:00}:{1:00}:{2:00}(GMT)", now.Hour, now.Minute, now.Second, now.Day, now.Month, now.Year);
            }
        }
    }
}
