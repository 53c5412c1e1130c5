using System.Xml.Serialization;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// List of Damage Commands
    /// </summary>
    [XmlRoot(ElementName = "CommandList")]
    public class CommandList {
        /// <summary>
        /// Null when the XML holds no Command elements, since the serializer only creates the array
        /// if one is found.
        /// </summary>
        private Command[] commands;
        /// <summary>
        ///     command text
        /// </summary>
        [XmlElement(ElementName = "Command")]
        public Command[] Commands {
            get { return commands; }
            set { commands = value; }
        } // Commands
    } // public class CommandList
} // namespace WM5PearlClassLibrary
