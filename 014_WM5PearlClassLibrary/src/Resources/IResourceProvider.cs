using System;
using System.Drawing;

namespace WM5PearlClassLibrary.Resources
{
    /// <summary>
    /// Defines the resource provider.
    /// </summary>
    public interface IResourceProvider
    {
        // Methods
        T GetXmlObject<T>(String resourceName);
 
        /// <summary>
        /// Returns the image resource with the specified name.  Each language
        /// has their own set of resource images and there is a separate image
        /// set for non-asian languages.  This method returns returns the
        /// approriate image based on what current language is.
        /// </summary>
        /// <param name="resourceName">Name of the image in resources without
        /// extension.
        /// </param>
        /// <returns>
        /// The image resource.
        /// </returns>
        Image GetImage(String resourceName);
 
    }
}
