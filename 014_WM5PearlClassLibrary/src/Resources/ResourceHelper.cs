/*
 * Fetches an image by name from the resource provider singleton. Any exception, including one from
 * a missing provider, is turned into null, so callers must check for null.
 */
using System.Drawing;

namespace WM5PearlClassLibrary.Resources
{
    public static class ResourceHelper
    {
        public static Image SafeGetImage(string name)
        {
            try
            {
                return ResourceProviderSingleton.Instance.GetImage(name);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
