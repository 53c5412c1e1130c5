using WMDeploymentLibrary.FileHelper;
using System.IO;
using WMDeploymentLibrary.ManifestData;

namespace WMDeploymentLibrary.Archive {
	/// <summary>
	/// Factory to produce input or output streams for a given path.
	/// 
	/// This allows the streams produced when creating or installing an archive to be piped to completely different sources
	/// the '<see cref="FileStreamFactory"/>' pipes these IO streams directly through the DISK, 
	/// the '<see cref="CompressingArchiver"/>' takes the output of the writing archive and compresses it directly before being sent
	/// to disk,
	/// the '<see cref="UncompressingArchiver"/>' also extracts the data on the fly before writing it to disk.
	/// </summary>
	public interface IStreamFactory {

		/// <returns>An output stream which will either write directly to the given path, or pipe its contents to an extractor</returns>
		Stream CreateOutputStream(FilePath file);

		/// <returns>An input stream that will either read from the given path, or a compressor that reads from the path for the given archive</returns> 
		Stream CreateInputStream(FilePath path);

		/// <summary>Gets the checksum and length of data in the given file (and any decompressed files which may be wrapping it)</summary>
		void StatFile(FilePath path, out long length, out string checksum);

		/// <summary>
		/// Each factory decides what making a directory means for its own target, for example a
		/// real folder on disk.
		/// </summary>
		void EnsureDirectoryIsPresent(FilePath directory);

	}
}
