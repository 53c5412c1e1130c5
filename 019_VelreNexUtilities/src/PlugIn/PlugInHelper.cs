/*
 * Loads a plug-in by creating a named class from an assembly file and casting it to T.
 */
using System.Reflection;

namespace VelreNexUtilities.PlugIn
{
    public static class PlugInHelper
    {
        public static T LoadPlugIn<T>(string assemblyName, string className)
        {
            Assembly a = Assembly.LoadFrom(assemblyName);
            // CreateInstance returns null when className isn't found, so a reference-type T then
            // comes back as null.
            return (T)a.CreateInstance(className);
        }

        public static T LoadPlugIn<T>(PluginDefinition definition)
        {
            return LoadPlugIn<T>(definition.Assembly, definition.ClassName);
        }
    }
}
