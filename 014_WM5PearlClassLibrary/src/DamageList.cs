using System;
using System.Collections.Generic;
using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5PearlClassLibrary {
    /// <summary>
    /// This is a Dictionary class of Damage Areas and Type, the Key is formed from the Area ans Type
    /// </summary>
    public class DamageList:Dictionary<string, DamageBase> {

        /// <summary>
        /// Adds a range of Damage Messages to this List and Merges if they already exist
        /// </summary>
        /// <param name="damageStrings"></param>
        public void AddRange(string[] damageStrings) {
            // Duplicates of a key, whether in the input or already held, are merged into the first
            // object instead of being added, which would throw.
            foreach(string ds in damageStrings) {
                // Throws on a malformed string, leaving any earlier strings of the same call
                // already added.
                DamageBase dBase = DamageFactory.CreateFromMessageString(ds);
                if (!this.ContainsKey(dBase.DamageKey)) {
                    Add(dBase.DamageKey, dBase);
                    continue;
                } //if
                this[dBase.DamageKey].Merge(dBase);
            } // foreach        
        } // public void AddRange

        /// <summary>
        /// Allows us to see if a Damage Area exists for a damage prefix
        /// </summary>
        /// <param name="damagePrefix"></param>
        /// <returns></returns>
        public bool DamageExists(string damagePrefix) {
            // A key shorter than the prefix makes Substring throw.
            int preSize = damagePrefix.Length;
            bool result = false;
            string key;
            DamageBase odBase;
            foreach(KeyValuePair<string,DamageBase> irao in this) {
                key=irao.Key.Substring(0, preSize);
                if (key.CompareTo(damagePrefix) == 0) {
                    odBase=irao.Value;
                    // Only damage with a value counts, so entries present but at zero or not
                    // missing are ignored.
                    if (odBase.HasValue) {
                        result = true;
                        break;
                    }// if
                } // if
            } // foreach
            return result;
        } // public bool DamageExists(string damagePrefix)

        /// <summary>Damages the exists.</summary>
        /// <returns></returns>
        public bool DamageExists() {
            bool result = false;
            DamageBase odBase;
            foreach(KeyValuePair<string,DamageBase> irao in this) {
                odBase=irao.Value;
                if (odBase.HasValue) {
                    result = true;
                    break;
                }// if
            } // foreach
            return result;
        } // public bool DamageExists()

        /// <summary>
        /// Returns a Filtered list of damage. If Damage Prefix exists in the element key.
        /// </summary>
        /// <param name="damagePrefix"></param>
        /// <returns></returns>
        public DamageList FilteredList(string damagePrefix) {
            // The new list holds the same damage objects, so changes made through it show in this
            // list too.
            DamageList damageList = new DamageList();
            int preSize = damagePrefix.Length;
            string key;
            foreach (KeyValuePair<string, DamageBase> irao in this) {
                key = irao.Key.Substring(0, preSize);
                if (key.CompareTo(damagePrefix) == 0) {
                    damageList.Add(irao.Key, irao.Value);
                }// if
            } // foreach
            return damageList;
        } // public DamageList FilteredList(string damagePrefix)

        /// <summary>
        /// Are there any unsaved changes for this Damage
        /// </summary>
        /// <returns></returns>
        public bool HasNewDamage() {
            bool result = false;
            foreach (KeyValuePair<string, DamageBase> irao in this) {
                // Compares against each item's baseline, so merged data counts as unsaved change.
                if (irao.Value.DamageChanged) {
                    result = true;
                    break;
                } // if
            } //foreach        
            return result;
        } // public bool HasNewDamage()

        /// <summary>
        /// Get the updated Damage
        /// </summary>
        /// <returns></returns>
        public string[] GetUpdates() {
            // Edits follow dictionary enumeration order, which is not promised to be insertion
            // order.
            List<string> updates = new List<string>();
            string[] lines;
            foreach (KeyValuePair<string, DamageBase> irao in this) {
                if (irao.Value.DamageChanged) {
                    lines = irao.Value.DamageMessageEdits;
                    updates.AddRange(lines);
                } // if
            } // foreach
            return updates.ToArray();
        } // public string[] GetUpdates

        /// <summary>
        /// Resets the updates
        /// </summary>
        public void ResetUpdates() {
            // Only changed items are reset, so new but unchanged items keep IsNew true.
            foreach (KeyValuePair<string, DamageBase> irao in this) {
                if (irao.Value.DamageChanged) {
                    irao.Value.ResetChanges();
                } // if
            } // foreach
        } // public void ResetUpdates()
    } // public class DamageList
    /// <summary>
    /// Damage List Exception
    /// </summary>
    public class DamageListException:VelreNexUtilities.BasePearlException {
        public DamageListException(string msg, System.Exception inner) : base(msg, inner) { }
    } // public class DamageListException
} // namespace WM5PearlClassLibrary
