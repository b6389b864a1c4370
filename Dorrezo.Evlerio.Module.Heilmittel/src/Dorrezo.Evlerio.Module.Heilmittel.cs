using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorrezo.Evlerio.Module.Heilmittel
{
    /// <summary>
    /// Optionen für die Heilmittecontrols
    /// </summary>
    public static class RemedyOptions
    {

        #region Private Fields

        private static bool _HouseCall;
        private static bool _TherapyReport;
        private static bool _GroupTherapy;

        #endregion Private Fields

        #region Private Properties

        private static Services.PropertyService.Common.IPropertyContainer GetSystemPropertyContainer()
        {
            // Options are kept per workstation under owner 0, not per user, so every user of the
            // workstation shares them.
            return Client.AppRuntime.PropertyService.GetPropertyContainer(0, Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(@"/System/Remedy/"), false);
        }

        /// <summary>
        /// Reads the same path as the system container but owned by the current user's ID.
        /// </summary>
        private static Services.PropertyService.Common.IPropertyContainer GetUserPropertyContainer()
        {
            return Client.AppRuntime.PropertyService.GetPropertyContainer(((Security.Party)Security.World.Instance.CurrentUser).ID, Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(@"/System/Remedy/"), false);
        }

        #endregion Private Properties

        /// <summary>
        /// Raised when Options have been changed
        /// </summary>
        public static event EventHandler RemedyOptionsChanged;

        #region Public Properties

        /// <summary>
        /// Hausbesuch
        /// </summary>
        public static bool HouseCall
        {
            get
            {
                // The getter always rereads the stored value and refreshes the cached field, so
                // the setter's change check compares against the last read or write, not
                // necessarily the stored state.
                _HouseCall = GetSystemPropertyContainer().GetBoolean("Hausbesuch", false);
                return _HouseCall;
            }
            set
            {
                // Saving and raising RemedyOptionsChanged happen only when the value differs from
                // the cached field, so setting the same value twice stores once.
                if (_HouseCall != value)
                {
                    _HouseCall = value;
                    Services.PropertyService.Common.IPropertyContainer propertyContainer = GetSystemPropertyContainer();
                    propertyContainer.SetBoolean("Hausbesuch", value);
                    Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                    // The event fires after the value is saved, so handlers that read the property
                    // see the new value.
                    OnRemedyOptionsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// TherapieBericht
        /// </summary>
        public static bool TherapyReport
        {
            get
            {
                _TherapyReport = GetSystemPropertyContainer().GetBoolean("TherapieBericht", false);
                return _TherapyReport;
            }
            set
            {
                if (_TherapyReport != value)
                {
                    _TherapyReport = value;
                    Services.PropertyService.Common.IPropertyContainer propertyContainer = GetSystemPropertyContainer();
                    propertyContainer.SetBoolean("TherapieBericht", value);
                    Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                    OnRemedyOptionsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// GruppenTherapie
        /// </summary>
        public static bool GroupTherapy
        {
            get
            {
                _GroupTherapy = GetSystemPropertyContainer().GetBoolean("GruppenTherapie", false);
                return _GroupTherapy;
            }
            set
            {
                if (_GroupTherapy != value)
                {
                    _GroupTherapy = value;
                    Services.PropertyService.Common.IPropertyContainer propertyContainer = GetSystemPropertyContainer(); ;
                    propertyContainer.SetBoolean("GruppenTherapie", value);
                    Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                    OnRemedyOptionsChanged(EventArgs.Empty);
                }
            }
        }

        #endregion Public Properties

        #region Private Methods

        private static void OnRemedyOptionsChanged(EventArgs e)
        {
            if (RemedyOptionsChanged != null)
            {
                // The event is static, so the sender is always null.
                RemedyOptionsChanged(null, e);
            }
        }

        #endregion Private Methods
    }
}

namespace Dorrezo.Evlerio.Module.Heilmittel
{
    /// <summary>
    /// Heilmittel service provides methods to access the TB and HK Remedy services
    /// </summary>
    public class HeilmittelService : Client.Services.IHeilmittelService
    {
        /// <summary>
        /// Description of the service
        /// </summary>
        public string Description
        {
            get
            {
                return "Provides Heilmittel functionality";
            }
        }

        private bool _IsInitialized = false;

        /// <summary>
        /// Service initialized?
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return _IsInitialized;
            }
        }

        /// <summary>
        /// Initialize Service
        /// </summary>
        public void Initialize()
        {
            // Repeated calls do nothing once initialized; Shutdown resets the flag so Initialize
            // may run again.
            if (!_IsInitialized)
            {
                try
                {
                    _IsInitialized = true;
                }
                catch (Exception ex)
                {
                    _IsInitialized = false;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Resovles the name of the service.
        /// </summary>
        public String Name
        {
            get { return this.ToString(); }
        }

        /// <summary>
        /// Unique ID for service
        /// </summary>
        public Guid ServiceID
        {
            // This fixed GUID identifies the service; changing it makes it a different service to
            // the service manager.
            get { return new Guid("CA3B9337-AB5B-46D6-86F8-7A531245D2CE"); }
        }

        /// <summary>
        /// Shutdown the service
        /// </summary>
        public void Shutdown()
        {
            try
            {
            }
            finally
            {
                _IsInitialized = false;
            }
        }

        /// <summary>
        /// Enthält die aktuelle Remedy-Version für den angegebenen Datentyp
        /// </summary>
        /// <param name="dataType">remedy or remedyData</param>
        /// <param name="date">Datum für die die Vesion Remedy Version bezogen werden soll </param>
        /// <returns>Remedy Version</returns>
        public String GetRemedyVersion(String dataType, DateTime date)
        {
            // Every service call requires Initialize first; each call obtains its own client from
            // the service manager and disposes it when the call returns.
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyVersion(dataType, date);
            }
        }

        /// <summary>
        /// Returns a list of RemedyBaseData sdhm_stammdaten which are valid for the given date
        /// </summary>
        public Beo.Remedy.sdhm_stammdaten GetRemedyBaseData(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyBaseData(date);
            }
        }

        /// <summary>
        /// Returns a list of RemedyBaseData sdhm_stammdaten which were valid for the given date
        /// </summary>
        public Beo.RemedyPrevious.sdhm_stammdaten GetRemedyBaseDataPrevious(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyBaseDataPrevious(date);
            }
        }

        /// <summary>
        /// Returns a list of RemedyFormularData sdhma_stammdaten which are valid for the given date
        /// </summary>
        public Beo.RemedyData.sdhma_stammdaten GetRemedyFormularData(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyFormularData(date);
            }
        }

        /// <summary>
        /// Returns a list of RemedyFormularData sdhma_stammdaten which were valid for the given date
        /// </summary>
        public Beo.RemedyData.sdhma_stammdaten GetRemedyFormularDataPrevious(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyFormularDataPrevious(date);
            }
        }

        /// <summary>
        /// Returns a list of RemedyHzVData sdhma_stammdaten which match the given parameters
        /// </summary>
        /// <param name="date">Lieferdatum</param>
        /// <param name="type">HeilmittelKG, HeilmittelOMT</param>
        /// <returns></returns>
        public Beo.Remedy.hzvheilmittel_katalog GetRemedyHzVData(DateTime date, String type)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyHzVData(date, type);
            }
        }

        /// <summary>
        /// Returns the base data for a blank remedy form
        /// </summary>
        /// <returns></returns>
        public sdhmbv_stammdaten GetRemedyBlankoData(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyBlankoData(date);
            }
        }

        /// <summary>
        /// Liefert die aktive Preisliste des Staatlichen Spitzenverband
        /// </summary>
        /// <param name="date">Datum zu dem die Preise Aktive sein sollen</param>
        public HMPreise GetRemedyPricelist(DateTime date)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetRemedyPricelist(date);
            }
        }

        /// <summary>
        /// Liefert die arbeitsplatzeigene Heilmittelpreisliste 
        /// </summary>
        /// <param name="OnlyPermanentPrices">Wenn ausgewählt, es werden nur die Preise geliefert, die immer anwendbar sind</param>
        public List<OwnPriceForHeilmittel> GetOwnPricelist(bool OnlyPermanentPrices)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.GetOwnPricelist(OnlyPermanentPrices);
            }
        }

        /// <summary>
        /// Löscht den angegebenen Poisliste-Eintrag trotz evt. vorhander Verordnungen-Historien.
        /// </summary>
        /// <param name="RemedyPriceId">Die Heilmittelpreis-ID in der Datenbank</param>
        /// <returns><c>true</c> wenn speicherung geklappt hat, ansonsten <c>false</c>.</returns>
        public Boolean DeleteOwnPricelistItem(Int64 RemedyPriceId)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.DeleteOwnPricelistItem(RemedyPriceId);
            }
        }

        /// <summary>
        /// Aufräumen der arbeitsplatzeigene Heilmittelpreisliste von abgelaufene Preise. Es wird der letzte Preis einer Position markiert als permanent aktue
        /// </summary>
        /// <param name="CleanUpAll">wenn true, wird der letzte Preis einer Position nicht mehr markiert</param>
        /// <returns><c>true</c> wenn speicherung geklappt hat, ansonsten <c>false</c>.</returns>
        public Boolean CleanUpOwnPricelist(Boolean CleanUpAll)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.CleanUpOwnPricelist(CleanUpAll);
            }
        }

        /// <summary>
        /// Speichert neue arbeitsplatzeigene Preise in der Datenbank
        /// </summary>
        /// <param name="ownPrice">Hlmittelpreise die gespeichert werden sollen</param>
        /// <returns>Gibt die DB-ID des neue angelegte Preise</returns>
        public long SaveOwnPriceInList(OwnPriceForHeilmittel ownPrice)
        {
            if (!IsInitialized)
            {
                throw new HeilmittelServiceException("Service not initialized");
            }
            using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
            {
                return serviceClient.SaveOwnPriceInList(ownPrice);
            }
        }
        /// <summary>
        /// Fügt die Preislisten Zusammen und nimmt dafür die höhere Preise als Ergebnis an
        /// </summary>
        /// <param name="officialPreisliste">Die g+h Preisliste</param>
        /// <param name="ownPreisliste">Die eigene arbeitsplatz Preisliste</param>
        /// <returns>Das Ergebnis der union der beide Preislisten</returns>
        public Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> MergePriceLists(HMPreise officialPreisliste, List<OwnPriceForHeilmittel> ownPreisliste)
        {
            // Keys are the official price entries themselves, so every official position appears
            // at most once unless the same object occurs twice in Items, in which case Add throws.
            Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> resultDictionary = new Dictionary<HMPreiseHMP, OwnPriceForHeilmittel>();
            if ((officialPreisliste != null))
            {
                if (officialPreisliste.Items.IsNullOrEmpty())
                {
                    // An official list without items yields null, not an empty dictionary, while a
                    // null official list yields an empty one; callers must handle both.
                    return null;
                }
                foreach (HMPreiseHMP officialPrice in officialPreisliste.Items)
                {
                    // With no own prices every official entry maps to null, meaning the official
                    // price applies unchanged.
                    if (ownPreisliste.IsNullOrEmpty())
                    {
                        resultDictionary.Add(officialPrice, null);
                    }
                    else
                    {
                        DateTime _date;
                        DateTime? priceValidFrom = null;
                        // Gueltig_ab must be exactly "yyyy-MM-dd", e.g. "2023-07-01"; any other
                        // format leaves priceValidFrom null, and then only own prices marked
                        // DoNotDelete can match.
                        bool _success = DateTime.TryParseExact(officialPrice.Gueltig_ab, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.AssumeLocal, out _date);
                        if (_success)
                        {
                            priceValidFrom = _date;

                        }
                        // An own price matches when its position number equals HMP4 ignoring case,
                        // and it is either kept permanently or starts on or after the official
                        // start date. Example: official from 2023-07-01, own from 2023-08-01
                        // matches; own from 2023-06-01 does not unless DoNotDelete. Find returns
                        // the first match in list order, so the order of the own list decides
                        // between several candidates.
                        var foundOwnPrice = ownPreisliste.Find(ownPrice => (String.Compare(ownPrice.RemedyPositionNumber, officialPrice.HMP4, true) == 0) && (ownPrice.DoNotDelete || priceValidFrom.HasValue && priceValidFrom.Value.Date <= ownPrice.Gueltig_ab.Date));
                        if ((foundOwnPrice != null))
                        {
                            resultDictionary.Add(officialPrice, foundOwnPrice);
                        }
                        else
                        {
                            resultDictionary.Add(officialPrice, null);
                        }
                    }
                }
            }
            return resultDictionary;
        }
        #region IHeilmittelService Members

        /// <summary>
        /// Liefert die Option für Hausbesuch
        /// </summary>
        /// <returns>true, wenn Hausbesuch enabled ist, ansonsten false</returns>
        public bool GetOptionHouseCall()
        {
            return RemedyOptions.HouseCall;
        }

        /// <summary>
        /// Liefert die Option für Therapiebericht
        /// </summary>
        /// <returns>true, wenn Therapiebericht enabled ist, ansonsten false</returns>
        public bool GetOptionTherapyReport()
        {
            return RemedyOptions.TherapyReport;
        }

        /// <summary>
        /// Liefert die Option für Gruppentherapie
        /// </summary>
        /// <returns>true, wenn Gruppentherapie enabled ist, ansonsten false</returns>
        public bool GetOptionGroupTherapy()
        {
            return RemedyOptions.GroupTherapy;
        }

        #endregion
    }


    public class HeilmittelServiceException : System.ApplicationException
    {
        public HeilmittelServiceException(String message)
            : base(message)
        {
        }
    }
}

namespace Dorrezo.Evlerio.Module.Heilmittel
{
    /// <summary>
    /// Initialize the Heilmittel module
    /// </summary>
    public class ModuleInitialization : IModule
    {

        /// <summary>
        /// Properties der Module Zuweisung
        /// </summary>
        private Model.ModulPreferences _Preferences;

        public Model.ModulPreferences Preferences
        {
            get
            {
                // Lazily created for the selected cost center; without a selection the container
                // stays unset and property access fails until InitPreferences gets a positive ID.
                if (_Preferences == null)
                {
                    _Preferences = new Model.ModulPreferences();
                }
                return _Preferences;
            }
        }

        public void InitPreferences(Int64 CostCenterID)
        {
            if (_Preferences == null)
            {
                _Preferences = new Model.ModulPreferences();
            }
            // Reinitializes an existing instance too, so a later call switches the preferences to
            // the new cost center.
            _Preferences.Initialize(CostCenterID);
        }


        /// <summary>
        /// Initialize the module
        /// </summary>
        public void InitializeModule()
        {
            // Creating and disposing one proxy up front warms it for later calls; failures are
            // ignored so module start never depends on the remote service being reachable.
            PreloadProxies(null);

            var service = new HeilmittelService();
            service.Initialize();
            // The service is initialized before registration so callers obtained from the service
            // manager never see an uninitialized instance.
            Client.Services.ServiceManager.AddService<Client.Services.IHeilmittelService>(service);

            Client.AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionPages_Common, SR.OptionPages_Remedy, typeof(RemedyOptionPage));
        }

        /// <summary>
        /// Preloads the proxies.
        /// </summary>
        /// <param name="state">The state information.</param>
        private void PreloadProxies(Object state)
        {
            try
            {
                using (Services.Heilmittel.Contract.IHeilmittelService serviceClient = Common.Services.ServiceManager.GetService<Services.Heilmittel.Contract.IHeilmittelService>())
                {
                    //proxy is called
                }
            }
            catch (Exception)
            {
                //no problem if preloading fails
            }
        }
    }
}

namespace Dorrezo.Evlerio.Module.Heilmittel
{
    /// <summary>
    ///     Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The resource manager is created once on first use and then reused.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Heilmittel.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        /// <summary>
        ///     Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap delete2
        {
            get
            {
                object obj = ResourceManager.GetObject("delete2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///     Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap disk_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("disk_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///     Looks up a localized string similar to Common.
        /// </summary>
        internal static string OptionPages_Common
        {
            get
            {
                return ResourceManager.GetString("OptionPages_Common", resourceCulture);
            }
        }
        /// <summary>
        ///     Looks up a localized string similar to Heilmittel.
        /// </summary>
        internal static string OptionPages_Remedy
        {
            get
            {
                return ResourceManager.GetString("OptionPages_Remedy", resourceCulture);
            }
        }
    }
}
