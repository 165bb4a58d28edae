/*
 * Logs in to a remote VideoOS Platform server through its SDK and logs out again at shutdown.
 * InitializeMilestoneEvent fills the shared static uri and milestoneTimer, initializes the SDK and
 * tries one login. If that login fails it starts the timer, and the timer's handler retries every
 * 20 seconds until a login succeeds. CloseMilestoneEvent removes the server, uninitializes the SDK
 * and disposes the timer. It does nothing unless InitializeMilestoneEvent has set uri first.
 */
using AES = ServiceManager.AES;
using System;
using System.Net;
using System.Timers;
using VideoOS.Platform;
using VideoOS.Platform.SDK.Platform;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class MilestoneEventManager
    {
        private static Timer milestoneTimer = null;
        private static Uri uri;

        public static void InitializeMilestoneEvent()
        {
            //Initialization using Milestone Environment *********
            if (SettingsReader.SrvSettings.TriggerRemoteVMSType != (int)TriggerRemoteVMSType.TCPNotification)
            {
                uri = new UriBuilder(SettingsReader.SrvSettings.TriggerRemoteAddress).Uri;
                // The interval is 20000 ms, so a failed login is retried about every 20 seconds.
                milestoneTimer = new Timer(20000);
                milestoneTimer.Elapsed += MilestoneTimer_Elapsed;

                PrtServer.WriteInfo("Initialize Milestone Analytics Event: {0}...", SettingsReader.SrvSettings.TriggerRemoteAddress);
                // The SDK environment must be initialized before ConnectedToMilestoneEvent calls
                // AddServer and Login.
                VideoOS.Platform.SDK.Environment.Initialize();
                if (!ConnectedToMilestoneEvent())
                {
                    milestoneTimer.Start();
                }
            }
        }

        public static void CloseMilestoneEvent()
        {
            // Gated on the SDK instance and on uri, so nothing is removed when
            // InitializeMilestoneEvent skipped setup.
            if (EnvironmentManager.Instance != null && uri != null)
            {
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                VideoOS.Platform.SDK.Environment.UnInitialize();
                PrtServer.WriteInfo("Milestone Analytics Event - Remove server:{0}", uri.DnsSafeHost);
                PrtServer.WriteInfo("Milestone Analytics Event - UnInitialize");

                // Only reached when uri is set, so the timer is disposed only on that path.
                try
                {
                    if (milestoneTimer != null)
                    {
                        milestoneTimer.Stop();
                        milestoneTimer.Dispose();
                        milestoneTimer = null;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Registers the server with Basic credentials, using a password stored encrypted and
        /// decrypted on each attempt, then logs in. Any login failure removes the server again, so
        /// the next retry's AddServer starts without a leftover registration. Returns true only
        /// after a successful login.
        /// </summary>
        private static bool ConnectedToMilestoneEvent()
        {
            // CredentialCache is used to create a service for username and password authentication.
            CredentialCache credCache = VideoOS.Platform.Login.Util.BuildCredentialCache(uri,
                SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername,
                AES.DecryptPasswordString(SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword),
                "Basic");

            VideoOS.Platform.SDK.Environment.AddServer(uri, credCache, false);

            try
            {
                VideoOS.Platform.SDK.Environment.Login(uri, false);
            }
            catch (ServerNotFoundMIPException)
            {
                PrtServer.WriteErr("Milestone Analytics Event: {0} not found", uri.DnsSafeHost);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            catch (InvalidCredentialsMIPException ex)
            {
                PrtServer.WriteErr("Milestone Analytics Event: {0} - Invalid credentials", ex.Message);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            catch (Exception)
            {
                PrtServer.WriteErr("Milestone Analytics Event: {0} - Internal error connecting", uri.DnsSafeHost);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            PrtServer.WriteInfo("Milestone Analytics Event: {0} - Login whit user name '{1}' succeeded",
                uri.DnsSafeHost, SettingsReader.SrvSettings.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername);
            return true;
        }

        private static void MilestoneTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            PrtServer.WriteInfo("Try to connect to Milestone Analytics Event: {0}", SettingsReader.SrvSettings.TriggerRemoteAddress);
            // Stopping first keeps the timer from firing again while a login attempt is still
            // running. The timer restarts only if this attempt fails, so at most one retry is ever
            // pending.
            milestoneTimer.Stop();
            if(!ConnectedToMilestoneEvent())
            {
                milestoneTimer.Start();
            }
        }
    }
}
