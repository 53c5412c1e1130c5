// Stand-in for the rental company's servers (the Merlin servlet, the heartbeat and the vehicle
// inventory SOAP service), used by the client in tests and tries.
// This file: the servlet's dispatch on <req>, with the session and error rules.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace MerlinServer
{
    public partial class Handlers
    {
        readonly ReplacementServer server;
        readonly Dictionary<string, Func<Msg, Reply>> table;

        /// <summary>Requests answered without a logged-in session.</summary>
        static readonly HashSet<string> WithoutSession = new HashSet<string> { "LGN", "EPC", "DEV", "S_AU_1", "S_CP_1" };

        MerlinData D { get { return server.Data; } }

        public Handlers(ReplacementServer server)
        {
            this.server = server;
            table = new Dictionary<string, Func<Msg, Reply>>
            {
                { "LGN", Login }, { "EPC", RegisterDevice }, { "DEV", DeviceDetails },
                { "S_AU_1", AuthenticateUser }, { "S_CP_1", ChangePassword }, { "S_RR_1", GetRoles }, { "S_LU_1", LookupUser },
                { "S_NU_1", AddUser }, { "S_CU_1", ChangeRole }, { "S_DU_1", DeleteUser }, { "S_RP_1", ResetPassword },
                { "D1", OpenAgreementIds }, { "D8", OpenAgreementDetail }, { "D2", CheckInD2 }, { "D3", CheckIn },
                { "D9", CashPayment }, { "D5", CheckInFinalise }, { "RCT", Receipt },
                { "VCR1", ClosedAgreementIds }, { "VCR2", ClosedAgreementDetail }, { "VCR3", ClosedDetail }, { "VCR4", ViewClosedUpdate },
                { "FR1", FuelReconIds }, { "FR2", FuelReconDetail }, { "FR3", FuelRecon },
                { "DM1", DamageDetail }, { "DM2", UpdateDamage },
            };
        }

        static string RootFor(string req)
        {
            return req == "LGN" || req == "EPC" ? "lrs" : "prs";
        }

        /// <summary>Answers one servlet message. m.S holds the caller's session (or null) and may be replaced by LGN/EPC.</summary>
        public Reply Handle(Msg m)
        {
            string root = RootFor(m.Req);
            Func<Msg, Reply> handler;
            if (!table.TryGetValue(m.Req, out handler)) return Reply.Error(root, m.Req, "UNKNOWN REQUEST " + m.Req);
            if (!WithoutSession.Contains(m.Req) && (m.S == null || m.S.User == null))
                return Reply.Auth(root, m.Req, "reqd", null);
            try
            {
                return handler(m);
            }
            catch (ReplyError e)
            {
                return Reply.Error(root, m.Req, e.Message);
            }
        }
    }
}
