using System;

namespace WM5PearlClassLibrary {
    /// <summary>
    /// Base Class for Damage Objects
    /// </summary>
    public abstract class DamageBase {
        /// <summary>Gets the display total.</summary>
        public abstract string DisplayTotal { get; }
        /// <summary>
        /// gets damage message to send to server ( for save )
        /// </summary>
        public abstract string DamageMessageString { get; }
        /// <summary>Gets if the Damage Has Changed from the original.</summary>
        public abstract bool DamageChanged { get; }
        /// <summary>Merges the specified with this one.</summary>
        /// <param name="withThis">The with this.</param>
        public abstract void Merge(DamageBase withThis);
        /// <summary>Converts the damage message string.</summary>
        /// <param name="damageMessageString">The damage message string.</param>
        internal abstract void ConvertDamageMessageString(string damageMessageString);
        /// <summary>Gets a value indicating whether this instance has value.</summary>
        public abstract bool HasValue { get; }
        /// <summary>Get the update string.</summary>
        public abstract string[] DamageMessageEdits { get; }
        /// <summary>Resets the changes.</summary>
        public abstract void ResetChanges();
        /// <summary>
        /// Empty defaults give an empty key until a code is set.
        /// </summary>
        private string damageCode = string.Empty;
        private string typeCode = string.Empty;
        private bool isNew;
        /// <summary>Initializes a new instance of the <see cref="DamageBase" /> class.</summary>
        public DamageBase() {
        }
        /// <summary>Initializes a new instance of the <see cref="DamageBase" /> class.</summary>
        /// <param name="damageCode">The damage code.</param>
        /// <param name="typeCode">Type of the code.</param>
        public DamageBase(string damageCode, string typeCode) {
            this.damageCode = damageCode;
            this.typeCode = typeCode;
            // Only this constructor marks new; parsed damage uses the empty constructor and sets
            // the codes later.
            this.isNew = true;
        } // DamageBase
        /// <summary>
        /// DamageCode
        /// </summary>
        public string DamageCode { get { return this.damageCode; } set { this.damageCode = value; } } // public string DamageCode

        /// <summary>
        /// TypeCode
        /// </summary>
        public string TypeCode { get { return this.typeCode; } set { this.typeCode = value; } }
        /// <summary>Damages the key.</summary>
        public string DamageKey { get { return damageCode + typeCode; } }
        /// <summary>Gets a value indicating whether this instance is new.</summary>
        public bool IsNew { get { return this.isNew; } internal set { this.isNew = value; } }
        /// <summary>Gets a value indicating whether this instance has cached.</summary>
        public bool HasCached { get { return hasCached; } }
        /// <summary>
        /// Set by derived classes when a value is held but not yet applied.
        /// </summary>
        protected bool hasCached;
        private bool readOnly;
        /// <summary>Gets or sets a value indicating whether [read only].</summary>
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; } }

        /// <summary>Compares the is same area and type.</summary>
        /// <param name="withThisOne">The with this one.</param>
        protected void MergeCheckAreEquivalent(DamageBase withThisOne) {
            // The type check comes first, so Merge in derived classes can cast without a null
            // check.
            if (GetType() != withThisOne.GetType())
                throw new MergeDamageException("Attempt to merge damage of different Derived Types.", null);
            if (DamageKey != withThisOne.DamageKey)
                throw new MergeDamageException("Attempt to merge damage of different Car Areas and Type", null);
        }
    }
}
