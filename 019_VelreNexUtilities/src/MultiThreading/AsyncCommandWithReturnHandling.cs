/*
 * Runs DoInvoke and keeps either its result or the exception it threw, so a later reader such as
 * AsyncInvoker.Run can inspect them on another thread.
 */
using System;

namespace VelreNexUtilities.MultiThreading
{
    public abstract class AsyncCommandWithReturnHandling<T> : AsyncCommandBase
    {
        private Exception exception;
        private T result = default(T);

        public abstract T DoInvoke();

		public override void Invoke()
		{
            try
            {
                // If DoInvoke throws, the exception is captured instead of escaping the worker
                // thread, and ReturnValue stays default(T).
                result = DoInvoke();
            }
            catch (Exception e)
            {
                exception = e;
            }
		}

        public override bool IsException
        {
            get { return (exception != null); }
        }

        public override Exception Exception
        {
            get { return exception; }
        }

		public T ReturnValue
		{
			get { return result; }
		}
	}
}
