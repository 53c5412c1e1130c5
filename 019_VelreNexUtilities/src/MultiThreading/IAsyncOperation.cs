/*
 * Contract for starting, ending and waiting on an operation that wraps an IAsyncCommand.
 */
namespace VelreNexUtilities.MultiThreading
{
    interface IAsyncOperation
    {
        void Begin();
        void End();
        bool IsCompleted { get; }

        IAsyncCommand Command { get; }
        void WaitForCompletion(int milliseconds);
    }
}
