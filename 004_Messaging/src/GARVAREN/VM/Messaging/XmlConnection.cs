/*
 * Defines an abstract TCP connection base class that sends XmlCommand objects, with its own
 * exception and event-argument types. A caller hands commands to Send. Send checks the socket or
 * SSL stream and puts each command on a synchronized queue, then signals a background thread. That
 * thread serializes each command with BinaryFormatter onto the stream and reports results through
 * the ConnectionEvent event. A one-shot timer raises a timeout event if a single write runs past
 * SendTimeout. StartSendThread must run once before any queued command is sent. Helper methods
 * turn a host name or bind address into a local NIC address.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using GARVAREN.VM.Messaging.Commands;

namespace GARVAREN.VM.Messaging
{
   /// <summary>
   /// Carries a failure category and the UID of the connection it came from, plus a client index
   /// that stays -1 unless the four-argument constructor sets it.
   /// </summary>
   public class XmlConnectionException : Exception
   {
      private   int clientIndex               = -1;
      private   string message                = String.Empty;
      private   uint connectionUID            = 0;
      private XmlConnectionExceptionType type = XmlConnectionExceptionType.UnknownError;


      public int ClientIndex
      {
        get { return this.clientIndex; }
      }

      public uint ConnectionUID
      {
         get { return this.connectionUID; }
      }

      /// <summary>
      /// Returns the message kept in this class's own field, which holds the same text that was
      /// passed to the base constructor.
      /// </summary>
      public override string Message
      {
         get { return this.message; }
      }

      public XmlConnectionExceptionType Type
      {
         get { return this.type; }
      }

      public XmlConnectionException
      (
         XmlConnectionExceptionType     type,
         string                         message,
         uint                           connectionUID
      )
         : base( message )
      {
         this.type          = type;
         this.message       = message;
         this.connectionUID = connectionUID;
      }

      /// <summary>
      /// Chains to the three-argument constructor first, so type, message and UID are set before
      /// the client index.
      /// </summary>
      public XmlConnectionException
      (
         XmlConnectionExceptionType     type,
         string                         message,
         uint                           connectionUID,
         int                            clientIndex
      )
         : this( type, message, connectionUID )
      {
         this.clientIndex = clientIndex;
      }
   }



   /// <summary>
   /// Payload for ConnectionEvent. The four-argument constructor leaves ClientIndex at -1 and
   /// ClientIP empty; only the six-argument form fills them.
   /// </summary>
   public class XmlConnectionEventArgs : EventArgs
   {
      private   int clientIndex                             = -1;
      private   string message                              = String.Empty;
      private   string clientIP                             = String.Empty;
      private   uint connectionUID                          = 0;
      private   XmlConnectionEvent     eventID              = XmlConnectionEvent.Unknown;
      /// <summary>
      /// Every event raised by this class itself passes null here; only the protected
      /// FireConnectionEvent overloads let a subclass attach a command.
      /// </summary>
      private   XmlCommand             command              = null;


      public int ClientIndex
      {
         get { return this.clientIndex; }
      }

      public uint ConnectionUID
      {
         get { return this.connectionUID; }
      }

      public string Message
      {
         get { return this.message; }
      }

      public string ClientIP
      {
         get { return this.clientIP; }
      }

      public XmlConnectionEvent EventID
      {
         get { return eventID; }
      }

      public XmlCommand Command
      {
         get { return command; }
      }


      public XmlConnectionEventArgs
      (
         XmlConnectionEvent  eventID,
         string              message,
         XmlCommand          command,
         uint                connectionUID
      )
         : base()
      {
         this.eventID       = eventID;
         this.message       = message;
         this.command       = command;
         this.connectionUID = connectionUID;
      }

      public XmlConnectionEventArgs
      (
         XmlConnectionEvent  eventID,
         string              message,
         XmlCommand          command,
         uint                connectionUID,
         int                 clientIndex,
         string              clientIP
      )
      : this( eventID, message, command, connectionUID )
      {
         this.clientIndex = clientIndex;
         this.clientIP    = clientIP;
      }
   }




   /// <summary>
   /// Holds the send queue, the send thread and the timeout timer, plus protected socket state that
   /// this class reads but never assigns. tcpClient, sslStream and connected start empty or false
   /// and must be set by a subclass before Send accepts anything.
   /// </summary>
   public abstract class XmlConnection : IDisposable
   {
      /// <summary>
      /// Due time in milliseconds for the watchdog timer that is armed before each command write.
      /// </summary>
      public const int           SendTimeout        = 60000;

      // Properties.
      public readonly   uint     ConnectionUID;
      /// <summary>
      /// Selects which stream Send checks and which stream the send thread writes to: sslStream
      /// when true, the raw NetworkStream of tcpClient when false.
      /// </summary>
      public readonly   bool     SslConnection;
      public readonly   SslProtocols     SslProtocols;
      public readonly   bool     AcceptSelfSignedCertificate;

      /// <summary>
      /// Read under interfaceLock, the same lock Send holds while it checks connected.
      /// </summary>
      public bool Connected
      {
         get 
         {
            lock( interfaceLock )
            {
               return connected;
            }
         }
      }

      // Events.
      public event XmlConnectionEventHandler ConnectionEvent;

      // Attributes.
      protected   object      interfaceLock           = new object();
      protected   object      tcpClientsLock          = new object();
      protected   bool        connected               = false;
      /// <summary>
      /// Set by the send thread after a write fails. Once set, every later Send throws SendFailed;
      /// nothing in this class clears it again.
      /// </summary>
      protected   bool        sendFailed              = false;
      protected   TcpClient   tcpClient               = null;
      protected   Thread      tcpThread               = null;

      // Attributes for SSL connections
      protected SslStream          sslStream          = null;
      protected X509Certificate2   certificate        = null;

      /// <summary>
      /// Synchronized because Send enqueues on the caller's thread while the send thread dequeues
      /// and may clear it concurrently.
      /// </summary>
      private   Queue               commandQueue      = Queue.Synchronized ( new Queue() );
      /// <summary>
      /// Auto-reset, so one Set wakes the send thread once. Several Sets during one drain leave at
      /// most one extra wake-up, which finds the queue empty.
      /// </summary>
      private   AutoResetEvent      commandQueueEvent = new AutoResetEvent( false );
      private   Timer               commandQueueTimer = null;
      private   Thread              commandQueueThread= null;



      /// <summary>
      /// Инициализация нового сокетного соединения
      /// </summary>
      /// <param name="connectionUID">Уникальный идентификатор соединения</param>
      public XmlConnection(uint connectionUID)
         :this( connectionUID, false, SslProtocols.None, false )
      {
      }


      /// <summary>
      /// Инициализация нового сокетного соединения
      /// </summary>
      /// <param name="connectionUID">Уникальный идентификатор соединения</param>
      /// <param name="sslConnection">Флаг защищенного SSL соединения</param>
      /// <param name="sslProtocols">Тип SSL соединения, допускаемый для использования</param>
      public XmlConnection(uint connectionUID, bool sslConnection, SslProtocols sslProtocols, bool acceptSelfSignedCertificate)
      {
          // Only stores the settings. No socket, thread or timer is created here.
          ConnectionUID = connectionUID;
          SslConnection = sslConnection;
          SslProtocols = sslProtocols;
          AcceptSelfSignedCertificate = acceptSelfSignedCertificate;
      }




      /// <summary>
      /// Creates the watchdog timer and starts the background sender. Until this runs, commands
      /// passed to Send stay in the private queue, because only the thread started here dequeues
      /// them.
      /// </summary>
      public void StartSendThread()
      {
         // A second call throws, because the existing thread and timer are not replaced.
         if( commandQueueThread != null || commandQueueTimer != null )
            throw new InvalidOperationException( "Start send thread failed. Command Queue Thread, Timer or StopEvent already exists." );

         // Created disarmed (infinite due time and period). The send thread arms it only around
         // each write, with this connection as the callback state.
         commandQueueTimer   = new Timer( CommandQueueTimerProc, this, Timeout.Infinite, Timeout.Infinite );
         commandQueueThread  = new Thread( CommandQueueThreadProc );
         // A background thread does not keep the process alive when all foreground threads have
         // ended.
         commandQueueThread.IsBackground = true;
         commandQueueThread.Name = "CommandQueueThread";
         commandQueueThread.Start( this );
      }

      /// <summary>
      /// Resolves bindAddress to an IP and returns the local NIC address that matches it. If there
      /// is neither an exact nor a subnet match, it falls back to the first address on an interface
      /// that has a gateway, and throws if that is missing too.
      /// </summary>
      public IPAddress FindBindNicAddress(string bindAddress)
      {
          try
          {
              IPAddress bindIP = DnsResolver(bindAddress);

              IPAddress address = null, address2 = null;
              // A false result with address2 set means no NIC matched, but some gateway-bearing
              // interface exists, so that interface's address is used instead.
              if (!FindNicIPAddress(bindIP.ToString(), out address, out address2))
              {
                  if (address2 == null)
                  {
                      throw new Exception( string.Format( "NO appropriate NIC found for BindAddress:{0} - IP address '{1}'", (bindAddress ?? "'null'"), bindIP.ToString() ) );
                  }
                  address = address2;
              }
              return address;
          }
          catch (Exception ex)
          {
              throw ex;
          }
      }

      /// <summary>
      /// Accepts a literal IPv4 or IPv6 address or a DNS name and returns one IPAddress. A null
      /// argument fails at Trim with a NullReferenceException.
      /// </summary>
      public IPAddress DnsResolver(string hostNameOrAddress)
      {
          IPAddress result;

          // CheckHostName classifies the trimmed text. Only Dns, IPv4 and IPv6 are handled; any
          // other kind throws in the default branch.
          switch (Uri.CheckHostName(hostNameOrAddress.Trim()))
          {
              case UriHostNameType.Dns:

                  // perform DNS resolution and select first IPv4 address, otherwise first IPv6 address
                  IPAddress ipv4Address = null;
                  IPAddress ipv6Address = null;

                  foreach (IPAddress address in Dns.GetHostAddresses(hostNameOrAddress))
                  {
                      // skip null addresses
                      if (address != null)
                      {
                          // first IPv4 address only
                          if (address.AddressFamily == AddressFamily.InterNetwork && ipv4Address == null)
                          {
                              ipv4Address = address;
                              continue;
                          }

                          // first IPv6 address, preferring one that is not link local
                          if (address.AddressFamily == AddressFamily.InterNetworkV6)
                          {
                              // Keeps the first IPv6 address but swaps it once for a later one
                              // that is not link-local. With a link-local result followed by a
                              // global one, the global one wins.
                              if (ipv6Address == null || (ipv6Address.IsIPv6LinkLocal && !address.IsIPv6LinkLocal))
                                  ipv6Address = address;
                          }
                      }
                  }

                  if (ipv4Address != null)
                  {
                      result = ipv4Address; // First IPv4 addresses are always preferred.
                  }
                  else if (ipv6Address != null)
                  {
                      result = ipv6Address; // This can be a link local address.
                  }
                  else
                  {
                      throw new Exception("No valid IPv4 or IPv6 address. DNS resolver support only IPv4 and IPv6 adresses.");
                  }

                  break;

              // Literal addresses are parsed rather than looked up. A text that CheckHostName
              // accepts but TryParse rejects still throws.
              case UriHostNameType.IPv4:
              case UriHostNameType.IPv6:
                  // use whatever address we're given
                  if (!IPAddress.TryParse(hostNameOrAddress, out result))
                  {
                      throw new Exception("No valid IPv4 or IPv6 address.");
                  }
                  break;

              default:
                  throw new Exception("No valid host name.");
          }
          return result;
      }

      /// <summary>
      /// Отправка команды
      /// </summary>
      /// <param name="command">Команда</param>
      public virtual void Send(XmlCommand command)
      {
         // Holding interfaceLock makes the sendFailed check, the stream check and the enqueue one
         // step relative to other Send calls and to readers of Connected.
         lock( interfaceLock )
         {
            // Refuses new commands after the send thread has recorded a write failure. The debug
            // event is raised before the exception is thrown.
            if ( sendFailed )
            {

                FireDebugMessage("XmlConnection.Send() failed: {0} - cannot send command: {1}", sendFailed, command.ID);

                throw new XmlConnectionException
                  ( 
                     XmlConnectionExceptionType.SendFailed,  
                     "Send command failed!",
                     ConnectionUID
                  );
            }

            bool isCanSend = false;  
            if (SslConnection)
            {
                // For SSL, writability is judged on sslStream. The socket must still report
                // Connected as well.
                isCanSend = connected && tcpClient != null && tcpClient.Connected && sslStream != null && sslStream.CanWrite;
            }
            else
            {
                // GetStream is called only when the client is present and connected, because it
                // throws on an unconnected socket.
                NetworkStream stream = (tcpClient != null && tcpClient.Connected) ? tcpClient.GetStream() : null;
                isCanSend = connected && tcpClient != null && tcpClient.Connected && stream != null && stream.CanWrite;
            }

            if ( isCanSend )
            {
               // Success here means only that the command was queued. The actual write happens
               // later on the send thread, which reports MessageSent or sets sendFailed.
               commandQueue.Enqueue( command );
               commandQueueEvent.Set();
            }
            else
            {
               throw new XmlConnectionException
                  ( 
                     XmlConnectionExceptionType.HostNotConnected,  
                     "Host not connected!",
                     ConnectionUID
                  );
            }
         }
      }
      
      /// <summary>
      /// Looks up a certificate by subject name in the local machine's personal store and keeps the
      /// first match in the certificate field. A blank name throws ArgumentException before the
      /// store is opened.
      /// </summary>
      protected virtual void LoadCertificate(string certificateName)
      {
          bool result = false;

          if (String.IsNullOrWhiteSpace(certificateName))
          {
              throw new ArgumentException("Name of Certificate is null or empty !!!");
          }

          try
          {
              X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
              store.Open(OpenFlags.OpenExistingOnly);
              // validOnly false means certificates are not filtered by chain or expiry checks.
              // When several certificates match, collection[0] is the one used.
              X509Certificate2Collection collection = store.Certificates.Find(X509FindType.FindBySubjectName, certificateName, false);
              if (collection.Count > 0)
              {
                  this.certificate = collection[0];
                  result = true;
              }
          }
          catch (Exception ex)
          {
              throw new Exception(String.Format("Load Certificate failed! Certificate name: {0}.", certificateName), ex);
          }

          //Если сертификат по имени не существует
          if (result == false)
          {
              throw new Exception(string.Format("Certificate '{0}' Not Found !!!", certificateName));
          }
      }

      /// <summary>
      /// Raises an event with no command, no client index (-1) and an empty client IP.
      /// </summary>
      protected void FireConnectionEvent( XmlConnectionEvent eventID, string message )
      {
         FireConnectionEvent( eventID, message, null );
      }

      /// <summary>
      /// Fills ClientIP with an empty string, so ClientIndex can be set without knowing the IP.
      /// </summary>
      protected void FireConnectionEvent( XmlConnectionEvent eventID, string message, XmlCommand command, int clientIndex )
      {
         FireConnectionEvent( eventID, message, command, clientIndex, String.Empty );
      }

      protected void FireConnectionEvent
      (
         XmlConnectionEvent  eventID,
         string              message, 
         XmlCommand          command
      )
      {
         try
         {
            // Exceptions thrown by handlers are swallowed. With several subscribers, a throwing
            // handler stops the handlers after it from being called for that event.
            if( ConnectionEvent != null )
            {
               ConnectionEvent( this, 
                  new XmlConnectionEventArgs
                  ( 
                     eventID,
                     message,
                     command,
                     ConnectionUID
                  )
               );
            }
         }
         catch { ;}
      }

      protected void FireConnectionEvent
      (
         XmlConnectionEvent  eventID,
         string              message, 
         XmlCommand          command,
         int                 clientIndex,
         string              clientIP
      )
      {
         try
         {
            if( ConnectionEvent != null )
            {
               ConnectionEvent( this, 
                  new XmlConnectionEventArgs
                  ( 
                     eventID,
                     message,
                     command,
                     ConnectionUID,
                     clientIndex,
                     clientIP
                  )
               );
            }
         }
         catch { ;}
      }

      /// <summary>
      /// Formats the text and raises it as a DebugMessage event. Formatting errors are swallowed
      /// with handler errors, so a bad format string produces no event and no exception.
      /// </summary>
      protected void FireDebugMessage( string format, params object[] args)
      {
         try
         {
            string message = string.Format(format, args);
            if ( ConnectionEvent != null )
            {
                ConnectionEvent(this,
                   new XmlConnectionEventArgs
                   (
                      XmlConnectionEvent.DebugMessage,
                      message,
                      null,
                      ConnectionUID
                   )
                );
            }
         }
         catch { ;}
      }
      
      /// <summary>
      /// Runs on a thread-pool thread when a single write outlasts SendTimeout. It disarms the
      /// timer, so the event fires at most once per arming, then raises SendTimeout with a null
      /// command.
      /// </summary>
      protected virtual void CommandQueueTimerProc ( Object state)
      {
         XmlConnection  connection  = state as XmlConnection;
         if( connection.commandQueueTimer != null )
         {
            connection.commandQueueTimer.Change( Timeout.Infinite, Timeout.Infinite );
            connection.FireConnectionEvent( 
                     XmlConnectionEvent.SendTimeout, 
                     "Send command timeout!",
                     null );
         }
      }
      
      /// <summary>
      /// Body of the send thread. It waits for the queue event, then drains the queue, writing each
      /// command with the watchdog armed. A failed write empties the queue and sets sendFailed, so
      /// commands queued behind it are dropped.
      /// </summary>
      private   void CommandQueueThreadProc ( object parameter )
      {
         try
         {
            WaitHandle[] waitHandles                                                    = 
               new WaitHandle[]  { commandQueueEvent }; 
            // One formatter is reused for every write. TypesWhenNeeded writes type information
            // only where the declared and actual types differ.
            BinaryFormatter        formatter                                            = new BinaryFormatter();

            formatter.TypeFormat                                                        = FormatterTypeStyle.TypesWhenNeeded;

            // Called with no timeout, WaitAll blocks until the event is signalled and then returns
            // true. The outer loop therefore ends only through an exception, including an abort
            // from Dispose.
            while( WaitHandle.WaitAll( waitHandles ) )
            {
               while( commandQueue.Count > 0 )
               {
                  // The as cast yields null for any non-XmlCommand object. Send only enqueues
                  // XmlCommand values.
                  XmlCommand  command = commandQueue.Dequeue() as XmlCommand;
                  try
                  {
                     if( commandQueueTimer != null )
                     {
                        // Arms the one-shot watchdog for this write only. If Serialize blocks for
                        // 60000 ms, CommandQueueTimerProc raises SendTimeout while the write is
                        // still pending.
                        commandQueueTimer.Change( SendTimeout, Timeout.Infinite );
                     }

                     if (SslConnection)
                     {
                         // Serialization goes straight onto the network stream, with no length
                         // prefix, so the receiver must deserialize from the same stream in order.
                         formatter.Serialize(sslStream, command);
                     }
                     else
                     {
                         formatter.Serialize(tcpClient.GetStream(), command);
                     }

                     FireConnectionEvent( 
                        XmlConnectionEvent.MessageSent, 
                        "Message \"" + command.ID.ToString() + "\" sent.", 
                        null );
                  }
                  catch( ThreadAbortException )
                  {
                     return;
                  }
                  catch( Exception exception )
                  {
                      FireDebugMessage("XmlConnection.CommandQueueThreadProc() Exception: {0}", exception.Message);
                      // Dropping the remaining commands and setting sendFailed makes the next Send
                      // throw SendFailed instead of queueing behind a broken stream.
                      commandQueue.Clear();
                      sendFailed = true;
                  }
                  finally
                  {
                      try
                      {
                          // Disarms the watchdog after every write, successful or not, so a
                          // finished write never produces a late timeout event. Errors here are
                          // reported and then ignored.
                          if (commandQueueTimer != null)
                          {
                              commandQueueTimer.Change(Timeout.Infinite, Timeout.Infinite);
                          }
                      }
                      catch (Exception exception)
                      {
                          FireDebugMessage("XmlConnection.CommandQueueThreadProc() commandQueueTimer.Change(Timeout.Infinite) Exception: {0}", exception.Message);
                      }
                  }
               }
            }
         }
         catch( ThreadAbortException )
         {;}
         catch( Exception exception )
         {
              FireDebugMessage("XmlConnection.CommandQueueThreadProc() Exception: {0}", exception.Message);
         }
      }

      /// <summary>
      /// True only for IPv4 or IPv6 addresses that are not broadcast, loopback, the IPv4 or IPv6
      /// any-address, or IPAddress.None.
      /// </summary>
      private bool IsUnicastNoLoopbackIp(IPAddress ip)
      {
          if (((ip.AddressFamily == AddressFamily.InterNetwork) || (ip.AddressFamily == AddressFamily.InterNetworkV6))
              && !ip.Equals(IPAddress.Broadcast) && !IPAddress.IsLoopback(ip) && !ip.Equals(IPAddress.Any) && !ip.Equals(IPAddress.IPv6Any) && !ip.Equals(IPAddress.None))
          {
              return true;
          }
          return false;
      }

      /// <summary>
      /// Lists every usable unicast address on interfaces that are up and are not loopback or
      /// tunnel. Each address is paired with its interface and a flag telling whether that
      /// interface has a usable gateway.
      /// </summary>
      private List<Tuple<NetworkInterface, UnicastIPAddressInformation, bool>> GetActiveAddressesInfo()
      {
          List<Tuple<NetworkInterface, UnicastIPAddressInformation, bool>> list = new List<Tuple<NetworkInterface, UnicastIPAddressInformation, bool>>();
          foreach (NetworkInterface interface2 in NetworkInterface.GetAllNetworkInterfaces())
          {
              if (!interface2.NetworkInterfaceType.Equals(NetworkInterfaceType.Loopback) && !interface2.NetworkInterfaceType.Equals(NetworkInterfaceType.Tunnel) && (interface2.OperationalStatus == OperationalStatus.Up))
              {
                  IPInterfaceProperties iPProperties = interface2.GetIPProperties();
                  GatewayIPAddressInformationCollection gatewayAddresses = iPProperties.GatewayAddresses;
                  bool item = false;
                  // The flag is per interface, so every address of the same interface gets the
                  // same value.
                  foreach (GatewayIPAddressInformation information in gatewayAddresses)
                  {
                      if ((information != null) && IsUnicastNoLoopbackIp(information.Address))
                      {
                          item = true;
                          break;
                      }
                  }
                  foreach (UnicastIPAddressInformation information3 in iPProperties.UnicastAddresses)
                  {
                      // Addresses whose valid lifetime is zero are skipped.
                      if (((information3 != null) && IsUnicastNoLoopbackIp(information3.Address)) && (information3.AddressValidLifetime > 0L))
                      {
                          list.Add(Tuple.Create<NetworkInterface, UnicastIPAddressInformation, bool>(interface2, information3, item));
                      }
                  }
              }
          }
          return list;
      }

      /// <summary>
      /// Searches the active addresses for ipstr. An exact byte match wins at once. Otherwise the
      /// first same-subnet address is returned through nicip, and firstgatewaynictip receives the
      /// first gateway-interface address seen. The return value tells whether nicip was found;
      /// unparsable text returns false with both outputs null.
      /// </summary>
      private bool FindNicIPAddress(string ipstr, out IPAddress nicip, out IPAddress firstgatewaynictip)
      {
          nicip = firstgatewaynictip = null;
          try
          {
              IPAddress address;
              if (IPAddress.TryParse(ipstr, out address))
              {
                  // Broadcast and None can never be a NIC address, so the caller gets false with
                  // no gateway fallback either.
                  if (address.Equals(IPAddress.Broadcast) || address.Equals(IPAddress.None))
                  {
                      return false;
                  }
                  // Loopback and wildcard addresses are valid bind targets as they are, so they
                  // return true without any NIC search.
                  if (IPAddress.IsLoopback(address) || address.Equals(IPAddress.Any) || address.Equals(IPAddress.IPv6Any))
                  {
                      nicip = address;
                      return true;
                  }

                  byte[] bytes = address.GetAddressBytes();
                  List<Tuple<NetworkInterface, UnicastIPAddressInformation, bool>> activeAddressesInfo = GetActiveAddressesInfo();
                  if (activeAddressesInfo != null)
                  {
                      foreach (Tuple<NetworkInterface, UnicastIPAddressInformation, bool> tuple in activeAddressesInfo)
                      {
                          var item = tuple.Item2;
                          IPAddress address2 = tuple.Item2.Address;
                          // Only addresses of the same family are compared, which also keeps the
                          // byte arrays the same length for the loops below.
                          if (address.AddressFamily != address2.AddressFamily)
                          {
                              continue;
                          }
                          byte[] array = address2.GetAddressBytes();
                          int length = array.Length;
                          bool flag2 = true;
                          // Compares every byte and stops at the first mismatch. flag2 stays true
                          // only for an identical address.
                          for (int k = 0; ((k < length) && flag2); k++)
                          {
                              flag2 = array[k] == bytes[k];
                          }
                          if (flag2)
                          {
                              nicip = address2;
                              return true;
                          }
                          // Recorded before the subnet test, so any non-identical address on a
                          // gateway interface can become the fallback, whatever its subnet.
                          if ((firstgatewaynictip == null) && tuple.Item3)
                          {
                              firstgatewaynictip = address2;
                          }
                          // Once a subnet match is stored, later entries are still scanned, but
                          // only for an exact match. The first subnet match is kept.
                          if (nicip != null)
                          {
                              continue;
                          }
                          // Link-local IPv6 addresses have no usable prefix across links, so the
                          // match requires a link-local NIC address with the same scope id.
                          if (address.IsIPv6LinkLocal)
                          {
                              flag2 = address2.IsIPv6LinkLocal && (address2.ScopeId == address.ScopeId);
                          }
                          else
                          {
                              flag2 = true;
                              int num3 = 0;
                              int prefixLength = item.PrefixLength;
                              // Walks the prefix a byte at a time. Each byte fully inside the
                              // prefix must match exactly, and the last partial byte is compared
                              // under a mask. With a prefix of 24 the counter goes 24, 16, 8, so
                              // three whole bytes are compared.
                              while (((num3 < length) && (prefixLength > 0)) && flag2)
                              {
                                  if (prefixLength > 8)
                                  {
                                      flag2 = (array[num3] & 0xff) == (bytes[num3] & 0xff);
                                      prefixLength -= 8;
                                  }
                                  else if (prefixLength > 0)
                                  {
                                      // Shifting 0xff00 right by n and keeping the low byte sets
                                      // the top n bits. For a prefix of 20, bytes 0 and 1 are
                                      // compared whole (20, 12), then n is 4: 0xff00 >> 4 is
                                      // 0x0ff0, cast to 0xf0.
                                      byte num5 = (byte)(((int)0xff00) >> prefixLength);
                                      flag2 = (array[num3] & num5) == (bytes[num3] & num5);
                                      prefixLength = 0;
                                  }
                                  num3++;
                              }
                          }
                          if (flag2)
                          {
                              nicip = address2;
                          }
                      }
                  }
              }
          }
          catch (Exception exception)
          {
              // Any failure during the search, including errors from the interface queries, is
              // rethrown with the input text and the full inner exception text in the message.
              throw new Exception(string.Format("Search NIC for local IP address '{0}' failed. Error: {1}", (ipstr ?? "null"), exception.ToString()));
          }
          // True for an exact or subnet match. Otherwise false, with firstgatewaynictip possibly
          // set for the caller's fallback.
          return (nicip != null);
      }

      #region IDisposable Members
         /// <summary>
         /// Stops the send thread and releases the watchdog timer, setting both to null. Failures
         /// are reported as debug events and do not escape. tcpClient and sslStream are not touched
         /// here.
         /// </summary>
         public virtual void Dispose()
         {
            try
            {
               if( commandQueueThread != null ) 
               {
                  commandQueueThread.Abort();
                  commandQueueThread	= null;
               }
            }
            catch
            {
               FireDebugMessage("XmlConnection.Dispose(): commandQueueThread.Abort() failed!");
            }

            // Kept in its own try, so the timer is still disposed when aborting the thread failed.
            try
            {
               if( commandQueueTimer != null )
               {
                  commandQueueTimer.Dispose();
                  commandQueueTimer   = null;
               }
            }
            catch
            {
               FireDebugMessage("XmlConnection.Dispose(): commandQueueTimer.Dispose() failed!");
            }
         }
      #endregion
   }
}
