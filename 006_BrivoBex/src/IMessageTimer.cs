/*
 * Contract for timing messages by id: start, stop, then read elapsed milliseconds.
 */
namespace BrivoBex
{
   public interface IMessageTimer
   { void StartTiming(string messageId);
      void StopTiming(string messageId);
      long GetMilliseconds(string messageId);
   }
}
