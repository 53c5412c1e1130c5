/*
 * Runs an IAsyncCommand on a dedicated thread at the command's requested priority. Begin starts
 * the thread and End joins it. Between the two, IsCompleted and WaitForCompletion let another
 * thread poll the worker or block on it, and the worker signals an auto-reset event when Invoke
 * returns.
 */
using System;
using System.Threading;

namespace VelreNexUtilities.MultiThreading
{
	class ThreadAsyncOperation : IAsyncOperation
	{
		readonly IAsyncCommand asyncCommand;
		readonly Thread thread;
		readonly AutoResetEvent autoResetEvent = new AutoResetEvent(false);
		bool isComplete;

		public ThreadAsyncOperation(IAsyncCommand asyncCommand)
		{
			this.asyncCommand = asyncCommand;

            thread = new Thread(ThreadBody);
            thread.Priority = asyncCommand.PriorityRequired;
		}

        public void Begin()
        {
            thread.Start();
        }

        public void End()
        {
            thread.Join();
        }

        public bool IsCompleted
        {
            get { return isComplete; }
        }

        public IAsyncCommand Command
        {
            get { return asyncCommand; }
        }

		public void WaitForCompletion(int milliseconds)
		{
			// WaitOne returns early when the worker signals, or after the given number of
			// milliseconds.
			if (!isComplete && (autoResetEvent != null))
			{
				try
				{
					autoResetEvent.WaitOne(milliseconds, false);
				}
				catch (ObjectDisposedException)
				{
					// The worker has already finished and closed the event.
				}
			}
		}

		void ThreadBody()
		{
			try
			{
				autoResetEvent.Reset();

				asyncCommand.Invoke();

				// The flag is set before the signal, so a waiter woken by the event already sees
				// completion.
				isComplete = true;

				autoResetEvent.Set();
			}
			finally
			{
				// The event is closed even if Invoke throws. That is why a late WaitForCompletion
				// can hit ObjectDisposedException.
				autoResetEvent.Close();
			}
		}

	}
}
