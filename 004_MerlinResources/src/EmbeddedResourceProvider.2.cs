namespace MerlinResources
{
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using WM5PearlClassLibrary.Resources;
    using VelreNexUtilities;

    /// <summary>
    /// Provides access to resources embedded in assemblies
    /// </summary>
    public class EmbeddedResourceProvider : BaseResourceProvider
    {
        #region Assembly fields

        static readonly Assembly Assembly;
        static readonly string ImageResourcePrefix;
        static readonly string XmlResourcePrefix;
        #endregion

        #region Construction
        /// <summary>
        /// Initialize the <c>EmbeddedResourceProvider</c>
        /// </summary>
        static EmbeddedResourceProvider()
        {
            // Resources are read only from the assembly holding this class, not from the caller's.
            Assembly = typeof(EmbeddedResourceProvider).Assembly;
            string assemblyName = Assembly.GetName().Name;
            // Embedded resource names are the default namespace plus the folder, joined by dots.
            // This prefix assumes the default namespace equals the assembly name, e.g.
            // "MerlinResources" and "logo.png" give "MerlinResources.Images.logo.png".
            ImageResourcePrefix = MakePrefix(assemblyName, @"Images");
            XmlResourcePrefix = MakePrefix(assemblyName, @"Data");
        }


        /// <summary>
        /// Make a (namespace) prefix, dependent on the assembly we are in.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="directory"></param>
        private static string MakePrefix(string assembly, string directory)
        {
            return string.Format("{0}.{1}.", assembly, directory);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Return the specified image.
        /// </summary>
        /// <param name="resourceName">The image name</param>
        public override Image GetImage(string resourceName)
        {
            // The stream is not disposed here because Image.FromStream needs it kept open for as
            // long as the image is used.
            Stream stream = Assembly.GetManifestResourceStream(ImageResourcePrefix + resourceName);
            if(stream != null)
                return Image.FromStream(stream);

            throw new System.ApplicationException(string.Format("There is no image resource called {0}", resourceName));
        }


        /// <summary>
        /// Return an object from the embedded Xml file.
        /// </summary>
        /// <typeparam name="T">The object type</typeparam>
        /// <param name="resourceName">The Xml file name</param>
        public override T GetXmlObject<T>(string resourceName)
        {
            Stream stream = Assembly.GetManifestResourceStream(XmlResourcePrefix + resourceName);
            if(stream != null)
            {
                // Unlike images, the stream is closed once the object has been read.
                using(stream)
                    return Serialiser.LoadFrom<T>(stream);
            }

            throw new System.ApplicationException(string.Format("There is no xml resource called {0}", resourceName));
        }
        #endregion
    }
}
