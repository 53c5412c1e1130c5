// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: receipt texts (ps). Lines are joined with the two characters \n, which the client's
// PrintNewlinePreprocessor turns into line breaks.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MerlinServer
{
    public static class Receipts
    {
        const string NewLine = "\\n";

        static string Join(IEnumerable<string> lines)
        {
            return string.Join(NewLine, lines);
        }

        static string Station(MerlinData d, string code)
        {
            var l = d.FindLocation(code, null);
            return l == null ? (code ?? "") : (l.Brand + " " + l.Name).ToUpperInvariant();
        }

        static string Line(string label, double amount, string currency)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0,-22}{1,10} {2}", label, Text.Money(amount), currency);
        }

        static IEnumerable<string> Header(MerlinData d, Agreement a, Vehicle v, string title)
        {
            yield return Station(d, a.OutLoc);
            yield return title;
            yield return "DOCUMENT " + a.Doc + " " + (a.Brand ?? "").ToUpperInvariant();
            yield return "RENTER " + a.Renter;
            if (v != null) yield return "VEHICLE " + v.Mva + " " + v.Reg + " " + v.Model;
            yield return "OUT " + Text.Date(a.Out) + " " + a.OutLoc + " KM " + a.OutKm + " FUEL " + Text.Num(a.OutFuel) + "/8";
        }

        public static string CheckIn(MerlinData d, Agreement a, Vehicle v, CheckIn c, ChargeResult r, bool final, string lng = null)
        {
            string cur = d.Setting("currency", "GBP");
            var lines = Header(d, a, v, final ? "CHECK-IN RECEIPT" : "CHECK-IN (NOT YET FINAL)").ToList();
            lines.Add("IN  " + Text.Date(c.In) + " " + c.Dol + " KM " + c.Km + " FUEL " + Text.Num(c.Fuel) + "/8");
            if (c.Cet == "VEX") lines.Add(("VEHICLE EXCHANGE " + c.Vexc + " " + c.Vex).Trim());
            lines.Add(string.Format(CultureInfo.InvariantCulture, "DAYS {0}  DISTANCE {1} KM  EXTRA {2} KM", r.Days, r.Distance, r.ExtraDistance));
            lines.Add(Line("RENTAL CHARGES", r.Get("RentalCharges"), cur));
            if (r.Get("RefuellingCharge") > 0) lines.Add(Line("REFUELLING " + Text.Num(r.Litres) + " L", r.Get("RefuellingCharge"), cur));
            if (r.Get("DamageCost") > 0) lines.Add(Line("DAMAGE", r.Get("DamageCost"), cur));
            if (r.Get("CounterProducts") > 0) lines.Add(Line("COUNTER PRODUCTS", r.Get("CounterProducts"), cur));
            if (r.Get("Collection") > 0) lines.Add(Line("COLLECTION " + (c.Colt ?? ""), r.Get("Collection"), cur));
            lines.Add(Line("VAT", r.Get("VAT"), cur));
            lines.Add(Line("TOTAL", r.Get("TotalCharges"), cur));
            if (a.Prepaid > 0) lines.Add(Line("PREPAID", a.Prepaid, cur));
            if (r.Get("Cash") > 0) lines.Add(Line("CASH", r.Get("Cash"), cur));
            lines.Add(r.AmountDue < 0 ? Line("REFUND DUE", -r.AmountDue, cur) : Line("AMOUNT DUE", r.AmountDue, cur));
            foreach (var p in c.Products) lines.Add("PRODUCT " + p);
            if (final)
            {
                lines.Add("EVENT " + c.Cemd + (c.Wup == "Y" ? " CONTRACT UPDATED" : " " + c.Wupd));
                if (!string.IsNullOrEmpty(c.Rft)) lines.Add("REFUND BY " + (c.Rft == "CH" ? "CASH" : c.Rft));
            }
            lines.Add("AGENT " + (c.Agent ?? "") + "  LANGUAGE " + (lng ?? c.Lng ?? "EN"));
            return Join(lines);
        }

        public static string Cash(MerlinData d, Agreement a, CheckIn c, ChargeResult r)
        {
            string cur = d.Setting("currency", "GBP");
            return Join(new[]
            {
                Station(d, c.Dol ?? a.OutLoc), "CASH RECEIPT MCR " + c.Mcr, "DOCUMENT " + a.Doc + " " + a.Renter,
                Line("CASH RECEIVED", c.CashPaid, cur), r.AmountDue < 0 ? Line("REFUND DUE", -r.AmountDue, cur) : Line("BALANCE", r.AmountDue, cur),
            });
        }

        public static string Refund(MerlinData d, Agreement a, ChargeResult r, string rft)
        {
            string cur = d.Setting("currency", "GBP");
            return Join(new[]
            {
                Station(d, a.OutLoc), "REFUND RECEIPT (" + (rft == "CH" ? "CASH" : "HQ") + ")", "DOCUMENT " + a.Doc + " " + a.Renter,
                Line("REFUND", r.Refund, cur), rft == "CH" ? "PAID IN CASH AT THE COUNTER" : "TO BE PAID BY HEAD OFFICE",
            });
        }

        public static string VehicleDocument(MerlinData d, Agreement a, Vehicle v)
        {
            var lines = Header(d, a, v, "VEHICLE DOCUMENT").ToList();
            if (v != null)
            {
                lines.Add("GROUP " + v.Group + "  BODY " + v.Vbt + "  COLOUR " + v.Colour);
                lines.Add("KM " + v.Km + "  FUEL " + Text.Num(v.Fuel) + "/8  TANK " + Text.Num(v.Tank) + " L");
                lines.AddRange(DamageLines(v));
            }
            return Join(lines);
        }

        public static string DamageDocument(MerlinData d, Vehicle v)
        {
            var lines = new List<string>
            {
                Station(d, v.Location), "VEHICLE DAMAGE", "VEHICLE " + v.Mva + " " + v.Reg + " " + v.Model,
                "GROUP " + v.Group + "  BODY " + v.Vbt + "  STATUS " + v.Status,
            };
            lines.AddRange(DamageLines(v));
            lines.AddRange(v.DamageLog.Select(l => "REPORT " + l));
            return Join(lines);
        }

        static IEnumerable<string> DamageLines(Vehicle v)
        {
            var items = v.Damage.Describe().ToList();
            if (items.Count == 0) return new[] { "NO DAMAGE RECORDED" };
            return items.Select(i => "DAMAGE " + i);
        }
    }
}
