/*
 * Progress display whose members all do nothing, used by StackedMeter for nesting levels that have
 * no real display.
 */
using DravaBex.Interfaces;

namespace DravaBex.Meters
{
    public class NullProgressDisplay : IProgressDisplay
    {
        #region IProgressDisplay Members

        public void Start()
        {}

        public string Name
        {
            set { }
        }

        public double Progress
        {
            set { }
        }

        public void Ping()
        {}

        public void Stop()
        {}

        #endregion
    }
}
