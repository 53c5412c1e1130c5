namespace WM5PearlClassLibrary {
    /// <summary>
    /// DamageMissing Class
    /// </summary>
    public class DamageMissing : DamageBase {
        /// <summary>
        /// The starting value is the state last read or saved; a change is judged against it, not
        /// against the cache.
        /// </summary>
        private bool isMissing;
        private bool startingIsMissing;
        private bool isChargeable;
        private bool cachedIsMissing;
        /// <summary>
        /// Defaults to known, so an edit reports a known missing part unless a caller clears this.
        /// </summary>
        private bool isKnown = true;

        internal DamageMissing(string damageCode, string typeCode) : base(damageCode, typeCode) { }
        internal DamageMissing() { }

        /// <summary>DisplayTotal.</summary>
        public override string  DisplayTotal {
            get {
                // Y or N, appended after the codes to form the message string.
                if (!this.IsMissing) return "N";
                return "Y";
            }
        }

        /// <summary>
        /// gets damage message to send to server ( for save )
        /// </summary>
        public override string DamageMessageString {
            // For example code ABCD with type M gives ABCDMY when missing.
            get { return string.Format("{0}{1}{2}", this.DamageCode, this.TypeCode, this.DisplayTotal ); }
        } // public string DamageMessageString

        /// <summary>Gets if the Damage Has Changed from the original.</summary>
        public override bool DamageChanged { get { return !(this.isMissing == this.startingIsMissing); } }

        /// <summary>
        /// Is this part Missing from the vehicle
        /// </summary>
        public bool IsMissing {
            get { return isMissing; }
            set { isMissing = value; }
        } // public bool IsMissing

        /// <summary>
        /// Needs at least six characters; a shorter string throws when the sixth character is read.
        /// </summary>
        internal override void ConvertDamageMessageString(string damageMessageString) {
            this.DamageCode = damageMessageString.Substring(0, 4);
            this.TypeCode = damageMessageString.Substring(4, 1);
            // Any character but 0 or N means missing.
            this.isMissing = damageMessageString[5] != '0' && damageMessageString[5] != 'N';
            this.startingIsMissing = this.IsMissing;
            this.IsNew = false;
        }

        /// <summary>Get the update string.</summary>
        public override string[] DamageMessageEdits { get { return CreateEdit(isMissing); } }

        /// <summary>Merges the specified damage into this one.</summary>
        /// <param name="withThis">The damage to merge.</param>
        public override void Merge(DamageBase withThis) {
            // Throws unless both objects are DamageMissing with the same key, so the cast below
            // never gives null.
            this.MergeCheckAreEquivalent(withThis);
            DamageMissing wT = withThis as DamageMissing;
            // Later data replaces the value rather than combining; the starting value is kept, so
            // the merge shows as a change.
            isMissing = wT.IsMissing;
        }

        /// <summary>Gets or sets a value indicating whether this instance is known.</summary>
        public bool IsKnown {
            get { return isKnown; }
            set { isKnown = value; }
        }

        /// <summary>Gets or sets a value indicating whether this instance is chargeable.</summary>
        public bool IsChargeable {
            get { return isChargeable; }
            set { isChargeable = value; }
        }

        /// <summary>Gets or sets a value indicating whether [cached is missing].</summary>
        public bool CachedIsMissing { get { return this.cachedIsMissing; } set { this.cachedIsMissing = value; hasCached = true; } }

        /// <summary>
        /// The argument is not read; the state comes from the fields.
        /// </summary>
        private string[] CreateEdit(bool currentValue) {
            string[] edits;
            // No change gives an empty array, so unchanged parts add nothing to the update batch.
            if (startingIsMissing != this.isMissing) {
                string isKnownStr;
                if (this.isMissing) {
                    // Suffix 1kn for a known missing part, 1ny or 1nn for an unknown one by
                    // chargeable flag; 1rn when it is no longer missing.
                    if (this.isKnown) {
                        isKnownStr = "1kn";
                    } else {
                        if (this.isChargeable) {
                            isKnownStr = "1ny";
                        } else {
                            isKnownStr = "1nn";
                        } // else
                    } // else
                } else {
                    isKnownStr = "1rn"; // Repaired.
                } // else
                // For example code ABCD, type M and a known missing part give ABCDMs1kn.
                string edit = string.Format("{0}{1}s{2}", DamageCode, TypeCode, isKnownStr);
                edits = new string[1];
                edits[0] = edit;
            } else {
                edits = new string[0];
            } // else
            return edits;
        } // private string[] CreateEdit(bool currentValue)

        /// <summary>Resets the changes.</summary>
        public override void ResetChanges() {
            this.hasCached = false;
            // Takes the current value as the new baseline, so DamageChanged is false until the
            // next edit.
            startingIsMissing = isMissing;
            this.IsNew = false;
        } // public override void ResetChanges()

        /// <summary>Returns true if we should keep this damage in an edit batch. Basically if we have set it to missing</summary>
        public override bool HasValue {
            get { return this.isMissing; }
        }
    } // public class DamageMissing : DamageBase
} // namespace WM5PearlClassLibrary
