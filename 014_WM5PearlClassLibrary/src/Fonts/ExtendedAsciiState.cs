/*
 * Builder state for extended characters: the first character that is the same in ASCII appends the
 * native font at that index and moves the builder to AsciiState.
 */
using System;

namespace WM5PearlClassLibrary.Fonts
{
    public class ExtendedAsciiState : IPrinterStringBuilderState
    {
        public void ChangeFontIfNecessary(bool sameInAscii, int printerStringIndex, IPrinterStringBuilder builder)
        {
            if (sameInAscii) //i.e. If it is a standard alphanumeric character
            {
                builder.AppendNativeFont(printerStringIndex); 
                builder.State = new AsciiState();
            }
        }

        /// <summary>
        /// Holds no data, so any two instances compare equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return obj is ExtendedAsciiState;
        }
    }
}
