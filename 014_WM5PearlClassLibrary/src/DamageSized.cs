using System;
using System.Collections.Generic;
using VelreNexUtilities;
using WM5PearlClassLibrary;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// DamageSized Class
    /// </summary>
    public class DamageSized : DamageBase { 
        /// <summary>
        /// Each size count tracks its current value against its starting value, which drives
        /// DamageChanged and the edits.
        /// </summary>
        private DamageValue smallCount;
        private DamageValue mediumCount;
        private DamageValue largeCount;

        /// <summary>
        /// A struct field, so it starts at zeros and cached values are set on this copy in place.
        /// </summary>
        CachedDamageValues cachedValues;

        internal DamageSized(string damageCode, string typeCode): base(damageCode, typeCode) {
            // Zero starting counts make a new item report a change as soon as any count is set
            // above zero.
            smallCount = new DamageValue("s", 0);
            mediumCount = new DamageValue("m", 0);
            largeCount = new DamageValue("l", 0);
        }
        /// <summary>
        /// Leaves the counts null until ConvertDamageMessageString fills them; calling other
        /// members first throws.
        /// </summary>
        internal DamageSized() { }

        /// <summary>
        /// Sets Small Medium Large Numbers
        /// </summary>
        /// <param name="small"></param>
        /// <param name="medium"></param>
        /// <param name="large"></param>
        /// <param name="isKnown"></param>
        /// <param name="isChargeable"></param>
        public void SetValues(int small, int medium, int large, bool isKnown, bool isChargeable) {
            // Sets all three sizes with the same known and chargeable flags.
            smallCount.SetValue(small, isKnown, isChargeable);
            mediumCount.SetValue(medium, isKnown, isChargeable);
            largeCount.SetValue(large, isKnown, isChargeable);
        } // public void SetValues

        /// <summary>
        /// Holds a value during analysis
        /// </summary>
        /// <param name="small"></param>
        /// <param name="medium"></param>
        /// <param name="large"></param>
        public void SetValues(int small, int medium, int large) {
            // Only held in the cache; counts and change state stay the same until SaveCached.
            this.cachedValues.Small = small;
            this.cachedValues.Medium = medium;
            this.cachedValues.Large = large;
            this.hasCached = true;
        } // public void SetValues(int small, int medium, int large)

        /// <summary>
        /// Saves the values held during analysis
        /// </summary>
        public void SaveCached(bool isKnown, bool isChargeable) {
            smallCount.SetValue(this.cachedValues.Small,isKnown, isChargeable);
            mediumCount.SetValue(this.cachedValues.Medium, isKnown, isChargeable);
            largeCount.SetValue(this.cachedValues.Large, isKnown, isChargeable);
            // The cache is cleared after saving, so saving twice without new values sets every
            // count to zero.
            this.cachedValues.Small=0;
            this.cachedValues.Medium=0;
            this.cachedValues.Large=0;
            this.hasCached = false;
        } // public void SaveCached

        /// <summary>Gets the small count.</summary>
        public int SmallCount { get { return this.smallCount.CurrentValue; } }
        /// <summary>Gets the medium count.</summary>
        public int MediumCount { get { return this.mediumCount.CurrentValue; } }
        /// <summary>Gets the large count.</summary>
        public int LargeCount { get { return this.largeCount.CurrentValue; } }
        /// <summary>Gets the total count.</summary>
        public int TotalCount { get { return this.smallCount.CurrentValue + this.mediumCount.CurrentValue + this.largeCount.CurrentValue; } }

        /// <summary>
        /// gets damage message to send to server ( for save )
        /// </summary>
        public override string DamageMessageString {
            get { return string.Format("{0}{1}{2}{3}{4}", this.DamageCode, this.TypeCode, smallCount.CurrentValue, mediumCount.CurrentValue, largeCount.CurrentValue); }
        } // public string DamageMessageString

        /// <summary>Gets if the Damage Has Changed from the original.</summary>
        public override bool DamageChanged { get { return this.smallCount.ValueChanged || this.mediumCount.ValueChanged || this.largeCount.ValueChanged; } }

        /// <summary>Checks the charge possible.</summary>
        /// <param name="small">The small.</param>
        /// <param name="medium">The medium.</param>
        /// <param name="large">The large.</param>
        /// <returns></returns>
        public bool ChargesPossible(int small, int medium, int large) {
            // True when any given limit is above the current count for that size, for example
            // current 1,0,0 against 2,0,0.
            return this.smallCount.CurrentValue < small || this.mediumCount.CurrentValue < medium || this.largeCount.CurrentValue < large;
        }

        /// <summary>DisplayTotal.</summary>
        public override string DisplayTotal { get { return this.TotalCount.ToString(); } }

        /// <summary>
        /// Needs eight characters with one digit each for small, medium and large, so every count
        /// is 0 to 9.
        /// </summary>
        internal override void ConvertDamageMessageString(string damageMessageString) {
            this.IsNew = false;
            this.DamageCode = damageMessageString.Substring(0, 4);
            this.TypeCode = damageMessageString.Substring(4, 1);

            try {
                // A non-digit or short string is rethrown as a format error holding the original
                // cause.
                smallCount = new DamageValue("s", int.Parse(damageMessageString.Substring(5, 1)));
                mediumCount = new DamageValue("m", int.Parse(damageMessageString.Substring(6, 1)));
                largeCount = new DamageValue("l", int.Parse(damageMessageString.Substring(7, 1)));
            } catch (Exception exc) {
                throw new DamageStringFormatException(string.Format("Damage string '{0}' is invalid.", damageMessageString), exc);
            } // catch
        } // internal override void ConvertDamageMessageString

        /// <summary>Get the update string.</summary>
        public override string[] DamageMessageEdits { get {
            string[] edits;
            if (!DamageChanged) {
                edits = new string[0];
            } else {
                edits = CreateEdits();
            } // else
            return edits;
        } } // public string[] DamageMessageEdits

        /// <summary>
        /// Add my values from the damage passed in
        /// </summary>
        /// <param name="withThis"></param>
        public override void Merge(DamageBase withThis) {
            this.MergeCheckAreEquivalent(withThis);
            DamageSized ds = withThis as DamageSized;
            // ResetValue is given the summed count; for example 3 and 8 small give 9, since sums
            // are capped at 9 to stay one digit.
            smallCount.ResetValue(this.IncrementDamageCount(smallCount.CurrentValue, ds.SmallCount));
            mediumCount.ResetValue(this.IncrementDamageCount(mediumCount.CurrentValue, ds.MediumCount));
            largeCount.ResetValue(this.IncrementDamageCount(largeCount.CurrentValue, ds.LargeCount));
        } // public override void Merge(DamageBase withThis)

        private string[] CreateEdits() {
            List<string> editCodes = new List<string>();
            // The type code is lowered in edit codes, unlike in the message string.
            string editCodeStart = string.Format("{0}{1}", this.DamageCode, this.TypeCode.ToLower());
            string[] edits;
            if (this.smallCount.ValueChanged) {
                // Sizes are added in small, medium, large order, and only those that changed.
                edits = smallCount.GetEditStrings(editCodeStart, "s");
                editCodes.AddRange(edits);
            }
            if (this.mediumCount.ValueChanged) {
                edits = mediumCount.GetEditStrings(editCodeStart, "m");
                editCodes.AddRange(edits);
            }
            if (this.largeCount.ValueChanged) {
                edits = largeCount.GetEditStrings(editCodeStart, "l");
                editCodes.AddRange(edits);
            }
            return editCodes.ToArray();
        } // private string[] CreateEdits

        /// <summary>Resets the changes.</summary>
        public override void ResetChanges() {
            // New values take the current counts as their baseline, which clears the change state.
            this.smallCount = new DamageValue("s", smallCount.CurrentValue);
            this.mediumCount = new DamageValue("m", mediumCount.CurrentValue);
            this.largeCount = new DamageValue("l", largeCount.CurrentValue);
            this.IsNew = false;
        } // public override void ResetChanges

        /// <summary>Returns true if we should keep this damage in an edit batch. Basically if we have set it to chipped or bent</summary>
        public override bool HasValue {
            get { return this.smallCount.CurrentValue > 0 || this.mediumCount.CurrentValue > 0 || this.largeCount.CurrentValue > 0; }
        }

        private int IncrementDamageCount(int count, int increment) {
            // The compound assignment changes only the local copy of the count.
            int result = count += increment;
            if (result > 9) result = 9;
            return result;
        } // private int IncrementDamageCount(int count, int increment)
    } // public class DamageSized
} // namespace WM5PearlClassLibrary
