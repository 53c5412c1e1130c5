/*
 * Shows progress on a WinForms progress bar and two labels that stay hidden until Start and are
 * hidden again by Stop. The shown value only rises, because it keeps the highest fraction seen
 * since Start. Each update calls Application.DoEvents, so pending window messages such as repaints
 * are handled during long work.
 */
using System;
using System.Windows.Forms;
using DravaBex.Interfaces;

namespace DravaBex.UI
{
    public class ProgressBarAndLabels : IProgressDisplay
    {
        /// <summary>
        /// Bar steps per full fraction, finer than the whole-percent label.
        /// </summary>
        private const int GRANULARITY=1000;
        private readonly ProgressBar progressBar;
        private readonly Label activityLabel;
        private readonly Label percentageLabel;
        /// <summary>
        /// Highest fraction since Start, readable by subclasses for their own estimates.
        /// </summary>
        protected double maxProgress;

        public ProgressBarAndLabels(
            ProgressBar progressBar,
            Label activityLabel,
            Label percentageLabel)
        {
            this.progressBar = progressBar;
            this.activityLabel = activityLabel;
            this.percentageLabel = percentageLabel;
            maxProgress = 0;
            // Calls the non-virtual helper, because an override of SetVisible would run before a
            // derived class had assigned its own fields.
            SetItemsVisible(false);
        }

        protected void SetItemsVisible(bool visible)
        {
            progressBar.Visible = visible;
            activityLabel.Visible = visible;
            percentageLabel.Visible = visible;
        }

        #region IProgressDisplay Implementation

        protected virtual void SetVisible(bool visible)
        {
            SetItemsVisible(visible);
        }

        public virtual void Start()
        {
            progressBar.Minimum = 0;
            progressBar.Maximum = GRANULARITY;
            SetVisible(true);
            maxProgress = 0;
            SetProgress(0);
        }

        protected virtual void SetProgress(double progress)
        {
            // Expects fractions in 0 to 1. Values 0.3 then 0.2 leave the bar at 300 and the label
            // at 30%.
            maxProgress = Math.Max(maxProgress, progress);
            // Both conversions truncate, e.g. 0.4567 gives a bar value of 456 and a label of 45%.
            progressBar.Value = (int)(maxProgress * GRANULARITY);
            percentageLabel.Text = string.Format("{0}%", (int)(maxProgress * 100));
            Application.DoEvents();
        }


        public string Name
        {
            set
            {
                activityLabel.Text = value;
                Application.DoEvents();
            }
        }

        public double Progress
        {
            set
            {
                SetProgress(value);
            }
        }

        public virtual void Ping()
        {
            Application.DoEvents();
        }

        public void Stop()
        {
            SetVisible(false);
        }

        #endregion
    }
}
