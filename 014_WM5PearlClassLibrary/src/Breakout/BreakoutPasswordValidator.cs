/*
 * Decides whether an entered string unlocks breakout. It compares the string with two built-in
 * PINs or, when a PIN override file is in the application folder, with that file's first line. If
 * the file exists, the override PIN and the secondary PIN pass and the primary PIN is not checked.
 * If it doesn't, the primary and secondary PINs pass. Every comparison goes through
 * CommonFunctions.EqualsNoCase, and the file is looked for again on every call, so adding or
 * removing it takes effect at once.
 */
using System;
using VelreNexInterfaces.Logging;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Breakout
{
    public static class BreakoutPasswordValidator
    {
        private static readonly string primaryPassword = "<PRIMARY_BREAKOUT_PIN>";
        private static readonly string secondaryPassword = "<SECONDARY_BREAKOUT_PIN>";
        private static readonly string PINOVERRIDEFILE = "opin.txt";
        private static Log logger = new Log(typeof(BreakoutPasswordValidator));

        public static bool IsValidBreakoutPassword(string password)
        {
            if (OverridePasswordExists())
            {
                return IsOverridePassword(password) || IsSecondaryBreakoutPassword(password);
            }

            return IsHardcodedPassword(password);
        }

        private static bool OverridePasswordExists()
        {
            string overridePath = GetOverridePath();
            return System.IO.File.Exists(overridePath);
        }

        private static string GetOverridePath()
        {
            // The path is the application folder joined by a backslash to the fixed file name
            // opin.txt.
            return CommonFunctions.AppPath + "\\" + PINOVERRIDEFILE;
        }

        private static bool IsHardcodedPassword(string password)
        {
            return IsPrimaryBreakoutPassword(password) || IsSecondaryBreakoutPassword(password);
        }

        private static bool IsSecondaryBreakoutPassword(string password)
        {
            return CommonFunctions.EqualsNoCase(secondaryPassword, password);
        }

        private static bool IsPrimaryBreakoutPassword(string password)
        {
            return CommonFunctions.EqualsNoCase(primaryPassword, password);
        }

        private static bool IsOverridePassword(string password)
        {
            string overridePath = GetOverridePath();
            
            // Checked again here because the file can disappear after the caller's check. A read
            // failure is logged and counts as no match, which leaves the secondary PIN as the only
            // way through.
            if (OverridePasswordExists())
            {
                try
                {
                    return CommonFunctions.EqualsNoCase(password, ReadFileFirstLine(overridePath));
                }
                catch (Exception e)
                {
                    logger.Error(e, "Couldn't read PIN overide file "+overridePath);
                }
            }
            
            return false;
        }

        private static string ReadFileFirstLine(string file)
        {
            System.IO.FileStream stream = new System.IO.FileStream(file, System.IO.FileMode.Open);
            System.IO.StreamReader reader = new System.IO.StreamReader(stream);
            string result = reader.ReadLine();
            reader.Close();
            return result;
        }
    }
}
