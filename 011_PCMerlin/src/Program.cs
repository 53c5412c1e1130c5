/*
 * Starts the desktop application by checking the command line for two flag words, then opening
 * MainForm with the results and running its message loop until the form closes.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Initialisation;
using WM5PearlClassLibrary;
using PCMerlin.Properties;
using WM5Pearl.Navigation;

namespace PCMerlin
{
    static class Program
    {
        private const string ResetDeviceId = "RESET";
        private const string AutoUpdateStarted = "AUTOUPDATESTARTED";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool reset = ArgumentIsPassed(args, PCMerlin.Program.ResetDeviceId);
            bool autoUpdateStarted = PCMerlin.Program.ArgumentIsPassed(args, PCMerlin.Program.AutoUpdateStarted);

            System.Windows.Forms.Application.Run(new PCMerlin.MainForm(reset, autoUpdateStarted)); 
            
        }

        /// <summary>
        /// Returns true if any argument equals arg ignoring case, by upper-casing both sides, so
        /// "reset" matches RESET; an empty args array gives false.
        /// </summary>
        private static bool ArgumentIsPassed(string[] args, string arg)
        {
            bool rtn = false;

            foreach (string scratch in args)
            {
                if (scratch.ToUpper().Equals(arg.ToUpper()))
                {
                    rtn = true;
                    break;
                }
            }

            return rtn;
        }

    }

    
}
