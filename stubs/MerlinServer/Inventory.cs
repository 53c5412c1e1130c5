// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the vehicle inventory SOAP 1.1 service (020 VehicleInventoryService: ManageReadyline,
// ManageInventory). Fields are read by local name; a request that cannot be applied is recorded as
// rejected (visible in /merlin/state) and still answered 200, so the client does not requeue it.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace MerlinServer
{
    public static class InventoryService
    {
        const string Tempuri = "http://tempuri.org/";
        const string SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Returns the SOAP reply and sets a log line.</summary>
        public static string Handle(MerlinData d, string body, out string log)
        {
            var doc = XDocument.Parse(body);
            var soapBody = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Body");
            var op = soapBody == null ? null : soapBody.Elements().FirstOrDefault();
            if (op == null) throw new FormatException("No SOAP body");
            string name = op.Name.LocalName;
            InventoryRecord rec;
            if (name == "ManageReadyline") rec = Readyline(d, op);
            else if (name == "ManageInventory") rec = Count(d, op);
            else throw new FormatException("Unknown operation " + name);
            d.Inventory.Add(rec);
            log = name + " " + rec.Operation + " station=" + rec.Station + " mva=" + string.Join(",", rec.Mvas) + " -> " + (rec.Rejected ? "rejected: " + rec.Reason : "OK");
            return EmptyResponse(name);
        }

        /// <summary>The reply to a void operation: an empty &lt;op&gt;Response in the tempuri namespace.</summary>
        public static string EmptyResponse(string operation)
        {
            return new XElement(XName.Get("Envelope", SoapEnv), new XAttribute(XNamespace.Xmlns + "s", SoapEnv),
                new XElement(XName.Get("Body", SoapEnv), new XElement(XName.Get(operation + "Response", Tempuri)))).ToString(SaveOptions.DisableFormatting);
        }

        static string F(XElement message, string field)
        {
            var e = message == null ? null : message.Elements().FirstOrDefault(x => x.Name.LocalName == field);
            return e == null || e.Value.Length == 0 ? null : e.Value.Trim();
        }

        static InventoryRecord Readyline(MerlinData d, XElement op)
        {
            var msg = op.Elements().FirstOrDefault();
            var rec = new InventoryRecord
            {
                Kind = "readyline", At = Text.Now(), SourceId = F(msg, "SourceId"), Operation = F(msg, "Operation"), Station = F(msg, "StationId"),
                Agent = F(msg, "AgentId"), Bay = F(msg, "BayNumber"), Fuel = F(msg, "Fuel"), Mileage = F(msg, "Mileage"), Smoking = F(msg, "SmokingAllowed"),
            };
            string mva = F(msg, "MvaNumber"), reg = F(msg, "RegistrationNumber");
            rec.Mvas.Add(mva ?? reg ?? "");
            var v = d.FindVehicle(mva, mva == null ? reg : null);
            if (v == null) return Reject(rec, "UNKNOWN VEHICLE " + (mva ?? reg ?? ""));
            if (rec.Operation == "C")
            {
                v.Status = "READYLINE";
                v.Bay = rec.Bay;
                if (d.FindLocation(rec.Station, null) != null) v.Location = rec.Station.ToUpperInvariant();
                int km;
                if (Text.TryInt(rec.Mileage, out km) && km > 0) v.Km = km;
                var fuel = Regex.Match(rec.Fuel ?? "", @"^G?([0-8])$");
                if (fuel.Success) v.Fuel = fuel.Groups[1].Value[0] - '0';
                v.Smoking = Text.Same(rec.Smoking, "true");
            }
            else if (rec.Operation == "D")
            {
                if (v.Status != "READYLINE") return Reject(rec, "VEHICLE " + v.Mva + " IS NOT ON THE READYLINE");
                v.Status = "AVAILABLE";
                v.Bay = null;
            }
            else return Reject(rec, "UNKNOWN OPERATION " + (rec.Operation ?? ""));
            return rec;
        }

        static InventoryRecord Count(MerlinData d, XElement op)
        {
            var msg = op.Elements().FirstOrDefault();
            var rec = new InventoryRecord
            {
                Kind = "inventory", At = Text.Now(), SourceId = F(msg, "SourceId"), Operation = F(msg, "Operation"),
                Station = F(msg, "InventoryStationId") ?? F(msg, "StationId"), Agent = F(msg, "AgentId"), InventoryDate = F(msg, "InventoryDate"),
            };
            var list = msg == null ? null : msg.Elements().FirstOrDefault(x => x.Name.LocalName == "MvaNumber");
            if (list != null) rec.Mvas.AddRange(list.Elements().Select(x => x.Value.Trim()).Where(x => x.Length > 0));
            if (rec.Operation != "C") return Reject(rec, "UNKNOWN OPERATION " + (rec.Operation ?? ""));
            var unknown = rec.Mvas.Where(m => d.FindVehicle(m, null) == null).ToList();
            if (unknown.Count > 0) return Reject(rec, "UNKNOWN VEHICLE " + string.Join(",", unknown));
            foreach (var m in rec.Mvas)
            {
                var v = d.FindVehicle(m, null);
                if (d.FindLocation(rec.Station, null) != null) v.Location = rec.Station.ToUpperInvariant();
            }
            return rec;
        }

        static InventoryRecord Reject(InventoryRecord rec, string reason)
        {
            rec.Rejected = true;
            rec.Reason = reason;
            return rec;
        }
    }
}
