namespace WM5PearlClassLibrary.Fonts
{
    /// <summary>
    /// Represents an object that builds a printer compatible
    /// string of font and text characters.
    /// </summary>
    public interface IPrinterStringBuilder
    {
        /// <summary>
        /// Sets the current state of the string builder.
        /// </summary>
        IPrinterStringBuilderState State { set; }

        /// <summary>
        /// Appends a native font character to the string being built.
        /// </summary>
        /// <param name="printerStringIndex"> The printer string index 
        /// of the character to amend to the output string. </param>
        void AppendNativeFont( int printerStringIndex );

        /// <summary>
        /// Appends a mapped font (extended ASCII) character to the 
        /// string being built.
        /// </summary>
        /// <param name="printerStringIndex"> The printer string index
        /// of the character to amend to the output string. </param>
        void AppendMappedFont( int printerStringIndex );

    }
}
