#region Using Directives
using System;
using System.Windows.Forms;

using WM5Pearl.Forms;
#endregion

namespace WM5Pearl
{
    /// <summary>
    /// Program class , which has the entry point <see cref="Main"/>
    /// </summary>
    public static class Program
    {   	
        #region Application entry point

        /// <summary>
        /// The app enty point, all app code gets started here
        /// </summary>
        [MTAThread]
        public static void Main()
        {       
            // Runs MainForm's message loop until the form closes. The thread is marked MTA.
            Application.Run(new MainForm());
        }
		#endregion Application entry point

	} // Class
} // Namespace
