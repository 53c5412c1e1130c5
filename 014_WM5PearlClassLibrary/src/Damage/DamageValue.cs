/*
 * Tracks one integer severity value against its baseline. Each nonzero change is kept as a
 * DamageValueDelta tagged known and/or chargeable. GetEditStrings replays that history into up to
 * four counted edit strings, one per kind of change. ResetValue rebases the value and clears the
 * history, and ValueChanged reports whether any delta has been recorded.
 */
using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageValue
    {
        private int startingValue;
        private int currentValue;
        private string sizePrefix;

        //using sorted list as we want them in the order they are entered and with random access (using key order)
        private SortedList<int, DamageValueDelta> deltas = new SortedList<int, DamageValueDelta>();

        public DamageValue(string sizePrefix, int startingValue)
        {
            this.sizePrefix = sizePrefix;
            this.startingValue = startingValue;
            this.currentValue = startingValue;
        }

        public int StartingValue
        {
            get { return this.startingValue; }
        }

        public int CurrentValue
        {
            get { return this.currentValue;  }
        }

        /// <summary>
        /// The delta is measured from the current value, and a zero delta records nothing. Example:
        /// current 2, SetValue(5, false, true) stores +3 marked chargeable and makes the current
        /// value 5.
        /// </summary>
        public void SetValue(int newValue, bool isKnown, bool isChargeable)
        {
            int delta = newValue - this.currentValue;

            if (delta != 0)
            {
                DamageValueDelta d = new DamageValueDelta(isKnown, isChargeable, delta);
                // Keys run 0, 1, 2… in call order, so the sorted list replays deltas in the order
                // they were set. After ResetValue clears the list, the keys start again at 0.
                this.deltas.Add(this.deltas.Count, d);
                this.currentValue = newValue;
            }
        }

        /// <summary>
        /// Sets the current value to the specified parameter value and resets the
        /// starting value too, as though nothing has happened to it (since it came from
        /// the server).
        /// </summary>
        /// <param name="newValue"></param>
        internal void ResetValue(int newValue)
        {
            this.currentValue = newValue;
            this.startingValue = newValue;
            this.deltas.Clear();
        }

        /// <summary>
        /// Returns indication of whether there were any changes to the severity at this location.
        /// If this returns false, there is no need to call <see cref="GetEditStrings"/>, as there 
        /// will be no damage to process for this location-severity combo.
        /// </summary>
        public bool ValueChanged
        {
            get
            {
                return (this.deltas.Count > 0);
            }
        }

        /// <summary>
        /// Increases go to yellow if known, otherwise blue if chargeable, otherwise white, so known
        /// takes precedence. A decrease made while no increases are held counts wholly as red.
        /// Otherwise it is taken from blue, then white, then yellow, and any remainder goes to red.
        /// Example: +3 chargeable, +1 plain, then −5: blue becomes −2, which moves to white (−1),
        /// then to yellow (−1), so red ends at 1 and all other counts at 0.
        /// </summary>
        public string[] GetEditStrings(string prefix, string size)
        {
            List<string> strEdits = new List<string>();

            int redCount = 0;
            int whiteCount = 0;
            int yellowCount = 0;
            int blueCount = 0;

            foreach (KeyValuePair<int, DamageValueDelta> kvp in this.deltas)
            {
                DamageValueDelta val = kvp.Value;
                if (val.Delta < 0)
                {
                    if ((whiteCount == 0) && (yellowCount == 0) && (blueCount == 0))
                    {
                        redCount += Math.Abs(val.Delta);
                    }
                    else
                    {
                        blueCount += val.Delta;
                        if (blueCount < 0)
                        {
                            whiteCount += blueCount;
                            blueCount = 0;
                        }
                        if (whiteCount < 0)
                        {
                            yellowCount += whiteCount;
                            whiteCount = 0;
                        }
                        if (yellowCount < 0)
                        {
                            redCount += Math.Abs(yellowCount);
                            yellowCount = 0;
                        }
                    }
                }
                else
                {
                    if (val.IsKnown)
                    {
                        yellowCount += val.Delta;
                    }
                    else if (val.IsChargeable)
                    {
                        blueCount += val.Delta;
                    }
                    else
                    {
                        whiteCount += val.Delta;
                    }
                }
            }

            // Strings are prefix, size, count and a two-letter code, emitted in the order red,
            // blue, white, yellow. Only positive counts produce a string, so the array can be
            // empty.
            if (redCount > 0)
            {
                strEdits.Add(string.Format("{0}{1}{2}rn", prefix, size, redCount));
            }
            if (blueCount > 0)
            {
                strEdits.Add(string.Format("{0}{1}{2}ny", prefix, size, blueCount));
            }
            if (whiteCount > 0)
            {
                strEdits.Add(string.Format("{0}{1}{2}nn", prefix, size, whiteCount));
            }
            if (yellowCount > 0)
            {
                strEdits.Add(string.Format("{0}{1}{2}kn", prefix, size, yellowCount));
            }

            return strEdits.ToArray();
        }
    }

    /// <summary>
    /// Immutable record of one change: the signed amount plus the known and chargeable flags given
    /// to SetValue.
    /// </summary>
    internal class DamageValueDelta
    {
        private bool isKnown;
        private bool isChargeable;
        private int delta;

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
}
