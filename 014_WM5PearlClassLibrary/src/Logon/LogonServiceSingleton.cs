namespace WM5PearlClassLibrary.Logon
{
    /// <summary>
    /// Holds one process-wide logon service, starting as a new LogonService, which callers can
    /// replace through the setter.
    /// </summary>
    public static class LogonServiceSingleton
    {
        private static ILogonServiceFacade logonService = new LogonService();

        public static ILogonServiceFacade LogonService
        {
            get { return logonService; }
            set { logonService = value; }
        }
    }
}
