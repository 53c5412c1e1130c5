/*
 * Loads XML-serialized objects and images from two folders under the application path. The static
 * constructor builds both path prefixes once from CommonFunctions.AppPath and the base class's
 * ImageDirectory and XmlDirectory. Each lookup joins a prefix with the resource name, checks that
 * the file exists and throws ApplicationException naming the full path when it does not.
 */
using System;
using System.Drawing;
using System.IO;
using VelreNexUtilities;
using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Resources
{
    public class FileResourceProvider : BaseResourceProvider
    {
        private static readonly string ImageResourcePrefix;

        private static readonly string XmlResourcePrefix;

        static FileResourceProvider()
        {
            // Prefixes end in a backslash, so resourceName is appended directly and may itself
            // name a subfolder.
            FileResourceProvider.ImageResourcePrefix = String.Format( "{0}\\{1}\\", CommonFunctions.AppPath, ImageDirectory );
            FileResourceProvider.XmlResourcePrefix = String.Format("{0}\\{1}\\", CommonFunctions.AppPath, XmlDirectory);
        }

        #region IResourceProvider Members

        /// <summary>
        /// Gets the XML object of type T from the filesystem.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns></returns>
        public override T GetXmlObject<T>( string resourceName )
        {
            string resourceFullPath = FileResourceProvider.XmlResourcePrefix + resourceName;
            if (!File.Exists(resourceFullPath))
            {
                throw new ApplicationException(string.Format("There is no xml file {0}", resourceFullPath));
            }
            return Serialiser.Load<T>(resourceFullPath);
        }

        /// <summary>
        /// Gets an image from the filesystem.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns></returns>
        public override Image GetImage( string resourceName )
        {
            string resourceFullPath = FileResourceProvider.ImageResourcePrefix + resourceName;
            if (!File.Exists(resourceFullPath))
            {
                throw new ApplicationException(string.Format("There is no image file {0}", resourceFullPath));
            }
            // The caller owns the returned Bitmap and its Dispose.
            return new Bitmap( resourceFullPath );
        }

        #endregion
    }
}
