/*
 * Contract for a runnable unit of work that reports a captured exception and the thread priority
 * it needs.
 */
using System;
using System.Threading;

namespace VelreNexUtilities.MultiThreading
{
    public interface IAsyncCommand
    {
        void Invoke();

        bool IsException { get; }
        Exception Exception { get; }

        ThreadPriority PriorityRequired { get; }
    }
}
