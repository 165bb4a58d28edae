/*
 * Receives a camera's analytics metadata as a long-running HTTP or HTTPS response and turns it
 * into frames for subscribers. Start stores the camera config, launches a background thread
 * running StartReceiving, and starts a ten-second timer. That thread builds the URL from the
 * module platform, connects with the camera's credentials, raises ConnectionEstablished, then
 * reads the body in chunks and feeds each chunk to an IpsstreamFrame, raising DataReceived when a
 * frame comes back. Any failure aborts the request, clears httpRequest and raises Error, and the
 * timer later sees the null request and starts a new thread. Over HTTPS, certificates pass through
 * ValidateServerCertificate, which can excuse a self-signed root and a name mismatch when a
 * subject alternative name equals the device IP.
 */
using AES = ServiceManager.AES;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.MetaData.Stream;
using GARVAREN.VM.SysConf;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
  public sealed class CameraMetaDataReceiver
  {
    /// <summary>
    /// Format slots are {0} scheme, {1} device IP, {2} port and {3} the config's Modul text, filled
    /// in that order by GetUrl; HIK_URL uses the same slots.
    /// </summary>
    private readonly string AXIS_URL = "{0}://{1}:{2}/local/{3}/metadata_stream.cgi?padding=2";
    private readonly string HIK_URL = "{0}://{1}:{2}/ISAPI/Custom/OpenPlatform/APP/{3}/metadata_stream.cgi";
    private string url;
    private bool disposed = false;
    /// <summary>
    /// Starts true so handlers can be attached before the first Start; the event accessors and the
    /// timer callback both test it.
    /// </summary>
    private bool stopped = true;
    /// <summary>
    /// Chunk size for each stream Read; a read may return fewer bytes, and only the returned count
    /// is passed on for frame assembly.
    /// </summary>
    private int maxSizeDataRead = 1000;
    private byte[] ipsframe_data;
    /// <summary>
    /// Guards the stopped flag, the handler lists, Start, Stop, Dispose and the timer's restart
    /// check.
    /// </summary>
    private Object objectLock = new Object();
    private Object socketLock = new Object();
    /// <summary>
    /// Current request; null means no receiver is connected, which is the signal
    /// OnCheckReceiverTimer uses to start a new one.
    /// </summary>
    private HttpWebRequest httpRequest;
    private CameraConfig config;
    private IpsstreamFrame ipsframe;
    private Timer checkReceiverTimer;

    public delegate void DataReceivedHandler(object sender, int dataType, byte[] data);
    public delegate void ConnectionEstablishedHandler(object sender, IPAddress remoteIP, int remotePort);
    public delegate void ConnectionLostHandler(object sender, IPAddress remoteIP, int remotePort);
    public delegate void ErrorHandler(object sender, MetaDataReceiverError error, Exception e);

    private DataReceivedHandler EventDataReceived;
    /// <summary>
    /// Each accessor, like those of the three events below, takes objectLock and throws
    /// InvalidOperationException unless stopped is true, so handlers must be attached before Start
    /// or after Stop.
    /// </summary>
    public event DataReceivedHandler DataReceived
    {
      add { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventDataReceived += value; } }
      remove { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventDataReceived -= value; } }
    }
    private ConnectionEstablishedHandler EventConnectionEstablished;
    public event ConnectionEstablishedHandler ConnectionEstablished
    {
      add { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventConnectionEstablished += value; } }
      remove { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventConnectionEstablished -= value; } }
    }
    private ConnectionLostHandler EventConnectionLost;
    public event ConnectionLostHandler ConnectionLost
    {
      add { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventConnectionLost += value; } }
      remove { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventConnectionLost -= value; } }
    }
    private ErrorHandler EventError;
    public event ErrorHandler Error
    {
      add { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventError += value; } }
      remove { lock (objectLock) { if (!stopped) throw new InvalidOperationException("Events cannot be changed if receiving is running"); EventError -= value; } }
    }

    /// <summary>
    /// Only marks the instance disposed; Stop is not run from the finalizer.
    /// </summary>
    ~CameraMetaDataReceiver()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      // Dispose(true) calls Stop, which takes objectLock again; Monitor locks are reentrant, so
      // the nested lock does not block.
      lock (objectLock)
        this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    public void Start(CameraConfig camera)
    {
      // Stop first tears down any earlier run and raises ConnectionLost for the previous camera if
      // one was set, so calling Start again switches cameras.
      Stop();

      lock (objectLock)
      {
        stopped = false;
        config = camera;
        var startReceiveThread = new Thread(StartReceiving);
        startReceiveThread.IsBackground = true;
        startReceiveThread.Start();

        // First check after 10 s, then every 10 s; a tick only restarts a receiver when
        // httpRequest is null.
        checkReceiverTimer = new Timer(OnCheckReceiverTimer, null, 10000, 10000);
      }
    }

    public void Stop()
    {
      lock (objectLock)
      {
        stopped = true;
        try { if (checkReceiverTimer != null) checkReceiverTimer.Dispose(); } catch { }
        checkReceiverTimer = null;
        // Aborting the request makes a GetResponse or Read blocked in the receiver thread end with
        // an exception, which that thread's catch block handles.
        StopReceiving();
        // Reports the same port GetUrl uses: the HTTPS port when UseHTTPS is set, the plain port
        // otherwise.
        if (config != null) EventConnectionLost?.Invoke(this, IPAddress.Parse(config.Videodevice.VideoDeviceIP), config.UseHTTPS ? config.Videodevice.VideoDeviceHTTPSPort : config.Videodevice.VideoDevicePort);
        config = null;
      }
    }

    private void Dispose(bool disposing)
    {
      if (!disposed)
      {
        if (disposing)
        {
          this.Stop();
        }
      }
      // Set on both paths, so a later Dispose does not call Stop again.
      disposed = true;
    }

    private void StartReceiving()
    {
      // Drops any request left over from an earlier thread before a new one is built.
      StopReceiving();
      url = string.Empty;
      httpRequest = null;

      try
      {
        // For a platform other than Axis_ACAP or Hik_HEOP this is an empty string, and creating
        // the request from it fails into the catch block.
        url = GetUrl();

        httpRequest = (HttpWebRequest)WebRequest.Create(url);
        httpRequest.Proxy = null;
        httpRequest.ServicePoint.UseNagleAlgorithm = false;
        httpRequest.Credentials = new NetworkCredential(config.Videodevice.VideoDeviceAccessUser, AES.DecryptPasswordString(config.Videodevice.VideoDeviceAccessPassword));
        if (config.UseHTTPS)
        {
          // Set on this request only, so just this camera's HTTPS handshake goes through
          // ValidateServerCertificate.
          httpRequest.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ServerCertificateValidationCallback);
        }
        ipsframe = new IpsstreamFrame(655360);

        using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
        using (Stream stream = httpResponse.GetResponseStream())
        {
          FireConnectionEstablished();
          // The loop ends only through an exception: a read error, an abort from Stop, or the
          // end-of-stream case below.
          while (true)
          {
            byte[] dataRead = new byte[maxSizeDataRead];
            int len = stream.Read(dataRead, 0, dataRead.Length);
            // A zero-byte read means the camera closed the stream; throwing routes it through the
            // catch so Error is raised and the timer reconnects.
            if (len == 0) throw new Exception($"No metadata");
            AnalyseAndShowIpsstreamFrame(dataRead, len, DateTime.UtcNow);
          }
        }
      }
      catch (Exception ex)
      {
        #region Reset
        // Clearing httpRequest here is what lets OnCheckReceiverTimer start a new receiver thread
        // within about ten seconds.
        if (httpRequest != null)
        {
          try { httpRequest.Abort(); } catch { }
          httpRequest = null;
        }
        #endregion
        string infoMsg = null;
        if (ex is WebException)
        {
          WebException wex = (WebException)ex;
          // Maps the WebException status to a message; for ProtocolError the HTTP status of the
          // camera's response is appended, e.g. "Protocol error: ..., Http Status: Unauthorized.".
          if (wex.Status == WebExceptionStatus.Timeout)
            infoMsg = string.Format("Timeout: {0}.", ex.Message);
          else if (wex.Status == WebExceptionStatus.ProtocolError)
            infoMsg = string.Format("Protocol error: {0}, Http Status: {1}.", ex.Message, ((HttpWebResponse)wex.Response).StatusCode);
          else if (wex.Status == WebExceptionStatus.TrustFailure)
            infoMsg = string.Format("Server certificate rejected. Error: {0}.", ex.Message);
          else if (wex.Status == WebExceptionStatus.SecureChannelFailure)
            infoMsg = string.Format("Secure channel failure. Error: {0}.", ex.Message);
          else
            infoMsg = string.Format("Error: {0}", ex.Message);
        }
        // Non-web exceptions, such as the "No metadata" one above, get the plain "Error:" text.
        if (infoMsg == null)
          infoMsg = string.Format("Error: {0}", ex.Message);

        // The wrapped exception carries the URL, which stays empty if GetUrl itself failed.
        var x = new Exception(string.Format("Camera Receiving failed - Receiver {0}\r\n {1}", url, infoMsg));

        EventError?.Invoke(this, MetaDataReceiverError.ReceiverThreadExceptionDetected, x);
      }
      finally
      {
        if (httpRequest != null) try { httpRequest.ServerCertificateValidationCallback = null; } catch { }
      }
    }

    private void FireConnectionEstablished()
    {
      // The endpoint comes from the request's Address; a host that does not parse as an IP makes
      // Parse throw, and the empty catch then skips the event.
      try { EventConnectionEstablished?.Invoke(this, IPAddress.Parse(httpRequest.Address.Host), httpRequest.Address.Port); } catch { }
    }

    private void StopReceiving()
    {
      if (httpRequest != null)
      {
        // Abort sits in an empty catch so teardown continues even when the request has already
        // finished.
        try { httpRequest.Abort(); } catch { }
        httpRequest = null;
      }
    }

    /// <summary>
    /// Starts a new background thread running StartReceiving; a failure to start is swallowed,
    /// httpRequest stays null, and the next timer tick tries again.
    /// </summary>
    private void RestartReceiving()
    {
      try
      {
        var restartReceiveThread = new Thread(StartReceiving);
        restartReceiveThread.IsBackground = true;
        restartReceiveThread.Start();
      }
      catch (Exception)
      {
      }
    }

    private void OnCheckReceiverTimer(object state)
    {
      // Quick check without the lock, repeated inside it because Stop may run between the two.
      if (stopped) return;
      // Waits at most 100 ms for the lock so a timer callback never blocks long behind Start or
      // Stop; a skipped tick is retried 10 s later.
      if (!System.Threading.Monitor.TryEnter(objectLock, 100)) return;
      try
      {
        if (stopped) return;
        if (httpRequest != null) return;
        RestartReceiving();
      }
      finally
      {
        System.Threading.Monitor.Exit(objectLock);
      }
    }

    #region Receiving Handling
    /// <summary>
    /// Analyses received data
    /// ==> raises DataReceived if a complete frame is available
    /// </summary>
    private void AnalyseAndShowIpsstreamFrame(byte[] dataRead, Int32 len, DateTime dtRead)
    {
      // Reset for each chunk so a frame from an earlier call is never raised again.
      ipsframe_data = null;

      Int32 bytesWritten;
      Int32 framesCount;
      Exception ex;
      // The chunk is appended with its receive time; when WriteBuffer reports an error, no frame
      // is read for this chunk.
      ipsframe.WriteBuffer(dataRead, 0, len, dtRead, out bytesWritten, out framesCount, out ex);
      if (ex != null)
      {
        EventError?.Invoke(this, MetaDataReceiverError.InvalidFrameReceived, ex);
      }
      else
        ipsframe_data = ipsframe.ReadCurrentFrame();

      // DataReceived fires with data type 31 only when ReadCurrentFrame returned a frame, at most
      // once per chunk.
      if (ipsframe_data != null) EventDataReceived?.Invoke(this, 31, ipsframe_data);
    }
    #endregion

    #region Server Certificate Validation
    private bool ServerCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
      try
      {
        string infoMsg;
        string errorMsg;
        // The request is taken from sender; if sender is not an HttpWebRequest, the messages show
        // "(http request is null!)" instead of a URL.
        bool result = ValidateServerCertificate(sender as HttpWebRequest, certificate, chain, sslPolicyErrors, out infoMsg, out errorMsg);
        if (infoMsg != null) PrtServer.WriteInfo(infoMsg);
        if (errorMsg != null) PrtServer.WriteErr("Server certificate validation failed. Error: {0}", errorMsg);
        return result;
      }
      catch (ThreadAbortException)
      {
        //do nothing ... stopping thread
      }
      catch (Exception ex)
      {
        PrtServer.WriteCritical("Server certificate validation failed. Error: {0}", ex.Message);
      }
      // Any exception during validation rejects the certificate.
      return false;
    }

    private bool ValidateServerCertificate(HttpWebRequest request, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors, out string infoMsg, out string errorMsg)
    {
      infoMsg = null;
      errorMsg = null;
      SslPolicyErrors sslErrors = sslPolicyErrors;
      X509ChainStatusFlags chainErrors = X509ChainStatusFlags.NoError;
      // The statuses of all chain elements are OR-ed together into one flag set.
      if (chain != null && chain.ChainStatus != null && chain.ChainStatus.Length > 0)
      {
        foreach (X509ChainStatus status in chain.ChainStatus)
        {
          if (status.Status != X509ChainStatusFlags.NoError) chainErrors = chainErrors | status.Status;
        }
      }
      // Passes at once only with a certificate, no SSL policy errors and no chain status flags.
      bool isValid = certificate != null && sslErrors == SslPolicyErrors.None && chainErrors == X509ChainStatusFlags.NoError;

      if (!isValid && certificate != null)
      {
        //------------------ analyse errors and filter will be accepted ------------------
        #region accept chainErrors
        if (sslErrors.HasFlag(SslPolicyErrors.RemoteCertificateChainErrors) && chainErrors != X509ChainStatusFlags.NoError)
        {
          // The summary flag is dropped when detailed chain flags are known, so the final decision
          // rests on those flags, which the self-signed rule below may clear.
          sslErrors &= ~SslPolicyErrors.RemoteCertificateChainErrors;
        }
        #endregion

        #region self signed certificates
        // UntrustedRoot is excused only when the server setting AcceptSelfSignedCertificate is on
        // and IsSelfSigned holds; any other chain flag still rejects.
        if (chainErrors.HasFlag(X509ChainStatusFlags.UntrustedRoot) && SettingsReader.SrvSettings.CameraMetadataReceiver.AcceptSelfSignedCertificate && IsSelfSigned(certificate))
        {
          chainErrors &= ~X509ChainStatusFlags.UntrustedRoot;
        }
        #endregion

        #region hostname != subjectname
        //----- hostname != subjectname --------
        if (sslErrors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch))
        {
          using (X509Certificate2 c = new X509Certificate2(certificate))
          {

            var sanExtension = c.Extensions["2.5.29.17"];

            if (sanExtension != null)
            {
              var e = new AsnEncodedData(sanExtension.Oid, sanExtension.RawData);
              // Multi-line formatting gives one name per line in key=value form; each line is
              // checked below.
              var subjectAltNames = e.Format(true);

              if (!string.IsNullOrEmpty(subjectAltNames))
              {
                string[] parts = subjectAltNames.Split('\n');

                if (parts != null)
                {
                  foreach (var itemIP in parts)
                  {
                    int pos = itemIP.IndexOf('=');
                    // Needs text on both sides of the first '='; e.g. "IP Address=v" yields "v"
                    // after trimming, which must equal VideoDeviceIP exactly for the mismatch to
                    // be excused.
                    if (pos > 0 && pos < (itemIP.Length - 1))
                    {
                      if (itemIP.Substring(pos + 1).Trim() == this.config.Videodevice.VideoDeviceIP)
                      {
                        sslErrors &= ~SslPolicyErrors.RemoteCertificateNameMismatch;
                        break;
                      }
                    }
                  }
                }
              }
            }
          }
        }
        #endregion

        // Recomputed from the filtered flags; e.g. a self-signed certificate with UntrustedRoot
        // and a name mismatch, but with a matching SAN entry, ends with both cleared and isValid
        // true.
        isValid = sslErrors == SslPolicyErrors.None && chainErrors == X509ChainStatusFlags.NoError;
      }

      //------------------ result ------------------
      if (isValid)
      {
        infoMsg = string.Format("Server certificate '{0}' accepted. URL: '{1}'.",
                                    GetCertificateSubjectName(certificate),
                                    GetRequestUri(request));
      }
      else
        errorMsg = string.Format("Server certificate rejected. Certificate Error(s): {0}. URL: '{1}'. Certificate '{2}'. {3}.",
                                    CertificateErrorToString(sslErrors, chainErrors),
                                    GetRequestUri(request),
                                    GetCertificateSubjectName(certificate),
                                    GetCertificateDateTimeInfo(certificate));
      return isValid;
    }

    /// <summary>
    /// Compares the subject and issuer names as strings; the signature is not checked.
    /// </summary>
    private bool IsSelfSigned(X509Certificate certificate)
    {
      if (certificate == null)
        return false;
      var subject = certificate.Subject;
      var issuer = certificate.Issuer;

      return !string.IsNullOrEmpty(subject)
          && !string.IsNullOrEmpty(issuer)
          && certificate.Subject == certificate.Issuer;
    }

    private string GetRequestUri(HttpWebRequest request)
    {
      if (request == null || request.RequestUri == null)
        return "(http request is null!)";
      return request.RequestUri.ToString();
    }

    private string GetCertificateSubjectName(X509Certificate certificate)
    {
      if (certificate == null || certificate.Subject == null)
        return "(certificate is null!)";
      return certificate.Subject;
    }

    private string GetCertificateDateTimeInfo(X509Certificate certificate)
    {
      if (certificate == null) return string.Empty;

      //------- calculate and show Validity dates
      string certValidity = "";
      // BaseUtcOffset is the zone's standard offset without daylight saving; the date strings are
      // in local time, and for +01:00 the text shows "(UTC+01:00)".
      TimeSpan utc = System.TimeZoneInfo.Local.BaseUtcOffset;
      certValidity = string.Format("Certificate Validity {0} - {1} (UTC{2}{3:00}:{4:00}) ",
                                     certificate.GetEffectiveDateString(), certificate.GetExpirationDateString(),
                                     utc.Ticks < 0 ? "-" : "+",
                                     utc.Hours, utc.Minutes);
      return certValidity;
    }

    private string CertificateErrorToString(SslPolicyErrors sslErrors, X509ChainStatusFlags chainErrors)
    {
      StringBuilder text = new StringBuilder();

      // Chain trouble counts if either the SSL summary flag or any chain status is left; the flag
      // is then removed from sslErrors so it is not printed twice.
      bool chainError = ((sslErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0) ||
                        chainErrors != X509ChainStatusFlags.NoError;
      sslErrors &= ~SslPolicyErrors.RemoteCertificateChainErrors;

      if (sslErrors != SslPolicyErrors.None)
      {
        // E.g. a name mismatch plus chain flag UntrustedRoot gives "RemoteCertificateNameMismatch,
        // RemoteCertificateChainErrors: [ UntrustedRoot ]".
        text.Append(sslErrors.ToString());
      }
      if (chainError)
      {
        if (chainErrors != X509ChainStatusFlags.NoError)
        {
          if (text.Length > 0) text.Append(", ");
          text.AppendFormat("{0}: [ ", SslPolicyErrors.RemoteCertificateChainErrors);
          text.Append(chainErrors.ToString());
          text.Append(" ]");
        }
        else
          text.Append(SslPolicyErrors.RemoteCertificateChainErrors);
      }

      return text.ToString();
    }
    #endregion
    #region Url handling
    private string GetUrl()
    {
      string baseUrl = string.Empty;

      switch (config.VAModulePlatform)
      {
        case CameraVAModulePlatform.Axis_ACAP:
          baseUrl = string.Format(AXIS_URL,
                 config.UseHTTPS ? "https" : "http",
                 config.Videodevice.VideoDeviceIP,
                                      config.UseHTTPS ? config.Videodevice.VideoDeviceHTTPSPort : config.Videodevice.VideoDevicePort,
                                      config.Modul.ToString());
          break;
        case CameraVAModulePlatform.Hik_HEOP:
          baseUrl = string.Format(HIK_URL,
                                      config.UseHTTPS ? "https" : "http",
                                      config.Videodevice.VideoDeviceIP,
                                      config.UseHTTPS ? config.Videodevice.VideoDeviceHTTPSPort : config.Videodevice.VideoDevicePort,
                                      config.Modul.ToString());
          break;
        default:
          break;
      }

      return baseUrl;
    }
    #endregion
  }
}
