/*
 * Describes one step of the damage image browser as read and written by XmlSerializer: the image
 * shown, the letter that selects the command, the image it leads to, editor and damage command
 * data, an icon style and the icon positions. The Order values fix the element sequence in the
 * XML, so the file that feeds this type must list the elements in that order.
 */
using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Damage.DTO
{
    [XmlRoot(ElementName="Command")]
    public class Command
    {
        private string image;
        [XmlElement(ElementName = "Image", Order=1)]
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        private string commandLetter;
        [XmlElement(ElementName = "CommandLetter", Order=2)]
        public string CommandLetter
        {
            get { return commandLetter; }
            set { commandLetter = value; }
        }

        private string nextImage;
        [XmlElement(ElementName = "NextImage", Order=3)]
        public string NextImage
        {
            get { return nextImage; }
            set { nextImage = value; }
        }

        /// <summary>
        /// Held and serialized as a number, not a boolean, so the XML carries a numeric IsEditorCmd
        /// element.
        /// </summary>
        private int isEditorCmd;
        [XmlElement(ElementName="IsEditorCmd", Order=4)]
        public int IsEditorCmd
        {
            get { return isEditorCmd; }
            set { isEditorCmd = value; }
        }

        private string damageCommand;
        [XmlElement(ElementName="DamageCommand", Order=5)]
        public string DamageCommand
        {
            get { return damageCommand; }
            set { damageCommand = value; }
        }

        private string commandOptions;
        [XmlElement(ElementName="CommandOptions", Order=6)]
        public string CommandOptions
        {
            get { return commandOptions; }
            set { commandOptions = value; }
        }

        private string iconStyle;
        [XmlElement(ElementName="IconStyle", Order=7)]
        public string IconStyle
        {
            get { return iconStyle; }
            set { iconStyle = value; }
        }

        /// <summary>
        /// Serialized as an IconLocations wrapper element with one Location child per array item;
        /// when the wrapper is absent from the XML the array keeps its default of null.
        /// </summary>
        private Location[] iconLocations;
        [XmlArrayItem(ElementName="Location")]
        [XmlArray(ElementName="IconLocations", Order=8)]
        public Location[] IconLocations
        {
            get { return iconLocations; }
            set { iconLocations = value; }
        }
    }
}
