/*
 * Pairs a standard font name with the font it maps to. Both are plain read/write properties, and
 * the empty constructor allows creation before either is set.
 */
using System.Xml.Serialization;

namespace WM5PearlClassLibrary.Fonts
{
    public class FontMapping
    {
        private string standardFont;
        private string mappedFont;

        public FontMapping()
        {
        }

        public FontMapping(string stdFont, string mapFont)
        {
            this.standardFont = stdFont;
            this.mappedFont = mapFont;
        }

        #region Properties
        public string StandardFont
        {
            get { return standardFont; }
            set { standardFont = value; }
        }

        public string MappedFont
        {
            get { return mappedFont; }
            set { mappedFont = value; }
        }
        #endregion
    }
}
