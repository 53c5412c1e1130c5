/*
 * Forces the device's audio to full volume on Windows CE via coredll. SetVolumeToMax calls
 * Mute(false), which writes the volume registry values, asks the audio system to reload them, and
 * then sets the wave output volume.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace VelreNexUtilities
{
    public static class AudioHelper
    {
        [DllImport("coredll.dll", SetLastError = true)]
        static extern int waveOutSetVolume(IntPtr device, uint volume);

        [DllImport("coredll.dll", SetLastError = true)]
        static extern int AudioUpdateFromRegistry();

        public static void SetVolumeToMax()
        {
            Mute(false);
        }

        static private bool Mute(bool off)
        {
            try
            {
                // The same constant is written to both the Screen and Key values when off is
                // false, and 0 is written when it is true.
                Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Volume", "Screen", off ? 0 : 0x00010002);
                Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Volume", "Key", off ? 0 : 0x00010002);
                // This call runs after both registry writes so the audio system rereads the new
                // values. Any exception makes Mute return false, and SetVolumeToMax ignores that
                // result.
                AudioUpdateFromRegistry();
                // uint.MaxValue sets both 16-bit channel halves to 0xFFFF, which is the maximum
                // for each.
                waveOutSetVolume(IntPtr.Zero, uint.MaxValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
