/*
 * Printer contract: connect by address and COM port, open and close a port, print a string label.
 */
namespace VelreNexInterfaces
{
    public interface IPrinter
    {
        bool ConnectPrinter(string address, uint COMPort);
        bool DisconnectPrinter();
        bool OpenPort();
        void ClosePort();
        void Print(string label);
        bool IsReal();
        bool IsAddressRequired();
    }
}
