/*
 * Declares one callback taking an index, a flag and the calling builder.
 */
using System;

namespace WM5PearlClassLibrary.Fonts
{
    public interface IPrinterStringBuilderState
    {
        void ChangeFontIfNecessary(bool sameInAscii, Int32 printerStringIndex, IPrinterStringBuilder builder);
    }
}
