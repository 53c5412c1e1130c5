/*
 * Starts the application. It records the assembly version, reports unhandled exceptions, styles
 * the main form, loads the HTTP plug-in and runs the message loop. Launch does the whole sequence.
 * InitMainControl does only the version, handler and plug-in steps, without styling or running a
 * form. Every reported error goes through GlobalErrorHandler to WM5PearlError.ShowError.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WM5Pearl.Forms;
using WM5Pearl.Classes;
using WM5Pearl.Navigation;
using WM5PearlClassLibrary;
using VelreNexUtilities;
using VelreNexInterfaces;
using VelreNexMessageLibrary.Transport;
using VelreNexUtilities.PlugIn;
using BrivoBex;
using VelreNexMessageLibrary.Timing;

namespace WM5Pearl.Classes
{
    public static class MerlinLauncher
    {
        /// <summary>
        /// Set only by Launch, so MainForm stays null when just InitMainControl has run.
        /// </summary>
        static Form fMain;

        public static Form MainForm { get { return fMain; } }

        public static void Launch(IFormStyler styler)
        {
            fMain = new MainForm();
            Launch( styler, fMain );
        }

        public static void Launch(IFormStyler styler, Form form)
        {
            fMain = form;
            SetApplicationVersion();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            styler.Apply( fMain );
            // The cast throws InvalidCastException, before any plug-in loads, if the form does not
            // implement IMainForm.
            WM5PearlError.MainForm = (IMainForm)fMain;
            LoadPlugins();
            // An exception that escapes the message loop is shown, and then Launch returns.
            try { Application.Run( fMain ); }
            catch (Exception exc) { GlobalErrorHandler( exc ); }
        }

        public static void InitMainControl(IMainForm control)
        {
            SetApplicationVersion();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            LoadPlugins();
        }


        static void SetApplicationVersion()
        {
            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string version = string.Format( "{0}.{1}.{2}", currentVersion.Major, currentVersion.Minor, currentVersion.Build );
            WM5PearlClassLibrary.Settings.CurrentVersion = version;
        }

        static void LoadPlugins()
        {
            // A null config value falls back to the default assembly file or class name. The file
            // is looked for in AppPath.
            String path = CommonFunctions.AppPath + @"\" + (Settings.Config.HttpFacadeAssembly ?? "DotNetHttp.dll");
            String type = Settings.Config.HttpFacadeClass ?? "DotNetHttp.DotNetHttpFacade";
            IHttpFacade facade = PlugInHelper.LoadPlugIn<IHttpFacade>( path, type );
            // The loaded facade is wrapped in the status decorator before it is published in the
            // singleton.
            HttpFacadeSingleton.HttpFacade = new HttpFacadeStatusDecorator( facade );

            // The factory is replaced only while it is still the null one, so a factory set
            // elsewhere is kept.
            if (MessageTimerSingleton.StopWatchFactory.GetType() == typeof( NullStopWatchFactory ))
                MessageTimerSingleton.StopWatchFactory = new StopWatchFactory();

        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception. Such objects are ignored.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                GlobalErrorHandler( ex );
            }
        }

        private static void GlobalErrorHandler(Exception ex)
        {
            WM5PearlError.ShowError( ex );
        }
    }
}
