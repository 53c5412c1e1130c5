// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the command line entry, `mono MerlinServer.exe <port> [seedfile]`.
using System;
using System.Globalization;
using System.Threading;

namespace MerlinServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono MerlinServer.exe <port> [seedfile]");
                return 2;
            }
            var server = new ReplacementServer();
            try
            {
                server.Start(port, args.Length > 1 ? args[1] : null);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("MerlinServer could not start: " + e.Message);
                return 1;
            }
            Console.WriteLine("MerlinServer listening on " + port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
