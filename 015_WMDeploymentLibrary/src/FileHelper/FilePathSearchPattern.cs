namespace WMDeploymentLibrary.FileHelper
{
	/// <summary>
	/// A file name or path pattern with the wildcards * and ?, as the deploy configuration keeps
	/// it (DeployVersion.Exclusions).
	/// </summary>
	public class FilePathSearchPattern
	{
		private string pattern;

		public string Pattern
		{
			get { return pattern; }
			set { pattern = value; }
		}
	}
}
