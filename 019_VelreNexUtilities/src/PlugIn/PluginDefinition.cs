/*
 * Holds the pair of strings that identifies a plugin. It can be built from the constructor or by
 * setting properties after parameterless construction, in which case both values start null.
 */
namespace VelreNexUtilities.PlugIn
{
    public class PluginDefinition
    {
        private string assembly;
        private string className;

        public PluginDefinition()
        {
        }

        /// <summary>
        /// Values are stored as given, with no check for null or empty.
        /// </summary>
        public PluginDefinition(string assembly, string className)
        {
            this.assembly = assembly;
            this.className = className;
        }

        public string Assembly
        {
            get
            {
                return this.assembly;
            }
            set
            {
                this.assembly = value;
            }
        }

        public string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                this.className = value;
            }
        }
    }
}
