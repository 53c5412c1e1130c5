/*
 * Times messages by id, keeping one stopwatch per id, each obtained from the factory currently
 * held in MessageTimerSingleton.
 */
using System.Collections.Generic;
namespace BrivoBex
{
   public class MessageTimer : IMessageTimer
   { private readonly Dictionary<string, IStopWatch> timers = new Dictionary<string,IStopWatch>();
      public void StartTiming(string messageId)
      {
         var validStopWatch = MessageTimerSingleton.StopWatchFactory.CreateNewInstance();
         
         // Starting an id again replaces its stopwatch, so any earlier timing for that id is
         // discarded.
         if (timers.ContainsKey(messageId))
         {
            timers[messageId] = validStopWatch;
         }
         else
         {
            timers.Add(messageId, validStopWatch);
         }

         validStopWatch.Start();
      }
      public void StopTiming(string messageId)
      {
         if (timers.ContainsKey(messageId))
         {
            timers[messageId].Stop();
         }
      }
      public long GetMilliseconds(string messageId)
      {
         // Unknown ids return -1, while ids timed with a NullStopWatch read 0.
         return timers.ContainsKey(messageId) ? timers[messageId].Milliseconds : -1;
      }
   }
}
