/*
 * Tells whether a character's code is a defined value of SpecialKeys.
 */
using System;

namespace WM5Pearl.PearlUserControls
{
    public static class DeviceChar
    {
        public static bool IsSpecialKey(Char c)
        {
            return Enum.IsDefined(typeof(SpecialKeys), (int) c);
        }
    }
}
