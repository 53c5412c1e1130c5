/*
 * Returns a new StopWatch on each call, exposed through the IStopWatchFactory interface.
 */
using BrivoBex;

namespace VelreNexMessageLibrary.Timing
{
    public class StopWatchFactory : IStopWatchFactory
    {
        public IStopWatch CreateNewInstance()
        {
            return new StopWatch();
        }
    }
}
