/*
 * Implements IFileSystem on the local disk, copying or deleting lists of files and stepping a
 * progress meter once per file.
 */
using System;
using System.Collections.Generic;

using DravaBex.Meters;
using DravaBex.Interfaces;


namespace WMDeploymentLibrary.FileHelper
{
	public class DiskFileSystem : IFileSystem
	{
		public List<FilePath> FindAllFiles(FilePath directory)
		{
			return DirectoryHelper.FindAllFiles(directory);
		}

		public void CopyFiles(FilePath sourcePath, FilePath targetPath, List<FilePath> relativePaths, IProgress progress)		
		{
			using (ProgressRunner meter = new ProgressRunner(progress, "Copying files", relativePaths.Count))
			{
				foreach (FilePath file in relativePaths)
				{
					// This creates the parent of the target file, joined onto
					// targetPath.
					DirectoryHelper.EnsureDirectoryExists(targetPath.Child(file).Parent);
					// Source and target are each the base path joined with the same relative path.
					// File.Copy is called without overwrite, so an already existing target file
					// throws.
					System.IO.File.Copy(sourcePath.Child(file).FullPath, targetPath.Child(file).FullPath);
					meter.Step();
				}
			}
		}

		public void DeleteFiles(FilePath sourcePath, List<FilePath> toDelete, IProgress progress)
		{
			using (ProgressRunner meter = new ProgressRunner(progress, "Deleting files", toDelete.Count))
			{
				foreach (FilePath file in toDelete)
				{
					DirectoryHelper.DeleteIfPresent(file);
					meter.Step();
				}
			}
		}
	}
}
