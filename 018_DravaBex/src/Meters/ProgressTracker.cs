/*
 * Holds one progress value, step size and activity name, plus a stack of requesters for nested
 * Start calls. Writes to the three values take effect only while exactly one requester is on the
 * stack, so a nested Start and any Step made during it leave the outer values alone. Stop must
 * come from the most recent requester. It throws ProgressStackException on an empty stack or on a
 * mismatch, and sets progress to 1 when the last requester leaves.
 */
using System.Collections.Generic;
using DravaBex.Exceptions;
using DravaBex.Interfaces;

namespace DravaBex.Meters
{
    public class ProgressTracker : IProgress
    {
        private double progress;
        private double stepSize;
        private string activityName;

        readonly Stack<object> requesters;

        public ProgressTracker()
        {
            progress = 0;
            stepSize = 1;
            activityName = "";
            requesters = new Stack<object>();
        }

        private bool IsStacked()
        {
            // True for zero requesters as well as for two or more, so writes before the first
            // Start or after the last Stop are also dropped.
            return requesters.Count != 1;
        }


        #region IProgress Members

        public void Start(object requester, string activity)
        {
            requesters.Push(requester);
            Progress = 0;
            ActivityName = activity;
        }

        public double Progress
        {
            get
            {
                return progress;
            }
            set
            {
                if (IsStacked())
                    return;
                progress = value;
            }
        }

        public double StepSize
        {
            get { return stepSize; }
            set 
            {
                if (IsStacked())
                    return;
                stepSize = value;
            }
        }

        public string ActivityName
        {
            get { return activityName; }
            set
            {
                if (IsStacked())
                    return;
                activityName = value;
            }
        }

        public void Ping()
        {}

        public void Step()
        {
            Progress += StepSize;
        }

        public void Stop(object requester)
        {
            if (requesters.Count == 0)
                throw new ProgressStackException(requester, null);
            // The entry is popped before the comparison, so on a mismatch it is already gone from
            // the stack when the exception is thrown.
            var popped = requesters.Pop();
            if (!ReferenceEquals(popped, requester))
                throw new ProgressStackException(requester, popped);
            if (requesters.Count == 0)
                progress = 1;
        }

        #endregion
    }
}
