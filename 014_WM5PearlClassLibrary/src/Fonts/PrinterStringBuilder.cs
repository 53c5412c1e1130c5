/*
 * Converts printer text into the mapping's encoding one byte at a time. At each position the
 * current state object decides whether to insert a font command. That decision depends on whether
 * the character's ASCII byte equals its byte in the mapped encoding. The constructor does all the
 * work, and ToString returns the finished command string.
 */
using System;
using System.Text;

namespace WM5PearlClassLibrary.Fonts
{
    public class PrinterStringBuilder : IPrinterStringBuilder
    {
        public const string fontPrefix = "! U1 SETLP ";

        /// <summary>
        /// Conversion starts in the ASCII state; states replace it through the State setter while
        /// calling back the Append methods.
        /// </summary>
        private IPrinterStringBuilderState state = new AsciiState();
        private readonly FontLanguageMapping mapping;
        private StringBuilder stringBuilder = new StringBuilder();

        private FontLocations fontLocations = new FontLocations();

        public PrinterStringBuilder(string printerString, FontLanguageMapping mapping)
        {
            this.mapping = mapping;
            // Font locations must be built before conversion, since GetFont reads them whenever a
            // state asks for a font.
            this.fontLocations.ConstructFontLocations(printerString);
            this.ConvertString(printerString);
        }

        public IPrinterStringBuilderState State
        {
            set { this.state = value; }
        }

        public void AppendNativeFont(int printerStringIndex)
        {
            string font = this.GetFont(printerStringIndex);
            if (font != null)
            {
                this.AddFont(font);
            }
        }

        public void AppendMappedFont(int printerStringIndex)
        {
            string font = this.GetFont(printerStringIndex);
            if (font != null)
            {
                this.AddFont(this.mapping.GetMappingForFont(font));
            }
        }

        private string GetFont(int printerStringIndex)
        {
            // Moving the index selects which font CurrentFont reports. A null font means no
            // command is written.
            this.fontLocations.IndexInPrinterString = printerStringIndex;
            return this.fontLocations.CurrentFont;
        }

        private void AddFont(string font)
        {
            // "\\n" appends a literal backslash and n, not a newline character.
            this.stringBuilder.Append(fontPrefix + font + "\\n");
        }

        private void ConvertString(string printerString)
        {
            byte[] unicodeBytes = Encoding.Unicode.GetBytes(printerString);
            // Encoding.ASCII turns characters outside ASCII into '?', so those positions differ
            // from the mapped bytes. For example, 'é' becomes '?' in ASCII but its own byte in a
            // code page that has it, and the state is told the bytes differ.
            byte[] asciiBytes = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, unicodeBytes);
            byte[] mappedBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(this.mapping.Encoding), unicodeBytes);

            for (int index = 0; index < asciiBytes.Length; index++)
            {
                state.ChangeFontIfNecessary(asciiBytes[index] == mappedBytes[index], index, this);
                // ToChar(byte) widens each code-page byte to a char of the same value (0–255), so
                // the builder holds raw bytes as characters.
                stringBuilder.Append(System.Convert.ToChar(mappedBytes[index]));
            }
        }

        public override string ToString()
        {
            return this.stringBuilder.ToString();
        }
    }
}
