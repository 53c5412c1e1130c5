/*
 * Contract to query, open and close a connection; Connect returns success.
 */
namespace VelreNexInterfaces
{
    public interface IConnection
    {
        bool IsConnected();

        bool Connect();

        void Disconnect();
    }
}
