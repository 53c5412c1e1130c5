// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: closed documents (VCR1-4), fuel reconciliation (FR1-3) and damage maintenance (DM1, DM2).
using System;
using System.Collections.Generic;
using System.Linq;

namespace MerlinServer
{
    public partial class Handlers
    {
        Agreement ClosedAgreement(string doc, string brand)
        {
            var a = D.FindAgreement(doc, brand);
            if (a == null) throw new ReplyError("DOCUMENT " + (doc ?? "") + " NOT FOUND");
            if (a.IsOpen || a.CheckIn == null) throw new ReplyError("DOCUMENT " + a.Doc + " IS STILL OPEN");
            return a;
        }

        // ---- VCR1-4: closed documents -------------------------------------------------------------

        Reply ClosedAgreementIds(Msg m)
        {
            SetLocation(m, "PearlLocnCode", "brd");
            var v = VehicleFromRequest(m, "mva", "reg");
            var closed = D.Agreements.Where(a => !a.IsOpen && a.CheckIn != null && a.Mva == v.Mva).OrderByDescending(a => a.CheckIn.In).Take(5).ToList();
            if (closed.Count == 0) throw new ReplyError("NO CLOSED RENTAL AGREEMENT FOR VEHICLE " + v.Mva);
            var r = new Reply("prs", "VCR1").Add("doc", closed[0].Doc).Add("nam", closed[0].Renter).Add("brd", closed[0].Brand);
            for (int i = 1; i < closed.Count; i++)
                r.Add("doc" + i, closed[i].Doc).Add("nam" + i, closed[i].Renter).Add("brd" + i, closed[i].Brand);
            r.Note = "docs=" + string.Join(",", closed.Select(a => a.Doc));
            return r;
        }

        Reply ClosedAgreementDetail(Msg m)
        {
            var a = ClosedAgreement(m["doc"], m["brd"]);
            var c = a.CheckIn;
            var v = D.VehicleOf(a);
            m.S.Current = a;
            var r = new Reply("prs", "VCR2")
                .Add("doc", a.Doc).Add("brd", a.Brand).Add("nam", a.Renter).Add("dty", a.Type)
                .Add("dol", c.Dol).Add("dolbrd", c.DolBrd).Add("loc", m.S.Location)
                .Add("fcpu", c.Fcpu).Add("chf", a.Payment).Add("vec", a.Vec.ToString()).Add("vexc", c.Vexc).Add("grpc", a.Group)
                .Add("pul", a.OutLoc).Add("pulbrd", BrandOf(a.OutLoc))
                .Add("cod", Text.Date(a.Out)).Add("nwe", Text.Money(a.Nwe)).Add("cdw", a.Cdw)
                .Add("cemd", c.Cemd).Add("cet", c.Cet).Add("dot", c.Dot).Add("dod", Text.Date(c.In))
                .Add("dom", c.Km.ToString()).Add("vfr", Text.Num(c.Fuel)).Add("com", a.OutKm.ToString())
                // Shown as cof + "/8".
                .Add("cof", Text.Num(a.OutFuel))
                .Add("cpf", c.Cpf).Add("tpi", c.Tpi ?? "N").Add("col", c.Col).Add("wup", c.Wup).Add("sig", c.Sig).Add("off", c.Off5);
            if (v != null)
            {
                AddVehicle(r, v);
                r.Add("cli", v.Cli).Add("dmg", v.Damage.ToStrings());
            }
            r.Add("cpstatus", c.Products);
            r.Note = "doc=" + a.Doc + " cemd=" + c.Cemd;
            return r;
        }

        Reply ClosedDetail(Msg m)
        {
            var a = D.FindByEvent(m["cemd"]);
            if (a == null) throw new ReplyError("CONTRACT EVENT " + (m["cemd"] ?? "") + " NOT FOUND");
            var c = a.CheckIn;
            var v = D.VehicleOf(a);
            m.S.Current = a;
            var charges = Charges.Compute(D, a, v, c);
            var r = new Reply("prs", "VCR3")
                .Add("cur", D.Setting("currency", "GBP"))
                .Add("coi", "N")
                .Add("rty", c.Cet == "VEX" ? "VEX" : "STANDARD")
                .Add("mop", a.Payment)
                // The balance still open after check-in; the client offers to take it as cash when it is not 0.
                .Add("chp", Text.Money(Math.Max(0, charges.AmountDue)))
                .Add("off", c.Off5)
                .Add("mcr", c.Mcr == 0 ? null : c.Mcr.ToString())
                .Add("amt", Text.Money(c.CashPaid + c.VcrCash));
            charges.WriteTo(r.X);
            r.Note = "doc=" + a.Doc + " due=" + Text.Money(charges.AmountDue);
            return r;
        }

        /// <summary>Records the IRF number/signature and, with csh=Y, that the balance was taken in cash (amt replaces any earlier such amount).</summary>
        Reply ViewClosedUpdate(Msg m)
        {
            var a = D.FindByEvent(m["cemd"]);
            if (a == null) throw new ReplyError("CONTRACT EVENT " + (m["cemd"] ?? "") + " NOT FOUND");
            var c = a.CheckIn;
            var v = D.VehicleOf(a);
            string mva = (m["mva"] ?? "").Trim();
            if (mva.Length > 0 && D.FindVehicle(mva, null) != v) throw new ReplyError("MVA " + mva + " IS NOT ON DOCUMENT " + a.Doc);
            string irf = (m["irf"] ?? "").Trim();
            if (irf.Length > 0 && irf != "0")
            {
                c.IrfNumber = irf;
                c.IrfSigned = Text.Same(m["irfs"], "Y") ? "Y" : "N";
            }
            bool cashChanged = false;
            if (Text.Same(m["csh"], "Y"))
            {
                double amt;
                if (!Text.TryNum(m["amt"], out amt))
                {
                    c.VcrCash = 0;
                    amt = Math.Max(0, Charges.Compute(D, a, v, c).AmountDue);
                }
                c.VcrCash = Text.Round(amt);
                a.Payment = "CH";
                cashChanged = true;
            }
            var charges = Charges.Compute(D, a, v, c);
            var r = new Reply("prs", "VCR4")
                .Add("ps", Receipts.CheckIn(D, a, v, c, charges, true))
                .Add("pmtmod", cashChanged ? "Y" : "N");
            r.Note = "doc=" + a.Doc + " irf=" + (c.IrfNumber ?? "") + (cashChanged ? " cash=" + Text.Money(c.VcrCash) : "");
            return r;
        }

        // ---- FR1-3: fuel reconciliation of recently closed documents -------------------------------

        Reply FuelReconIds(Msg m)
        {
            SetLocation(m, "PearlLocnCode", "brd");
            var v = VehicleFromRequest(m, "mva", "reg");
            var since = Text.Now().AddDays(-D.Number("fuelReconDays", 7));
            var docs = D.Agreements.Where(a => !a.IsOpen && a.CheckIn != null && a.Refuel == null && a.Mva == v.Mva && a.CheckIn.In >= since)
                .OrderByDescending(a => a.CheckIn.In).Take(6).ToList();
            if (docs.Count == 0) throw new ReplyError("NO DOCUMENT TO RECONCILE FOR VEHICLE " + v.Mva);
            var r = new Reply("prs", "FR1");
            for (int i = 0; i < docs.Count; i++)
            {
                string n = i == 0 ? "" : i.ToString();
                r.Add("doc" + n, docs[i].Doc).Add("nam" + n, docs[i].Renter).Add("brd" + n, docs[i].Brand)
                 .Add("mvi" + n, "CI").Add("docm" + n, docs[i].CheckIn.Cemd);
            }
            r.Note = "docs=" + string.Join(",", docs.Select(a => a.Doc));
            return r;
        }

        Agreement FuelReconAgreement(Msg m)
        {
            var a = ClosedAgreement(m["doc"], m["brd"]);
            string docm = (m["docm"] ?? "").Trim();
            if (docm.Length > 0 && docm != a.CheckIn.Cemd) throw new ReplyError("MOVEMENT " + docm + " IS NOT ON DOCUMENT " + a.Doc);
            return a;
        }

        Reply FuelReconDetail(Msg m)
        {
            var a = FuelReconAgreement(m);
            var v = D.VehicleOf(a);
            m.S.Current = a;
            var r = new Reply("prs", "FR2")
                .Add("doc", a.Doc).Add("brd", a.Brand).Add("docm", a.CheckIn.Cemd).Add("dty", a.Type)
                .Add("dom", a.CheckIn.Km.ToString()).Add("cur", D.Setting("currency", "GBP"));
            if (v != null)
                r.Add("reg", v.Reg).Add("mva", v.Mva).Add("vbt", v.Vbt).Add("mdl", v.Model).Add("vim", "V" + v.Mva).Add("mki", v.Mki);
            r.Note = "doc=" + a.Doc;
            return r;
        }

        /// <summary>Records the refuel (a resend overwrites it with the same values) and fills the vehicle's tank.</summary>
        Reply FuelRecon(Msg m)
        {
            var a = FuelReconAgreement(m);
            var v = D.VehicleOf(a);
            string mva = (m["mva"] ?? "").Trim();
            if (mva.Length > 0 && D.FindVehicle(mva, null) != v) throw new ReplyError("MVA " + mva + " IS NOT ON DOCUMENT " + a.Doc);
            double qty, cost;
            int pump, odo;
            if (!Text.TryNum(m["rfqu"], out qty) || qty < 0) throw new ReplyError("INVALID FUEL QUANTITY '" + (m["rfqu"] ?? "") + "'");
            if (!Text.TryNum(m["rfcu"], out cost) || cost < 0) throw new ReplyError("INVALID COST PER UNIT '" + (m["rfcu"] ?? "") + "'");
            if (!string.IsNullOrEmpty(m["rfpn"]) && !Text.TryInt(m["rfpn"], out pump)) throw new ReplyError("INVALID PUMP NUMBER '" + m["rfpn"] + "'");
            if (!string.IsNullOrEmpty(m["rfo"]) && !Text.TryInt(m["rfo"], out odo)) throw new ReplyError("INVALID ODOMETER READING '" + m["rfo"] + "'");
            a.Refuel = new Refuel
            {
                At = Text.Now(), By = m["rfid"], CostPerUnit = m["rfcu"], Quantity = m["rfqu"], Pump = m["rfpn"], Odometer = m["rfo"],
                Mileage = m["dom"], Agent = m.S.User.Id,
            };
            if (v != null) v.Fuel = 8;
            return new Reply("prs", "FR3") { Note = "doc=" + a.Doc + " litres=" + m["rfqu"] };
        }

        // ---- DM1 / DM2: damage maintenance --------------------------------------------------------

        Reply DamageDetail(Msg m)
        {
            SetLocation(m, "PearlLocnCode", "brd");
            var v = VehicleFromRequest(m, "mva", "reg");
            m.S.CurrentVehicle = v;
            var r = new Reply("prs", "DM1").Add("loc", m.S.Location).Add("brd", m.S.Brand);
            AddVehicle(r, v);
            r.Add("cli", v.Cli).Add("vst", v.Status);
            AddTurnback(r, v);
            r.Add("dmg", v.Damage.ToStrings());
            r.Note = "mva=" + v.Mva + " dmg=" + string.Join(",", v.Damage.ToStrings());
            return r;
        }

        Reply UpdateDamage(Msg m)
        {
            SetLocation(m, "PearlLocnCode", "brd");
            var v = VehicleFromRequest(m, "mva", "reg");
            m.S.CurrentVehicle = v;
            var edits = new List<DamageSet.Edit>();
            foreach (var s in m.All("dmg"))
            {
                var e = DamageSet.ParseEdit(s);
                if (e == null) throw new ReplyError("INVALID DAMAGE EDIT " + s);
                edits.Add(e);
            }
            string signature = v.Mva + "|" + string.Join(",", edits.Select(e => e.Text));
            if (m.S.LastDm2 == signature && m.S.LastDm2Result != null && m.S.LastDm2Result.SequenceEqual(v.Damage.ToStrings()))
                return new Reply("prs", "DM2") { Note = "repeat ignored mva=" + v.Mva };
            foreach (var e in edits) v.Damage.Apply(e);
            v.DamageLog.Add(string.Format("{0} {1} IRF {2} REF {3}: {4}", Text.Date(Text.Now()), m.S.User.Id, m["irf"] ?? "", m["dmr"] ?? "",
                string.Join(",", edits.Select(e => e.Text))));
            m.S.LastDm2 = signature;
            m.S.LastDm2Result = v.Damage.ToStrings();
            return new Reply("prs", "DM2") { Note = "mva=" + v.Mva + " dmg=" + string.Join(",", v.Damage.ToStrings()) };
        }
    }
}
