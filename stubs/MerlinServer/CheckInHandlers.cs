// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: check-in (D1, D8, D2, D3, D9, D5) and stand-alone receipts (RCT).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MerlinServer
{
    public partial class Handlers
    {
        // ---- shared detail fields ------------------------------------------------------------------

        Vehicle VehicleFromRequest(Msg m, string mvaField, string regField)
        {
            string mva = (m[mvaField] ?? "").Trim(), reg = (m[regField] ?? "").Trim();
            if (mva.Length == 0 && reg.Length == 0) throw new ReplyError("NO MVA OR REGISTRATION GIVEN");
            var v = D.FindVehicle(mva, mva.Length > 0 ? null : reg);
            if (v != null) return v;
            // A prefix the client maps to UnknownMVAException, after which a scan is retried as a document.
            if (mva.Length > 0) throw new ReplyError("INVALID MVA NUMBER " + mva);
            throw new ReplyError("UNKNOWN REGISTRATION " + reg);
        }

        string BrandOf(string locationCode)
        {
            var l = D.FindLocation(locationCode, null);
            return l == null ? null : l.Brand;
        }

        void AddVehicle(Reply r, Vehicle v)
        {
            r.Add("mva", v.Mva).Add("reg", v.Reg).Add("mdl", v.Model).Add("vbt", v.Vbt).Add("vcol", v.Colour).Add("grpd", v.Group)
             .Add("mki", v.Mki).Add("vts", Text.Num(v.Tank)).Add("kpl", Text.Num(v.Kpl)).Add("tde", v.Tde)
             .Add("own", v.Owner).Add("ownbrd", BrandOf(v.Owner)).Add("edf", v.Damage.IsEmpty ? "N" : "Y");
        }

        /// <summary>Open-agreement detail shared by D1 (single hit), D8 and D2.</summary>
        void AddAgreement(Reply r, Agreement a, Session s)
        {
            var now = Text.Now();
            r.Add("doc", a.Doc).Add("brd", a.Brand).Add("nam", a.Renter).Add("dty", a.Type)
             .Add("cur", D.Setting("currency", "GBP"))
             .Add("cod", Text.Date(a.Out)).Add("dat", Text.Date(now))
             .Add("dol", a.DueLoc).Add("dolbrd", BrandOf(a.DueLoc))
             .Add("loc", s.Location).Add("off", "N")
             .Add("erf", now.Date < a.Due.Date ? "Y" : "N").Add("odf", now > a.Due ? "Y" : "N")
             .Add("cole", a.Collection ? "Y" : "N").Add("colf", a.Collection ? Text.Money(a.CollectionFee) : null)
             .Add("fso", a.Fso)
             // The client keeps only the second character of cof (eighths), so it is sent as two digits.
             .Add("cof", ((int)Math.Round(a.OutFuel)).ToString("00"))
             .Add("chf", Text.Same(a.Payment, "CH") ? "CH" : a.Payment)
             .Add("vec", a.Vec.ToString())
             .Add("grpc", a.Group)
             .Add("pul", a.OutLoc).Add("pulbrd", BrandOf(a.OutLoc))
             .Add("com", a.OutKm.ToString())
             .Add("nwe", Text.Money(a.Nwe)).Add("cdw", a.Cdw);
        }

        Agreement OpenAgreement(Msg m)
        {
            string doc = (m["doc"] ?? "").Trim();
            var a = doc.Length == 0 ? m.S.Current : D.FindAgreement(doc, m["brd"]);
            if (a == null) throw new ReplyError("DOCUMENT " + doc + " NOT FOUND");
            if (!a.IsOpen) throw new ReplyError("DOCUMENT " + a.Doc + " IS ALREADY CLOSED");
            return a;
        }

        void SetLocation(Msg m, string codeField, string brandField)
        {
            var l = D.FindLocation(m[codeField], m[brandField]);
            if (l != null) { m.S.Location = l.Code; m.S.Brand = l.Brand; }
        }

        // ---- D1: open agreements for a vehicle ------------------------------------------------------

        Reply OpenAgreementIds(Msg m)
        {
            SetLocation(m, "PearlLocnCode", "brd");
            var v = VehicleFromRequest(m, "mva", "reg");
            var open = D.Agreements.Where(a => a.IsOpen && a.Mva == v.Mva).OrderBy(a => a.Out).ToList();
            // col=Y asks for collection agreements first, col=N for ordinary ones; the other kind is
            // offered only when none of the asked kind is open.
            string col = (m["col"] ?? "").Trim().ToUpperInvariant();
            if (col == "Y" && open.Any(a => a.Collection)) open = open.Where(a => a.Collection).ToList();
            if (col == "N" && open.Any(a => !a.Collection)) open = open.Where(a => !a.Collection).ToList();
            if (open.Count == 0) throw new ReplyError("NO OPEN RENTAL AGREEMENT FOR VEHICLE " + v.Mva);

            var r = new Reply("prs", "D1");
            if (open.Count == 1)
            {
                m.S.Current = open[0];
                AddAgreement(r, open[0], m.S);
            }
            else
            {
                r.Add("doc", open[0].Doc).Add("nam", open[0].Renter).Add("brd", open[0].Brand).Add("dat", Text.Date(Text.Now())).Add("loc", m.S.Location);
                for (int i = 1; i < open.Count && i <= 4; i++)
                    r.Add("doc" + i, open[i].Doc).Add("nam" + i, open[i].Renter).Add("brd" + i, open[i].Brand);
            }
            AddVehicle(r, v);
            r.Note = "docs=" + string.Join(",", open.Take(5).Select(a => a.Doc));
            return r;
        }

        // ---- D8 / D2: agreement detail ------------------------------------------------------------

        Reply OpenAgreementDetail(Msg m)
        {
            var a = OpenAgreement(m);
            m.S.Current = a;
            var v = D.VehicleOf(a);
            var r = new Reply("prs", "D8");
            AddAgreement(r, a, m.S);
            if (v != null) { AddVehicle(r, v); r.Add("dmg", v.Damage.ToStrings()); }
            r.Add("cpitem", a.Products);
            r.Note = "doc=" + a.Doc;
            return r;
        }

        /// <summary>D2 repeats the session document's detail without dmg: the client adds these to the damage it already holds from D8.</summary>
        Reply CheckInD2(Msg m)
        {
            var a = m.S.Current;
            if (a == null) throw new ReplyError("NO CURRENT DOCUMENT");
            if (!a.IsOpen) throw new ReplyError("DOCUMENT " + a.Doc + " IS ALREADY CLOSED");
            var v = D.VehicleOf(a);
            var r = new Reply("prs", "D2");
            AddAgreement(r, a, m.S);
            if (v != null) AddVehicle(r, v);
            r.Add("cpitem", a.Products);
            r.Note = "doc=" + a.Doc;
            return r;
        }

        // ---- D3: check-in, charges kept pending until D5 ------------------------------------------

        static readonly Regex ProductCode = new Regex(@"^(\w\w\w)(\w+)(:([DLOSU]))?$");

        Reply CheckIn(Msg m)
        {
            var a = OpenAgreement(m);
            var v = D.VehicleOf(a);
            string mva = (m["mva"] ?? "").Trim();
            if (mva.Length > 0 && v != null && D.FindVehicle(mva, null) != v) throw new ReplyError("MVA " + mva + " IS NOT ON DOCUMENT " + a.Doc);

            var c = new CheckIn
            {
                Lng = m["lng"], Cet = string.IsNullOrEmpty(m["cet"]) ? "CIN" : m["cet"].Trim().ToUpperInvariant(), Dot = m["dot"] ?? "Live",
                Cpf = string.IsNullOrEmpty(m["cpf"]) ? "N" : m["cpf"].Trim().ToUpperInvariant(), Fcpc = m["fcpc"], Fcpu = m["fcpu"],
                Tpi = m["tpi"], Ndi = m["ndi"], Col = string.IsNullOrEmpty(m["col"]) ? "N" : m["col"].Trim().ToUpperInvariant(),
                Colt = m["colt"], Vexc = m["vexc"], Vex = m["vex"], Off = m["off"], Drc = m["drc"], Agent = m.S.User.Id,
            };

            int km;
            if (!Text.TryInt(m["dom"], out km)) throw new ReplyError("INVALID CHECK-IN MILEAGE '" + (m["dom"] ?? "") + "'");
            c.Km = km;

            double fuel;
            if (!Text.TryNum(m["vfr"], out fuel) || fuel < 0 || fuel > 8) throw new ReplyError("INVALID FUEL READING '" + (m["vfr"] ?? "") + "' (EIGHTHS 0-8)");
            c.Fuel = fuel;

            string dod = (m["dod"] ?? "").Trim();
            DateTime when;
            if (dod.Length == 0) when = Text.Now();
            else if (!Text.TryDate(dod, out when)) throw new ReplyError("INVALID CHECK-IN DATE '" + dod + "'");
            if (when < a.Out) throw new ReplyError("CHECK-IN DATE " + Text.Date(when) + " IS BEFORE CHECK-OUT " + Text.Date(a.Out));
            c.In = when;

            var dol = D.FindLocation(m["dol"], m["dolbrd"]) ?? D.FindLocation(m["dol"], null);
            if (!string.IsNullOrEmpty(m["dol"]) && dol == null) throw new ReplyError("UNKNOWN DROP-OFF LOCATION " + m["dol"]);
            dol = dol ?? D.FindLocation(m.S.Location, null);
            c.Dol = dol == null ? m.S.Location : dol.Code;
            c.DolBrd = dol == null ? m.S.Brand : dol.Brand;

            double fee;
            if (Text.TryNum(m["colf"], out fee)) c.ColFee = fee;

            foreach (var e in m.All("dmg"))
            {
                if (DamageSet.ParseEdit(e) == null) throw new ReplyError("INVALID DAMAGE EDIT " + e);
                c.Edits.Add(e);
            }
            var reported = m.All("cpstatus");
            foreach (var p in reported)
                if (!ProductCode.IsMatch(p)) throw new ReplyError("INVALID COUNTER PRODUCT " + p);
            c.Products = a.Products.Select(code =>
                reported.FirstOrDefault(p => p.Split(':')[0] == code) ?? code + ":U").ToList();
            c.Products.AddRange(reported.Where(p => !a.Products.Contains(p.Split(':')[0])));

            // A resend, or a second D3 for the same document, keeps the cash already taken.
            if (m.S.Pending != null && m.S.PendingAgreement == a)
            {
                c.CashPaid = m.S.Pending.CashPaid;
                c.Mcr = m.S.Pending.Mcr;
                c.Rft = m.S.Pending.Rft;
            }
            m.S.Pending = c;
            m.S.PendingAgreement = a;
            m.S.Current = a;

            var charges = Charges.Compute(D, a, v, c);
            var r = new Reply("prs", "D3")
                .Add("ps", Receipts.CheckIn(D, a, v, c, charges, false))
                .Add("mop", a.Payment)
                .Add("rty", c.Cet == "VEX" ? "VEX" : "STANDARD")
                .Add("coi", "N")
                .Add("off", c.Off ?? "");
            charges.WriteTo(r.X);
            r.Note = "doc=" + a.Doc + " due=" + Text.Money(charges.AmountDue);
            return r;
        }

        // ---- D9: cash taken for the pending check-in ---------------------------------------------

        /// <summary>
        /// The amount is the cash taken for this check-in (the client shows it as the Cash line,
        /// replacing any earlier one), so a resend changes nothing.
        /// </summary>
        Reply CashPayment(Msg m)
        {
            var c = m.S.Pending;
            if (c == null) throw new ReplyError("NO CHECK-IN IN PROGRESS FOR CASH PAYMENT");
            double amt;
            if (!Text.TryNum(m["amt"], out amt) || amt < 0) throw new ReplyError("INVALID CASH AMOUNT '" + (m["amt"] ?? "") + "'");
            var a = m.S.PendingAgreement;
            var v = D.VehicleOf(a);
            c.CashPaid = Text.Round(amt);
            if (c.Mcr == 0) c.Mcr = D.NextMcr++;
            var charges = Charges.Compute(D, a, v, c);
            var r = new Reply("prs", "D9")
                .Add("ps", Receipts.Cash(D, a, c, charges))
                .Add("mcr", c.Mcr.ToString())
                .Add("cAmountDue_T", Text.Money(charges.AmountDue));
            r.Note = "doc=" + a.Doc + " cash=" + Text.Money(c.CashPaid) + " due=" + Text.Money(charges.AmountDue);
            return r;
        }

        // ---- D5: finalise: close the agreement, update the vehicle ----------------------------------

        Reply CheckInFinalise(Msg m)
        {
            var s = m.S;
            if (s.Pending == null)
            {
                if (s.LastD5Reply != null) return new Reply("prs", "D5") { X = new System.Xml.Linq.XElement(s.LastD5Reply), Note = "repeat doc=" + s.LastD5Doc };
                throw new ReplyError("NO CHECK-IN TO FINALISE");
            }
            var a = s.PendingAgreement;
            var c = s.Pending;
            var v = D.VehicleOf(a);
            if (!a.IsOpen) throw new ReplyError("DOCUMENT " + a.Doc + " IS ALREADY CLOSED");

            c.Sig = m["sig"]; c.Rcpt = m["rcpt"]; c.Off5 = m["off"] ?? ""; c.Perf = m["perf"]; c.Agent = s.User.Id;
            if (!string.IsNullOrEmpty(m["rft"])) c.Rft = m["rft"];
            c.Cemd = (D.NextCemd++).ToString();
            // "P": cash is due and this station does not take cash at check-in; the contract is
            // left for the counter to settle.
            c.Wup = c.Off5 == "P" ? "N" : "Y";
            c.Wupd = c.Off5 == "P" ? "CASH PAYMENT DUE AT THE COUNTER" : "";

            a.Status = "closed";
            a.CheckIn = c;
            if (c.Cet == "VEX") a.Vec++;
            if (v != null)
            {
                v.Km = c.Km;
                v.Fuel = c.Fuel;
                v.Location = c.Dol ?? s.Location;
                v.Status = "AVAILABLE";
                v.Bay = null;
                foreach (var e in c.Edits.Select(DamageSet.ParseEdit)) v.Damage.Apply(e);
            }

            var charges = Charges.Compute(D, a, v, c);
            var r = new Reply("prs", "D5")
                .Add("wup", c.Wup).Add("wupd", c.Wupd)
                .Add("vst", v == null ? null : v.Status).Add("cli", v == null ? null : v.Cli);
            AddTurnback(r, v);
            r.Add("ps", Receipts.CheckIn(D, a, v, c, charges, true));
            r.Note = "closed doc=" + a.Doc + " cemd=" + c.Cemd;

            s.LastD5Doc = a.Doc;
            s.LastD5Reply = new System.Xml.Linq.XElement(r.X);
            s.Pending = null;
            s.PendingAgreement = null;
            s.Current = a;
            return r;
        }

        void AddTurnback(Reply r, Vehicle v)
        {
            if (v == null) return;
            bool due = (v.TurnbackKm > 0 && v.Km >= v.TurnbackKm) || (v.TurnbackDate.HasValue && v.TurnbackDate.Value <= Text.Now());
            r.Add("sta", v.TurnbackKm > 0 || v.TurnbackDate.HasValue ? (due ? "TURNBACK DUE" : "IN FLEET") : null)
             .Add("tdt", v.TurnbackDate.HasValue ? Text.Day(v.TurnbackDate.Value) : null)
             .Add("tkm", v.TurnbackKm > 0 ? v.TurnbackKm.ToString() : null);
        }

        // ---- RCT: receipts printed on request -----------------------------------------------------

        Reply Receipt(Msg m)
        {
            string typ = (m["typ"] ?? "").Trim().ToUpperInvariant(), rft = (m["rft"] ?? "").Trim().ToUpperInvariant();
            string lng = string.IsNullOrEmpty(m["lng"]) ? null : m["lng"].Trim().ToUpperInvariant();
            var s = m.S;
            string ps;
            if (typ == "DVD")
            {
                var dv = s.CurrentVehicle ?? (s.Current == null ? null : D.VehicleOf(s.Current));
                if (dv == null) throw new ReplyError("NO CURRENT VEHICLE");
                ps = Receipts.DamageDocument(D, dv);
            }
            else
            {
                var a = s.PendingAgreement ?? s.Current;
                if (a == null) throw new ReplyError("NO CURRENT DOCUMENT");
                var v = D.VehicleOf(a);
                var c = s.PendingAgreement == a ? s.Pending : a.CheckIn;
                switch (typ)
                {
                    case "CVD":
                        ps = Receipts.VehicleDocument(D, a, v);
                        break;
                    case "CCI":
                        if (c == null) throw new ReplyError("DOCUMENT " + a.Doc + " HAS NOT BEEN CHECKED IN");
                        ps = Receipts.CheckIn(D, a, v, c, Charges.Compute(D, a, v, c), !a.IsOpen, lng);
                        break;
                    case "UCR":
                        if (c == null) throw new ReplyError("DOCUMENT " + a.Doc + " HAS NOT BEEN CHECKED IN");
                        if (rft != "HQ" && rft != "CH") throw new ReplyError("UNKNOWN REFUND TYPE '" + rft + "'");
                        var charges = Charges.Compute(D, a, v, c);
                        if (charges.Refund <= 0) throw new ReplyError("NO REFUND IS DUE ON DOCUMENT " + a.Doc);
                        c.Rft = rft;
                        ps = Receipts.Refund(D, a, charges, rft);
                        break;
                    default:
                        throw new ReplyError("UNKNOWN RECEIPT TYPE '" + typ + "'");
                }
            }
            return new Reply("prs", "RCT") { Note = "typ=" + typ }.Add("ps", ps);
        }
    }
}
