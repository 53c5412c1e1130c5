/*
 * Factory returning a new do-nothing stopwatch on every call.
 */
namespace BrivoBex
{
   public class NullStopWatchFactory : IStopWatchFactory
   { public IStopWatch CreateNewInstance()
      {
         return new NullStopWatch();
      }
   }
}
