/*
 * Creates stopwatches; MessageTimer asks it for a fresh one on each start.
 */
namespace BrivoBex
{
   public interface IStopWatchFactory{IStopWatch CreateNewInstance();}
}
