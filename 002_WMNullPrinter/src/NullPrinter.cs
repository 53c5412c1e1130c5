/*
 * Implements IPrinter without printing anything: connect, disconnect and open-port calls succeed
 * without doing anything, and IsReal returns false so callers can tell this printer apart.
 */
using VelreNexInterfaces;

namespace WMNullPrinter
{
    public class NullPrinter : IPrinter
    {
        public NullPrinter()
        {
        }


        public void Print(string doc)
        {
            doc = null;
        }

        public bool IsReal()
        {
            return false;
        }

        public bool DisconnectPrinter()
        {
            return true;
        }

        /// <summary>
        /// Address and port are ignored, so any values report success.
        /// </summary>
        public bool ConnectPrinter(string address, uint COMPort)
        {
            return true;
        }

        public bool OpenPort()
        {
            return true;
        }

        public void ClosePort()
        {
        }

        public bool IsAddressRequired()
        {
            return false;
        }

    }

}
