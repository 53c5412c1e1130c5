using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Damage.DTO
{
    /// <summary>
    /// Root element for the command XML. Each Command is a repeated element directly under it, with
    /// no wrapper element.
    /// </summary>
    [XmlRoot("CommandList")]
    public class CommandList
    {
        private Command[] commands;

        /// <summary>
        /// Well known damage commands. 
        /// 
        /// Used to map damage commands to vehicle character paths lookups.
        /// </summary>
        [XmlElement("Command")]
        public Command[] Commands
        {
            get { return commands; }
            set { commands = value; }
        }
    }
}
