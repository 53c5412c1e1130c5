using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BrivoBex;
using DotNetHttp;
using DravaBex.Meters;
using DravaBex.UI;
using NUnit.Framework;
using TestUtilities.Serialization;
using WM5PearlClassLibrary;

namespace Tests
{
    /// <summary>
    /// Messaging through the DotNetHttp plug-in, message timing and the serialiser: the base
    /// libraries the programs send every message through; and the 018 progress meters.
    /// </summary>
    [TestFixture]
    public class BaseLibraryTests
    {
        /// <summary>
        /// A one-connection-at-a-time HTTP listener on 127.0.0.1. Each connection is handed to the
        /// next handler in turn; a handler returns the raw reply, or null to drop the connection.
        /// </summary>
        private class RawServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, so fixtures never clash. Url reads back the
            /// port actually bound.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Queue<Func<string, string>> handlers;
            public readonly List<string> Requests = new List<string>();

            public RawServer(params Func<string, string>[] handlers)
            {
                // Each handler serves exactly one connection, in order. Once the queue is empty
                // the server stops accepting, so a retry beyond that many connections gets no
                // answer.
                this.handlers = new Queue<Func<string, string>>(handlers);
                listener.Start();
                // This is a background thread, so a server still blocked in AcceptTcpClient does
                // not keep the test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/merlin/merlinServlet"; } }

            private void Serve()
            {
                // Dispose stops the listener, which makes a pending AcceptTcpClient throw. The
                // catches below then end the thread quietly.
                try
                {
                    while (handlers.Count > 0)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            string request = ReadRequest(stream);
                            // The request is recorded before its handler runs. It therefore counts
                            // even while the handler is still sleeping, or when the handler drops
                            // the connection.
                            lock (Requests) Requests.Add(request);
                            string reply = handlers.Dequeue()(request);
                            // A null reply closes the connection with nothing written, which the
                            // client sees as a dropped connection.
                            if (reply != null)
                            {
                                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                                stream.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }

            private static string ReadRequest(NetworkStream stream)
            {
                StringBuilder text = new StringBuilder();
                byte[] buffer = new byte[4096];
                int contentLength = -1, headerEnd = -1;
                // Reads until the header block and the whole body are in. Until the blank line is
                // found, contentLength stays -1 and the loop goes on. For example, a blank line at
                // index 100 with Content-Length 25 stops at 129 characters.
                while (headerEnd < 0 || text.Length < headerEnd + 4 + contentLength)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    // The peer closed the connection, and whatever arrived is returned, complete
                    // or not.
                    if (read == 0) break;
                    text.Append(Encoding.ASCII.GetString(buffer, 0, read));
                    string all = text.ToString();
                    headerEnd = all.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    if (headerEnd >= 0 && contentLength < 0)
                    {
                        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(all, @"Content-Length: (\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        // Without a Content-Length the body is taken as empty, so the request ends
                        // at the blank line.
                        contentLength = m.Success ? int.Parse(m.Groups[1].Value) : 0;
                    }
                }
                return text.ToString();
            }

            public static string Reply(string body, string extraHeaders)
            {
                // body.Length equals the byte count only because the reply is sent as ASCII.
                // Connection: close makes the client open a new connection per request, so each
                // request meets the next handler. Each header in extraHeaders must end with \r\n.
                return "HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\n" + extraHeaders + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body;
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }

        [Test]
        public void PostSendsXmlAndKeepsTheSessionCookie()
        {
            using (RawServer server = new RawServer(
                r => RawServer.Reply("<lrs><fnm>Ann</fnm></lrs>", "Set-Cookie: JSESSIONID=abc123; Path=/\r\n"),
                r => RawServer.Reply("<prs><doc>1</doc></prs>", "")))
            {
                DotNetHttpFacade facade = new DotNetHttpFacade();
                Assert.AreEqual("<lrs><fnm>Ann</fnm></lrs>", facade.HttpPost(server.Url, "<lrq><req>LGN</req></lrq>"));
                Assert.AreEqual("<prs><doc>1</doc></prs>", facade.HttpPost(server.Url, "<prq><req>D1</req></prq>"));

                StringAssert.Contains("Content-Type: text/xml", server.Requests[0]);
                StringAssert.EndsWith("<lrq><req>LGN</req></lrq>", server.Requests[0]);
                // The first request goes out before any cookie has been set.
                StringAssert.DoesNotContain("JSESSIONID", server.Requests[0]);
                StringAssert.Contains("JSESSIONID=abc123;", server.Requests[1]);
                // Only the cookie's name is listed; Path is an attribute, not a second cookie.
                Assert.AreEqual(new List<string> { "JSESSIONID" }, facade.Core.CookieHandler.CookieNames);
            }
        }

        [Test]
        public void ResetStateForgetsTheSession()
        {
            using (RawServer server = new RawServer(
                r => RawServer.Reply("<prs>OK</prs>", "Set-Cookie: JSESSIONID=s1; Path=/\r\n"),
                r => RawServer.Reply("<prs>OK</prs>", "")))
            {
                DotNetHttpFacade facade = new DotNetHttpFacade();
                facade.HttpGet(server.Url);
                facade.ResetState();
                facade.HttpGet(server.Url);
                StringAssert.DoesNotContain("JSESSIONID", server.Requests[1]);
            }
        }

        [Test]
        public void ADroppedConnectionIsSentOnceMore()
        {
            using (RawServer server = new RawServer(r => null, r => RawServer.Reply("<prs><ps>receipt</ps></prs>", "")))
            {
                // The first connection is dropped without a reply. The same body is posted again
                // on a new connection, and that reply is returned.
                Assert.AreEqual("<prs><ps>receipt</ps></prs>", new DotNetHttpFacade().HttpPost(server.Url, "<prq><req>D5</req></prq>"));
                Assert.AreEqual(2, server.Requests.Count);
                StringAssert.EndsWith("<prq><req>D5</req></prq>", server.Requests[1]);
            }
        }

        [Test]
        public void TwoDroppedConnectionsFailTheMessage()
        {
            using (RawServer server = new RawServer(r => null, r => null, r => RawServer.Reply("<prs />", "")))
            {
                Assert.Throws<WebException>(() => new DotNetHttpFacade().HttpPost(server.Url, "<prq><req>D3</req></prq>"));
                // There is only one resend, so the third handler is never reached.
                Assert.AreEqual(2, server.Requests.Count);
            }
        }

        [Test]
        public void ATimeoutIsNotResent()
        {
            // The handler takes 3000 ms, against the 500 ms timeout set below.
            using (RawServer server = new RawServer(r => { Thread.Sleep(3000); return RawServer.Reply("<prs />", ""); }, r => RawServer.Reply("<prs />", "")))
            {
                DotNetHttpFacade facade = new DotNetHttpFacade();
                facade.Timeout = 500;
                WebException e = Assert.Throws<WebException>(() => facade.HttpPost(server.Url, "<prq><req>D1</req></prq>"));
                Assert.AreEqual(WebExceptionStatus.Timeout, e.Status);
                // A timed-out request is not repeated, unlike a dropped connection.
                Assert.AreEqual(1, server.Requests.Count);
            }
        }

        [Test]
        public void MessageTimerMeasuresWithTheDesktopStopWatch()
        {
            // The factory is static. It is restored in finally so that other tests keep theirs.
            IStopWatchFactory previous = MessageTimerSingleton.StopWatchFactory;
            MessageTimerSingleton.StopWatchFactory = new DotNetDesktopStopWatch.DotNetStopWatchFactory();
            try
            {
                MessageTimer timer = new MessageTimer();
                timer.StartTiming("LGN");
                Thread.Sleep(60);
                timer.StopTiming("LGN");
                long elapsed = timer.GetMilliseconds("LGN");
                Thread.Sleep(30);
                // Asserting 50 against a 60 ms sleep leaves room for a coarse clock.
                Assert.GreaterOrEqual(elapsed, 50);
                Assert.AreEqual(elapsed, timer.GetMilliseconds("LGN"), "a stopped timing does not move on");
                // A name that was never started reads -1.
                Assert.AreEqual(-1, timer.GetMilliseconds("D1"));
            }
            finally
            {
                MessageTimerSingleton.StopWatchFactory = previous;
            }
        }

        [Test]
        public void DeviceSurvivesTheSerialiserRoundTrip()
        {
            Device device = new Device { DeviceId = "TOKEN1", Location = "LHR", Brand = "BUDGET", Country = new Country("GB", "EN") };
            SerializationTest.CompareAfterSerialization(device);

            // A GUID in the name keeps runs apart. The file is deleted even if the comparison
            // fails.
            string file = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid() + ".xml");
            VelreNexUtilities.Serialiser.Save(file, device);
            try
            {
                Assert.AreEqual(device, VelreNexUtilities.Serialiser.Load<Device>(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Test]
        public void NestedProgressIsShownCombinedOnTheStackedMetersDisplay()
        {
            System.Windows.Forms.ProgressBar bar = new System.Windows.Forms.ProgressBar();
            System.Windows.Forms.Label activity = new System.Windows.Forms.Label(), percentage = new System.Windows.Forms.Label();
            StackedMeter meter = new StackedMeter();
            meter.AddDisplay(new ProgressBarAndLabels(bar, activity, percentage));
            using (ProgressRunner update = new ProgressRunner(meter, "Updating", 4))
            {
                update.Step();
                update.Step();
                using (ProgressRunner download = new ProgressRunner(meter, "Downloading", 5))
                {
                    download.Step();
                    download.Step();
                    // Two of four outer steps make 50%. Two of five inner steps are 40% of the
                    // next quarter, adding 10%, for 60%.
                    Assert.AreEqual("60%", percentage.Text, "half the update and two fifths of its next step");
                    // A value of 600 for 60% puts the bar on a scale of 1000.
                    Assert.AreEqual(600, bar.Value);
                    // The outer activity is shown, not the nested one.
                    Assert.AreEqual("Updating", activity.Text);
                }
            }
            Assert.IsFalse(bar.Visible, "the display is hidden when the outer progress stops");
        }
    }
}
