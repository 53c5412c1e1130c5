/*
 * Minimal stopwatch abstraction that MessageTimer starts, stops and reads in milliseconds.
 */
namespace BrivoBex
{
   public interface IStopWatch
   { void Start();
      void Stop();
      long Milliseconds {get;}
   }
}
