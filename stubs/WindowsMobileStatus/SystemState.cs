// Stand-in for Microsoft.WindowsMobile.Status, the handheld operating system's state and
// notification API, which no package serves. Only what 019 ServiceAvailabilityWatcher calls:
// the live count of this machine's network connections and a Changed event raised when it changes.
using System;
using System.Net.NetworkInformation;

namespace Microsoft.WindowsMobile.Status
{
    public enum SystemProperty
    {
        ConnectionsCount
    }

    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; private set; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

    public class SystemState : IDisposable
    {
        private readonly SystemProperty property;
        private ChangeEventHandler changed;

        public SystemState(SystemProperty property, bool batchChanges)
        {
            this.property = property;
        }

        /// <summary>The network interfaces of this machine that are up, loopback aside.</summary>
        public static int ConnectionsCount
        {
            get
            {
                int count = 0;
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        count++;
                }
                return count;
            }
        }

        public event ChangeEventHandler Changed
        {
            add
            {
                if (changed == null)
                    NetworkChange.NetworkAddressChanged += OnAddressChanged;
                changed += value;
            }
            remove
            {
                changed -= value;
                if (changed == null)
                    NetworkChange.NetworkAddressChanged -= OnAddressChanged;
            }
        }

        private void OnAddressChanged(object sender, EventArgs e)
        {
            ChangeEventHandler handler = changed;
            if (handler != null && property == SystemProperty.ConnectionsCount)
                handler(this, new ChangeEventArgs(ConnectionsCount));
        }

        public void Dispose()
        {
            if (changed != null)
                NetworkChange.NetworkAddressChanged -= OnAddressChanged;
            changed = null;
        }
    }
}
