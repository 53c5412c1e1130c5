/*
 * Maps one command entry of an XML command list, under a "Command" root, onto plain string
 * properties plus an array of icon locations. The Order values fix the sequence in which elements
 * are written. DamageCommand.LoadCommands picks an entry when its Image matches the current image
 * name, ignoring case, and uses CommandLetter as the key for the new child command.
 */
using System.Xml;
using System.Xml.Serialization;

namespace WM5PearlClassLibrary
{
    [XmlRoot(ElementName = "Command")]
    public class Command
    {
        [XmlElement(ElementName = "Image", Order = 1)]
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        [XmlElement(ElementName = "CommandLetter", Order = 2)]
        public string CommandLetter
        {
            get { return commandLetter; }
            set { commandLetter = value; }
        }

        [XmlElement(ElementName = "NextImage", Order = 3)]
        public string NextImage
        {
            get { return nextImage; }
            set { nextImage = value; }
        }

        /// <summary>
        /// Kept as text; LoadCommands treats the command as an editor command only when this reads
        /// "TRUE" in any letter case, and any other value means false.
        /// </summary>
        [XmlElement(ElementName = "IsEditorCmd", Order = 4)]
        public string IsEditorCmd
        {
            get { return isEditorCmd; }
            set { isEditorCmd = value; }
        }

        [XmlElement(ElementName = "DamageCommand", Order = 5)]
        public string DamageCommand
        {
            get { return damageCommand; }
            set { damageCommand = value; }
        }

        [XmlElement(ElementName = "CommandOptions", Order = 6)]
        public string CommandOptions
        {
            get { return commandOptions; }
            set { commandOptions = value; }
        }

        [XmlElement(ElementName = "IconStyle", Order = 7)]
        public string IconStyle
        {
            get { return iconStyle; }
            set { iconStyle = value; }
        }

        /// <summary>
        /// Written as an IconLocations element that wraps one Location element per entry;
        /// LoadCommands turns each entry's X and Y into a Point.
        /// </summary>
        [XmlArray(ElementName = "IconLocations", Order = 8)]
        [XmlArrayItem(ElementName = "Location")]
        public Location[] IconLocations
        {
            get { return iconLocations; }
            set { iconLocations = value; }
        }

        private string image;
        private string commandLetter;
        private string nextImage;
        private string isEditorCmd;
        private string damageCommand;
        private string commandOptions;
        private string iconStyle;
        private Location[] iconLocations;
    }
}
