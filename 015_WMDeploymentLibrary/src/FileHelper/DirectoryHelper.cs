using System.Collections.Generic;
using System.IO;

namespace WMDeploymentLibrary.FileHelper
{
	/// <summary>
	/// Directory and file chores on the disk for the FilePath callers.
	/// </summary>
	public static class DirectoryHelper
	{
		/// <summary>
		/// Creates the directory and any missing parents; an existing directory is left as it is.
		/// </summary>
		public static void EnsureDirectoryExists(FilePath directory)
		{
			if (directory.FullPath.Length > 0)
			{
				Directory.CreateDirectory(directory.FullPath);
			}
		}

		public static void DeleteIfPresent(FilePath file)
		{
			DeleteIfPresent(file.FullPath);
		}

		/// <summary>
		/// A missing file is no error.
		/// </summary>
		public static void DeleteIfPresent(string file)
		{
			if (File.Exists(file))
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// Every file below the directory, at any depth, relative to it; none when it is missing.
		/// </summary>
		public static List<FilePath> FindAllFiles(FilePath directory)
		{
			List<FilePath> found = new List<FilePath>();
			if (Directory.Exists(directory.FullPath))
			{
				FilePath root = new FilePath(Path.GetFullPath(directory.FullPath));
				foreach (string file in Directory.GetFiles(root.FullPath, "*", SearchOption.AllDirectories))
				{
					found.Add(new FilePath(file).RelativeFrom(root));
				}
			}
			return found;
		}
	}
}
