/*
 * Null-aware equality helpers. Two nulls count as equal, and exactly one null counts as unequal;
 * only when both are non-null is the real comparison made. The list and array helpers compare
 * element by element in index order after checking lengths, and each element pair goes through
 * Compare.
 */
using System.Collections.Generic;

namespace VelreNexUtilities
{
	public static class EqualsHelper
	{
		public static bool Compare<T>(T first, T second) where T : class
		{
			if (BothNull(first, second))
			{
				return true;
			}

			if (InconsistentNulls(first, second))
			{
				return false;
			}

			// This uses T's own Equals override, or reference equality if T has none.
			return first.Equals(second);
		}

		public static bool CompareLists<T>(IList<T> first, IList<T> second) where T : class
		{
			if (BothNull(first, second))
			{
				return true;
			}

			if (InconsistentNulls(first, second))
			{
				return false;
			}

			// Lists of different lengths return false before any element is examined.
			if (first.Count != second.Count)
			{
				return false;
			}

			for (int i = 0; i < first.Count; i++)
			{
				if (!Compare(first[i], second[i]))
				{
					return false;
				}
			}

			return true;
		}

		public static bool CompareListsWithHash<T>(IList<T> first, IList<T> second) where T : class
		{
			if (BothNull(first, second))
			{
				return true;
			}

			if (InconsistentNulls(first, second))
			{
				return false;
			}

			if (first.Count != second.Count)
			{
				return false;
			}

			for (int i = 0; i < first.Count; i++)
			{
				T m = first[i];
				// Only hash codes are compared, so unequal items that share a hash count as equal.
				// A null element throws NullReferenceException here, because elements are not
				// null-checked.
				int mhash = m.GetHashCode();
				T m2 = second[i];
				if (mhash != m2.GetHashCode())
				{
					return false;
				}
			}

			return true;
		}


		public static bool CompareArrays<T>(T[] first, T[] second) where T : class
		{
			if (BothNull(first, second))
			{
				return true;
			}

			if (InconsistentNulls(first, second))
			{
				return false;
			}

			if (first.Length != second.Length)
			{
				return false;
			}

			for (int i = 0; i < first.Length; i++)
			{
				if (!Compare(first[i], second[i]))
				{
					return false;
				}
			}

			return true;
		}

		static bool InconsistentNulls<T>(T first, T second) where T : class
		{
			if ((first == null) != (second == null))
			{
				return true;
			}

			return false;
		}

		static bool BothNull<T>(T first, T second) where T : class
		{
			if (first == null && second == null)
			{
				return true;
			}

			return false;
		}
	}
}
