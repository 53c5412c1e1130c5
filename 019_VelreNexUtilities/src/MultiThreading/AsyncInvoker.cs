/*
 * Runs one command on a worker thread while the calling thread blocks. If a repeated command was
 * given, the calling thread invokes it, then waits up to the latency, and keeps doing this until
 * the worker finishes. After the thread is joined, any captured exception is rethrown to the
 * caller.
 */
using System;

namespace VelreNexUtilities.MultiThreading
{
	public class AsyncInvoker
	{
		readonly IAsyncCommand repeatedAsyncCommand;
		readonly int repeatedAsyncCommandLatency;
		readonly IAsyncOperation asyncOperation;

		public AsyncInvoker(IAsyncCommand asyncCommand) : this(asyncCommand, null, 0)
		{
		}

        public AsyncInvoker(IAsyncCommand asyncCommand, IAsyncCommand repeatedAsyncCommand, int repeatedAsyncCommandLatency)
		{
            asyncOperation = new ThreadAsyncOperation(asyncCommand);
			this.repeatedAsyncCommand = repeatedAsyncCommand;
			this.repeatedAsyncCommandLatency = repeatedAsyncCommandLatency;
		}

		public void Run()
		{
			asyncOperation.Begin();
			ExecuteRepeatUntilCompleteLoop();
			asyncOperation.End();

			if (asyncOperation.Command.IsException)
			{
                // The captured exception object is thrown again here, on the calling thread.
                throw asyncOperation.Command.Exception;
			}
		}

		void ExecuteRepeatUntilCompleteLoop()
		{
			if (repeatedAsyncCommand != null)
			{
				// The repeated command is invoked before each wait, so it runs at least once even
				// for a fast worker.
				while (!asyncOperation.IsCompleted)
				{
					repeatedAsyncCommand.Invoke();
					asyncOperation.WaitForCompletion(repeatedAsyncCommandLatency);
				}
			}
		}
	}
}
