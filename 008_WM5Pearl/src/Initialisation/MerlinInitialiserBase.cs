/*
 * Shared startup sequence for the application. Initialise hooks the global unhandled-exception
 * handler, records the main form for error display, stores the version string, loads plugins, and
 * finally calls SetVolume, which subclasses can override. Plugin loading chooses the HTTP facade
 * assembly and class from config, with built-in defaults, and wraps the facade in a status
 * decorator. It adds a monitor decorator when a message listener exists. It also swaps in a real
 * stopwatch factory when the null one is in place, and loads loggers only when they are
 * configured.
 */
using System;
using System.Reflection;
using WM5Pearl.Navigation;
using WM5PearlClassLibrary;
using VelreNexInterfaces;
using VelreNexInterfaces.Logging;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Timing;
using VelreNexMessageLibrary.Transport;
using BrivoBex;
using VelreNexUtilities;
using VelreNexUtilities.PlugIn;

namespace WM5Pearl.Initialisation
{
    public abstract class MerlinInitialiserBase
    {
        public virtual void Initialise(IMainForm mainControl)
        {
            // The handler is hooked first so that exceptions thrown by the later startup steps are
            // reported as well.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Classes.WM5PearlError.MainForm = mainControl;
            SetApplicationVersion();
            LoadPlugins();
            SetVolume();
        }

        protected virtual void SetVolume()
        {
            
        }

        protected static void SetApplicationVersion()
        {
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            string versionMmb = string.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
            Settings.CurrentVersion = versionMmb;
        }

        private static void LoadPlugins()
        {
            // This runs before SetupHttpFacade, which reads MessageListenerSingleton.Instance to
            // decide whether to add the monitor decorator.
            Settings.InitialiseMessageListener();
            string assemblyPath = CommonFunctions.AppPath + "\\" + (Settings.Config.HttpFacadeAssembly ?? "DotNetHttp.dll");
            string className = Settings.Config.HttpFacadeClass ?? "DotNetHttp.DotNetHttpFacade";
            IHttpFacade plugIn = PlugInHelper.LoadPlugIn<IHttpFacade>(assemblyPath, className);
            SetupHttpFacade(plugIn);            

            // The factory is replaced only when it is exactly NullStopWatchFactory; any other
            // factory already set is kept.
            if (MessageTimerSingleton.StopWatchFactory.GetType() == typeof(NullStopWatchFactory))
            {
                MessageTimerSingleton.StopWatchFactory = new StopWatchFactory();
            }

            if (Settings.Config.InfoLevelLogger != null) { LoggingSingleton.Info = PlugInHelper.LoadPlugIn<ILogger>(Settings.Config.InfoLevelLogger); }
            if (Settings.Config.ErrorLevelLogger != null) { LoggingSingleton.Error = PlugInHelper.LoadPlugIn<ILogger>(Settings.Config.ErrorLevelLogger); }
        }

        private static void SetupHttpFacade(IHttpFacade plugIn)
        {
            // The timeout is set on the raw plugin before it is wrapped in decorators.
            SetHttpTimeout(plugIn);
            plugIn = new VelreNexMessageLibrary.Transport.HttpFacadeStatusDecorator(plugIn);
            IMessageListener listener = MessageListenerSingleton.Instance;
            // The monitor decorator wraps the status decorator, so with a listener the order is
            // monitor, then status, then the plugin.
            if (listener != null) { plugIn = new VelreNexMessageLibrary.Transport.HttpFacadeMonitorDecorator(plugIn, listener); }
            HttpFacadeSingleton.HttpFacade = plugIn;
        }

        private static void SetHttpTimeout(IHttpFacade plugIn)
        {
            plugIn.Timeout = MessageSettings.Config.MessageTimeout;
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;

            // Objects that are not Exceptions are not shown.
            if (ex != null)
            {
                Classes.WM5PearlError.ShowError(ex);
            }
        }
    }
}
