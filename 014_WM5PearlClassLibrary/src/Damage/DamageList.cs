/*
 * Holds one set of damage entries in a dictionary keyed by DamageKey. Entries are built either
 * from message strings, with repeats of a key merged, or from damage commands via DamageFactory.
 * Callers query the list by key prefix, copy out filtered views and collect change edits.
 * GetUpdates gathers the edit messages of every changed entry, and ResetUpdates then makes current
 * values the new baseline, so it must run after the edits are taken or they are lost.
 */
using System;
using System.Collections.Generic;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageList : Dictionary<string,DamageBase>
    {
        public void AddRange(string[] damageStrings)
        {
            foreach (string dmg in damageStrings)
            {
                DamageBase damage = DamageFactory.CreateFromMessageString(dmg);
                // A repeated key is not added twice; its values are merged into the entry already
                // stored, so later strings combine with earlier ones.
                if (!this.ContainsKey(damage.DamageKey))
                {
                    this.Add(damage.DamageKey, damage);
                    
                }
                else
                    this[damage.DamageKey].Merge(damage);
            }
        }

        public DamageBase GetDamageForDamageCommand(DamageCommand cmd, string damageType)
        {
            DamageBase damage = DamageFactory.GetDamage(cmd,damageType);
            // The check is by prefix and counts only entries that have a value. The object
            // returned is always the one the factory made, which may not be the one held in the
            // dictionary.
            if (!DamageExists(damage.DamageKey))
                this.Add(damage.DamageKey, damage);
            
            return damage;
        }

        public bool DamageExists(string damagePrefix)
        {
            int length = damagePrefix.Length;
            bool result = false;

            foreach (KeyValuePair<string, DamageBase> kv in this)
            {
                // Every key must be at least as long as the prefix, or Substring throws. For
                // example, prefix "0001" matches keys "0001A" and "0001B".
                string key = kv.Key.Substring(0, length);
                if (key.CompareTo(damagePrefix) == 0)
                {
                    DamageBase dmg = kv.Value;
                    if (dmg.HasValue)                    
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        public bool DamageExists()
        {
            bool result = false;

            foreach (KeyValuePair<string,DamageBase> kv in this)
            {
                DamageBase dmg = kv.Value;
                if (dmg.HasValue)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public DamageList FilteredList(string damagePrefix)
        {
            DamageList result = new DamageList();
            
            int length = damagePrefix.Length;
            foreach (KeyValuePair<string, DamageBase> kv in this)
            {
                string key = kv.Key.Substring(0, length);
                if (key.CompareTo(damagePrefix) == 0)
                {
                    // The new list holds the same entry objects, so changes made through it show
                    // in this list too.
                    result.Add(kv.Key, kv.Value);
                }
            }

            return result;
        }

        public bool HasNewDamage()
        {
            bool result = false;

            foreach (KeyValuePair<string, DamageBase> kv in this)
            {
                if (kv.Value.DamageChanged)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public string[] GetUpdates()
        {
            List<string> result = new List<string>();

            foreach (KeyValuePair<string, DamageBase> kv in this)
            {
                if (kv.Value.DamageChanged)
                {
                    string[] damageMessages = kv.Value.DamageMessageEdits;
                    result.AddRange(damageMessages);
                }
            }

            return result.ToArray();
        }

        public void ResetUpdates()
        {
            foreach (KeyValuePair<string, DamageBase> kv in this)
            {
                if (kv.Value.DamageChanged)
                    kv.Value.ResetChanges();
            }
        }
    }
}
