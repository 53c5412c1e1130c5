/*
 * Holds one file-set section of an install file as three path strings: origin, source and
 * destination. They are plain read-write properties with no checks and default to null. The class
 * also inherits whatever ConfigurationDependentElement provides.
 */
using WMDeploymentLibrary.Parser;

namespace WMDeploymentLibrary.Install
{
    /// <remarks>
    /// Section of the Install file with all paths relative to the currect install file itself
    /// </remarks>
    public class FileSet : ConfigurationDependentElement
    {
        #region Private class members
        private string source;
        private string destination;
        private string origin;
        #endregion
        #region Constructors
        public FileSet() {}
        #endregion
        #region Public Properties
        
        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        public string Destination
        {
            get { return destination; }
            set { destination = value; }
        }
        #endregion

    }
}
