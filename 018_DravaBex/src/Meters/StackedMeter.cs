/*
 * Presents nested progress activities as one IProgress. Each Start pushes two fresh trackers: an
 * actual one holding that level's own progress, and one wrapped in a ProgressDisplayProxy that
 * drives the display registered at that depth. Reads and writes go to the innermost level.
 * PropagateBackwards then folds the innermost progress into each outer level's displayed value,
 * scaled by that level's step size. Displays must be added before any level starts.
 */
using System;
using System.Collections.Generic;
using DravaBex.Exceptions;
using DravaBex.Interfaces;

namespace DravaBex.Meters
{
    public class StackedMeter : IProgress
    {
        /// <summary>
        /// Index i is the display for nesting depth i.
        /// </summary>
        private List<IProgressDisplay> displays;
        private List<IProgress> runningProxies;
        private List<IProgress> runningActuals;

        public StackedMeter()
        {
            displays = new List<IProgressDisplay>();
            runningProxies = new List<IProgress>();
            runningActuals = new List<IProgress>();
        }

        public bool IsRunning
        {
            get { return runningProxies.Count > 0; }
        }

        public int Count
        {
            get { return runningProxies.Count; }
        }

        public void AddDisplay(IProgressDisplay display)
        {
            // Reuses the stack exception, with the display as requester and the meter as original
            // requester.
            if (IsRunning)
                throw new ProgressStackException(display, this);
            displays.Add(display);
        }

        public void Start(object requester, string activity)
        {
            // A new tracker pair for each level keeps every tracker at a single requester, so its
            // values stay writable.
            var actual = new ProgressTracker();
            var proxiedActual = new ProgressTracker();
            var display = GetNextDisplay();
            var proxy = new ProgressDisplayProxy(proxiedActual, display);
            runningActuals.Add(actual);
            runningProxies.Add(proxy);
            actual.Start(requester, activity);
            proxy.Start(requester, activity);
        }

        private IProgressDisplay GetNextDisplay()
        {
            // Count is the number of levels running before this one is added, so the first Start
            // takes displays[0], the next displays[1], and any deeper level gets a null display.
            if (displays.Count>Count)
                return displays[Count];
            return new NullProgressDisplay();
        }

        private IProgress Current
        {
            get { return runningActuals[runningActuals.Count - 1]; }
        }

        private IProgress CurrentProxy
        {
            get { return runningProxies[runningProxies.Count - 1]; }
        }

        public double Progress
        {
            get { return Current.Progress; }
            set
            {
                Current.Progress = value;
                CurrentProxy.Progress = value;
                PropagateBackwards();
            }
        }

        public double StepSize
        {
            get { return Current.StepSize; }
            set { Current.StepSize = value; CurrentProxy.StepSize = value; }
        }
        public string ActivityName
        {
            get { return Current.ActivityName; }
            set { Current.ActivityName = value; CurrentProxy.ActivityName = value; }
        }

        public void Ping()
        {
            Current.Ping();
            CurrentProxy.Ping();
        }

        public void Step()
        {
            Current.Step();
            // Copies the actual value instead of stepping the proxy's tracker, so the display
            // shows exactly the stepped value.
            CurrentProxy.Progress = Current.Progress;
            PropagateBackwards();
        }

        public void Stop(object requester)
        {
            Current.Stop(requester);
            CurrentProxy.Stop(requester);
            // Levels are removed only after both Stop calls return, so a requester mismatch leaves
            // the level in both lists.
            runningActuals.RemoveAt(runningActuals.Count - 1);
            runningProxies.RemoveAt(runningProxies.Count - 1);
            PropagateBackwards();
        }

        private void PropagateBackwards()
        {
            // With a single level the proxy already matches the actual tracker, so there is
            // nothing to fold in.
            if (Count <= 1)
                return;
            double subProgress = runningActuals[runningActuals.Count - 1].Progress;
            for (int i = runningActuals.Count-2; i >= 0; i-- )
            {
                var current = runningActuals[i];
                // Uses the outer levels' own values, which this loop never changes. For example,
                // an outer level at 0.5 with step 0.25 and an inner level at 0.4 displays 0.5 +
                // 0.4 × 0.25 = 0.6, and the next level out folds in 0.6.
                double actualProgress = current.Progress + subProgress * current.StepSize;
                runningProxies[i].Progress = actualProgress;
                subProgress = actualProgress;
            }
        }
    }
}
