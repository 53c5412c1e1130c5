/*
 * Computes a file's SHA-1 hash and returns it as an uppercase hexadecimal string, so files on disk
 * can be compared with recorded checksums. One hasher instance is shared by every call.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using WMDeploymentLibrary.FileHelper;

namespace WMDeploymentLibrary.Checksum
{
    public class ChecksumCompute
    {
        static readonly SHA1Managed cryto = new SHA1Managed();      

        public static string ComputeChecksum(string fullPath)
        {
            string hash;
            FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
            hash = BytesToString(cryto.ComputeHash(fs));
            fs.Close();

            return hash;
        }

        static string BytesToString(byte[] bytes)
        {
            StringBuilder format = new StringBuilder();

            string characters;
            foreach (byte character in bytes)
            {
                // X2 gives two uppercase hex digits per byte, so 0x0A becomes "0A" and a 20-byte
                // SHA-1 hash becomes 40 characters.
                characters = character.ToString("X2");
                format.Append(characters);
            }

            return format.ToString();
        }
    }
}
