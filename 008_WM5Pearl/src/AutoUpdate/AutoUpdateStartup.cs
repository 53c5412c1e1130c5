/*
 * Reads an auto-update path from an XML config file. CanAutoUpdate is true only when that path is
 * non-empty. Any exception while loading returns an instance with a null path, so auto-update
 * stays off.
 */
using VelreNexUtilities;
using System.Xml.Serialization;

namespace WM5Pearl.AutoUpdate
{
    public class AutoUpdateStartup
    {
        private string path;

        public AutoUpdateStartup(){}

        public string Path
        {
          get { return path; }
          set { path = value; }
        }

        [XmlIgnore]
        public bool CanAutoUpdate
        {
          get { return Path != null && Path != string.Empty;  }
        }

        public static AutoUpdateStartup FromConfig(string file)
        {
          try
          {
            return Serialiser.Load<AutoUpdateStartup>(file);
          }
          catch
          {
            return new AutoUpdateStartup();
          }
        }
    }
}
