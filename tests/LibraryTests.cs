using System;
using System.Collections.Generic;
using System.Net;
using NUnit.Framework;
using VelreNexInterfaces;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.Charges;
using VelreNexMessageLibrary.Config;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.ServiceFacade;
using VelreNexMessageLibrary.Transport;
using WM5Pearl.Classes.Barcode;
using WM5PearlClassLibrary.ChargeObjects;
using WM5PearlClassLibrary.Damage;
using WM5PearlClassLibrary.Printing;

namespace Tests
{
    /// <summary>
    /// The rules of the class libraries the screens rest on: damage strings and their edits, and the
    /// 017 messaging (request serialisation, reply parsing, error mapping, charges).
    /// </summary>
    [TestFixture, NonParallelizable]
    public class LibraryTests
    {
        /// <summary>
        /// Records what the messaging posts and answers with the reply the test gives; GETs are
        /// heartbeats.
        /// </summary>
        private class ScriptedHttp : IHttpFacade
        {
            public readonly List<string> Posted = new List<string>();
            /// <summary>
            /// Null until a test sets it; a post before then throws NullReferenceException.
            /// </summary>
            public Func<string, string> Reply;

            public string HttpGet(string url) { return "<prs>OK</prs>"; }

            public string HttpPost(string url, string postData)
            {
                Posted.Add(postData);
                return Reply(postData);
            }

            public void ResetState() { }

            /// <summary>
            /// Ignored: replies come at once, and a timeout is simulated by throwing from Reply.
            /// </summary>
            public int Timeout { set { } }
        }

        private IHttpFacade savedFacade;
        private IConfigProvider savedProvider;
        private ScriptedHttp http;

        [SetUp]
        public void UseScriptedTransport()
        {
            // The transport and settings are process-wide singletons. They are saved here and
            // restored after each test, which is also why the fixture is not run in parallel.
            savedFacade = HttpFacadeSingleton.HttpFacade;
            savedProvider = MessageSettings.Provider;
            http = new ScriptedHttp();
            HttpFacadeSingleton.HttpFacade = http;
            MessageSettings.Provider = new MessageSettingsConfigProvider(new MessageConfiguration
            {
                MerlinServletURL = "http://127.0.0.1:1/merlin/merlinServlet",
                HeartbeatURL = "http://127.0.0.1:1/merlin/heartbeat.xml",
                MessageTimeout = 1000
            });
        }

        [TearDown]
        public void RestoreTransport()
        {
            HttpFacadeSingleton.HttpFacade = savedFacade;
            MessageSettings.Provider = savedProvider;
        }

        [Test]
        public void DamageStringsParseIntoSizedAndMissingDamage()
        {
            // "FRDRS102" is code FRDR, kind S, then small, medium and large counts of 1, 0 and 2.
            // Written back, it gives the same string.
            DamageSized sized = (DamageSized)DamageFactory.CreateFromMessageString("FRDRS102");
            Assert.AreEqual("FRDR", sized.DamageCode);
            Assert.AreEqual(new[] { 1, 0, 2 }, new[] { sized.SmallCount, sized.MediumCount, sized.LargeCount });
            Assert.AreEqual("FRDRS102", sized.DamageMessageString);
            Assert.IsFalse(sized.IsNew);

            DamageMissing missing = (DamageMissing)DamageFactory.CreateFromMessageString("BNNTM1");
            Assert.IsTrue(missing.IsMissing);

            // A string that is too short, or one with a non-digit count, is refused with this
            // exception.
            Assert.Throws<DamageStringFormatException>(() => DamageFactory.CreateFromMessageString("FRD"));
            Assert.Throws<DamageStringFormatException>(() => DamageFactory.CreateFromMessageString("FRDRSx02"));
        }

        [Test]
        public void DamageOfOneKindOnOneAreaMergesCappedAtNine()
        {
            DamageList list = new DamageList();
            // Entries are keyed by code and kind ("FRDRS"), so the first two merge. Small 1+5=6,
            // medium 0+0=0, large 2+8=10 capped to 9, giving "FRDRS609"; the roof entry stays
            // separate.
            list.AddRange(new[] { "FRDRS102", "FRDRS508", "ROOFC010" });
            Assert.AreEqual(2, list.Count);
            Assert.AreEqual("FRDRS609", list["FRDRS"].DamageMessageString);
            Assert.IsFalse(list.HasNewDamage());
        }

        [Test]
        public void ChangedCountsBecomeTheEditsTheServerApplies()
        {
            DamageList list = new DamageList();
            list.AddRange(new[] { "FRDRS200", "ROOFC000" });
            ((DamageSized)list["FRDRS"]).SetValues(1, 0, 0, false, false);   // one removed
            ((DamageSized)list["ROOFC"]).SetValues(0, 2, 0, false, true);    // new, chargeable
            Assert.IsTrue(list.HasNewDamage());
            // "FRDRss1rn" is FRDR, kind s, small, 1 removed (r), not chargeable. "ROOFcm2ny" is 2
            // medium, new (n), chargeable (y).
            CollectionAssert.AreEquivalent(new[] { "FRDRss1rn", "ROOFcm2ny" }, list.GetUpdates());

            // After a reset the current counts become the baseline. Going from 2 to 3 medium then
            // yields one known (k), uncharged edit.
            list.ResetUpdates();
            Assert.IsEmpty(list.GetUpdates());
            ((DamageSized)list["ROOFC"]).SetValues(0, 3, 0, true, false);    // known, not charged
            CollectionAssert.AreEqual(new[] { "ROOFcm1kn" }, list.GetUpdates());
        }

        [Test]
        public void LoginIsSentAsAnLrqAndItsReplyRead()
        {
            http.Reply = posted => "<lrs><fnm>Ann</fnm><lnm>Agent</lnm><sln>1,EN,English</sln></lrs>";
            LoginResponse response = ServiceFacadeSingleton.ServiceFacade.Login(new UserId("GB", "12345"), "1111", "GB", "DEV1", new Locations(), "1.0.0", "host");

            string sent = http.Posted[0];
            StringAssert.StartsWith("<lrq>", sent);
            StringAssert.Contains("<req>LGN</req>", sent);
            StringAssert.Contains("<j_password>1111</j_password>", sent);
            // The request is posted without an XML declaration.
            StringAssert.DoesNotContain("<?xml", sent);
            Assert.AreEqual("Ann", response.FirstName);
            Assert.AreEqual("Agent", response.LastName);
        }

        [Test]
        public void ServerErrorsBecomeTheExceptionsTheScreensCatch()
        {
            IServiceFacade facade = ServiceFacadeSingleton.ServiceFacade;

            // An auth value of fail or pwd_exp maps to its own exception.
            http.Reply = posted => "<lrs><auth>fail</auth></lrs>";
            Assert.Throws<InvalidUserCredentialsException>(() => facade.Login(new UserId("GB", "1"), "9", "GB", "D", new Locations(), "1", "h"));

            http.Reply = posted => "<lrs><auth>pwd_exp</auth></lrs>";
            Assert.Throws<PasswordExpiredException>(() => facade.Login(new UserId("GB", "1"), "9", "GB", "D", new Locations(), "1", "h"));

            // An error reading INVALID MVA NUMBER maps to UnknownMVAException; any other error
            // text becomes ResponseErrorException.
            http.Reply = posted => "<prs><err>INVALID MVA NUMBER 7654321</err></prs>";
            Assert.Throws<UnknownMVAException>(() => facade.GetOpenRentalAgreementIds("", "7654321", "", new UserId("GB", "1"), "D", "LHR", "BUDGET"));

            http.Reply = posted => "<prs><err>No open agreement</err></prs>";
            Assert.Throws<ResponseErrorException>(() => facade.GetOpenRentalAgreementIds("", "1234567", "", new UserId("GB", "1"), "D", "LHR", "BUDGET"));

            // A WebException with Timeout status from the transport surfaces as
            // MessageTimeoutException.
            http.Reply = posted => { throw new WebException("slow", WebExceptionStatus.Timeout); };
            Assert.Throws<MessageTimeoutException>(() => facade.CheckInD2());
        }

        [Test]
        public void CheckInChargesAreReadAndARefundBecomesANegativeAmountDue()
        {
            // The amount due is 0 and the refund is 25.50, so the amount due is read as -25.5. The
            // bogus name is kept as Unknown instead of being dropped.
            http.Reply = posted => "<prs><ps>receipt</ps><cRentalCharges_T>100.00</cRentalCharges_T><cRentalCharges_Y>100.00</cRentalCharges_Y>"
                                  + "<cVAT_T>20.00</cVAT_T><cAmountDue_T>0</cAmountDue_T><cRefundHQ_T>25.50</cRefundHQ_T><cBogus_T>1</cBogus_T></prs>";
            CheckInResponse response = ServiceFacadeSingleton.ServiceFacade.CheckIn(new CheckInRequest());

            Func<ChargeItem.ChargeItemType, ChargeItem> item = type => response.ChargesList.Find(c => c.ChargeIdentifier == type);
            Assert.AreEqual(100.0, item(ChargeItem.ChargeItemType.RentalCharges).ChargeTaxableAmount, 0.001);
            Assert.AreEqual(20.0, item(ChargeItem.ChargeItemType.VAT).ChargeAggregateAmount, 0.001);
            Assert.AreEqual(-25.5, item(ChargeItem.ChargeItemType.AmountDue).ChargeAggregateAmount, 0.001);
            Assert.IsNotNull(item(ChargeItem.ChargeItemType.Unknown), "an unknown charge name is kept as Unknown");
            StringAssert.Contains("<req>D3</req>", http.Posted[0]);
        }
    
        [Test]
        public void ChargesAreGroupedByTheMappingsAndTheRestIsUnallocated()
        {
            List<ChargeItem> charges = new List<ChargeItem>
            {
                new ChargeItem(ChargeItem.ChargeItemType.RentalCharges, 100, 100, 0),
                new ChargeItem(ChargeItem.ChargeItemType.CounterProducts, 15, 15, 0),
                new ChargeItem(ChargeItem.ChargeItemType.RefuellingCharge, 30, 30, 0),
                new ChargeItem(ChargeItem.ChargeItemType.LateReturnFee, 5, 5, 0)
            };
            ChargeMappings mappings = null;
            List<ChargeNodeBase> groups = ChargeNodeManager.GetChargeNodes(charges, ref mappings);

            // Rental 100 and counter products 15 fall in one group, making 115. Refuelling goes to
            // Fuel; the late return fee is in no mapping, so it goes to Unallocated.
            Assert.AreEqual(115, groups.Find(g => g.Name == "RentalCharges").GetValue(), 0.001);
            Assert.AreEqual(30, groups.Find(g => g.Name == "Fuel").GetValue(), 0.001);
            ChargeNodeBase unallocated = groups.Find(g => g.Name == "Unallocated");
            Assert.AreEqual(new[] { "LateReturnFee" }, unallocated.ChildNodes.ConvertAll(n => n.Name).ToArray());
        }

        [Test]
        public void PrintPreprocessorsSwitchFontsAroundAccentsAndMakeNewlines()
        {
            IPrintPreprocessor chain = new PrintFontPreprocessor(new PrintNewlinePreprocessor(null));
            string font = "! U1 SETLP Ari08pt.cpf 0 24";
            string printed = chain.ConvertToPrinterString(new Document("FR", font + "\\nCaf\u00e9 5\\r\\n"));
            // Each escaped "\n" becomes a real newline. The font command is repeated before and
            // after the accented character: "Caf", font, newline, "é", font, newline, " 5".
            Assert.AreEqual(font + "\nCaf" + font + "\n\u00e9" + font + "\n 5\r\n", printed);

            // A language without a font mapping is printed as it is, newlines apart.
            Assert.AreEqual("x\ny", chain.ConvertToPrinterString(new Document("XX", "x\\ny")));
        }
    
        private class RecordingVisitor : IBarcodeVisitor
        {
            public string Seen;
            public void VisitDocument(string documentNumber) { Seen = "document " + documentNumber; }
            public void VisitMVA(string mva) { Seen = "vehicle " + mva; }
            public void VisitMVAOrDocument(string barcode) { Seen = "vehicle or document " + barcode; }
            public void VisitUnknown(string barcode) { Seen = "unknown " + barcode; }
            public void VisitRegNumber(string regNumber) { Seen = "registration " + regNumber; }
            public void VisitBayNumber(string bayNumber) { Seen = "bay " + bayNumber; }
        }

        /// <summary>
        /// These cases follow the shapes shown. Nine digits is a document and seven is a vehicle;
        /// eleven digits lose leading zeros down to eight for a document. Eight digits starting
        /// with 0 is ambiguous, while starting with 2 is a vehicle. Ten digits keeps the first
        /// seven as a vehicle, letter plus digits is a bay, and five digits is unknown.
        /// </summary>
        [TestCase("300000001", "document 300000001")]
        [TestCase("1000001", "vehicle 1000001")]
        [TestCase("00001234567", "document 01234567")]
        [TestCase("01000001", "vehicle or document 01000001")]
        [TestCase("21000001", "vehicle 21000001")]
        [TestCase("1000001000", "vehicle 1000001")]
        [TestCase("A12", "bay A12")]
        [TestCase("12345", "unknown 12345")]
        public void ScannedCodesAreSortedByTheirShape(string barcode, string expected)
        {
            RecordingVisitor visitor = new RecordingVisitor();
            new BarcodeInterpreter(barcode).Accept(visitor);
            Assert.AreEqual(expected, visitor.Seen);
        }
    }
}
