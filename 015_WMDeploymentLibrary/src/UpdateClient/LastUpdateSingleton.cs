/*
 * Keeps one LastUpdate record. It is loaded from LastUpdate.xml in the application directory on
 * first use of the class, or created empty when that file is absent, and Save writes it back to
 * the same file.
 */
using System.IO;
using System.Xml.Serialization;

using VelreNexUtilities;


namespace WMDeploymentLibrary.UpdateClient
{
	public static class LastUpdateSingleton
	{
		private static LastUpdate instance;
		private const string LAST_UPDATE_FILE = "LastUpdate.xml";

		/// <summary>
		/// An exception while loading here surfaces as a TypeInitializationException on any use of
		/// the class.
		/// </summary>
		static LastUpdateSingleton()
		{
			if (File.Exists(LastUpdateFilePath.FullPath))
			{
				instance = Serialiser.Load<LastUpdate>(LastUpdateFilePath.FullPath);
			}
			else
			{
				instance = new LastUpdate();
			}
		}

		public static LastUpdate Instance { get { return instance; } }

		public static string Path { get { return LastUpdateFilePath.FullPath; } }

		private static FileHelper.FilePath LastUpdateFilePath
		{
			get
			{
				return FileHelper.FilePath.AppPath.Child(LAST_UPDATE_FILE);
			}
		}

		public static void Save()
		{
			Serialiser.Save<LastUpdate>(LastUpdateFilePath.FullPath, instance);
		}
	}
}
