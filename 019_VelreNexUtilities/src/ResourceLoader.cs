/*
 * Loads an object from an XML resource embedded in an assembly. It builds the resource name from
 * the assembly, folder and file, opens the stream, and passes it to Serialiser.LoadFrom.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace VelreNexUtilities
{
    public class ResourceLoader
    {
        public static T LoadResource<T>(Assembly resourceAssembly, string directory, string resourceName)
        {
            T result = default(T);
            using (Stream strm = GetResourceStream<T>(resourceAssembly, directory, resourceName))
            {
                // A missing resource throws ApplicationException rather than returning default(T).
                // The stream is disposed by the using block.
                if (strm != null)
                {
                    result = Serialiser.LoadFrom<T>(strm);
                }
                else
                {
                    throw new ApplicationException("There is no xml resource called " + resourceName);
                }                    
            }
            return result;
        }

        static Stream GetResourceStream<T>(Assembly resourceAssembly, string directory, string resourceName)
        {
            string assemblyName = resourceAssembly.GetName().Name;

            // assemblyname.directory.resourcename
            string name = string.Format("{0}.{1}.", assemblyName, directory);

            // GetManifestResourceStream returns null when no resource has that name.
            Stream stream = resourceAssembly.GetManifestResourceStream(name + resourceName);

            return stream;
        }
    }
}
