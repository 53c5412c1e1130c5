// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: login, device registration and user administration (LGN, EPC, DEV, S_*).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MerlinServer
{
    public partial class Handlers
    {
        static readonly string[] LoginNumbers =
        {
            "MAX_DIST", "MAX_REFUEL", "MAX_FUEL_COST", "MAX_REFUEL_DIST", "MIN_REFUEL_DIST", "REFUEL_TOLERANCE",
            "FSO_REVERSAL", "FUEL_CHRG_PREFERENCE_MEASURE", "FUEL_CHRG_PREFERENCE_RANGE",
        };
        static readonly string[] LoginFlags = { "REFUND_SURPLUS_FUEL", "COLL_TYPE_REQUIRED", "DISPLAY_DAMAGE_SEVERITY", "GRP_CHRGD" };

        static bool PinOk(User u, string pin)
        {
            return u != null && pin != null && string.Equals(u.Pin, pin.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        bool MayWorkAt(User u, Location l)
        {
            return l != null && u.Locations.Any(c => Text.Same(c, l.Code));
        }

        /// <summary>Known locations named in a &lt;locations&gt; element (entries with an empty code are skipped).</summary>
        List<Location> RequestLocations(XElement locations, List<string> unknown)
        {
            var result = new List<Location>();
            if (locations == null) return result;
            foreach (var e in locations.Elements().Where(x => x.Name.LocalName == "location"))
            {
                string code = Field(e, "loc"), brand = Field(e, "brd");
                if (string.IsNullOrEmpty(code)) continue;
                var l = D.FindLocation(code, brand);
                if (l == null) { if (unknown != null) unknown.Add(code + (string.IsNullOrEmpty(brand) ? "" : "/" + brand)); continue; }
                if (!result.Contains(l)) result.Add(l);
            }
            return result;
        }

        static string Field(XElement e, string name)
        {
            var c = e.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return c == null ? null : c.Value.Trim();
        }

        XElement LocationsElement(string name, IEnumerable<string> codes)
        {
            return new XElement(name, codes.Select(c => D.FindLocation(c, null)).Where(l => l != null).Select(l => Reply.Location("location", l)));
        }

        // ---- LGN ---------------------------------------------------------------------------------

        Reply Login(Msg m)
        {
            var u = D.FindUser(m["j_username"]);
            if (!PinOk(u, m["j_password"])) return Reply.Auth("lrs", "LGN", "fail", null);
            if (u.PinExpired) return Reply.Auth("lrs", "LGN", "pwd_exp", null);
            var dev = D.FindDevice(m["device"]);
            if (dev == null) return Reply.Error("lrs", "LGN", "DEVICE " + (m["device"] ?? "") + " IS NOT REGISTERED");

            var requested = RequestLocations(m.Child("locations"), null);
            var devLocations = dev.Locations.Select(c => D.FindLocation(c, null)).Where(l => l != null).ToList();
            var loc = requested.FirstOrDefault(l => MayWorkAt(u, l))
                ?? devLocations.FirstOrDefault(l => MayWorkAt(u, l))
                ?? D.FindLocation(u.Home, null);
            if (loc == null) return Reply.Error("lrs", "LGN", "USER " + u.Id + " HAS NO LOCATION");
            var devLoc = devLocations.FirstOrDefault() ?? loc;

            m.S = server.NewSession(u, dev, loc);
            var r = new Reply("lrs", "LGN")
                .Add(Reply.Location("deviceLocation", devLoc))
                .Add(Reply.Location("location", loc))
                .Add(LocationsElement("assoc", u.Locations))
                .Add("device", dev.Id)
                .Add("Token", string.IsNullOrEmpty(m["Token"]) ? null : m["Token"])
                .Add("sln", D.Setting("languages", "1,EN,English|2,FR,French"))
                .Add("fnm", u.First)
                .Add("lnm", u.Last)
                .Add("rsp", u.Functions)
                .Add("cip", loc.Cip);
            foreach (var n in LoginNumbers.Concat(LoginFlags)) r.Add(n, D.Setting(n, null));
            r.Note = "session=" + m.S.Id + " location=" + loc.Code;
            return r;
        }

        // ---- EPC ---------------------------------------------------------------------------------

        Reply RegisterDevice(Msg m)
        {
            var u = D.FindUser(m["j_username"]);
            if (!PinOk(u, m["j_password"])) return Reply.Auth("lrs", "EPC", "fail", null);
            if (u.PinExpired) return Reply.Auth("lrs", "EPC", "pwd_exp", null);
            string host = (m["device"] ?? "").Trim();
            if (host.Length == 0) return Reply.Error("lrs", "EPC", "NO DEVICE NAME GIVEN");
            var unknown = new List<string>();
            var locations = RequestLocations(m.Child("locations"), unknown);
            if (unknown.Count > 0) return Reply.Error("lrs", "EPC", "UNKNOWN LOCATION " + string.Join(", ", unknown));
            if (locations.Count == 0) return Reply.Error("lrs", "EPC", "NO LOCATION GIVEN");

            var dev = D.Devices.FirstOrDefault(x => x.Kind == "desktop" && Text.Same(x.Host, host));
            if (dev == null)
            {
                dev = new Device { Id = "PC" + (D.NextDevice++).ToString("000000"), Kind = "desktop", Host = host };
                D.Devices.Add(dev);
            }
            dev.Country = u.Id.Length > 2 ? u.Id.Substring(0, 2) : D.Setting("country", "GB");
            dev.Language = D.Setting("language", "EN");
            dev.Locations = locations.Select(l => l.Code).ToList();

            m.S = server.NewSession(u, dev, locations[0]);
            var r = new Reply("lrs", "EPC")
                .Add("tok", dev.Id)
                .Add(LocationsElement("locations", dev.Locations))
                .Add("loc", locations[0].Code)
                .Add("brd", locations[0].Brand)
                .Add("dla", dev.Language);
            r.Note = "device=" + dev.Id + " host=" + host;
            return r;
        }

        // ---- DEV ---------------------------------------------------------------------------------

        Reply DeviceDetails(Msg m)
        {
            var dev = D.FindDevice(m["DeviceId"]);
            // DeviceAuthResponse re-declares err, which hides BaseResponse.Error from the client's
            // error check; auth=fail is what makes the client raise an error for an unknown device.
            if (dev == null) return Reply.Auth("prs", "DEV", "fail", "DEVICE " + (m["DeviceId"] ?? "") + " IS NOT REGISTERED");
            var first = dev.Locations.Select(c => D.FindLocation(c, null)).FirstOrDefault(l => l != null);
            var r = new Reply("prs", "DEV")
                .Add(LocationsElement("locations", dev.Locations))
                .Add("dlo", first == null ? null : first.Code)
                .Add("dloBrand", first == null ? null : first.Brand)
                .Add("dla", dev.Language ?? D.Setting("language", "EN"))
                .Add("ccode", dev.Country ?? D.Setting("country", "GB"));
            r.Note = "device=" + dev.Id;
            return r;
        }

        // ---- user administration ---------------------------------------------------------------

        Reply AuthenticateUser(Msg m)
        {
            var u = D.FindUser(m["uid"]);
            if (!PinOk(u, m["pin"])) return Reply.Auth("prs", m.Req, "fail", "INVALID USER ID OR PIN");
            return new Reply("prs", m.Req) { Note = "uid=" + u.Id };
        }

        Reply ChangePassword(Msg m)
        {
            var u = D.FindUser(m["uid"]);
            if (!PinOk(u, m["pin"])) return Reply.Auth("prs", m.Req, "fail", "INVALID USER ID OR PIN");
            string npin = (m["npin"] ?? "").Trim();
            if (npin.Length < 4) throw new ReplyError("NEW PIN MUST HAVE AT LEAST 4 CHARACTERS");
            if (string.Equals(npin, u.Pin, StringComparison.OrdinalIgnoreCase)) throw new ReplyError("NEW PIN MUST DIFFER FROM THE OLD PIN");
            u.Pin = npin;
            u.PinExpired = false;
            return new Reply("prs", m.Req) { Note = "uid=" + u.Id };
        }

        User Agent(Msg m)
        {
            return D.FindUser(m["AgentId"]) ?? m.S.User;
        }

        void Require(Msg m, string function)
        {
            if (!m.S.User.Functions.Contains(function))
                throw new ReplyError("USER " + m.S.User.Id + " IS NOT ALLOWED TO " + function);
        }

        char RankOf(User u)
        {
            var r = D.FindRole(u.Role);
            return r == null ? ' ' : r.Rank;
        }

        User Target(Msg m)
        {
            var t = D.FindUser(m["uid"]);
            if (t == null) throw new ReplyError("USER " + (m["uid"] ?? "") + " NOT FOUND");
            return t;
        }

        Role AssignableRole(Msg m, string code)
        {
            var role = D.FindRole(code);
            if (role == null) throw new ReplyError("UNKNOWN ROLE " + (code ?? ""));
            if (role.Rank > RankOf(m.S.User)) throw new ReplyError("ROLE " + role.Code + " IS ABOVE YOUR OWN");
            return role;
        }

        void RequireLowerRank(Msg m, User target)
        {
            if (RankOf(target) >= RankOf(m.S.User)) throw new ReplyError("YOU CANNOT CHANGE USER " + target.Id);
        }

        /// <summary>Roles at or below the agent's rank, lowest first and the agent's own role last (the client takes the last as the agent's).</summary>
        Reply GetRoles(Msg m)
        {
            var agent = Agent(m);
            var own = D.FindRole(agent.Role);
            if (own == null) throw new ReplyError("USER " + agent.Id + " HAS NO ROLE");
            var roles = D.Roles.Where(r => r != own && r.Rank <= own.Rank).OrderBy(r => r.Rank).ThenBy(r => r.Code).ToList();
            roles.Add(own);
            roles = roles.Skip(Math.Max(0, roles.Count - 5)).ToList();
            var reply = new Reply("prs", "S_RR_1");
            for (int i = 0; i < roles.Count; i++)
                reply.Add("role" + (i + 1), roles[i].Code).Add("rln" + (i + 1), roles[i].Name);
            reply.Note = "roles=" + string.Join(",", roles.Select(r => r.Code));
            return reply;
        }

        Reply LookupUser(Msg m)
        {
            var t = Target(m);
            return new Reply("prs", "S_LU_1").Add("fnm", t.First).Add("lnm", t.Last).Add("role", t.Role);
        }

        Reply AddUser(Msg m)
        {
            Require(m, "ADD_USER");
            string uid = (m["uid"] ?? "").Trim();
            if (uid.Length < 3) throw new ReplyError("INVALID USER ID " + uid);
            if (D.FindUser(uid) != null) throw new ReplyError("USER " + uid + " ALREADY EXISTS");
            var role = AssignableRole(m, m["role"]);
            string pin = (m["npin"] ?? "").Trim();
            if (pin.Length < 4) throw new ReplyError("PIN MUST HAVE AT LEAST 4 CHARACTERS");
            var u = new User
            {
                Id = uid.ToUpperInvariant(), Pin = pin, First = (m["fnm"] ?? "").Trim(), Last = (m["lnm"] ?? "").Trim(), Role = role.Code,
                Home = m.S.Location, Locations = new List<string>(m.S.User.Locations), Functions = new List<string>(role.Functions),
            };
            D.Users.Add(u);
            return new Reply("prs", "S_NU_1").Add("uid", u.Id).Add("stat", "ADDED");
        }

        Reply ChangeRole(Msg m)
        {
            Require(m, "MOD_USER");
            var t = Target(m);
            RequireLowerRank(m, t);
            var role = AssignableRole(m, m["role"]);
            t.Role = role.Code;
            t.Functions = new List<string>(role.Functions);
            return new Reply("prs", "S_CU_1").Add("uid", t.Id).Add("stat", "CHANGED");
        }

        Reply DeleteUser(Msg m)
        {
            Require(m, "DEL_USER");
            if (!Text.Same(m["del"], "Y")) throw new ReplyError("DELETE NOT CONFIRMED");
            var t = Target(m);
            if (t == m.S.User) throw new ReplyError("YOU CANNOT DELETE YOURSELF");
            RequireLowerRank(m, t);
            D.Users.Remove(t);
            return new Reply("prs", "S_DU_1") { Note = "deleted " + t.Id };
        }

        /// <summary>Sets the given PIN and marks it expired, so the user must change it at the next login.</summary>
        Reply ResetPassword(Msg m)
        {
            Require(m, "RES_PAS");
            if (!Text.Same(m["res"], "Y")) throw new ReplyError("RESET NOT CONFIRMED");
            var t = Target(m);
            if (t != m.S.User) RequireLowerRank(m, t);
            string pin = (m["npin"] ?? "").Trim();
            if (pin.Length < 4) throw new ReplyError("PIN MUST HAVE AT LEAST 4 CHARACTERS");
            t.Pin = pin;
            t.PinExpired = true;
            return new Reply("prs", "S_RP_1") { Note = "reset " + t.Id };
        }
    }
}
