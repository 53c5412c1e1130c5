/*
 * Ties one progress activity to an object's lifetime. Construction starts the meter with the
 * runner as requester and sets a step size, and Dispose stops it with the same requester, so a
 * using block pairs Start with Stop. The helpers derive step sizes from a step count or from the
 * fraction still left.
 */
using DravaBex.Interfaces;

namespace DravaBex.Meters
{
    public class ProgressRunner : System.IDisposable
    {
        private readonly IProgress progress;

        public ProgressRunner(IProgress progress, string activity)
            : this(progress, activity, 1.0)
        {
        }

        /// <summary>
        /// Chains through the 1.0 constructor, so Start runs before the step size is recomputed
        /// from the progress left.
        /// </summary>
        public ProgressRunner(IProgress progress, string activity, int numSteps)
            : this(progress, activity)
        {
            SetStepSizeFromRemaining(numSteps);
        }

        public ProgressRunner(IProgress progress, string activity, double stepSize)
        {
            this.progress = progress;
            progress.Start(this, activity);
            progress.StepSize = stepSize;
        }

        public IProgress Progress
        {
            get { return progress; }
        }

        public void SetStepSizeFromRemaining(int stepsRemaining)
        {
            // Zero steps gives a step size of 0 rather than a division by zero.
            if (stepsRemaining == 0)
            {
                progress.StepSize = 0;
                return;
            }
            // The remaining fraction is split evenly, e.g. progress 0.2 with 4 steps left gives a
            // step size of 0.2.
            Progress.StepSize = (1 - Progress.Progress) / stepsRemaining;
        }
        public void SetStepSizeFromTotal(int stepsInTotal)
        {
            Progress.StepSize = 1.0 / stepsInTotal;
        }
        public void SetStepSizeProportionFromRemaining(double proportion)
        {
            var proportionRemaining = 1 - Progress.Progress;
            Progress.StepSize = proportionRemaining * proportion;
        }

        public double StepSize
        {
            get { return Progress.StepSize; }
            set { Progress.StepSize = value; }
        }

        public void Step()
        {
            Progress.Step();
        }

        public void SetProgress(long location, long total)
        {
            // The cast makes this floating-point division, e.g. location 3 of 4 gives 0.75 rather
            // than 0.
            Progress.Progress = (double)location / total;
        }

        public void Dispose()
        {
            progress.Stop(this);
        }
    }
}
