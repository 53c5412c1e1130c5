/*
 * Adds a time-remaining label to the bar display. It divides elapsed time by the highest fraction
 * reached to estimate the total, and the timer restarts at each Start. The estimate is refreshed
 * on every progress update and on every Ping, so it keeps counting down while progress stalls.
 */
using System;
using System.Windows.Forms;
using DravaBex.Interfaces;

namespace DravaBex.UI
{
    public class TimingProgressBarAndLabels : ProgressBarAndLabels
    {
        private readonly Label timeRemaining;
        private readonly IProgressTimer timer;

        public TimingProgressBarAndLabels(
            ProgressBar progressBar, 
            Label activityLabel, 
            Label percentageLabel,
            Label timeRemaining,
            IProgressTimer timer)
            : base(progressBar, activityLabel, percentageLabel)
        {
            this.timeRemaining = timeRemaining;
            this.timer = timer;
            // The base constructor hides only its own controls, so this label has to be hidden
            // here.
            SetTimeItemsVisible(false);
        }

        #region IProgressDisplay Implementation

        public override void Start()
        {
            base.Start();
            // base.Start already runs the overridden SetProgress, but with maxProgress at 0 it
            // writes no estimate, so the timer is reset afterwards.
            timer.Reset();
        }

        protected override void SetProgress(double progress)
        {
            base.SetProgress(progress);
            SetTimeRemaining();
        }

        private void SetTimeRemaining()
        {
            long currentTime = timer.Milliseconds;
            // No estimate in the first 5000 ms or before any progress; in that case the label
            // keeps its previous text.
            if (currentTime >= 5000 && maxProgress > 0)
            {
                // Example: 20000 ms at 0.25 gives 80000 ms in total, leaving 60000 ms, which
                // renders as "1m 0s".
                long timeWhenComplete = (long)Math.Round(currentTime / maxProgress);
                timeRemaining.Text = "Remaining: " + TimeOutputter.RenderTime(timeWhenComplete - currentTime);
            }
        }

        protected override void SetVisible(bool visible)
        {
            base.SetVisible(visible);
            SetTimeItemsVisible(visible);
        }

        private void SetTimeItemsVisible(bool visible)
        {
            timeRemaining.Visible = visible;
        }

        public override void Ping()
        {
            base.Ping();
            SetTimeRemaining();
        }

        #endregion
    }
}
