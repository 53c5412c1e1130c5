using System.Collections.Generic;

namespace VelreNexUtilities.Collections
{
    /// <summary>
    /// Collection that contains only one of any given item
    /// </summary>
    public class Set<TYPE>
    {
        /// <summary>
        /// Items are the keys and values are unused. A null item throws from Dictionary.
        /// </summary>
        private Dictionary<TYPE, object> set = new Dictionary<TYPE, object>();

        /// <summary>
        /// Add an item. Does nothing if it already exists in the set.
        /// </summary>
        public void Add(TYPE item)
        {
            // Checked first, because Dictionary.Add throws on a duplicate key.
            if (!set.ContainsKey(item))
            {
                set.Add(item, null);
            }
        }

        /// <summary>
        /// True if the item exists in the set
        /// </summary>
        public bool Contains(TYPE item)
        {
            return set.ContainsKey(item);
        }

        /// <summary>
        /// Remove an item. Does nothing if the item isn't in the set.
        /// </summary>
        public void Remove(TYPE item)
        {
            if (Contains(item))
            {
                set.Remove(item);
            }
        }

    }
}
