/*
 * Abstract base for IResourceProvider implementations: subclasses return a typed object or an
 * Image per resource name, sharing two directory-name constants.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Resources
{
    public abstract class BaseResourceProvider : IResourceProvider 
    {
        protected const String ImageDirectory = "Images";
        protected const String XmlDirectory = "Data";

        public abstract T GetXmlObject<T>(String resourceName);

        public abstract Image GetImage(String resourceName);
    }
}
