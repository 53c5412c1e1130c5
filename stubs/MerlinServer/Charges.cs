// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the check-in charges (D3, D9, VCR3 and the receipts), computed from the data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace MerlinServer
{
    /// <summary>
    /// One charge line, written as c&lt;Type&gt;_T (total), _Y (taxable part) and _N (non-taxable
    /// part); Type is a name of 017 Charges/ChargeItem.ChargeItemType.
    /// </summary>
    public class ChargeLine
    {
        public string Type;
        public double Total;
        public double? Taxable, NonTaxable;
        /// <summary>A count rather than money (DaysCharged).</summary>
        public bool IsCount;
    }

    public class ChargeResult
    {
        public int Days, Distance, ExtraDistance;
        public double MissingEighths, Litres, AmountDue, Refund;
        public List<ChargeLine> Lines = new List<ChargeLine>();

        public double Get(string type)
        {
            var l = Lines.FirstOrDefault(x => x.Type == type);
            return l == null ? 0 : l.Total;
        }

        public void WriteTo(XElement reply)
        {
            foreach (var l in Lines)
            {
                reply.Add(new XElement("c" + l.Type + "_T", l.IsCount ? l.Total.ToString("0", CultureInfo.InvariantCulture) : Text.Money(l.Total)));
                if (l.Taxable.HasValue) reply.Add(new XElement("c" + l.Type + "_Y", Text.Money(l.Taxable.Value)));
                if (l.NonTaxable.HasValue) reply.Add(new XElement("c" + l.Type + "_N", Text.Money(l.NonTaxable.Value)));
            }
        }
    }

    public static class Charges
    {
        /// <summary>
        /// Rental = days x daily rate + distance over the allowance x rate per km; refuelling =
        /// missing eighths x tank x price per litre unless the customer refuelled or the fuel was
        /// prepaid; damage = new chargeable damage (ny edits) at the seed's prices; counter products
        /// lost/stolen (full cost) or damaged (half); collection fee on a collection check-in; VAT
        /// on the taxable part; amount due = total - prepayments - cash taken. A negative amount due
        /// is a refund: up to the cash taken back in cash, the rest to HQ, or in cash (RefundCH)
        /// when the customer paid by cash.
        /// </summary>
        public static ChargeResult Compute(MerlinData d, Agreement a, Vehicle v, CheckIn c)
        {
            var r = new ChargeResult();
            double minutes = (c.In - a.Out).TotalMinutes;
            double grace = d.Number("graceMinutes", 59);
            r.Days = Math.Max(1, (int)Math.Ceiling((minutes - grace) / 1440.0));

            r.Distance = Math.Max(0, c.Km - a.OutKm);
            if (a.KmPerDay > 0) r.ExtraDistance = Math.Max(0, r.Distance - (int)(a.KmPerDay * r.Days));
            double rental = Text.Round(r.Days * a.Rate + r.ExtraDistance * a.KmRate);

            double refuel = 0;
            r.MissingEighths = Math.Max(0, a.OutFuel - c.Fuel);
            bool refuelled = Text.Same(c.Cpf, "Y");
            bool prepaidFuel = Text.Same(a.Fso, "P") || Text.Same(c.Fcpu, "P");
            if (!refuelled && !prepaidFuel && r.MissingEighths > 0 && v != null)
            {
                r.Litres = Math.Round(r.MissingEighths / 8.0 * v.Tank, 1);
                refuel = Text.Round(r.Litres * d.Number("fuelPricePerLitre", 1.85));
            }

            double damage = 0;
            foreach (var e in c.Edits.Select(DamageSet.ParseEdit).Where(e => e != null && e.Flag == "ny"))
            {
                if (e.Missing) damage += d.Number("damageMissing", 100);
                else damage += e.Count * d.Number(e.Size == 's' ? "damageSmall" : e.Size == 'm' ? "damageMedium" : "damageLarge", 0);
            }
            damage = Text.Round(damage);

            double products = 0;
            foreach (var p in c.Products)
            {
                int colon = p.IndexOf(':');
                if (colon < 0 || colon + 1 >= p.Length) continue;
                char status = p[colon + 1];
                double cost = ProductCost(d, p.Substring(0, Math.Min(3, colon)));
                if (status == 'L' || status == 'S') products += cost;
                else if (status == 'D') products += cost / 2;
            }
            products = Text.Round(products);

            double collection = 0;
            if (Text.Same(c.Col, "Y")) collection = Text.Round(c.ColFee ?? a.CollectionFee);

            double taxable = rental + refuel + products + collection;
            double nonTaxable = damage;
            double vat = Text.Round(taxable * d.Number("vatRate", 0.20));
            double total = Text.Round(taxable + nonTaxable + vat);
            double cash = Text.Round(c.CashPaid + c.VcrCash);
            double due = Text.Round(total - a.Prepaid - cash);
            r.AmountDue = due;

            r.Lines.Add(new ChargeLine { Type = "DaysCharged", Total = r.Days, IsCount = true });
            r.Lines.Add(Taxed("RentalCharges", rental));
            r.Lines.Add(Taxed("RefuellingCharge", refuel));
            r.Lines.Add(new ChargeLine { Type = "DamageCost", Total = damage, Taxable = 0, NonTaxable = damage });
            r.Lines.Add(Taxed("CounterProducts", products));
            r.Lines.Add(Taxed("Collection", collection));
            r.Lines.Add(new ChargeLine { Type = "VAT", Total = vat });
            r.Lines.Add(new ChargeLine { Type = "TotalCharges", Total = total, Taxable = Text.Round(taxable), NonTaxable = nonTaxable });
            r.Lines.Add(new ChargeLine { Type = "Prepayments", Total = a.Prepaid });
            r.Lines.Add(new ChargeLine { Type = "Cash", Total = cash });
            r.Lines.Add(new ChargeLine { Type = "AmountDue", Total = due });

            double refundCash = 0, refundHq = 0, refundCh = 0;
            if (due < 0)
            {
                r.Refund = -due;
                refundCash = Math.Min(r.Refund, cash);
                double rest = Text.Round(r.Refund - refundCash);
                if (Text.Same(a.Payment, "CH")) refundCh = rest; else refundHq = rest;
            }
            r.Lines.Add(new ChargeLine { Type = "RefundCash", Total = refundCash });
            r.Lines.Add(new ChargeLine { Type = "RefundHQ", Total = refundHq });
            r.Lines.Add(new ChargeLine { Type = "RefundCH", Total = refundCh });
            return r;
        }

        static ChargeLine Taxed(string type, double amount)
        {
            return new ChargeLine { Type = type, Total = amount, Taxable = amount, NonTaxable = 0 };
        }

        /// <summary>Replacement cost of a counter product type, from settings productCosts="GPS:150,CST:80".</summary>
        public static double ProductCost(MerlinData d, string type)
        {
            foreach (var part in d.Setting("productCosts", "").Split(','))
            {
                var kv = part.Split(':');
                double cost;
                if (kv.Length == 2 && Text.Same(kv[0].Trim(), type) && Text.TryNum(kv[1], out cost)) return cost;
            }
            return d.Number("productCostOther", 50);
        }
    }
}
