using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Represents a single known damage value over a set of deltas.
    /// </summary>
    public class DamageValue
    {
        private int startingValue;   // the starting/original value of this damage (getter only public)
        private int currentValue;    // the value of this damage after any edits  (getter only public)
        private string sizePrefix;   // the size prefix for this damage

        // The list of deltas (if any) this value has undergone since it was set initially
        private SortedList<int, DamageValueDelta> deltas = new SortedList<int, DamageValueDelta>();

        public DamageValue(string sizePrefix, int startingValue)
        {
            this.sizePrefix = sizePrefix;
            this.startingValue = startingValue;
            this.currentValue = startingValue;
        }

        public int StartingValue
        {
            get { return startingValue; }
        }

        public int CurrentValue
        {
            get { return currentValue; }
        }

        public void SetValue(int newValue, bool isKnown, bool isChargeable)
        {
            // A zero delta records nothing, so setting the same value twice leaves ValueChanged
            // false.
            int delta = newValue - currentValue;

            if (delta != 0)
            {
                DamageValueDelta dvd = new DamageValueDelta(isKnown, isChargeable, delta);
                // The key is the insertion count, so the sorted list replays deltas in the order
                // they were set.
                deltas.Add(deltas.Count, dvd);
                currentValue = newValue;
            }
        }

        /// <summary>
        /// Resets the current value without storing delta. 
        /// <para/>ONLY for use after successful writing of edits to ERM
        /// </summary>
        /// <param name="newValue"></param>
        internal void ResetValue(int newValue)
        {
            // Sets the running value and clears the recorded deltas, so ValueChanged becomes false.
            currentValue = newValue;
            startingValue = newValue;
            deltas.Clear();
        }

        public bool ValueChanged
        {
            get { return (deltas.Count > 0); }
        }

        public string[] GetEditStrings(string prefix, string size)
        {
            List<string> ret = new List<string>();
            int rn = 0, nn = 0, ny = 0, kn = 0;

            foreach (KeyValuePair<int, DamageValueDelta> dvd in deltas)
            {
                if (dvd.Value.Delta < 0)
                {
                    // A decrease with nothing added yet counts as removal of existing damage (rn);
                    // otherwise it takes back additions in the order ny, then nn, then kn, and
                    // only the rest goes to rn.
                    if (nn == 0 && kn == 0 && ny == 0)
                    {
                        rn += Math.Abs(dvd.Value.Delta);
                    }
                    else
                    {
                        ny += dvd.Value.Delta;
                        // Example: kn 2 and ny 1 with a delta of -4 gives ny 0, nn 0, kn -1, then
                        // rn 1, so the strings are just "...1rn".
                        if (ny < 0)
                        {
                            nn += ny;
                            ny = 0;
                        }
                        if (nn < 0)
                        {
                            kn += nn;
                            nn = 0;
                        }
                        if (kn < 0)
                        {
                            rn += Math.Abs(kn);
                            kn = 0;
                        }
                    }
                }
                else if (dvd.Value.IsKnown)
                {
                    kn += dvd.Value.Delta;
                }
                else if (dvd.Value.IsChargeable)
                {
                    ny += dvd.Value.Delta;
                }
                else
                {
                    nn += dvd.Value.Delta;
                }
            }

            if (rn > 0)
            {
                // Each non-zero total becomes prefix, size, count and a two-letter code, as "AB" +
                // "S" + 3 gives "ABS3rn"; no change yields an empty array.
                ret.Add(string.Format("{0}{1}{2}rn", prefix, size, rn));
            }
            if (ny > 0)
            {
                ret.Add(string.Format("{0}{1}{2}ny", prefix, size, ny));
            }
            if (nn > 0)
            {
                ret.Add(string.Format("{0}{1}{2}nn", prefix, size, nn));
            }
            if (kn > 0)
            {
                ret.Add(string.Format("{0}{1}{2}kn", prefix, size, kn));
            }

            return ret.ToArray();
        }
    }

    // Represents a single delta change
    class DamageValueDelta
    {
        bool isKnown;
        bool isChargeable;
        int delta;

        public DamageValueDelta(bool isKnown, bool isChargeable, int delta)
        {
            this.isKnown = isKnown;
            this.isChargeable = isChargeable;
            this.delta = delta;
        }

        internal bool IsKnown
        {
            get { return isKnown; }
        }

        internal bool IsChargeable
        {
            get { return isChargeable; }
        }

        internal int Delta
        {
            get { return delta; }
        }
    }

    public struct CachedDamageValues
    {
        public int Small;
        public int Medium;
        public int Large;
    }  
}
