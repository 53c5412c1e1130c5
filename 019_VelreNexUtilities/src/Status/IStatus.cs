/*
 * Callbacks marking the start, progress and end of message and print phases.
 */
namespace VelreNexUtilities.Status
{
  public interface IStatus
  {
      void MessageStart();
      void MessageProgress();
      void MessageEnd();
      void PrintStart();
      void PrintEnd();

  }
}
