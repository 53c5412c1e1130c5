/*
 * Serves XML data and images embedded in this same assembly, finding each by a manifest name built
 * from the assembly name, a folder word and the caller's resource name. The prefixes are computed
 * once in the static constructor and shared by both lookups. A missing resource throws
 * ApplicationException instead of returning null.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;

using WM5PearlClassLibrary.Resources;


namespace MerlinResources {
    public class EmbeddedResourceProvider : BaseResourceProvider {
        private static readonly Assembly Assembly;
        private static readonly string ImageResourcePrefix;
        private static readonly string XmlResourcePrefix;

        static EmbeddedResourceProvider() {
            Assembly = typeof(EmbeddedResourceProvider).Assembly;

            string assemblyName = Assembly.GetName().Name;
            // For an assembly named MerlinResources, "logo.png" resolves to
            // "MerlinResources.Images.logo.png".
            ImageResourcePrefix = MakePrefix(assemblyName, "Images");
            XmlResourcePrefix = MakePrefix(assemblyName, "Data");
        }

        private static string MakePrefix(string assembly, string directory) {
            return string.Format("{0}.{1}.", assembly, directory);
        }

        public override void LoadXmlDataSet(DataSet dataSet, string resourceName) {
            Stream stream = Assembly.GetManifestResourceStream(XmlResourcePrefix + resourceName);
            if (stream != null) {
                using (stream) {
                    // The schema is inferred from the XML itself, so tables and columns follow the
                    // document's structure.
                    dataSet.ReadXml(stream, XmlReadMode.InferSchema);
                }
            }
            else {
                throw new ApplicationException(string.Format("There is no xml resource called {0}", resourceName));
            }
        }

        public override Image GetImage(string resourceName) {
            Stream stream = Assembly.GetManifestResourceStream(ImageResourcePrefix + resourceName);
            if (stream != null) {
                // The stream stays open, since Image.FromStream needs it alive for the image's
                // lifetime.
                return Image.FromStream(stream);
            }
            else {
                throw new ApplicationException(string.Format("There is no image resource called {0}", resourceName));
            }
        }
    }
}
