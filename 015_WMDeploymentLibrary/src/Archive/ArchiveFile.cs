/*
 * Packs a set of files into one archive stream and unpacks such a stream back into a directory.
 * Callers register items with Add. CreateArchive then stats each item through the source factory,
 * serialises the manifest, and writes a 4-byte length prefix, the manifest, and each file's raw
 * bytes back to back in manifest order. UnpackArchive reads the same layout in sequence, using
 * each item's recorded Filesize to find where one file ends, and checks each extracted file
 * against the recorded size and checksum. The read and copy loops share one static buffer.
 */
using DravaBex.Interfaces;
using DravaBex.Meters;

using System;
using System.IO;

using WMDeploymentLibrary.FileHelper;
using WMDeploymentLibrary.Exceptions;
using WMDeploymentLibrary.ManifestData;
using VelreNexUtilities;



namespace WMDeploymentLibrary.Archive
{
    public class ArchiveFile
    {
        //I/O buffer
        private static readonly byte[] buffer = new byte[65536];
        private static readonly int BUFFER_SIZE = 65536;

        //Where to create archive files files from
        private readonly FilePath sourceDirectory;

        /// <summary>
        /// The manifest being built. Its item order is also the order in which file contents are
        /// written and later read back.
        /// </summary>
        private readonly ManifestFile archive = new ManifestFile();

        public ArchiveFile()
        {
            sourceDirectory = new FilePath( "" );
        }
        public ArchiveFile( FilePath sourceDirectory )
        {
            this.sourceDirectory = sourceDirectory;
        }
        /// <summary>
        /// The item is read from sourceDirectory joined with relativePath and stored under that
        /// same relative path; ItemSourcePath reads an empty AlternativeSource as meaning this
        /// case.
        /// </summary>
        public void Add( FilePath relativePath )
        {
            ManifestFileItem newItem = new ManifestFileItem();
            newItem.RelativePath = relativePath.FullPath;
            archive.Items.Add( newItem );
        }
        /// <summary>
        /// The item is read from sourcePath but extracted to destinationPath, so a file can be
        /// stored under a different name or location.
        /// </summary>
        public void Add( FilePath sourcePath, FilePath destinationPath )
        {
            ManifestFileItem item = new ManifestFileItem();
            item.RelativePath = destinationPath.FullPath;
            item.AlternativeSource = sourcePath.FullPath;
            archive.Items.Add( item );
        }
        public void CreateArchive( IStreamFactory source, IStreamFactory destination, FilePath archiveFile )
        {
            // Sizes and checksums must be filled in before the manifest is serialised, because the
            // manifest is written ahead of the file data.
            foreach ( ManifestFileItem item in archive.Items )
            {
                GatherStats( item, source );
            }

            byte[] manifestBlob;
            int manifestLength;
            GetManifestBlob( out manifestBlob, out manifestLength );
            destination.EnsureDirectoryIsPresent( archiveFile.Parent );
            using ( Stream outStream = destination.CreateOutputStream( archiveFile ) )
            {
                // Layout: a 4-byte little-endian manifest length, the manifest bytes, then file
                // contents with no separators between them.
                outStream.Write( IntTo4Byte( manifestLength ), 0, 4 );
                outStream.Write( manifestBlob, 0, manifestLength );

                foreach ( ManifestFileItem item in archive.Items )
                {
                    WriteFile( item, outStream, source );
                }
            }
        }
        private void GetManifestBlob( out byte[] blob, out int bloblength )
        {
            MemoryStream outStream = new MemoryStream();
            Serialiser.SerialiseTo<ManifestFile>( outStream, archive );

            // GetBuffer avoids a copy, but the array can be longer than the data, so the real
            // length is returned separately and only that many bytes are written.
            blob = outStream.GetBuffer();
            bloblength = (int)outStream.Length;
            outStream.Close();
        }

        private void WriteFile( ManifestFileItem file, Stream stream, IStreamFactory sourceStream )
        {
            using ( Stream input = sourceStream.CreateInputStream( ItemSourcePath( file ) ) )
            {
                CopyStream( input, stream );
            }
        }


        private static void CopyStream( Stream input, Stream output )
        {
            long count = 0;
            int bytesRead;
            // Read may return fewer bytes than asked; the loop runs until the input reports zero
            // bytes.
            while ( ( bytesRead = input.Read( buffer, 0, BUFFER_SIZE ) ) > 0 )
            {
                output.Write( buffer, 0, bytesRead );
                count += bytesRead;
            }
            output.Flush();
        }

        private void GatherStats( ManifestFileItem item, IStreamFactory source )
        {
            GatherStats( ItemSourcePath( item ), item, source );
        }
        private FilePath ItemSourcePath( ManifestFileItem item )
        {
            // An empty AlternativeSource means the file lives under sourceDirectory at its archive
            // path; otherwise it is read from the alternative location as given.
            if ( item.AlternativeSource.Equals( string.Empty ) )
                return sourceDirectory.Child( item.RelativePath );
            else
                return new FilePath( item.AlternativeSource );
        }
        /// <summary>
        /// StatFile runs on whichever factory owns the file, so the same routine gives the manifest
        /// values at pack time and the check values at unpack time.
        /// </summary>
        private static void GatherStats( FilePath path, ManifestFileItem item, IStreamFactory source )
        {
            long fileSize;
            string checksum;
            source.StatFile( path, out fileSize, out checksum );
            item.Checksum = checksum;
            item.Filesize = fileSize;
        }

        public static void UnpackArchive( IStreamFactory source, IStreamFactory destination, FilePath archiveFile, FilePath targetDirectory )
        {
            UnpackArchive( source, destination, archiveFile, targetDirectory, new ProgressTracker() );
        }


        public static void UnpackArchive( IStreamFactory source, IStreamFactory destination, FilePath archiveFile, FilePath targetDirectory, IProgress progress )
        {
            using ( ProgressRunner runner = new ProgressRunner( progress, "Unpacking" ) )
            {
                // Two fixed steps cover reading and deserialising the manifest. The step size is
                // then recomputed from the item count, so each extracted file advances progress by
                // one step.
                runner.StepSize = 0.02;
                using ( Stream inputStream = source.CreateInputStream( archiveFile ) )
                {
                    // Read blob length
                    byte[] intLengthBytes = new byte[4];
                    // For example, bytes [44, 1, 0, 0] decode to 300, so the next 300 bytes are
                    // the serialised manifest.
                    inputStream.Read( intLengthBytes, 0, 4 );
                    int bloblength = IntFrom4Byte( intLengthBytes );

                    // Read manifest and deserialise
                    using ( MemoryStream manifestBlobStream = ReadBlob( inputStream, bloblength ) )
                    {
                        runner.Step();
                        ManifestFile archive = Serialiser.LoadFrom<ManifestFile>( manifestBlobStream );
                        runner.Step();

                        runner.SetStepSizeFromRemaining( archive.Items.Count );

                        // Items must be consumed in manifest order because file contents follow
                        // one another with no markers. Each ExtractFile call leaves inputStream at
                        // the start of the next file.
                        foreach ( ManifestFileItem file in archive.Items )
                        {
                            runner.Progress.ActivityName = new FilePath( file.RelativePath ).Filename;
                            ExtractFile( inputStream, file, targetDirectory, destination);
                            runner.Step();
                        }
                    }
                }
            }
        }

        private static void ExtractFile( Stream inputStream, ManifestFileItem item, FilePath targetDirectory, IStreamFactory destination )
        {
            FilePath path = targetDirectory.Child( item.RelativePath );
            // Rejects an entry whose relative path, such as one containing "..", resolves outside
            // targetDirectory. The check runs before any directory or file is created.
            if ( !IsInsideDirectory( targetDirectory, path ) )
            {
                throw new InvalidDataException( "Archive entry lies outside the target directory: " + item.RelativePath );
            }
            destination.EnsureDirectoryIsPresent( path.Parent );

            using ( Stream outputStream = destination.CreateOutputStream( path ) )
            {
                // Exactly Filesize bytes are taken from the shared stream; if the stream is
                // shorter, CopyBlob throws EndOfStreamException.
                CopyBlob( inputStream, outputStream, (int)item.Filesize );
            }

            ManifestFileItem newStats = new ManifestFileItem();
            GatherStats( path, newStats, destination );
            // The written file is stat'ed again through the destination factory, and any size or
            // checksum difference from the manifest aborts the unpack.
            if ( newStats.Filesize != item.Filesize || newStats.Checksum != item.Checksum )
            {
                throw new InvalidDownloadedFileException( path.FullPath, newStats.Filesize, newStats.Checksum, item.Filesize, item.Checksum );
            }
        }

        private static bool IsInsideDirectory( FilePath directory, FilePath path )
        {
            string basePath = Path.GetFullPath( Path.Combine( directory.FullPath, "." ) );
            // The trailing separator stops a sibling such as C:\out2\x from matching the base
            // C:\out\. Combining with "." and calling GetFullPath normalises the directory first.
            if ( !basePath.EndsWith( Path.DirectorySeparatorChar.ToString() ) )
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath( path.FullPath );
            return fullPath.StartsWith( basePath, StringComparison.OrdinalIgnoreCase );
        }

        private static MemoryStream ReadBlob( Stream inputStream, int length )
        {
            byte[] blob = new byte[length];
            int offset = 0;
            // Loops because Read may return fewer bytes than asked; a read of zero before length
            // is reached means the archive is truncated.
            while ( offset < length )
            {
                int read = inputStream.Read( blob, offset, length - offset );
                if ( read <= 0 )
                    throw new EndOfStreamException();
                offset += read;
            }
            MemoryStream stream = new MemoryStream( blob, 0, length );
            return stream;
        }
        private static void CopyBlob( Stream inputStream, Stream outputStream, int length )
        {
            while ( length > 0 )
            {
                // Never asks for more than the bytes left in this file, so the next file's data
                // stays in the stream.
                int toRead = Math.Min( BUFFER_SIZE, length );
                int read = inputStream.Read( buffer, 0, toRead );
                if ( read <= 0 )
                    throw new EndOfStreamException();
                outputStream.Write( buffer, 0, read );
                length -= read;
            }
        }

        private static byte[] IntTo4Byte( int integer )
        {
            byte[] result = new byte[4];
            for ( int i = 0; i < 4; i++ )
            {

                // Least significant byte first: 300 gives 300 % 256 = 44, then 1, so the result is
                // [44, 1, 0, 0].
                result[i] = (byte)( integer % 256 );
                integer = integer / 256;
            }
            return result;
        }
        private static int IntFrom4Byte( byte[] bytes )
        {
            int result = 0;
            // Reverses IntTo4Byte from the most significant byte down: [44, 1, 0, 0] gives 0, 0,
            // 1, then 1 * 256 + 44 = 300.
            for ( int i = 3; i >= 0; i-- )
            {
                result *= 256;
                result += bytes[i];
            }
            return result;
        }

        /// <summary>
        /// Copies each registered source file straight into dest under its relative path,
        /// overwriting existing files, without building an archive or gathering stats.
        /// </summary>
        public void CopyFilesTo( FilePath dest )
        {
            FilePath destinationPath;
            foreach ( ManifestFileItem item in archive.Items )
            {
                destinationPath = dest.Child( item.RelativePath );
                DirectoryHelper.EnsureDirectoryExists( destinationPath.Parent );
                System.IO.File.Copy( ItemSourcePath( item ).FullPath, destinationPath.FullPath, true );

            }
        }
    }
}
