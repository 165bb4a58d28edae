/*
 * Opens an outgoing TCP connection to a resolved server address, optionally wraps it in an
 * SslStream, and then exchanges XmlCommand objects serialized with BinaryFormatter. Connect only
 * begins an asynchronous connect. OnConnection finishes it on a callback thread: it runs the TLS
 * handshake with ValidateServerCertificate as the certificate check, sets the shared connected
 * flag, and then starts the receive thread and the base class's send thread. DeserializingThread
 * loops while connected is true and reports each received command, version problem or lost
 * connection as a connection event. Send and the receive loop both clear connected on failure,
 * which lets Connect be called again, and Dispose tears down the thread, streams and socket.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace GARVAREN.VM.Messaging
{
    //
    // XML Client
    //
    public class XmlClientConnection : XmlConnection, IDisposable
    {
        // readonly
        public readonly IPAddress ServerIP;
        /// <summary>
        /// Set once in the constructor and never zero; together with ServerIP it forms the endpoint
        /// that every Connect call reuses, and ServerIP's text is also the TLS target host and the
        /// value matched against certificate entries.
        /// </summary>
        public readonly UInt16 ServerPort;

        // Constructor
        public XmlClientConnection(string serverIP, UInt16 serverPort, UInt32 connectionUID)
            : this(serverIP, serverPort, false, SslProtocols.None, false, connectionUID)
        {

        }

        // Constructor
        public XmlClientConnection(string serverIP, UInt16 serverPort, bool sslConnection, SslProtocols sslProtocols, bool acceptSelfSignedCertificate, UInt32 connectionUID)
            : base(connectionUID, sslConnection, sslProtocols, acceptSelfSignedCertificate)
        {
            // The base constructor has already run; the port is checked before the address, so a
            // call with both invalid reports the port, and both checks throw before any resolution
            // is tried.
            if (serverPort == 0) { throw new ArgumentException("Server Port is invalid !!!"); }
            if (String.IsNullOrWhiteSpace(serverIP)) { throw new ArgumentException("Server IP is invalid !!!"); }

            // The text is resolved once, here, by the base class's DnsResolver; because ServerIP
            // is readonly, reconnects always use this same address.
            this.ServerIP = DnsResolver(serverIP);
            this.ServerPort = serverPort;
        }

        // Internal method for certificate validation
        private Boolean ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Works on local copies of the policy errors and of the combined chain status flags,
            // clears the flags it is prepared to tolerate, and accepts only if nothing is left; a
            // null certificate is always rejected.
            SslPolicyErrors policyErrors = sslPolicyErrors;
            X509ChainStatusFlags chainErrors = X509ChainStatusFlags.NoError;

            // Copy all error flags
            if (((chain != null) && (chain.ChainStatus != null)) && (chain.ChainStatus.Length > 0))
            {
                // Every status other than NoError is ORed into one flag set, so a problem on any
                // certificate in the chain counts.
                foreach (X509ChainStatus errorStatus in chain.ChainStatus)
                {
                    if (errorStatus.Status != X509ChainStatusFlags.NoError) { chainErrors |= errorStatus.Status; }
                }
            }

            // Check if we have to do nothing at all - Certificate is valid !
            bool accept = ((certificate != null) && (policyErrors == SslPolicyErrors.None) && (chainErrors == X509ChainStatusFlags.NoError));

            // ...otherwise, we have to check and see what we can do
            if (!accept && certificate != null)
            {
                // ...for incomplete chains of which all certificates in chain are valid (otherwise we get RemoteCertificateChainErrors too)
                if (policyErrors.HasFlag(SslPolicyErrors.RemoteCertificateChainErrors) && (chainErrors != X509ChainStatusFlags.NoError))
                {
                    // When the chain reported specific status flags, the summary chain error is
                    // dropped so the decision rests on those flags alone; if the chain gave no
                    // flags, the summary error stays and the certificate fails the final check.
                    policyErrors &= ~SslPolicyErrors.RemoteCertificateChainErrors; // always ignore...
                }

                // ...for certificates with an unknown issuer (temporary or self-signed)
                if (chainErrors.HasFlag(X509ChainStatusFlags.UntrustedRoot))
                {
                    // Worked case for a self-signed server certificate: the policy error is
                    // RemoteCertificateChainErrors and the chain flag is UntrustedRoot; the first
                    // was cleared above, and this clears the second when self-signed certificates
                    // are allowed, so the certificate is accepted. When they are not allowed, a
                    // certificate whose Subject equals its Issuer is rejected at once; any other
                    // untrusted root keeps its flag and fails the final check.
                    if (AcceptSelfSignedCertificate) { chainErrors &= ~X509ChainStatusFlags.UntrustedRoot; }
                    else if (IsSelfSigned(certificate)) { return false; }
                }

                // ...for incorrect common names - allow configure GarvaRen in CN...
                if (policyErrors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch))
                {
                    // A name mismatch is expected whenever the certificate does not name the
                    // server's IP text, because AuthenticateAsClient passes that text as the
                    // target host.
                    using (X509Certificate2 cert2 = new X509Certificate2(certificate))
                    {
                        // Looks up one extension by its OID; when the certificate lacks it, the
                        // else branch decides.
                        X509Extension ext = cert2.Extensions["2.5.29.17"];
                        // Without this extension, a name mismatch is forgiven only when it is the
                        // sole remaining policy error; combined with any other policy error it
                        // stays, and the certificate is rejected.
                        if (ext != null)
                        {
                            var asndata = new AsnEncodedData(ext.Oid, ext.RawData);
                            // Format(true) renders the extension as multi-line text, one entry per
                            // line.
                            string extString = asndata.Format(true);

                            if (!String.IsNullOrEmpty(extString))
                            {
                                var lines = extString.Split('\n');
                                if (lines != null)
                                {
                                    foreach (string line in lines)
                                    {
                                        int p = line.IndexOf('=');
                                        if (p > 0 && p < (line.Length - 1))
                                        {
                                            if (line.Substring(p + 1).Trim() == ServerIP.ToString())
                                            {
                                                policyErrors &= ~SslPolicyErrors.RemoteCertificateNameMismatch; // valid IP address for server is configured
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // no DNS available at all - allow that...
                            if (policyErrors == SslPolicyErrors.RemoteCertificateNameMismatch) { policyErrors &= ~SslPolicyErrors.RemoteCertificateNameMismatch; }
                        }
                    }
                }

                // Finally check result...
                accept = ((policyErrors == SslPolicyErrors.None) && (chainErrors == X509ChainStatusFlags.NoError));
            } 
            // Returns the first result unchanged when the certificate was already clean or null;
            // otherwise it returns the recomputed one.
            return accept; 
        }

        /// <summary>
        /// Treats a certificate as self-signed when its Subject and Issuer strings are both
        /// non-empty and equal; only the names are compared.
        /// </summary>
        private static Boolean IsSelfSigned(X509Certificate certificate)
        {
            if (certificate == null) { return false; }

            string subject = certificate.Subject;
            var issuer = certificate.Issuer;
            return (!String.IsNullOrEmpty(subject) && !String.IsNullOrEmpty(issuer) && (certificate.Subject == certificate.Issuer));
        }

        // Connect to Server...
        // This method could be called more than once - To reconnect.
        // Just check if client is connected...
        public void Connect()
        {
            // connected is set to true only in OnConnection, after the connect and any handshake
            // succeed, so until then this check lets Connect proceed.
            lock (interfaceLock)
            {
                if (!connected)
                {
                    try
                    {
                        // Create a TCP/IP socket.             
                        tcpClient = new TcpClient(this.ServerIP.AddressFamily);

                        // The Connecting event fires before the connect begins; the socket was
                        // created for ServerIP's address family so that BeginConnect can reach it.
                        FireConnectionEvent(XmlConnectionEvent.Connecting, "Connecting to " + ServerIP?.ToString() + "...");

                        // Connect async.
                        tcpClient.BeginConnect(ServerIP, ServerPort, new AsyncCallback(this.OnConnection), this);
                    }
                    catch (Exception ex)
                    {
                        // Only failures while starting the connect arrive here and are rethrown as
                        // ClientConnectFailed; failures of the connect or handshake itself happen
                        // in OnConnection and become events instead.
                        FireDebugMessage("Client connection to {0}:{1} failed! Exception: {2}", ServerIP, ServerPort, ex.Message);
                        throw new XmlConnectionException(XmlConnectionExceptionType.ClientConnectFailed, ex.Message, ConnectionUID);
                    }
                }
                else
                {
                    // Calling Connect on a live connection only logs; it is not an error.
                    FireDebugMessage("Client connection already connected to {0}:{1}!", ServerIP, ServerPort);
                }
            }
        }

        public override void Send(Commands.XmlCommand command)
        {
            try
            {
                // Any failure of the base send is taken as a lost link: connected is cleared,
                // which also ends the receive loop at its next check, and Disconnected fires
                // before the wrapped exception is thrown.
                base.Send(command);
            }
            catch (Exception ex)
            {
                connected = false;
                FireConnectionEvent(XmlConnectionEvent.Disconnected, "Connection to server lost.\r\n");
                FireDebugMessage("Send failed! Command: {0} / Exception: {1}", command.ID, ex.Message);
                throw new XmlConnectionException(XmlConnectionExceptionType.SendFailed, ex.Message, ConnectionUID);
            }
        }

        // TcpClient connect event callback
        private void OnConnection(IAsyncResult ar)
        {
            try
            {
                // EndConnect rethrows a failed connect as a SocketException, which the handlers
                // below sort into ConnectionRefused or Error; connected stays false, so Connect
                // can be called again.
                tcpClient.EndConnect(ar);

                // Connect SslStream
                if (SslConnection)
                {
                    // Passing false means that closing the SslStream also closes the network
                    // stream, and every certificate decision goes through
                    // ValidateServerCertificate.
                    sslStream = new System.Net.Security.SslStream(tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate));
                    // The handshake runs synchronously on the callback thread, sends no client
                    // certificate and skips revocation checking; if it throws, connected stays
                    // false.
                    sslStream.AuthenticateAsClient(this.ServerIP.ToString(), new X509CertificateCollection(), SslProtocols, false);
                }

                // Apply options after connection was established
                tcpClient.LingerState = new LingerOption(true, 60);
                // The linger setting lets a close wait up to 60 seconds for unsent data, and
                // NoDelay sends small commands without Nagle batching.
                tcpClient.NoDelay = true;
                
                // Must be set before the receive thread starts, because DeserializingThread loops
                // only while connected is true.
                connected = true;

                System.Net.IPEndPoint endpoint = tcpClient.Client.RemoteEndPoint as System.Net.IPEndPoint;
                // The endpoint comes from the connected socket, so the event shows the address and
                // port actually reached.
                FireConnectionEvent(XmlConnectionEvent.Connected, "Connected to Server: \"" + endpoint.ToString() + "\".");

                //////////////////////////////////////////////////////////////////////////////////////////
                // Start receiving now...
                tcpThread = new System.Threading.Thread(this.DeserializingThread);
                tcpThread.IsBackground = true;
                tcpThread.Name = "DeserializingThread";
                tcpThread.Start();

                // The base class's send thread starts last, once the link and the receive side are
                // up.
                StartSendThread();
            }
            catch (SocketException ex)
            {
                if (ex.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    FireConnectionEvent(XmlConnectionEvent.ConnectionRefused, ex.Message);
                }
                else
                {
                    FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                }
            }
            catch (System.Security.Authentication.AuthenticationException ex)
            {
                // A failed TLS handshake, including a rejection by ValidateServerCertificate, ends
                // here with an Error event, and connected stays false.
                FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                FireDebugMessage("OnConnection() failed to {0}:{1}! Exception: {2}", ServerIP, ServerPort, ex.Message);
            }
            catch (Exception ex)
            {
                FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                FireDebugMessage("OnConnection() failed to {0}:{1}! Exception: {2}", ServerIP, ServerPort, ex.Message);
            }
        }

        private void DeserializingThread(object param)
        {
            try
            {
                // The client and the SSL stream are read from the fields once, so a Dispose that
                // clears the fields does not leave the running loop with null references.
                TcpClient localCopy = tcpClient;

                bool localSslConnection = this.SslConnection;
                SslStream localSslStream = this.sslStream;

                // The binder on the formatter maps the type names in the stream to the types that
                // may be created.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() };

                // Each pass blocks in Deserialize until one complete object has been read; the
                // loop ends when connected is cleared, either here or by Send.
                while (connected)
                {
                    #region Using...
                    try
                    {
                        Commands.XmlCommand command;
                        if (localSslConnection)
                        {
                            // An object that is not an XmlCommand becomes null, so reading its ID
                            // throws and the general handler below ends the loop.
                            command = binFormatter.Deserialize(localSslStream) as Commands.XmlCommand;
                        }
                        else
                        {
                            command = binFormatter.Deserialize(localCopy.GetStream()) as Commands.XmlCommand;
                        }

                        // Commands go out through MessageReceived on this thread, so handlers
                        // finish before the next read starts.
                        FireConnectionEvent(XmlConnectionEvent.MessageReceived, "Received: " + command.ID.ToString(), command);
                    }
                    catch (ArgumentException)
                    {
                        // These two exceptions are treated as a peer format mismatch: the
                        // formatter is recreated and reading continues without clearing connected.
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() }; // Reset this... Messed up...
                        FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Server version mismatch - ArgumentException.\r\n");
                    }
                    catch (FormatException)
                    {
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new Commands.XmlCommandBinder() }; // Reset this... Messed up...
                        FireConnectionEvent(XmlConnectionEvent.InvalidVersion, "Server version mismatch - FormatException.\r\n");
                    }
                    catch (System.Runtime.Serialization.SerializationException)
                    {
                        // Serialization, IO and XML errors are treated as a lost link: connected
                        // is cleared, Disconnected fires once and the loop ends.
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Connection to server lost - SerializationException.\r\n");
                        break;
                    }
                    catch (System.IO.IOException)
                    {
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Connection to server lost - IOException.\r\n");
                        break;
                    }
                    catch (System.Xml.XmlException)
                    {
                        connected = false;
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Connection to server lost - XmlException.\r\n");
                        break;
                    }
                    catch (ThreadAbortException)
                    {
                        // Thread.Abort from Dispose lands here, and connected is left as it is;
                        // the runtime raises the abort again at the end of this block, so handler
                        // (2) also runs.
                        FireDebugMessage("DeserializingThread() ThreadAbortException (1)");
                        return;
                    }
                    catch (Exception ex)
                    {
                        connected = false;
                        // Any other failure raises an Error event and then a Disconnected event.
                        FireConnectionEvent(XmlConnectionEvent.Error, ex.Message + "\r\n" + ex);
                        FireConnectionEvent(XmlConnectionEvent.Disconnected, "Connection to server lost.\r\n");
                        break;
                    }
                    #endregion
                }
            }
            catch (ThreadAbortException)
            {
                FireDebugMessage("DeserializingThread() ThreadAbortException (2)");
            }
            catch (Exception ex)
            {
                FireDebugMessage("DeserializingThread() Exception: {0}", ex.Message);
            }
        }

        public override void Dispose()
        {
            // The base class is disposed first; each teardown step then runs in its own try, so
            // one failing close does not skip the rest.
            base.Dispose();

            try
            {
                if (tcpThread != null)
                {
                    // Dispose may run on the receive thread itself, for example from an event
                    // handler it fired; that thread is not aborted, but the field is still
                    // cleared.
                    if (tcpThread != Thread.CurrentThread)
                    {
                        tcpThread.Abort();
                    }
                    tcpThread = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose(): tcpThread.Abort() failed!");
            }

            try
            {
                if (sslStream != null)
                {
                    sslStream.Close();
                    sslStream = null;
                }
            }
            catch
            {
                // Disposal operation not threadsafe
            }

            // The stream, the socket and the TcpClient are closed in turn; errors from the first
            // two are expected, for example when the SslStream already closed the stream, and are
            // ignored.
            try { if (tcpClient != null) { tcpClient.GetStream().Close(); } }
            catch { } // Not an exception...

            try { if (tcpClient != null) { tcpClient.Client.Close(); } }
            catch { } // Not an exception...

            try
            {
                if (tcpClient != null)
                {
                    // The field is cleared only after a successful Close.
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
            catch
            {
                FireDebugMessage("Dispose(): tcpClient.Close() failed!");
            }
        }
    }
}
