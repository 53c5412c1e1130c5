/*
 * Reports whether a remote server is reachable by raising NetworkStatusDetermined with a boolean.
 * After Start, a background thread probes the URL every 15 seconds. On Windows CE 5.0 or later
 * each check also requires at least one active connection, and a change in the connection count
 * triggers an extra immediate check. Start and Stop share a lock and a started flag, so repeated
 * calls do nothing. Stop aborts the polling thread and prepares a new one so the watcher can start
 * again, while Dispose aborts it and releases the connection-count monitor.
 */
using System;
using System.Threading;
using Microsoft.WindowsMobile.Status;
using System.Net;

namespace VelreNexUtilities {
    public class ServiceAvailabilityWatcher : IDisposable {

        /// <summary>
        /// Milliseconds, so the polling thread waits 15 seconds between checks.
        /// </summary>
        private const int sleepTimeBetweenConnectTries = 15000;
        private SystemState connectionsCountMonitor;
        private Uri remoteServerUrl;
        private Thread checkNetworkStateThread;
        private bool started;
        private object startStopLock = new object();
        private bool disposed = false;

        public ServiceAvailabilityWatcher(string remoteServerUrl) {

            this.remoteServerUrl = new Uri(remoteServerUrl);
            if (this.EnvironmentSupportsNetworkStatus) {
                this.connectionsCountMonitor = new SystemState(SystemProperty.ConnectionsCount, false);
            }
            this.checkNetworkStateThread = new Thread(new ThreadStart(this.DetermineNetworkState));

        }

        public void Start() {

            lock (this.startStopLock) {
                if (!this.started) {
                    if (this.EnvironmentSupportsNetworkStatus) {
                        this.connectionsCountMonitor.Changed += new ChangeEventHandler(this.NetworkWatcher_Changed);
                    }
                    // Background so a running poll does not keep the process alive on exit.
                    this.checkNetworkStateThread.IsBackground = true;
                    this.checkNetworkStateThread.Start();
                    this.started = true;
                }
            }
        }

        public void Stop() {

            lock (this.startStopLock) {
                if (this.started) {                    
                    if (this.EnvironmentSupportsNetworkStatus) {
                        this.connectionsCountMonitor.Changed -= new ChangeEventHandler(this.NetworkWatcher_Changed);
                    }
                    this.checkNetworkStateThread.Abort();
                    // A started Thread cannot be restarted, so a fresh one replaces the aborted
                    // one for the next Start.
                    this.checkNetworkStateThread = new Thread(new ThreadStart(this.DetermineNetworkState));
                    this.started = false;
                }
            }
        }


        private void NetworkWatcher_Changed(object sender, ChangeEventArgs args) {

            // Dispose sets the thread to null, so change notifications arriving after disposal
            // produce no event.
            if (this.checkNetworkStateThread != null) {
                this.OnNetworkStatusDetermined((SystemState.ConnectionsCount > 0) && this.IsUrlReachable());
            }
        }

        private void DetermineNetworkState() {

            try {
                // Runs until Stop or Dispose aborts the thread; the resulting ThreadAbortException
                // is caught so the abort ends the loop quietly.
                while (true) {
                    bool isConnected;

                    // Same rule as the change handler: on supported systems a zero connection
                    // count yields false without contacting the server.
                    if (this.EnvironmentSupportsNetworkStatus) {
                        isConnected = (SystemState.ConnectionsCount > 0) && this.IsUrlReachable();
                    } else {
                        isConnected = this.IsUrlReachable();
                    }

                    this.OnNetworkStatusDetermined(isConnected);
                    Thread.Sleep(sleepTimeBetweenConnectTries);
                }                
            } catch (ThreadAbortException) {
            }
        }

        public bool IsUrlReachable() {
            bool result = false;

            WebRequest request = null;
            WebResponse response = null;

            // WebException is a SystemException, so failed requests leave result false instead of
            // throwing.
            try {
                request = WebRequest.Create(this.remoteServerUrl);
                response = request.GetResponse();
                // Reachable only if the response declares a body longer than zero bytes; an empty
                // or unknown-length response gives false.
                result = (response.ContentLength > 0);
            } catch (SystemException) {
            } finally {
                if (response != null) {
                    response.Close();
                }
            }


            return result;
        }

        private bool EnvironmentSupportsNetworkStatus {
            get {
                // True only on Windows CE version 5.0 or newer; elsewhere no monitor is created
                // and only the URL probe decides.
                return (Environment.OSVersion.Version >= new Version("5.0")) && (Environment.OSVersion.Platform == PlatformID.WinCE);
            }
        }

        public event NetworkStatusDeterminedDelegate NetworkStatusDetermined;
        public delegate void NetworkStatusDeterminedDelegate(object sender, NetworkStatusDeterminedEventArgs eventArgs);

        private void OnNetworkStatusDetermined(bool networkIsAvailable) {

            // With no subscribers the computed status is discarded.
            if (this.NetworkStatusDetermined != null) {
                this.NetworkStatusDetermined(this, new NetworkStatusDeterminedEventArgs(networkIsAvailable));
            }
        }


        ~ServiceAvailabilityWatcher() {

            this.Dispose(false);
        }

        /// <summary>
        /// The module releases the resources associated with the core watcher.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {

            // The flag makes repeated Dispose calls do nothing; the finalizer path passes false
            // and touches no managed objects.
            if (!this.disposed) {
                if (disposing) {
                    if (this.checkNetworkStateThread != null) {
                        this.checkNetworkStateThread.Abort();
                        this.checkNetworkStateThread = null;
                    }
                    if (this.connectionsCountMonitor != null) {
                        this.connectionsCountMonitor.Changed -= new ChangeEventHandler(this.NetworkWatcher_Changed);
                        this.connectionsCountMonitor.Dispose();
                        this.connectionsCountMonitor = null;
                    }
                }
            }
            this.disposed = true;
        }


        /// <summary>
        /// Carries the result of one check: true when the server answered with content.
        /// </summary>
        public class NetworkStatusDeterminedEventArgs : EventArgs {
            private bool networkIsAvailable;

            public bool NetworkIsAvailable {
                get { return this.networkIsAvailable; }
                private set { this.networkIsAvailable = value; }
            }

            public NetworkStatusDeterminedEventArgs(bool networkIsAvailable) {
                this.NetworkIsAvailable = networkIsAvailable;
            }
        }
    }
}
