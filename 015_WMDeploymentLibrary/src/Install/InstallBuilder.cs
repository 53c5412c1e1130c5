/*
 * Builds installation or release output from a serialized build description. For installation,
 * each installation configuration gets its own directory holding an archive of its file sets and
 * an XML file naming that archive with the pre- and post-install commands and shortcuts. For
 * release, each packaging configuration's files are copied under Build\<configuration>. Both
 * gather files through BuildArchive, which resolves file-set patterns and skips repeated
 * destinations.
 */
using System;
using System.Collections.Generic;

using WMDeploymentLibrary.FileHelper;
using WMDeploymentLibrary.Archive;


namespace WMDeploymentLibrary.Install
{
	public static class InstallBuilder
	{
		public static readonly string BUILD = "Build";
		public static readonly string RELEASE = "Release";
		private static readonly string DATAFILE = "installation.mar";
		private static readonly string XMLFILE = "installation.xml";

		public static void BuildInstallation(FilePath buildFile, FilePath targetDir, string origin)
		{
			Build build = VelreNexUtilities.Serialiser.Load<Build>(buildFile.FullPath);

			// Filtering happens once before the loop, so every configuration sees only the file
			// sets kept for this origin.
			build.RemoveFileSetsWhichAreNotOfCorrectOrigin(origin);

			foreach (Configuration config in build.InstallationConfigurations)
			{
				FilePath dir = targetDir.Child(config.Name);
				DirectoryHelper.EnsureDirectoryExists(dir);

				ArchiveFile file = BuildArchive(build, targetDir, config.Name);

				FileStreamFactory factory = new FileStreamFactory();
				file.CreateArchive(factory, factory, dir.Child(DATAFILE));

				// The XML names the archive by its bare file name, which sits in the same
				// directory as the XML.
				Installation installation = BuildInstallation(build, config.Name);
				VelreNexUtilities.Serialiser.Save(dir.Child(XMLFILE).FullPath, installation);
			}
		}

		public static void BuildRelease(FilePath buildFile, FilePath targetDir)
		{
			Build build = VelreNexUtilities.Serialiser.Load<Build>(buildFile.FullPath);

			build.RemoveAllFileSetsExcept(BUILD);

			foreach (Configuration config in build.PackagingConfigurations)
			{
				ArchiveFile file = BuildArchive(build, targetDir, config.Name);
				file.CopyFilesTo(targetDir.Child(BUILD).Child(config.Name));
			}
		}


		public static Installation BuildInstallation(Build build, string config)
		{
			return new Installation()
			{
				InstallationFile = DATAFILE,
				PreInstallCommands = build.PreInstallCommandsFor(config),
				PostInstallCommands = build.PostInstallCommandsFor(config),
				Shortcuts = build.ShortcutsFor(config),
			};
		}

		private static ArchiveFile BuildArchive(Build build, FilePath directory, string configuration)
		{
			ArchiveFile archiveFile = new ArchiveFile();
			VelreNexUtilities.Collections.Set<string> filesAddedSoFar = new VelreNexUtilities.Collections.Set<string>();

			foreach (FileSet fileSet in build.FileSetsFor(configuration))
			{
				// The source is joined onto directory and its last segment is used as the search
				// pattern within its parent. That parent is then replaced by the search base, onto
				// which each found path is joined.
				FilePath sourcePath = directory.Child(fileSet.Source);
				FilePath sourceDir = sourcePath.Parent;
				FilePath destinationPath = new FilePath(fileSet.Destination);

				List<FilePath> files = DirectoryHelper.FindFiles(sourceDir, new FilePathSearchPattern(sourcePath.Filename));

				sourceDir = DirectoryHelper.GetSearchBaseDirectory(sourceDir);

				AddFilesToArchive(sourceDir, files, destinationPath, archiveFile, filesAddedSoFar);
			}
			return archiveFile;
		}

		private static void AddFilesToArchive(FilePath sourceDir, List<FilePath> files, FilePath destDir, ArchiveFile archiveFile, VelreNexUtilities.Collections.Set<string> filesAddedSoFar)
		{
			foreach (FilePath relativePath in files)
			{
				FilePath sourcePath = sourceDir.Child(relativePath);
				FilePath destinationPath = destDir.Child(relativePath);

				string tempFileName = destinationPath.ToString();

				// Must skip any files that we have added before as the archive doesnt do this.
				// If we allowed this to continue the install would fail.
				if (filesAddedSoFar.Contains(tempFileName))
				{
					System.Console.WriteLine("Warning: skipping duplicate file for " + tempFileName + " source: " + sourcePath);
					continue;
				}
				// The key is the destination path string, so the first file set to claim a
				// destination wins. The set is new for each BuildArchive call, so each
				// configuration is checked on its own.
				filesAddedSoFar.Add(tempFileName);

				System.Console.WriteLine("Added: " + sourcePath + " -> " + destinationPath);

				archiveFile.Add(sourcePath, destinationPath);
			}
		}
	}
}
