/*
 * Tracks one yes/no damage entry, its missing flag, against the value it had when loaded or last
 * reset. It is parsed from a six-character message string and shown as Y or N. When the flag
 * differs from the baseline it produces one edit message, whose suffix depends on whether the item
 * is known and chargeable. Merging copies the other entry's flag, and ResetChanges accepts the
 * current flag as the new baseline.
 */
using System;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageMissing : DamageBase
    {
        private bool isMissing;
        private bool startingIsMissing;
        private bool isChargeable;

        private bool cachedIsMissing;
        /// <summary>
        /// Defaults to known, which selects the "1kn" edit when the flag is switched on; the
        /// chargeable flag matters only once this is false.
        /// </summary>
        private bool isKnown = true;

        internal DamageMissing(string damageCode, string typeCode) : 
            base(damageCode,typeCode)
        {
        }

        internal DamageMissing()
        {
        }

        public override string DisplayTotal
        {
            get 
            { 
                // Round-trips with parsing: "Y" reads back as missing and "N" as not missing.
                return this.IsMissing ? "Y":"N";
            }
        }

        public override string DamageMessageString
        {
            get
            {
                return string.Format("{0}{1}{2}",
                    DamageCode, TypeCode, 
                    DisplayTotal);
            }
        }

        public override bool DamageChanged
        {
            get { return (isMissing != startingIsMissing); }
        }

        public bool IsMissing
        {
            get { return isMissing; }
            set { this.isMissing = value; }
        }

        #region Merge methods

        /// <summary>
        /// Any character other than '0' or 'N' at position 5 means missing. The loaded value becomes the
        /// baseline for change tracking.
        /// </summary>
        internal override void ConvertDamageMessageString(string damageMessageString)
        {
            this.DamageCode = damageMessageString.Substring(0, 4);
            this.TypeCode = damageMessageString.Substring(4, 1);
            this.isMissing = !(damageMessageString[5] == '0' || damageMessageString[5] == 'N');
            this.startingIsMissing = this.isMissing;
            IsNew = false;
        }

        public override string[] DamageMessageEdits
        {
            get { return CreateEdit(this.isMissing);}
        }

        public override void Merge(DamageBase withThis)
        {
            this.MergeCheckAreEquivalent(withThis);
            DamageMissing withThisOne = withThis as DamageMissing;

            // The other entry's flag replaces this one rather than being combined with it. The
            // baseline is left alone, so a merge that changes the flag shows up as a pending edit.
            this.isMissing = withThisOne.IsMissing;
        }
        #endregion

        #region knownness
        public bool IsKnown
        {
            get { return this.isKnown; }
            set { this.isKnown = value; }
        }
        #endregion

        #region chargeability

        public bool IsChargeable
        {
            get { return this.isChargeable; }
            set { this.isChargeable = value; }
        }

        #endregion
        #region caching

        public bool CachedIsMissing
        {
            get { return this.cachedIsMissing; }
            set 
            { 
                cachedIsMissing = value;
                // Only the hasCached flag is raised; nothing in this class copies the cached value
                // into IsMissing.
                hasCached = true;
            }
        }
        #endregion

        #region edits

        private string[] CreateEdit(bool currentValue)
        {
            string[] result;
            if (this.startingIsMissing != this.isMissing)
            {
                string valueString;
                if (this.isMissing)
                {
                    if (this.isKnown)
                        valueString = "1kn";
                    else
                    {
                        if (this.isChargeable)
                            valueString = "1ny";
                        else
                            valueString = "1nn";
                    }
                }
                else 
                    valueString = "1rn";

                // Example: code "0001" and type "A", switched to missing while unknown and not
                // chargeable, give "0001As1nn".
                string message = string.Format("{0}{1}s{2}",
                    DamageCode, TypeCode, valueString);
                
                result = new string[1];
                result[0] = message;
            }
            else
                result = new string[0];
            
            return result;
        }

        public override void ResetChanges()
        {
            // Also clears the cache flag. After this, DamageChanged is false and
            // DamageMessageEdits is empty until the flag changes again.
            this.hasCached = false;
            this.startingIsMissing = this.isMissing;
            this.IsNew = false;
        }


        public override bool HasValue
        {
            get { return this.isMissing; }
        }
        #endregion
    }
}
