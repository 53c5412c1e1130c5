// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: sessions, the parsed request and the reply builder shared by the message handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MerlinServer
{
    /// <summary>Server-side state of one JSESSIONID cookie.</summary>
    public class Session
    {
        public string Id;
        public User User;
        public Device Device;
        public string Location, Brand;
        /// <summary>Document set by a single D1 hit, D8 or VCR2/VCR3; D2 and RCT read it.</summary>
        public Agreement Current;
        /// <summary>Vehicle of the last DM1 (RCT DVD).</summary>
        public Vehicle CurrentVehicle;
        /// <summary>Check-in sent by D3 and not yet finalised by D5.</summary>
        public Agreement PendingAgreement;
        public CheckIn Pending;
        /// <summary>Last D5 reply, answered again if D5 is resent.</summary>
        public string LastD5Doc;
        public XElement LastD5Reply;
        /// <summary>Last DM2 applied (vehicle + edits) and the damage it left, to ignore a resend.</summary>
        public string LastDm2;
        public List<string> LastDm2Result;
    }

    /// <summary>A parsed lrq/prq; fields are read by element local name.</summary>
    public class Msg
    {
        public XElement X;
        public string Req;
        public Session S;

        public Msg(XElement x)
        {
            X = x;
            Req = this["req"] ?? "";
        }

        /// <summary>Text of the first child with this name, null when absent.</summary>
        public string this[string name]
        {
            get
            {
                var e = X.Elements().FirstOrDefault(c => c.Name.LocalName == name);
                return e == null ? null : e.Value;
            }
        }

        public List<string> All(string name)
        {
            return X.Elements().Where(c => c.Name.LocalName == name).Select(c => c.Value.Trim()).Where(v => v.Length > 0).ToList();
        }

        public XElement Child(string name)
        {
            return X.Elements().FirstOrDefault(c => c.Name.LocalName == name);
        }
    }

    /// <summary>Reply element: root lrs or prs, &lt;req&gt; and the echo element, then fields. Null fields are left out.</summary>
    public class Reply
    {
        public XElement X;
        public string Note;

        public Reply(string root, string req)
        {
            X = new XElement(root, new XElement("req", req));
            if (req.Length > 0 && char.IsLetter(req[0])) X.Add(new XElement(req));
        }

        public Reply Add(string name, string value)
        {
            if (value != null) X.Add(new XElement(name, value));
            return this;
        }

        public Reply Add(string name, IEnumerable<string> values)
        {
            if (values != null) foreach (var v in values) X.Add(new XElement(name, v));
            return this;
        }

        public Reply Add(XElement e)
        {
            X.Add(e);
            return this;
        }

        public static Reply Error(string root, string req, string message)
        {
            return new Reply(root, req).Add("err", message);
        }

        public static Reply Auth(string root, string req, string auth, string err)
        {
            return new Reply(root, req).Add("auth", auth).Add("err", err);
        }

        /// <summary>Short result for the log line.</summary>
        public string Result
        {
            get
            {
                var auth = X.Element("auth");
                var err = X.Element("err");
                if (auth != null) return "auth=" + auth.Value + (err != null ? " err=" + err.Value : "");
                if (err != null) return "err=" + err.Value;
                return "OK" + (string.IsNullOrEmpty(Note) ? "" : " " + Note);
            }
        }

        public static XElement Location(string element, Location l)
        {
            return new XElement(element, new XElement("loc", l.Code), new XElement("brd", l.Brand));
        }
    }

    /// <summary>An error that becomes &lt;err&gt; in the reply.</summary>
    public class ReplyError : Exception
    {
        public ReplyError(string message) : base(message) { }
    }
}
