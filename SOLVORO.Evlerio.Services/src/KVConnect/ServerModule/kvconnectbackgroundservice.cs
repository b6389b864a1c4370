/*
 * Exposes a SOAP web service, bound to the WSE "ServerPolicy", that keeps in-memory state for
 * periodic KV-Connect polling: a System.Timers timer, a status value and a credentials cache keyed
 * by care provider id. The constructor sets process-wide remoting lease times and creates a
 * stopped six-minute timer. LoadConfiguration replaces the cache with a default configuration and
 * validates it against the care providers and KV-Connect setup. It fills in missing addresses and
 * then recreates the timer, which is enabled only if polling is on and every step succeeded.
 * StorePin and NeedsPin keep per-provider PINs with a lease time. Start/StopPeriodicalCalls toggle
 * the timer that the constructor or LoadConfiguration created.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using System.Web.Services;
using System.ServiceModel;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KVConnect;
using System.Xml.XPath;
using System.Xml;

using SOLVORO.Evlerio.Services.Communication.Contract;
using System.Security;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    [WebService(Namespace = "http://services.example/p4m", Name = "KVConnectBackgroundService")]
    [WebServiceBinding(Name = "KVConnectBackgroundServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [Policy("ServerPolicy")]
    public class KVConnectBackgroundService : IKVConnectBackgroundService
    {
        /// <summary>
        /// Replaced as a whole by InitBackgroundtimer. Once the constructor has run it is never
        /// null.
        /// </summary>
        private Timer backgroundTimer;
        /// <summary>
        /// Created lazily by Last10ReceivedMessages.
        /// </summary>
        List<string> _last10Messages;
        BackgroundServiceStatus currentStatus = BackgroundServiceStatus.BackgroundServiceNotActive;
        /// <summary>
        /// Null until LoadConfiguration assigns it. StorePin dereferences it without a null check,
        /// so it needs that call first.
        /// </summary>
        private List<KVCBackgroundServiceCredentialsCache> credentialsCache;
        /// <summary>
        /// Created lazily and shared by ValidateCredentialsCacheMinimum and
        /// InitializeCredentialsIfNecessary.
        /// </summary>
        private KVConnectManagementService kvcMgtService;
        private bool _useTestMode;


        /// <summary>
        /// The constructor passes 6 * 60 * 1000 = 360000 ms, so the timer fires every six minutes
        /// once started, but it starts disabled.
        /// </summary>
        public KVConnectBackgroundService()
        {
            //Leases setzen
            try
            {
                // These are process-wide remoting lifetime defaults: leases last 12 hours and are
                // checked every 15 minutes.
                System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime = TimeSpan.FromHours(12);
                System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime = TimeSpan.FromMinutes(15);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                // bereits in diesem Prozess gesetzt
            }


            // Default Wert als WebMethode geht nicht. Da "Settings" scheinbar nicht geht
            InitBackgroundtimer(6 * 60 * 1000, false);
        }

        /// <summary>
        /// tickTime is in milliseconds. Any previous timer is stopped, unhooked and disposed first,
        /// so two timers never both raise Elapsed on this instance. Errors during that teardown are
        /// ignored.
        /// </summary>
        private void InitBackgroundtimer(int tickTime, bool Enabled)
        {
            if (backgroundTimer != null)
            {
                try
                {
                    backgroundTimer.Stop();
                    // Removing a newly built delegate works because delegates compare equal when
                    // their target and method match.
                    backgroundTimer.Elapsed -= new System.Timers.ElapsedEventHandler(BackgroundTimer_Elapsed);
                    backgroundTimer.Dispose();
                }
                catch
                {
                }
            }

            backgroundTimer = new Timer(tickTime);
            backgroundTimer.Elapsed += new System.Timers.ElapsedEventHandler(BackgroundTimer_Elapsed);
            // Setting Enabled to true starts the timer immediately. False leaves it waiting for
            // StartPeriodicalCalls.
            backgroundTimer.Enabled = Enabled;
        }


        private void BackgroundTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// aktueller Statusabruf
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public bool PeriodicServiceIsRunning()
        {
            // The result reflects only the timer's Enabled flag, not currentStatus.
            if (backgroundTimer != null)
                return backgroundTimer.Enabled;
            else return false;
        }
        /// <summary>
        /// aktueller status des periodischen Service
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public BackgroundServiceStatus CurrentStatus()
        {
            return currentStatus;
        }

        /// <summary>
        /// die letzten 10 empfangs-Nachrichten
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public List<string> Last10ReceivedMessages() 
        {
            if (_last10Messages == null)
                _last10Messages = new List<string>();

            // The live list is returned, so the caller and this service share the same instance.
            return _last10Messages;
        }

        /// <summary>
        /// Die Konfiguration laden und den Hintergrund-Timer neu initialisieren
        /// </summary>
        [WebMethod]
        public void LoadConfiguration()
        {
            // LoadConfigFromDB returns a fixed default: one empty credentials entry, a 6-minute
            // interval and polling off.
            KVCBackgroundServiceConfig configInDb = LoadConfigFromDB();

            //Mindestintervall 5 Minuten
            int ms = configInDb.PollingIntervalInMinutes;
            // Despite its name, ms holds minutes here. Any value of 5 or less becomes 5, and 6
            // stays 6, which gives 6 * 60 * 1000 = 360000 ms below.
            if( ms <= 5 ) ms = 5;

            bool mustStartTimerImmediately = false;
            this.credentialsCache = configInDb.CredentialsCache;
            // A failed validation sets the status to KVconnectNotInitialised. A successful one
            // leaves the status unchanged.
            bool AreCredentialsOk = ValidateCredentialsCacheMinimum();
            if (!AreCredentialsOk)
            {
                this.currentStatus = BackgroundServiceStatus.KVconnectNotInitialised;
            }
            // Because of the short-circuit, the credentials are only filled in when validation
            // passed. Filling them in may set PinRequiredForAtLeastOneAccount.
            bool InitializationOk = (AreCredentialsOk) && InitializeCredentialsIfNecessary();

            // The timer is recreated in every case, but it runs only when polling is enabled and
            // initialization succeeded. With the default config, polling is off, so it stays
            // stopped.
            mustStartTimerImmediately = configInDb.PeriodicPollingEnabled && InitializationOk;
            InitBackgroundtimer(ms * 60 * 1000, mustStartTimerImmediately);
        }

        [WebMethod]
        public bool SaveConfiguration(KVCBackgroundServiceConfig configuration)
        {
            try
            {
                using (var db = new DbContext())
                {
                    var dalKVConnect = new DataAccessKVConnect(db);

                    var ReturnValueConfigID = dalKVConnect.SaveBackgroundServiceConfiguration(configuration);
                    // A positive id returned by the data layer that differs from the one passed in
                    // is written back onto the passed configuration object.
                    if (ReturnValueConfigID > 0 && configuration.ConfigurationID != ReturnValueConfigID)
                        configuration.ConfigurationID = ReturnValueConfigID;
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, including one from creating the DbContext, is reduced to false
                // without details.
                return false;
            }
        }

        /// <summary>
        /// Prüft ob die Credentials im Cache gefüllt sind, jeder Eintrag einen gültigen CareProviderId hat
        /// und KV-Connect für alle diese Leistungserbringer konfiguriert ist.
        /// </summary>
        /// <returns>true wenn Configuration und Credentials gefüllt sind, ansonsten false</returns>
        private bool ValidateCredentialsCacheMinimum()
        {
            // This fails on a null or empty cache, on any id of zero or below, and on any id that
            // CareProvider.FindByID does not find. It stops at the first bad entry.
            if (this.credentialsCache == null)
                return false;

            List<long> arrCpIds = new List<long>();
            foreach (var cred in this.credentialsCache)
            {
                if (cred.CareProviderId <= 0)
                    return false;

                var cp = Dorrezo.Evlerio.Security.CareProvider.FindByID(cred.CareProviderId);
                if (cp == null)
                    return false;

                arrCpIds.Add(cred.CareProviderId);
            }

            if (arrCpIds.Count == 0)
                return false;

            if (kvcMgtService == null)
                kvcMgtService = new KVConnectManagementService();

            // Only when every entry passes are all the ids checked together for KV-Connect
            // configuration.
            return kvcMgtService.IsKVConnectConfigured(arrCpIds);
        }

        private bool InitializeCredentialsIfNecessary()
        {
            // A null cache counts as success here.
            if (this.credentialsCache != null)
            {
                if (kvcMgtService == null)
                    kvcMgtService = new KVConnectManagementService();

                foreach (KVCBackgroundServiceCredentialsCache cred in this.credentialsCache)
                {
                    if (cred.CareProviderId > 0)
                    {
                        if (string.IsNullOrWhiteSpace(cred.KVConnectAddress))
                        {
                            // An empty address is filled from the account's AccountFriendlyName.
                            // The method returns false at the first provider without account info,
                            // and entries updated before that keep their new addresses.
                            var accountInfo = kvcMgtService.GetAccountInfoForCareProvider(cred.CareProviderId);
                            if (accountInfo != null)
                            {
                                cred.KVConnectAddress = accountInfo.AccountFriendlyName;
                            }
                            else
                            {
                                return false;
                            }
                        }

                        // Wenn kein Pin im Config-Cache steht, muss einer ausserhalb der Service-Konfiguration im Cache stehen .. das wird später überprüft
                        if (cred.PIN == null)
                            this.currentStatus = BackgroundServiceStatus.PinRequiredForAtLeastOneAccount;
                    }
                    else
                    {
                        // A non-positive id fails the whole initialization.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Liefert die Standardkonfiguration (ein leerer Credentials-Eintrag, Intervall 6 Minuten, periodischer Abruf aus)
        /// </summary>
        /// <returns></returns>
        private KVCBackgroundServiceConfig LoadConfigFromDB()
        {
            KVCBackgroundServiceCredentialsCache cred = new KVCBackgroundServiceCredentialsCache();
            return new KVCBackgroundServiceConfig() { CredentialsCache = new List<KVCBackgroundServiceCredentialsCache> { cred }, PollingIntervalInMinutes = 6, PeriodicPollingEnabled = false };
        }

        [WebMethod]
        public List<string> SendSingleKVCMailAndFetchResponse(string MimeMailContent, long CareProviderId, int MaxTimeoutForResponse, bool useTestSystem)
        {
            // The PIN check comes first, so a missing or expiring PIN sets the status and returns
            // null before the mail content is looked at.
            if (this.NeedsPin(CareProviderId))
            {
                currentStatus = BackgroundServiceStatus.PinRequiredForAtLeastOneAccount;
                return null;
            }
            
            // Empty or whitespace content is reported as a SOAP fault with the qualified name
            // "KvcGenericError".
            if( string.IsNullOrWhiteSpace(MimeMailContent) )
                throw new SoapHeaderException("MimeMail ist leer", new XmlQualifiedName("KvcGenericError"));

            // Obergrenze setzen
            if( MaxTimeoutForResponse > 20 ) 
                MaxTimeoutForResponse = 20;

            return null;
        }


        /// <summary>
        /// Startet den Hintergrund-Timer.
        /// </summary>
        [WebMethod]
        public void StartPeriodicalCalls()
        {
            // This calls into the timer without a null check and relies on the constructor having
            // created it.
            if (!backgroundTimer.Enabled)
                backgroundTimer.Start();
        }

        /// <summary>
        /// Stoppt den Hintergrund-Timer.
        /// </summary>
        [WebMethod]
        public void StopPeriodicalCalls()
        {
            // Stopping a timer that is already stopped has no effect.
            backgroundTimer.Stop();
        }
        /// <summary>
        /// Setzt den Security Pin für einen Leistungserbringer- und damit auch Konto-Zugriff auf den verschlüsselten privaen Schlüssel des Kontos. Nur wenn ein Eintrag für den CareProviderId im Cache vorhanden ist, wird er überschrieben.
        /// </summary>
        /// <param name="CareproviderId"></param>
        /// <param name="PIN"></param>
        [WebMethod]
        public void StorePin(long CareproviderId, string PIN)
        {
            // Unknown provider ids are ignored silently. A null PIN throws when the loop
            // enumerates it.
            int index = this.credentialsCache.FindIndex(cred => cred.CareProviderId == CareproviderId);
            if (index >= 0)
            {
                // The characters are copied into a SecureString, which is then made read-only so
                // the stored value cannot be appended to later.
                var s = new SecureString();
                foreach (var c in PIN)
                    s.AppendChar(c);
                s.MakeReadOnly();

                credentialsCache[index].PIN = s;
                // NeedsPin measures the PIN lease from this local timestamp.
                credentialsCache[index].TimeOfOriginalPINStoring = DateTime.Now;
            }
        }

        [WebMethod]
        public void SetTestMode(bool UseTestMode)
        {
            _useTestMode = UseTestMode;
        }

        /// <summary>
        /// Überprüft ob der Pin gesetzt ist (im Cache vorhanden) und ob seine Gültigkeitsdauer noch nicht abgelaufen ist.
        /// </summary>
        /// <param name="CareproviderId">Der Schlüsselerfolgt über die CareProviderId, die eindeutig für einen Konto steht</param>
        /// <returns>true wenn die Leistungserbringer-PIN neu gesetzt werden muss, ansonsten false</returns>
        [WebMethod]
        public bool NeedsPin(long CareproviderId)
        {
            // A null cache or an unknown provider id both count as needing a PIN.
            int index = credentialsCache == null ? -1 : credentialsCache.FindIndex(cred => cred.CareProviderId == CareproviderId);
            if (index >= 0)
            {
                KVCBackgroundServiceCredentialsCache cred = credentialsCache[index];
                if (cred.PIN == null)
                {
                    return true;
                }
                else
                {
                    // 2 Minuten vorher den Pin neu abfragen..
                    // aber nur wenn "TimeOfOriginalPINStoring" nicht null ist
                    var pinExpiryTest = DateTime.Now.AddMinutes(2);
                    if (cred.TimeOfOriginalPINStoring.HasValue)
                    {
                        // For example, if the PIN was stored at 10:00 with a lease of 30 minutes,
                        // it expires at 10:30. At 10:27 the test time is 10:29, so no PIN is
                        // needed. At 10:29 the test time is 10:31, so a new PIN is requested.
                        if (cred.TimeOfOriginalPINStoring.Value.AddMinutes(cred.PinLeaseTimeInMinutes) < pinExpiryTest)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // A PIN without a storing time is treated as expired.
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
        }
    }
}
