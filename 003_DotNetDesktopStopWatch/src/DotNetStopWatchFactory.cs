using BrivoBex;

namespace DotNetDesktopStopWatch
{
    /// <summary>
    /// The factory for a Windows stopwatch instance.
    /// </summary>
    public class DotNetStopWatchFactory : IStopWatchFactory
    {
        /// <summary>
        /// Create a new stopwatch instance.
        /// </summary>
        public IStopWatch CreateNewInstance()
        {
            // Each call returns a separate stopwatch, so timings started by different callers
            // never share elapsed time.
            return new DotNetStopWatch();
        }
    }
}
