/*
 * Tracks one damage entry as three counts, small, medium and large, each held in a DamageValue
 * that knows its current value and whether it changed. Entries are parsed from a message string
 * with one digit per size, merged by adding counts up to a ceiling of nine, and turned into edit
 * messages only for the sizes that changed. Counts can be set directly, or staged with the
 * three-argument SetValues and applied later by SaveCached together with the known and chargeable
 * flags. ResetChanges rebuilds the counters so that the current counts become the baseline.
 */
using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageSized : DamageBase
    {
        private DamageValue smallCount;
        private DamageValue mediumCount;
        private DamageValue largeCount;

        private CachedDamageValues cachedValues;

        internal DamageSized(string damageCode, string typeCode)
            : base(damageCode, typeCode)
        {
            this.smallCount = new DamageValue("s", 0);
            this.mediumCount = new DamageValue("m", 0);
            this.largeCount = new DamageValue("l", 0);
        }

        /// <summary>
        /// Leaves all three counters null, so this instance must go through
        /// ConvertDamageMessageString before any count is read.
        /// </summary>
        internal DamageSized()
        {
        }

        public void SetValues(int small,int medium,int large, bool isKnown, bool isChargeable)
        {
            smallCount.SetValue(small, isKnown, isChargeable);
            mediumCount.SetValue(medium, isKnown, isChargeable);
            largeCount.SetValue(large, isKnown, isChargeable);
        }

        public void SetValues(int small, int medium, int large)
        {
            // Stages counts without touching the counters, so DamageChanged is unaffected until
            // SaveCached applies them.
            cachedValues.Small = small;
            cachedValues.Medium = medium;
            cachedValues.Large = large;
            hasCached = true;
        }

        public void SaveCached(bool isKnown, bool isChargeable)
        {
            smallCount.SetValue(cachedValues.Small, isKnown, isChargeable);
            mediumCount.SetValue(cachedValues.Medium, isKnown, isChargeable);
            largeCount.SetValue(cachedValues.Large, isKnown, isChargeable);
            // The staging area is zeroed and the cache flag cleared, so a second SaveCached call
            // with no new staged values writes zeros.
            cachedValues.Small = 0;
            cachedValues.Medium = 0;
            cachedValues.Large = 0;
            hasCached = false;
        }

        public int SmallCount
        {
            get { return smallCount.CurrentValue; }
        }

        public int MediumCount
        {
            get { return mediumCount.CurrentValue; }
        }

        public int LargeCount
        {
            get { return largeCount.CurrentValue; }
        }

        public int TotalCount
        {
            get {
                return smallCount.CurrentValue +
                        mediumCount.CurrentValue +
                        largeCount.CurrentValue;
            }
        }

         public override string DamageMessageString
        {
            get
            {
                // Each count is written as its decimal digits with no separators. Counts up to
                // nine take one character each, which matches the fixed positions the parser
                // reads.
                return string.Format("{0}{1}{2}{3}{4}",
                    DamageCode,TypeCode,
                    smallCount.CurrentValue, 
                    mediumCount.CurrentValue ,
                    largeCount.CurrentValue );
            }
        }

        public override bool DamageChanged
        {
            get {
                return smallCount.ValueChanged ||
                    mediumCount.ValueChanged ||
                    largeCount.ValueChanged;
            }
        }

        public bool ChargesPossible(int small, int medium, int large)
        {
            // True when any current count is below the matching argument; for example, counts
            // 1,0,0 against 2,0,0 give true.
            return smallCount.CurrentValue < small ||
                mediumCount.CurrentValue < medium ||
                largeCount.CurrentValue < large;
        }

        public override string DisplayTotal
        {
            get { return TotalCount.ToString(); }
        }

        #region Merge methods

        internal override void ConvertDamageMessageString(string damageMessageString)
        {
            this.IsNew = false;
            this.DamageCode = damageMessageString.Substring(0, 4);
            this.TypeCode = damageMessageString.Substring(4, 1);
            // The Substring calls before this block are not wrapped, so a string shorter than five
            // characters fails with the runtime's own exception. A short or non-digit count
            // section becomes DamageStringFormatException, after IsNew and both codes have already
            // been set. Example: "0001A210" gives small 2, medium 1 and large 0.
            try
            {
                this.smallCount = new DamageValue("s", int.Parse(damageMessageString.Substring(5,1)));
                this.mediumCount = new DamageValue("m", int.Parse(damageMessageString.Substring(6,1)));
                this.largeCount = new DamageValue("l", int.Parse(damageMessageString.Substring(7,1)));
            }
            catch(Exception e)
            {
                throw new DamageStringFormatException(
                    string.Format("Damage string '{0}' is invalid.",
                    damageMessageString), e);
            }
        }

        public override string[] DamageMessageEdits
        {
            get
            {
                string[] messages;
                if (!this.DamageChanged)
                    messages = new string[0];
                else
                    messages = CreateEdits();

                return messages;
            }
        }

        public override void Merge(DamageBase withThis)
        {
            this.MergeCheckAreEquivalent(withThis);
            DamageSized withThisOne = withThis as DamageSized;

            // Counts add up per size through IncrementDamageCount; for example, 7 small plus 5
            // small gives 9, not 12.
            this.smallCount.ResetValue(IncrementDamageCount(smallCount.CurrentValue, withThisOne.SmallCount));
            this.mediumCount.ResetValue(IncrementDamageCount(mediumCount.CurrentValue, withThisOne.MediumCount));
            this.largeCount.ResetValue(IncrementDamageCount(largeCount.CurrentValue, withThisOne.LargeCount));
        }

        #endregion

        #region Edits methods
        private string[] CreateEdits()
        {
            List<string> messages = new List<string>();
            // The type code is lower-cased here, unlike in DamageKey and DamageMessageString.
            string damageKey = string.Format("{0}{1}",
                this.DamageCode, this.TypeCode.ToLower());

            string[] result;
            // Edits come out in small, medium, large order, and each changed counter adds whatever
            // GetEditStrings returns for its size letter.
            if (this.smallCount.ValueChanged)
            {
                result = this.smallCount.GetEditStrings(damageKey, "s");
                messages.AddRange(result);
            }
            if (this.mediumCount.ValueChanged)
            {
                result = this.mediumCount.GetEditStrings(damageKey, "m");
                messages.AddRange(result);
            }
            if (this.largeCount.ValueChanged)
            {
                result = this.largeCount.GetEditStrings(damageKey, "l");
                messages.AddRange(result);
            }

            return messages.ToArray();
        }

        public override void ResetChanges()
        {
            this.smallCount = new DamageValue("s", this.smallCount.CurrentValue);
            this.mediumCount = new DamageValue("m", this.mediumCount.CurrentValue);
            this.largeCount = new DamageValue("l", this.largeCount.CurrentValue);
            this.IsNew = false;
        }

        public override bool HasValue
        {
            get
            {
                return this.smallCount.CurrentValue > 0 ||
                    this.mediumCount.CurrentValue > 0 ||
                    this.largeCount.CurrentValue > 0;
            }
        }
        #endregion

        #region Utility methods
        private int IncrementDamageCount(int count, int increment)
        {
            int result = count += increment;
            // The cap keeps merged counts within the single digit that each position of a message
            // string holds.
            if (result > 9)
                result = 9;
            return result;
        }
        #endregion
    }
}
