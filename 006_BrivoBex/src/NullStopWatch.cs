/*
 * Stopwatch that records nothing: Start and Stop do nothing, and elapsed time is always 0.
 */
namespace BrivoBex
{
   public class NullStopWatch : IStopWatch
   { public void Start()
      {
      }
      public void Stop()
      {
      }
      public long Milliseconds { get { return 0; } }
   }
}
