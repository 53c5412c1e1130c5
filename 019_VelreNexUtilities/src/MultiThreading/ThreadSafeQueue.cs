/*
 * FIFO queue shared between threads. Enqueue, Dequeue and Count all use one lock object, and
 * subscribers are notified after each item is added.
 */
using System.Collections.Generic;

namespace VelreNexUtilities.MultiThreading
{
    public class ThreadSafeQueue<T> where T : class
    {
        public event System.EventHandler ItemEnqueued;

        private void OnItemEnqueued()
        {
            if (ItemEnqueued != null)
            {
                ItemEnqueued(this, System.EventArgs.Empty);
            }
        }

        private Queue<T> queue = new Queue<T>();
        private object queueLock = new object();
        public int Count { get { lock (queueLock) { return queue.Count; } } }

        public void Enqueue(T item)
        {
            lock (queueLock)
            {
                queue.Enqueue(item);
            }
            // The event is raised after the lock is released, on the enqueuing thread, so handlers
            // run without holding queueLock.
            OnItemEnqueued();
        }

        /// <summary>
        ///  Does not throw exception if queue is empty.
        /// </summary>
        /// <returns>False if queue is empty</returns>
        public bool Dequeue(out T item)
        {
            bool result = false;
            lock (queueLock)
            {
                // Count takes queueLock again. Monitor locks are re-entrant, so this nested lock
                // does not block.
                if (Count > 0)
                {
                    item = queue.Dequeue();
                    result = true;
                }
                else
                {
                    // A null item signals an empty queue, which is why T is restricted to
                    // reference types.
                    item = null;
                }
            }
            return result;
        }
    }
}
