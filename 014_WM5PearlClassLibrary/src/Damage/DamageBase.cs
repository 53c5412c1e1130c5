/*
 * Defines the common shape of a damage entry. Its damage code and type code are concatenated into
 * the key DamageList uses, and it carries flags for newness, cached input and read-only use. Each
 * derived class fills in the abstract members for display, change tracking, message strings and
 * merging. Merging is allowed only between entries of the same concrete type and key;
 * MergeCheckAreEquivalent enforces this by throwing MergeDamageException.
 */
using System;

namespace WM5PearlClassLibrary.Damage
{
    public abstract class DamageBase
    {
        private bool isNew;
        protected bool hasCached;
        private bool readOnly;
        private string damageCode = string.Empty;
        private string typeCode = string.Empty;

        public abstract string DisplayTotal { get; }
        public abstract string DamageMessageString { get; }
        public abstract bool DamageChanged { get; }
        public abstract bool HasValue { get; }
        public abstract string[] DamageMessageEdits { get; }

        public abstract void Merge(DamageBase withThis);
        internal abstract void ConvertDamageMessageString(string damageMessageString);
        public abstract void ResetChanges();

        public DamageBase()
        {
        }

        /// <summary>
        /// Only this constructor marks the entry as new. The parameterless one leaves both codes
        /// empty and IsNew false until a derived parse fills them.
        /// </summary>
        public DamageBase(string damageCode, string typeCode)
        {
            this.damageCode = damageCode;
            this.typeCode = typeCode;
            this.isNew = true;
        }

        public string DamageCode
        {
            get { return damageCode; }
            set { damageCode = value; }
        }

        public string TypeCode
        {
            get { return typeCode; }
            set { typeCode = value; }
        }

        public string DamageKey
        {
            // Example: code "0001" and type "A" give key "0001A". Because the code comes first,
            // the prefix searches in DamageList can select all types of one code.
            get { return damageCode + typeCode; }
        }

        public bool IsNew
        {
            get { return isNew; }
            internal set { isNew = value; }
        }

        public bool HasCached
        {
            get { return hasCached; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        protected void MergeCheckAreEquivalent(DamageBase withThisOne)
        {
            if (this.GetType() != withThisOne.GetType())
                throw new MergeDamageException(
                    "Attempt to merge damage of different Derived Types.", null);

            if (this.DamageKey != withThisOne.DamageKey)
                throw new MergeDamageException(
                    "Attempt to merge damage of different Car Areas and Type", null);
        }
    }
}
