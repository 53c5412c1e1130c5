using System.Diagnostics;
using BrivoBex;

namespace DotNetDesktopStopWatch
{
    /// <summary>
    /// A representation of a stopwatch using the .NET Stopwatch class.
    /// </summary>
    public class DotNetStopWatch : IStopWatch
    {
        /// <summary>
        /// Created stopped with zero elapsed time; readonly keeps one underlying watch for the
        /// instance's lifetime.
        /// </summary>
        private readonly Stopwatch systemWatch = new Stopwatch();

        /// <summary>
        /// Start counting the elapsed time.
        /// </summary>
        public void Start()
        {
            // Calling Start again while running has no effect; after Stop it resumes, adding to
            // the earlier total.
            systemWatch.Start();
        }

        /// <summary>
        /// Stop counting the elapsed time.
        /// </summary>
        public void Stop()
        {
            // Stop keeps the elapsed total rather than clearing it.
            systemWatch.Stop();
        }

        /// <summary>
        /// Get the elapsed time in milliseconds.
        /// </summary>
        public long Milliseconds => systemWatch.ElapsedMilliseconds;
    }
}
