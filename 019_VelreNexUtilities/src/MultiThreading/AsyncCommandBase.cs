/*
 * Default base for IAsyncCommand. Subclasses supply Invoke, and the defaults report no exception
 * and ask for normal priority, which ThreadAsyncOperation applies to its worker thread.
 */
using System;
using System.Threading;

namespace VelreNexUtilities.MultiThreading
{
    public abstract class AsyncCommandBase : IAsyncCommand
    {
        public abstract void Invoke();

        public virtual bool IsException
        {
            get { return false; }
        }

        public virtual Exception Exception
        {
            get { return null; }
        }

        public virtual ThreadPriority PriorityRequired
        {
            get { return ThreadPriority.Normal; }
        }
    }
}
