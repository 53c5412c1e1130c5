// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the data the server holds, loaded from seed.xml and written back out as /merlin/state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace MerlinServer
{
    public class Role
    {
        public string Code, Name;
        public List<string> Functions = new List<string>();
        /// <summary>The client reads a role code's 3rd letter as its rank (ChangeUser.CanChangeRole).</summary>
        public char Rank { get { return Code != null && Code.Length > 2 ? Code[2] : ' '; } }
    }

    public class Location
    {
        public string Code, Brand, Name;
        public List<string> Cip = new List<string>();
    }

    public class User
    {
        public string Id, Pin, First, Last, Role, Home;
        public bool PinExpired;
        public List<string> Locations = new List<string>();
        public List<string> Functions = new List<string>();
    }

    public class Device
    {
        public string Id, Kind, Host, Country, Language;
        public List<string> Locations = new List<string>();
    }

    public class Vehicle
    {
        public string Mva, Reg, Vbt, Model, Colour, Group, Owner, Location, Status, Cli, Mki = "K", Bay, Tde;
        public double Tank, Kpl, Fuel;
        public int Km, TurnbackKm;
        public DateTime? TurnbackDate;
        public bool Smoking;
        public DamageSet Damage = new DamageSet();
        /// <summary>Damage reports received (DM2), oldest first.</summary>
        public List<string> DamageLog = new List<string>();
    }

    /// <summary>What a check-in (D3, then D9 and D5) said about one agreement.</summary>
    public class CheckIn
    {
        public string Lng, Cet = "CIN", Dol, DolBrd, Dot = "Live", Cpf = "N", Fcpc, Fcpu, Tpi, Ndi, Col = "N", Colt, Vexc, Vex, Off, Drc;
        public DateTime In;
        public int Km;
        public double Fuel;
        public double? ColFee;
        public List<string> Edits = new List<string>();
        public List<string> Products = new List<string>();
        public double CashPaid;
        public int Mcr;
        // Set by D5 (and VCR4) once the agreement is closed.
        public string Cemd, Sig, Rcpt, Rft, Off5, Wup, Wupd, Perf, Agent, IrfNumber, IrfSigned;
        public double VcrCash;
    }

    public class Refuel
    {
        public string By, CostPerUnit, Quantity, Pump, Odometer, Mileage, Agent;
        public DateTime At;
    }

    public class Agreement
    {
        public string Doc, Brand, Mva, Renter, Type = "RA", Status = "open", OutLoc, DueLoc, Payment = "CC", Fso = "", Cdw = "Y", Group;
        public DateTime Out, Due;
        public int OutKm, Vec;
        public double OutFuel, Rate, KmPerDay, KmRate, Prepaid, Nwe, CollectionFee;
        public bool Collection;
        public List<string> Products = new List<string>();
        public CheckIn CheckIn;
        public Refuel Refuel;
        public bool IsOpen { get { return Status == "open"; } }
    }

    /// <summary>A request to the inventory SOAP service (ManageReadyline / ManageInventory).</summary>
    public class InventoryRecord
    {
        public string Kind, Operation, SourceId, Station, Agent, Bay, Fuel, Mileage, Smoking, Reason, InventoryDate;
        public List<string> Mvas = new List<string>();
        public DateTime At;
        public bool Rejected;
    }

    public class MerlinData
    {
        public Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<Role> Roles = new List<Role>();
        public List<Location> Locations = new List<Location>();
        public List<User> Users = new List<User>();
        public List<Device> Devices = new List<Device>();
        public List<Vehicle> Vehicles = new List<Vehicle>();
        public List<Agreement> Agreements = new List<Agreement>();
        public List<InventoryRecord> Inventory = new List<InventoryRecord>();
        public int NextCemd = 5000100, NextMcr = 700001, NextDevice = 1;

        // ---- settings -------------------------------------------------------------------------

        public string Setting(string key, string dflt)
        {
            string v;
            return Settings.TryGetValue(key, out v) && !string.IsNullOrEmpty(v) ? v : dflt;
        }

        public double Number(string key, double dflt)
        {
            double d;
            return Text.TryNum(Setting(key, null), out d) ? d : dflt;
        }

        // ---- lookups (codes and brands compare without case) -----------------------------------

        public User FindUser(string id)
        {
            return id == null ? null : Users.FirstOrDefault(u => Text.Same(u.Id, id.Trim()));
        }

        public Role FindRole(string code)
        {
            return code == null ? null : Roles.FirstOrDefault(r => Text.Same(r.Code, code.Trim()));
        }

        public Location FindLocation(string code, string brand)
        {
            if (string.IsNullOrEmpty(code)) return null;
            return Locations.FirstOrDefault(l => Text.Same(l.Code, code.Trim()) && (string.IsNullOrEmpty(brand) || Text.Same(l.Brand, brand.Trim())));
        }

        public Device FindDevice(string id)
        {
            return string.IsNullOrEmpty(id) ? null : Devices.FirstOrDefault(d => Text.Same(d.Id, id.Trim()));
        }

        public Vehicle FindVehicle(string mva, string reg)
        {
            if (!string.IsNullOrEmpty(mva))
            {
                string m = mva.Trim();
                if (m.Length == 8 && m[0] == '0') m = m.Substring(1);
                return Vehicles.FirstOrDefault(v => v.Mva == m);
            }
            if (!string.IsNullOrEmpty(reg))
            {
                // The client sends the registration behind its country code (IdVehicle.RegNumber).
                string r = Text.Plate(reg);
                string country = Setting("country", "");
                return Vehicles.FirstOrDefault(v => Text.Plate(v.Reg) == r || country + Text.Plate(v.Reg) == r);
            }
            return null;
        }

        public Agreement FindAgreement(string doc, string brand)
        {
            if (string.IsNullOrEmpty(doc)) return null;
            return Agreements.FirstOrDefault(a => a.Doc == doc.Trim() && (string.IsNullOrEmpty(brand) || Text.Same(a.Brand, brand.Trim())));
        }

        public Agreement FindByEvent(string cemd)
        {
            return string.IsNullOrEmpty(cemd) ? null : Agreements.FirstOrDefault(a => a.CheckIn != null && a.CheckIn.Cemd == cemd.Trim());
        }

        public Vehicle VehicleOf(Agreement a)
        {
            return Vehicles.FirstOrDefault(v => v.Mva == a.Mva);
        }

        // ---- seed loading ----------------------------------------------------------------------

        public static MerlinData Load(string path)
        {
            return FromXml(XDocument.Load(path).Root);
        }

        public static MerlinData FromXml(XElement root)
        {
            var d = new MerlinData();
            var settings = root.Element("settings");
            if (settings != null)
                foreach (var a in settings.Attributes()) d.Settings[a.Name.LocalName] = a.Value;
            d.NextCemd = Int(root, "nextCemd", d.NextCemd);
            d.NextMcr = Int(root, "nextMcr", d.NextMcr);
            d.NextDevice = Int(root, "nextDevice", d.NextDevice);

            foreach (var e in Children(root, "roles", "role"))
                d.Roles.Add(new Role { Code = A(e, "code"), Name = A(e, "name"), Functions = List(A(e, "functions")) });
            foreach (var e in Children(root, "locations", "location"))
                d.Locations.Add(new Location { Code = A(e, "code"), Brand = A(e, "brand"), Name = A(e, "name"), Cip = List(A(e, "cip")) });
            foreach (var e in Children(root, "users", "user"))
            {
                var u = new User
                {
                    Id = A(e, "id"), Pin = A(e, "pin"), First = A(e, "first"), Last = A(e, "last"), Role = A(e, "role"),
                    Home = A(e, "home"), PinExpired = A(e, "pinExpired") == "Y", Locations = List(A(e, "locations")),
                };
                var role = d.FindRole(u.Role);
                u.Functions = e.Attribute("functions") != null ? List(A(e, "functions")) : (role == null ? new List<string>() : new List<string>(role.Functions));
                if (u.Locations.Count == 0 && u.Home != null) u.Locations.Add(u.Home);
                d.Users.Add(u);
            }
            foreach (var e in Children(root, "devices", "device"))
                d.Devices.Add(new Device
                {
                    Id = A(e, "id"), Kind = A(e, "kind") ?? "handheld", Host = A(e, "host"), Country = A(e, "country"),
                    Language = A(e, "language"), Locations = List(A(e, "locations")),
                });
            foreach (var e in Children(root, "vehicles", "vehicle"))
            {
                var v = new Vehicle
                {
                    Mva = A(e, "mva"), Reg = A(e, "reg"), Vbt = A(e, "vbt"), Model = A(e, "model"), Colour = A(e, "colour"),
                    Group = A(e, "group"), Owner = A(e, "owner"), Location = A(e, "location") ?? A(e, "owner"),
                    Status = A(e, "status") ?? "AVAILABLE", Cli = A(e, "cli"), Mki = A(e, "mki") ?? "K", Bay = A(e, "bay"),
                    Tde = DayText(A(e, "tde")), Tank = Num(e, "tank"), Kpl = Num(e, "kpl"), Fuel = Num(e, "fuel"), Km = (int)Num(e, "km"),
                    TurnbackKm = (int)Num(e, "turnbackKm"), Smoking = A(e, "smoking") == "Y",
                };
                if (e.Attribute("turnbackDate") != null) v.TurnbackDate = Date(A(e, "turnbackDate"));
                v.Damage.Load(List(A(e, "damage")));
                foreach (var l in e.Elements("report")) v.DamageLog.Add(l.Value);
                d.Vehicles.Add(v);
            }
            foreach (var e in Children(root, "agreements", "agreement"))
            {
                var a = new Agreement
                {
                    Doc = A(e, "doc"), Brand = A(e, "brand"), Mva = A(e, "mva"), Renter = A(e, "renter"), Type = A(e, "type") ?? "RA",
                    Status = A(e, "status") ?? "open", OutLoc = A(e, "outLoc"), DueLoc = A(e, "dueLoc") ?? A(e, "outLoc"),
                    Payment = A(e, "payment") ?? "CC", Fso = A(e, "fso") ?? "", Cdw = A(e, "cdw") ?? "Y", Group = A(e, "group"),
                    Out = Date(A(e, "out") ?? "now"), OutKm = (int)Num(e, "outKm"), OutFuel = Num(e, "outFuel"), Vec = (int)Num(e, "vec"),
                    Rate = Num(e, "rate"), KmPerDay = Num(e, "kmPerDay"), KmRate = Num(e, "kmRate"), Prepaid = Num(e, "prepaid"),
                    Nwe = Num(e, "nwe"), Collection = A(e, "col") == "Y", CollectionFee = Num(e, "colFee"), Products = List(A(e, "products")),
                };
                a.Due = e.Attribute("due") != null ? Date(A(e, "due")) : a.Out.AddDays(3);
                var c = e.Element("checkin");
                if (c != null)
                {
                    a.CheckIn = new CheckIn
                    {
                        In = Date(A(c, "in") ?? "now"), Dol = A(c, "loc"), DolBrd = A(c, "brand"), Km = (int)Num(c, "km"), Fuel = Num(c, "fuel"),
                        Cpf = A(c, "cpf") ?? "N", Cet = A(c, "cet") ?? "CIN", Dot = A(c, "dot") ?? "Live", Col = A(c, "col") ?? "N",
                        Colt = A(c, "colt"), Edits = List(A(c, "dmg")), Products = List(A(c, "cp")), CashPaid = Num(c, "cash"),
                        Mcr = (int)Num(c, "mcr"), Cemd = A(c, "cemd"), Sig = A(c, "sig") ?? "Y", Rcpt = A(c, "rcpt") ?? "N",
                        Rft = A(c, "rft") ?? "", Off5 = A(c, "off") ?? "", Wup = A(c, "wup") ?? "Y", Wupd = A(c, "wupd") ?? "",
                        Agent = A(c, "agent"), IrfNumber = A(c, "irf"), IrfSigned = A(c, "irfs"), VcrCash = Num(c, "vcrCash"), Lng = A(c, "lng") ?? "EN",
                        Fcpu = A(c, "fcpu"),
                    };
                    if (c.Attribute("colFee") != null) a.CheckIn.ColFee = Num(c, "colFee");
                    if (a.CheckIn.Cemd == null) a.CheckIn.Cemd = (d.NextCemd++).ToString(CultureInfo.InvariantCulture);
                }
                var r = e.Element("refuel");
                if (r != null)
                    a.Refuel = new Refuel
                    {
                        At = Date(A(r, "at") ?? "now"), By = A(r, "by"), CostPerUnit = A(r, "costPerUnit"), Quantity = A(r, "quantity"),
                        Pump = A(r, "pump"), Odometer = A(r, "odometer"), Mileage = A(r, "mileage"), Agent = A(r, "agent"),
                    };
                d.Agreements.Add(a);
            }
            foreach (var e in Children(root, "inventory", "record"))
                d.Inventory.Add(new InventoryRecord
                {
                    Kind = A(e, "kind"), Operation = A(e, "op"), SourceId = A(e, "source"), Station = A(e, "station"), Agent = A(e, "agent"),
                    Bay = A(e, "bay"), Fuel = A(e, "fuel"), Mileage = A(e, "mileage"), Smoking = A(e, "smoking"), Reason = A(e, "reason"),
                    InventoryDate = A(e, "inventoryDate"), Mvas = List(A(e, "mva")), At = Date(A(e, "at") ?? "now"), Rejected = A(e, "rejected") == "Y",
                });
            return d;
        }

        // ---- state (same shape as the seed, plus sessions) --------------------------------------

        public XElement ToXml()
        {
            var root = new XElement("merlin",
                new XAttribute("nextCemd", NextCemd), new XAttribute("nextMcr", NextMcr), new XAttribute("nextDevice", NextDevice),
                new XElement("settings", Settings.Select(kv => new XAttribute(kv.Key, kv.Value))),
                new XElement("roles", Roles.Select(r => El("role", "code", r.Code, "name", r.Name, "functions", Join(r.Functions)))),
                new XElement("locations", Locations.Select(l => El("location", "code", l.Code, "brand", l.Brand, "name", l.Name, "cip", Join(l.Cip)))),
                new XElement("users", Users.Select(u => El("user", "id", u.Id, "pin", u.Pin, "first", u.First, "last", u.Last, "role", u.Role,
                    "home", u.Home, "locations", Join(u.Locations), "functions", Join(u.Functions), "pinExpired", u.PinExpired ? "Y" : null))),
                new XElement("devices", Devices.Select(x => El("device", "id", x.Id, "kind", x.Kind, "host", x.Host, "country", x.Country,
                    "language", x.Language, "locations", Join(x.Locations)))),
                new XElement("vehicles", Vehicles.Select(v =>
                {
                    var e = El("vehicle", "mva", v.Mva, "reg", v.Reg, "vbt", v.Vbt, "model", v.Model, "colour", v.Colour, "group", v.Group,
                        "tank", Text.Num(v.Tank), "kpl", Text.Num(v.Kpl), "km", v.Km.ToString(CultureInfo.InvariantCulture), "fuel", Text.Num(v.Fuel),
                        "owner", v.Owner, "location", v.Location, "status", v.Status, "bay", v.Bay, "smoking", v.Smoking ? "Y" : null,
                        "damage", Join(v.Damage.ToStrings()), "tde", v.Tde, "cli", v.Cli, "mki", v.Mki,
                        "turnbackKm", v.TurnbackKm == 0 ? null : v.TurnbackKm.ToString(CultureInfo.InvariantCulture),
                        "turnbackDate", v.TurnbackDate.HasValue ? Text.Date(v.TurnbackDate.Value) : null);
                    foreach (var l in v.DamageLog) e.Add(new XElement("report", l));
                    return e;
                })),
                new XElement("agreements", Agreements.Select(AgreementXml)),
                new XElement("inventory", Inventory.Select(i => El("record", "kind", i.Kind, "op", i.Operation, "source", i.SourceId,
                    "station", i.Station, "agent", i.Agent, "bay", i.Bay, "fuel", i.Fuel, "mileage", i.Mileage, "smoking", i.Smoking,
                    "mva", Join(i.Mvas), "inventoryDate", i.InventoryDate, "at", Text.Date(i.At), "rejected", i.Rejected ? "Y" : null, "reason", i.Reason))));
            return root;
        }

        static XElement AgreementXml(Agreement a)
        {
            var e = El("agreement", "doc", a.Doc, "brand", a.Brand, "mva", a.Mva, "renter", a.Renter, "type", a.Type, "status", a.Status,
                "out", Text.Date(a.Out), "due", Text.Date(a.Due), "outLoc", a.OutLoc, "dueLoc", a.DueLoc,
                "outKm", a.OutKm.ToString(CultureInfo.InvariantCulture), "outFuel", Text.Num(a.OutFuel), "rate", Text.Money(a.Rate),
                "kmPerDay", Text.Num(a.KmPerDay), "kmRate", Text.Money(a.KmRate), "prepaid", Text.Money(a.Prepaid), "payment", a.Payment,
                "fso", a.Fso, "cdw", a.Cdw, "nwe", Text.Money(a.Nwe), "group", a.Group, "col", a.Collection ? "Y" : null,
                "colFee", a.Collection ? Text.Money(a.CollectionFee) : null, "products", Join(a.Products),
                "vec", a.Vec == 0 ? null : a.Vec.ToString(CultureInfo.InvariantCulture));
            var c = a.CheckIn;
            if (c != null)
                e.Add(El("checkin", "in", Text.Date(c.In), "loc", c.Dol, "brand", c.DolBrd, "km", c.Km.ToString(CultureInfo.InvariantCulture),
                    "fuel", Text.Num(c.Fuel), "cpf", c.Cpf, "cet", c.Cet, "dot", c.Dot, "col", c.Col, "colt", c.Colt,
                    "colFee", c.ColFee.HasValue ? Text.Money(c.ColFee.Value) : null, "dmg", Join(c.Edits), "cp", Join(c.Products),
                    "cash", Text.Money(c.CashPaid), "mcr", c.Mcr == 0 ? null : c.Mcr.ToString(CultureInfo.InvariantCulture), "cemd", c.Cemd,
                    "sig", c.Sig, "rcpt", c.Rcpt, "rft", c.Rft, "off", c.Off5, "wup", c.Wup, "wupd", c.Wupd, "agent", c.Agent,
                    "irf", c.IrfNumber, "irfs", c.IrfSigned, "vcrCash", c.VcrCash == 0 ? null : Text.Money(c.VcrCash), "lng", c.Lng, "fcpu", c.Fcpu));
            var r = a.Refuel;
            if (r != null)
                e.Add(El("refuel", "at", Text.Date(r.At), "by", r.By, "costPerUnit", r.CostPerUnit, "quantity", r.Quantity, "pump", r.Pump,
                    "odometer", r.Odometer, "mileage", r.Mileage, "agent", r.Agent));
            return e;
        }

        // ---- small helpers ----------------------------------------------------------------------

        /// <summary>A seed day such as "now+200d" becomes "yyyy-MM-dd"; other text stays as written.</summary>
        static string DayText(string s)
        {
            return s != null && s.StartsWith("now", StringComparison.OrdinalIgnoreCase) ? Text.Day(Date(s)) : s;
        }

        static IEnumerable<XElement> Children(XElement root, string group, string item)
        {
            var g = root.Element(group);
            return g == null ? Enumerable.Empty<XElement>() : g.Elements(item);
        }

        static string A(XElement e, string name)
        {
            var a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        static int Int(XElement e, string name, int dflt)
        {
            int i;
            return int.TryParse(A(e, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : dflt;
        }

        static double Num(XElement e, string name)
        {
            double d;
            return Text.TryNum(A(e, name), out d) ? d : 0;
        }

        static List<string> List(string s)
        {
            return string.IsNullOrEmpty(s) ? new List<string>() : s.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        static string Join(IEnumerable<string> items)
        {
            var s = string.Join(",", items);
            return s.Length == 0 ? null : s;
        }

        /// <summary>Element with attribute name/value pairs; null values are left out.</summary>
        static XElement El(string name, params string[] pairs)
        {
            var e = new XElement(name);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                if (pairs[i + 1] != null) e.Add(new XAttribute(pairs[i], pairs[i + 1]));
            return e;
        }

        /// <summary>
        /// Seed dates: "yyyy-MM-dd HH:mm", or relative to the server's start such as "now",
        /// "now-3d", "now-1d4h", "now+2d", "now-90m", so the seed stays valid on any day.
        /// </summary>
        public static DateTime Date(string s)
        {
            s = (s ?? "now").Trim();
            if (s.StartsWith("now", StringComparison.OrdinalIgnoreCase))
            {
                DateTime t = Text.Now();
                int sign = 1;
                foreach (Match m in Regex.Matches(s.Substring(3), @"([+-]?)(\d+)([dhm])"))
                {
                    if (m.Groups[1].Value == "-") sign = -1;
                    else if (m.Groups[1].Value == "+") sign = 1;
                    int n = sign * int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                    t = m.Groups[3].Value == "d" ? t.AddDays(n) : m.Groups[3].Value == "h" ? t.AddHours(n) : t.AddMinutes(n);
                }
                return t;
            }
            DateTime d;
            if (Text.TryDate(s, out d)) return d;
            throw new FormatException("Bad date in seed: " + s);
        }
    }

    /// <summary>Formatting and parsing shared by the handlers (invariant culture throughout).</summary>
    public static class Text
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Current time to the minute, as the client's date fields carry it.</summary>
        public static DateTime Now()
        {
            var n = DateTime.Now;
            return new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, 0);
        }

        public static bool Same(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
        }

        public static string Plate(string reg)
        {
            return (reg ?? "").Replace(" ", "").Replace("-", "").ToUpperInvariant();
        }

        public static string Date(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm", Inv); }
        public static string Day(DateTime d) { return d.ToString("yyyy-MM-dd", Inv); }
        public static string Money(double v) { return Math.Round(v, 2, MidpointRounding.AwayFromZero).ToString("0.00", Inv); }
        public static string Num(double v) { return v.ToString("0.##", Inv); }
        public static double Round(double v) { return Math.Round(v, 2, MidpointRounding.AwayFromZero); }

        public static bool TryNum(string s, out double d)
        {
            d = 0;
            return !string.IsNullOrEmpty(s) && double.TryParse(s.Trim().Replace(",", "."), NumberStyles.Float, Inv, out d);
        }

        public static bool TryInt(string s, out int i)
        {
            i = 0;
            return !string.IsNullOrEmpty(s) && int.TryParse(s.Trim(), NumberStyles.Integer, Inv, out i);
        }

        /// <summary>Accepts the client's "yyyy-MM-dd HH:mm" and the unpadded form the check-in screen builds.</summary>
        public static bool TryDate(string s, out DateTime d)
        {
            d = DateTime.MinValue;
            if (string.IsNullOrEmpty(s)) return false;
            return DateTime.TryParseExact(s.Trim(), new[] { "yyyy-M-d H:m", "yyyy-MM-dd HH:mm", "yyyy-M-d H:m:s", "yyyy-M-d" }, Inv, DateTimeStyles.None, out d)
                || DateTime.TryParse(s.Trim(), Inv, DateTimeStyles.None, out d);
        }
    }
}
