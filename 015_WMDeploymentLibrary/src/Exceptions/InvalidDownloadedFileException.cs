/*
 * Exception for a downloaded file that fails validation, with a message naming the check that
 * failed.
 */
using VelreNexUtilities;

namespace WMDeploymentLibrary.Exceptions
{
	public class InvalidDownloadedFileException:BasePearlException
	{
		public InvalidDownloadedFileException(string file, long size, string checksum, long expectedSize, string expectedChecksum)
			: base(file + " download failed " + ValidationError(size, checksum, expectedSize, expectedChecksum) + " validation.")
		{
		}

		/// <summary>
		/// Size is checked before checksum, so a file wrong in both reports 'length'. When both
		/// match the result is 'unknown', and the checksum comparison is case-sensitive.
		/// </summary>
		private static string ValidationError(long size, string checksum, long expectedSize, string expectedChecksum)
		{
			if (size != expectedSize)
			{
				return "length";
			}
			else if (checksum != expectedChecksum)
			{
				return "checksum";
			}

			return "unknown";
		}
	}
}
