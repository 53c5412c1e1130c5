/*
 * Wraps an IProgress, forwards every call to it and mirrors its progress and activity name onto a
 * display. Start, Step and the Progress and ActivityName setters push both values after the inner
 * call. Ping and Stop go to both objects, while StepSize changes reach only the wrapped meter,
 * since a display has no step size.
 */
using DravaBex.Interfaces;

namespace DravaBex.Meters
{
    public class ProgressDisplayProxy : IProgress
    {
        private readonly IProgress realProgress;
        private readonly IProgressDisplay display;

        public ProgressDisplayProxy(IProgress realProgress, IProgressDisplay display)
        {
            this.realProgress = realProgress;
            this.display = display;
        }

        private void UpdateDisplay()
        {
            // Reads back from the wrapped meter instead of using the written value, so if the
            // meter ignores a write the display keeps showing the meter's retained value.
            display.Progress = Progress;
            display.Name = ActivityName;
        }

        #region IProgress Implementation

        public void Start(object requester, string activity)
        {
            realProgress.Start(requester, activity);
            // The inner Start runs first, so UpdateDisplay then reads the new activity name and
            // reset progress.
            display.Start();
            UpdateDisplay();
        }

        public double Progress
        {
            get { return realProgress.Progress; }
            set
            {
                realProgress.Progress = value;
                UpdateDisplay();
            }
        }

        public double StepSize
        {
            get { return realProgress.StepSize; }
            set
            {
                realProgress.StepSize = value;
            }
        }

        public string ActivityName
        {
            get { return realProgress.ActivityName; }
            set
            {
                realProgress.ActivityName = value;
                UpdateDisplay();
            }
        }

        public void Ping()
        {
            realProgress.Ping();
            display.Ping();
        }

        public void Step()
        {
            realProgress.Step();
            UpdateDisplay();
        }

        public void Stop(object requester)
        {
            realProgress.Stop(requester);
            display.Stop();
        }

        #endregion
    }
}
