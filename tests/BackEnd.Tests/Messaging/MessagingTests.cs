/*
 * Exercises the XML messaging connections over loopback TCP. The cases are commands from clients
 * to a single server and to a multi server, the refusal of a serialized object that is no message,
 * the compressed payload of MA_XMLConfiguration, failed and stalled TLS handshakes, binding by
 * host name, and sending after a refused connect. Events subscribes a queue to a connection's
 * ConnectionEvent before Start or Connect, so no early event is lost. WaitFor then takes from that
 * queue until the wanted event arrives. The TLS subclasses override LoadCertificate to use one
 * certificate that openssl makes once per test run.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;
using Xunit;

namespace BackEnd.Tests.Messaging
{
    public class MessagingTests
    {
        /// <summary>
        /// Binding to port 0 lets the OS choose a free port; the port is read, then released so the
        /// connection under test can bind it.
        /// </summary>
        static ushort FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            ushort port = (ushort)((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static BlockingCollection<XmlConnectionEventArgs> Events(XmlConnection c)
        {
            BlockingCollection<XmlConnectionEventArgs> q = new BlockingCollection<XmlConnectionEventArgs>();
            // Debug messages are left out, so they do not crowd the queue between the events the
            // tests wait for.
            c.ConnectionEvent += (s, e) => { if (e.EventID != XmlConnectionEvent.DebugMessage) q.Add(e); };
            return q;
        }

        /// <summary>
        /// Events other than id are taken and thrown away. The timeout applies to each take, not to
        /// the whole wait, so a steady run of other events keeps it waiting.
        /// </summary>
        static XmlConnectionEventArgs WaitFor(BlockingCollection<XmlConnectionEventArgs> q, XmlConnectionEvent id, int milliseconds = 5000)
        {
            XmlConnectionEventArgs e;
            while (q.TryTake(out e, milliseconds))
                if (e.EventID == id) return e;
            throw new TimeoutException("no " + id);
        }

        [Fact]
        public void ClientCommandReachesServerWhole()
        {
            ushort port = FreePort();
            using (XmlServerConnection server = new XmlServerConnection("127.0.0.1", port, false, SslProtocols.None, false, null, 1))
            using (XmlClientConnection client = new XmlClientConnection("127.0.0.1", port, 2))
            {
                var serverEvents = Events(server);
                var clientEvents = Events(client);
                server.Start();
                client.Connect();
                // Both sides must report Connected before the send, so the command is not written
                // into a connection still being set up.
                WaitFor(clientEvents, XmlConnectionEvent.Connected);
                WaitFor(serverEvents, XmlConnectionEvent.Connected);

                // 4000000000u is above int.MaxValue and -7 is negative, so the trip covers the
                // upper uint range and signed values.
                client.Send(new CM_RequestReferenceImageList(4000000000u, -7, 12));

                var cmd = Assert.IsType<CM_RequestReferenceImageList>(WaitFor(serverEvents, XmlConnectionEvent.MessageReceived).Command);
                Assert.Equal(XmlCommandID.CM_RequestReferenceImageList, cmd.ID);
                Assert.Equal(4000000000u, cmd.ManagementUID);
                Assert.Equal(-7, cmd.ControllID);
                Assert.Equal(12, cmd.ControllInstance);
            }
        }

        [Fact]
        public void MultiServerServesTwoClientsApart()
        {
            ushort port = FreePort();
            using (XmlMultiServerConnection server = new XmlMultiServerConnection("127.0.0.1", port, 4, 1))
            using (XmlClientConnection a = new XmlClientConnection("127.0.0.1", port, 2))
            using (XmlClientConnection b = new XmlClientConnection("127.0.0.1", port, 3))
            {
                var serverEvents = Events(server);
                var aEvents = Events(a);
                var bEvents = Events(b);
                server.Start();
                a.Connect();
                WaitFor(aEvents, XmlConnectionEvent.Connected);
                b.Connect();
                WaitFor(bEvents, XmlConnectionEvent.Connected);

                a.Send(new CM_RequestReferenceImageList(10, 0, 0));
                b.Send(new CM_RequestReferenceImageList(20, 0, 0));
                // The two requests may arrive in either order. Each answer goes back to the
                // ClientIndex of its event, with the sender's ManagementUID as the first argument.
                for (int i = 0; i < 2; i++)
                {
                    // Answer each request to the client index it came from.
                    var e = WaitFor(serverEvents, XmlConnectionEvent.MessageReceived);
                    uint uid = ((CM_RequestReferenceImageList)e.Command).ManagementUID;
                    server.Send(new MA_XMLConfiguration((int)uid, e.ClientIndex, "<from>" + uid + "</from>", 0), e.ClientIndex);
                }

                var ra = (MA_XMLConfiguration)WaitFor(aEvents, XmlConnectionEvent.MessageReceived).Command;
                var rb = (MA_XMLConfiguration)WaitFor(bEvents, XmlConnectionEvent.MessageReceived).Command;
                // Client a sent 10 and b sent 20, so each must get the answer to its own request.
                // ControllInstance came from ClientIndex, so unequal values show the server
                // numbered the clients apart.
                Assert.Equal(10, ra.ControllID);
                Assert.Equal(20, rb.ControllID);
                Assert.NotEqual(ra.ControllInstance, rb.ControllInstance);
            }
        }

        [Serializable]
        public class NoMessage
        {
            /// <summary>
            /// Counts NoMessage objects whose deserialization finished; the test expects this to
            /// stay 0.
            /// </summary>
            public static int Built;
            [OnDeserialized]
            void Done(StreamingContext context) { Built++; }
        }

        [Fact]
        public void AnObjectThatIsNoMessageIsNotBuiltAndTheSenderIsCutOff()
        {
            // Built is static, so it is reset before the checks.
            NoMessage.Built = 0;
            // Each connection, once its peer is there, is sent an object that is no message.
            void Refuses(XmlConnection connection, Func<TcpClient> connectPeer)
            {
                var events = Events(connection);
                using (TcpClient peer = connectPeer())
                {
                    // The object is written only after Connected, so the connection is already
                    // reading when it comes.
                    WaitFor(events, XmlConnectionEvent.Connected);
                    new BinaryFormatter().Serialize(peer.GetStream(), new NoMessage());
                    // The connection drops the peer, and its Disconnected message names the
                    // SerializationException.
                    Assert.Contains("SerializationException", WaitFor(events, XmlConnectionEvent.Disconnected).Message);
                }
            }

            ushort port = FreePort(), multiPort = FreePort();
            // For the client case the test itself listens; the client connects to it, and the
            // accepted socket is the peer that sends.
            TcpListener listener = new TcpListener(IPAddress.Loopback, FreePort());
            listener.Start();
            using (XmlServerConnection server = new XmlServerConnection("127.0.0.1", port, false, SslProtocols.None, false, null, 1))
            using (XmlMultiServerConnection multi = new XmlMultiServerConnection("127.0.0.1", multiPort, 4, 1))
            using (XmlClientConnection client = new XmlClientConnection("127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port, 2))
            {
                // Each lambda starts or connects the connection and returns the peer socket, so
                // all three kinds are checked the same way.
                Refuses(server, () => { server.Start(); return new TcpClient("127.0.0.1", port); });
                Refuses(multi, () => { multi.Start(); return new TcpClient("127.0.0.1", multiPort); });
                Refuses(client, () => { client.Connect(); return listener.AcceptTcpClient(); });
            }
            listener.Stop();
            // No NoMessage was built on any of the three connections.
            Assert.Equal(0, NoMessage.Built);
        }

        [Fact]
        public void XmlConfigurationTravelsCompressed()
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><VMSystem>");
            // 2000 alike elements with a non-ASCII letter give a repetitive payload that should
            // compress well and must come back through UTF-8 unchanged.
            for (int i = 0; i < 2000; i++)
                sb.AppendFormat("<Camera UID=\"{0}\" Name=\"Kamera Süd {0}\" />", i);
            string xml = sb.Append("</VMSystem>").ToString();

            MemoryStream wire = new MemoryStream();
            new BinaryFormatter().Serialize(wire, new MA_XMLConfiguration(1, 2, xml, 3));
            wire.Position = 0;
            var back = (MA_XMLConfiguration)new BinaryFormatter().Deserialize(wire);

            Assert.Equal(xml, back.XMLConfig);
            // The whole serialized object must be under a quarter of the XML's UTF-8 size; for a
            // 100000-byte XML it must stay below 25000 bytes.
            Assert.True(wire.Length < Encoding.UTF8.GetByteCount(xml) / 4, "payload not compressed: " + wire.Length);
            // An empty string and null stay distinct after construction.
            Assert.Equal("", new MA_XMLConfiguration(1, 2, "", 3).XMLConfig);
            Assert.Null(new MA_XMLConfiguration(1, 2, null, 3).XMLConfig);
        }

        /// <summary>
        /// A self-signed certificate made by openssl, in a PKCS#12 form Mono reads.
        /// </summary>
        static readonly Lazy<X509Certificate2> Certificate = new Lazy<X509Certificate2>(() =>
        {
            // A new temp directory for each run keeps the key and certificate files apart from
            // those of other runs.
            string dir = Path.Combine(Path.GetTempPath(), "backend-tls-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The first command makes a self-signed RSA key and certificate for CN backend-test,
            // valid for 2 days. The second packs them into c.pfx with password pw, using the SHA1
            // and 3DES algorithms named.
            foreach (string args in new[] { "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 2 -subj /CN=backend-test",
                                            "pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout pass:pw -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1" })
            {
                var openssl = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true });
                // stderr is read to the end before WaitForExit, so openssl cannot block on a full
                // pipe.
                openssl.StandardError.ReadToEnd();
                openssl.WaitForExit();
            }
            return new X509Certificate2(Path.Combine(dir, "c.pfx"), "pw");
        });

        class TlsServer : XmlServerConnection
        {
            /// <summary>
            /// backend-test is the CN of the generated certificate.
            /// </summary>
            public TlsServer(ushort port) : base("127.0.0.1", port, true, SslProtocols.Tls12, true, "backend-test", 1) { }
            /// <summary>
            /// The certificate field is set directly instead of being looked up by name.
            /// </summary>
            protected override void LoadCertificate(string certificateName) { certificate = Certificate.Value; }
        }

        class TlsMultiServer : XmlMultiServerConnection
        {
            public TlsMultiServer(ushort port, ushort sslPort) : base("127.0.0.1", port, sslPort, 4, SslProtocols.Tls12, true, "backend-test", 1) { }
            protected override void LoadCertificate(string certificateName) { certificate = Certificate.Value; }
        }

        [Fact]
        public void AFailedTlsHandshakeLeavesTheServerFreeToListenAgain()
        {
            ushort port = FreePort();
            using (TlsServer server = new TlsServer(port))
            {
                var events = Events(server);
                server.Start();
                WaitFor(events, XmlConnectionEvent.Started);
                using (TcpClient peer = new TcpClient("127.0.0.1", port))
                {
                    // Plain HTTP bytes on a TLS port make the handshake fail, which is expected as
                    // an Error event.
                    byte[] notTls = Encoding.ASCII.GetBytes("GET / HTTP/1.0\r\n\r\n");
                    peer.GetStream().Write(notTls, 0, notTls.Length);
                    WaitFor(events, XmlConnectionEvent.Error);
                }
                // A second Start must raise Started again after the failed handshake.
                server.Start();
                WaitFor(events, XmlConnectionEvent.Started);
            }
        }

        [Fact]
        public void AClientSilentInItsTlsHandshakeIsGivenUpAndOthersStillConnect()
        {
            ushort port = FreePort(), sslPort = FreePort();
            using (TlsMultiServer server = new TlsMultiServer(port, sslPort))
            using (TcpClient silent = new TcpClient())
            using (XmlClientConnection other = new XmlClientConnection("127.0.0.1", port, 2))
            {
                var events = Events(server);
                server.Start();
                // The silent client opens the TLS port and never sends a handshake.
                silent.Connect("127.0.0.1", sslPort);
                // The pause lets the server start on the silent client's handshake before the
                // other client arrives.
                Thread.Sleep(500);
                // The other client uses the plain port; the wait below allows SendTimeout plus 10
                // seconds for the stalled handshake to be given up.
                other.Connect();
                // The other client gets in once the silent one's handshake is given up.
                WaitFor(events, XmlConnectionEvent.Connected, XmlConnection.SendTimeout + 10000);
            }
        }

        [Fact]
        public void ServerBindsByHostName()
        {
            using (XmlServerConnection server = new XmlServerConnection("localhost", FreePort(), false, SslProtocols.None, false, null, 1))
            {
                // localhost is resolved when the connection is constructed, with no Start, to the
                // IPv4 loopback address.
                Assert.Equal(IPAddress.Loopback, server.ServerIP);
            }
        }

        [Fact]
        public void RefusedConnectionIsReportedAndSendKeepsItsMessage()
        {
            // Nothing listens on a freshly freed port, so the connect is refused.
            using (XmlClientConnection client = new XmlClientConnection("127.0.0.1", FreePort(), 2))
            {
                var events = Events(client);
                client.Connect();
                WaitFor(events, XmlConnectionEvent.ConnectionRefused);

                // Send after the refusal throws an XmlConnectionException of type SendFailed, with
                // the message kept.
                Exception ex = Assert.ThrowsAny<Exception>(() => client.Send(new CM_RequestReferenceImageList(1, 2, 3)));
                Assert.Equal("Host not connected!", ex.Message);
                Assert.Equal(XmlConnectionExceptionType.SendFailed, ((XmlConnectionException)ex).Type);
            }
        }
    }
}
