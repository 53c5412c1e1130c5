/*
 * Picks one resource provider for the process in the static constructor. It loads the plug-in
 * named by the ResourceProviderAssembly and ResourceProviderClass settings from the application
 * folder. It uses FileResourceProvider when either setting is missing or cannot be read.
 */
using System;
using VelreNexUtilities;
using VelreNexUtilities.PlugIn;

namespace WM5PearlClassLibrary.Resources
{
    public static class ResourceProviderSingleton
    {
        private static readonly IResourceProvider Provider;

        static ResourceProviderSingleton()
        {
            string dll = null;
            string classPath = null;

            try
            {
                dll = CommonFunctions.AppPath + "\\" + Settings.Config.ResourceProviderAssembly;

                classPath = Settings.Config.ResourceProviderClass;
            }
            catch (Exception)
            {
            }

            // Any exception while reading settings is swallowed, leaving one or both values null,
            // which selects the file provider.
            if (string.IsNullOrEmpty(dll) || string.IsNullOrEmpty(classPath))
            {
                Provider = new FileResourceProvider();
            }
            else
            {
                // An exception here escapes the static constructor, and Instance would then throw
                // TypeInitializationException.
                Provider = PlugInHelper.LoadPlugIn<IResourceProvider>(dll, classPath);
            }
        }

        public static IResourceProvider Instance
        {
            get { return Provider; }
        }
    }
}
