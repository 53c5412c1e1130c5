/*
 * Compresses a file into a zlib stream, or pushes a file's bytes back through a zlib output stream
 * into a destination file. Both directions copy in fixed-size chunks through CopyStream, which
 * reports byte-level progress to the supplied IProgress.
 */
using System;

using DravaBex.Meters;
using DravaBex.Interfaces;
using WMDeploymentLibrary.FileHelper;


namespace WMDeploymentLibrary.Compression
{
	public class Compressor
	{
		static readonly int BUFFER_SIZE = 20000;

		public static void Compress(FilePath sourceFile, FilePath destPath, IProgress progress)
		{
			// -1 means default compression level

			using (System.IO.FileStream destStream = new System.IO.FileStream(destPath.FullPath, System.IO.FileMode.Create))
			using (zlib.ZOutputStream outStream = new zlib.ZOutputStream(destStream, -1))
			using (System.IO.FileStream sourceStream = new System.IO.FileStream(sourceFile.FullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				// The using blocks dispose in reverse order, so the zlib stream is closed and can
				// finish writing into destStream before destStream itself closes.
				CopyStream(sourceStream, outStream, progress);
			}
		}

		public void Decompress(FilePath sourceFile, FilePath destFile, IProgress progress)
		{
			using (System.IO.FileStream destStream = new System.IO.FileStream(destFile.FullPath, System.IO.FileMode.Create))
			using (zlib.ZOutputStream inflateStream = new zlib.ZOutputStream(destStream))
			using (System.IO.FileStream sourceStream = new System.IO.FileStream(sourceFile.FullPath, System.IO.FileMode.Open))
			{
				CopyStream(sourceStream, inflateStream, progress);
			}
		}

		private static void CopyStream(System.IO.Stream input, System.IO.Stream output, IProgress progress)
		{
			using (ProgressRunner meter = new ProgressRunner(progress, "Copying"))
			{
				byte[] buffer = new byte[BUFFER_SIZE];
				long numberOfBytesCopiedSoFar = 0;
				int numberOfBytesRead;
				// Progress is cumulative bytes against input.Length. A 50000-byte file reads
				// 20000, 20000, then 10000, reporting 20000, 40000 and 50000 of 50000, and a Read
				// of 0 ends the loop.
				while ((numberOfBytesRead = input.Read(buffer, 0, BUFFER_SIZE)) > 0)
				{
					output.Write(buffer, 0, numberOfBytesRead);
					numberOfBytesCopiedSoFar += numberOfBytesRead;
					meter.SetProgress(numberOfBytesCopiedSoFar, input.Length);
				}
				output.Flush();
			}
		}
	}
}
