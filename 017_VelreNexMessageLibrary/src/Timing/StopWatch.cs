/*
 * Measures whole milliseconds between Start and Stop using HiResDateTime.Now.
 */
using System;
using VelreNexUtilities;
using BrivoBex;

namespace VelreNexMessageLibrary.Timing
{
    public class StopWatch : IStopWatch
    {
        DateTime? time = null;
        long elapsed = 0;

        public void Start()
        {
            elapsed = 0;
            time = HiResDateTime.Now;
        }

        public void Stop()
        {
            // A Stop with no prior Start, or a second Stop, leaves Milliseconds at zero, because
            // elapsed resets first and time is cleared after use.
            elapsed = 0;
            if (time != null)
            {
                DateTime now = HiResDateTime.Now;
                // The cast drops the fraction, so 12.9 ms reads as 12.
                elapsed = (long)(now - time.Value).TotalMilliseconds;
                time = null;
            }
        }

        public long Milliseconds { get { return elapsed; } }
    }
}
