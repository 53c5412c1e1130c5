// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: a vehicle's damage, held in the client's string forms (014 Damage/DamageSized.cs,
// DamageMissing.cs, DamageValue.cs, DamageList.GetUpdates).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MerlinServer
{
    /// <summary>
    /// Stored form, one string per area and type: sized damage "FRDRS102" (4-letter area; type S
    /// scratch, C chip, X dent, D damaged; then the small/medium/large counts, one digit each); a
    /// missing part "RRBPM1" (area, M, then 1). Edits from the client: area + type (lower case for
    /// sized damage, "M" for a missing part) + size s/m/l + count + flag, e.g. "FRDRss1ny",
    /// "RRBPMs1kn". Flags: ny new and chargeable, nn new and not chargeable, kn known (not
    /// charged), rn removed.
    /// </summary>
    public class DamageSet
    {
        public const string SizedTypes = "SCXD";

        // key = area + upper-case type; value = small/medium/large counts (a missing part uses [0] = 1).
        readonly SortedDictionary<string, int[]> items = new SortedDictionary<string, int[]>(StringComparer.Ordinal);

        public bool IsEmpty { get { return items.Count == 0; } }

        public void Load(IEnumerable<string> stored)
        {
            foreach (var s in stored)
            {
                if (s.Length == 6 && s[4] == 'M') { if (s[5] != '0') items[s.Substring(0, 5)] = new[] { 1, 0, 0 }; continue; }
                if (s.Length != 8 || SizedTypes.IndexOf(s[4]) < 0 || !s.Substring(5).All(char.IsDigit))
                    throw new FormatException("Bad stored damage string: " + s);
                var counts = new[] { s[5] - '0', s[6] - '0', s[7] - '0' };
                if (counts.Sum() > 0) items[s.Substring(0, 5)] = counts;
            }
        }

        public List<string> ToStrings()
        {
            return items.Select(kv => kv.Key[4] == 'M' ? kv.Key + "1" : kv.Key + string.Concat(kv.Value.Select(n => (char)('0' + n)))).ToList();
        }

        /// <summary>Readable list for receipts, e.g. "FRDR scratch S1 M0 L0".</summary>
        public IEnumerable<string> Describe()
        {
            foreach (var kv in items)
            {
                if (kv.Key[4] == 'M') { yield return kv.Key.Substring(0, 4) + " missing part"; continue; }
                yield return string.Format(CultureInfo.InvariantCulture, "{0} {1} S{2} M{3} L{4}",
                    kv.Key.Substring(0, 4), TypeName(kv.Key[4]), kv.Value[0], kv.Value[1], kv.Value[2]);
            }
        }

        public static string TypeName(char type)
        {
            switch (type)
            {
                case 'S': return "scratch";
                case 'C': return "chip";
                case 'X': return "dent";
                case 'D': return "damaged";
                default: return "damage";
            }
        }

        public class Edit
        {
            public string Area, Flag, Text;
            public char Type, Size;
            public int Count;
            public bool Missing { get { return Type == 'M'; } }
        }

        /// <summary>Parses one edit string; null when it is not in the client's form.</summary>
        public static Edit ParseEdit(string s)
        {
            if (s == null) return null;
            s = s.Trim();
            if (s.Length < 9) return null;
            var e = new Edit
            {
                Text = s, Area = s.Substring(0, 4).ToUpperInvariant(), Type = char.ToUpperInvariant(s[4]),
                Size = char.ToLowerInvariant(s[5]), Flag = s.Substring(s.Length - 2).ToLowerInvariant(),
            };
            int count;
            if (!int.TryParse(s.Substring(6, s.Length - 8), NumberStyles.None, CultureInfo.InvariantCulture, out count) || count <= 0) return null;
            e.Count = count;
            if (!e.Area.All(char.IsLetterOrDigit)) return null;
            if (e.Type != 'M' && SizedTypes.IndexOf(e.Type) < 0) return null;
            if ("sml".IndexOf(e.Size) < 0) return null;
            if (e.Flag != "ny" && e.Flag != "nn" && e.Flag != "kn" && e.Flag != "rn") return null;
            return e;
        }

        /// <summary>Applies one edit: ny, nn and kn add damage, rn removes it (counts stay 0..9).</summary>
        public void Apply(Edit e)
        {
            string key = e.Area + e.Type;
            int[] counts;
            if (!items.TryGetValue(key, out counts)) counts = new int[3];
            if (e.Missing)
                counts[0] = e.Flag == "rn" ? 0 : 1;
            else
            {
                int i = "sml".IndexOf(e.Size);
                counts[i] = e.Flag == "rn" ? Math.Max(0, counts[i] - e.Count) : Math.Min(9, counts[i] + e.Count);
            }
            if (counts.Sum() == 0) items.Remove(key); else items[key] = counts;
        }
    }
}
