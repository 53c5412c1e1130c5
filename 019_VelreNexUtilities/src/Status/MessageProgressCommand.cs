/*
 * Forwards one progress tick to the current StatusSingleton status, for use as a repeated async
 * command.
 */
using VelreNexUtilities.MultiThreading;

namespace VelreNexUtilities.Status
{
    public class MessageProgressCommand : AsyncCommandBase
    {
        public override void Invoke()
        {
            StatusSingleton.Status.MessageProgress();
        }
    }
}
