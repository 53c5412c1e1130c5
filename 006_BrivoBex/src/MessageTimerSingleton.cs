/*
 * Holds a process-wide, replaceable MessageTimer and stopwatch factory shared by all callers.
 */
namespace BrivoBex
{
   public static class MessageTimerSingleton
   { private static IMessageTimer messageTimerInstance;
      private static IStopWatchFactory stopWatchFactory;
      static MessageTimerSingleton()
      {
         messageTimerInstance = new MessageTimer( );
         // Defaults to stopwatches that do nothing and report 0 ms until another factory is
         // assigned.
         stopWatchFactory = new NullStopWatchFactory( );
      }
      public static IMessageTimer MessageTimer {get {return messageTimerInstance;} set {messageTimerInstance = value;}}
      public static IStopWatchFactory StopWatchFactory {get {return stopWatchFactory;} set {stopWatchFactory = value;}}
   }
}
