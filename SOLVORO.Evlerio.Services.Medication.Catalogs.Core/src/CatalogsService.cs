/*
 * Serves medication catalog requests as ASMX web methods by handing them to three wrappers:
 * GALRAVIOService, MMIAMTSService and WELDELORService. The constructor creates these wrappers, and
 * the accessibility checks create a missing one again. Many methods run such a check, call a
 * wrapper inside a try and turn any failure into Error and Exception text on a result object,
 * while the option methods throw a SoapException instead. Package lookups can be enriched through
 * WELDELOR once a contract is found through World.Instance. A database update swaps GALRAVIO
 * database files, waits for the service, clears the type-wide caches and records package lists
 * from before and after.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Services;
using System.Xml;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.DiGa;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.AMTS;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;
using Microsoft.Win32;
using Microsoft.Web.Services3;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    /// <summary>
    /// ASMX creates a new instance of this class for each request, so the constructor and all
    /// wrapper creation run on every call. Caches reached through the GALRAVIOService type outlive the
    /// instance.
    /// </summary>
    [WebService(Namespace = "http://dorrezo.de/p4m", Name = "CatalogsService")]
    [PolicyAttribute("ServerPolicy")]
    public class CatalogsService : SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService, IDisposable
    {
        /// <summary>
        /// Stays null when creation fails. Calls that go through IsGALRAVIOAccessible or
        /// GetPackagesFromPcn try to create it again, while the pass-through methods near the end
        /// of the class use it as it stands.
        /// </summary>
        private GALRAVIOService _GALRAVIOService;
        /// <summary>
        /// Checked and created again by IsMMIAMTSAccessible and CheckMMIAMTSAvailability, and used
        /// by the AMTS methods for version, metadata and drug safety checks.
        /// </summary>
        private MMIAMTSService _MMIAMTSService;
        /// <summary>
        /// Used for substitutions, alternatives and contract-specific drug information.
        /// IsWELDELORAccessible tries to create it again while it is null.
        /// </summary>
        private WELDELORService _WELDELORService;

        /// <summary>
        /// Set by Dispose, so a second call does nothing, for example the finalizer running after
        /// an explicit Dispose.
        /// </summary>
        private bool _IsDisposed;

        /// <summary>
        /// Read once per instance in InitializeExternalServices and passed to every getPackages
        /// call in GetPackagesFromPcn. Stays false when the setting is missing or reading it
        /// throws.
        /// </summary>
        private bool alwaysFetchARVAndAMR = false;

        /// <summary>
        /// The boolean from InitializeExternalServices is discarded, so construction succeeds even
        /// when every wrapper fails. Those failures show up later as messages from the
        /// accessibility checks.
        /// </summary>
        public CatalogsService()
        {
            this.InitializeExternalServices();
        }

        #region external services

        /// <summary>
        /// Each wrapper is created in its own try, so one failure does not skip the others. The
        /// result is true only when WELDELOR and at least one of the two GALRAVIO wrappers could be
        /// created.
        /// </summary>
        private bool InitializeExternalServices()
        {
            var allSuccessful = false;

            // All three creation attempts run before their results are combined, so a failure of
            // the first does not stop the second or third.
            var WELDELORSuccessful   = this.InitializeWELDELORService();
            var GALRAVIOSuccessful     = this.InitializeGALRAVIOService();
            var MMIAMTSSuccessful = this.InitializeMMIAMTSService();

            // Example: WELDELOR created, GALRAVIO failed and AMTS created gives true, while a
            // failed WELDELOR gives false whatever the other two returned.
            allSuccessful = WELDELORSuccessful && (GALRAVIOSuccessful || MMIAMTSSuccessful);

            try
            {
                // The bare catch below covers a missing property service, a null container and
                // read errors alike, and falls back to false in each case.
                var container = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, @"//dbs/MedicationSearchBoost/", false);
                this.alwaysFetchARVAndAMR = container.GetBoolean("AlwaysFetchARVAndAMR", false);
            }
            catch
            {
                this.alwaysFetchARVAndAMR = false;
            }

            return allSuccessful;
        }

        /// <summary>
        /// On failure the field stays null; IsWELDELORAccessible retries the creation.
        /// </summary>
        private bool InitializeWELDELORService()
        {
            try
            {
                // Unlike the other two wrappers, an exception from this constructor is swallowed
                // without any trace output.
                this._WELDELORService = new WELDELORService();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// On failure the error is traced and the field stays null. IsGALRAVIOAccessible and
        /// GetPackagesFromPcn retry the creation.
        /// </summary>
        private bool InitializeGALRAVIOService()
        {
            try
            {
                this._GALRAVIOService = new GALRAVIOService();
                return true;
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
                Trace.TraceError("Fehler beim Initialisieren des GALRAVIOService: {0}", exception.Message);
                return false;
            }
        }

        private bool InitializeMMIAMTSService()
        {
            try
            {
                // A creation failure goes to debug and trace output and leaves the field null.
                // CheckMMIAMTSAvailability returns this method's result directly.
                this._MMIAMTSService = new MMIAMTSService();
                return true;
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
                Trace.TraceError("Fehler beim Initialisieren des GALRAVIOService: {0}", exception.Message);
                return false;
            }
        }

        /// <summary>
        /// An empty string means the GALRAVIO and WELDELOR checks both passed. Their messages are joined
        /// without a separator. The AMTS wrapper is not part of this check.
        /// </summary>
        internal string IsAccessible()
        {
            // Both checks run on every call, so each missing wrapper gets its own retry even when
            // the first check already failed.
            var errorMessageGALRAVIO  = this.IsGALRAVIOAccessible();
            var errorMessageHAEG = this.IsWELDELORAccessible();

            // Example: messages "A" from GALRAVIO and "B" from WELDELOR give "AB", and an empty
            // GALRAVIO message with "B" gives just "B".
            return errorMessageGALRAVIO + errorMessageHAEG;
        }

        /// <summary>
        /// An empty string means success. After an optional creation retry, the wrapper is probed
        /// with GetVersion. A response whose METADATA VERSION is empty yields the STATUS message,
        /// and any exception yields its message plus stack trace. A null response, return or
        /// METADATA leaves the result empty.
        /// </summary>
        internal string IsGALRAVIOAccessible()
        {
            var retVal = string.Empty;

            // A failed earlier creation is retried on every check, so a GALRAVIO service that
            // comes up later becomes usable without restarting the host.
            if (this._GALRAVIOService == null)
            {
                this.InitializeGALRAVIOService();
            }

            if (this._GALRAVIOService != null)
            {
                try
                {
                    // simple service request
                    var response = this._GALRAVIOService.GetVersion();
                    if (response != null)
                    {
                        if (response.@return != null)
                        {
                            if (response.@return.METADATA != null)
                            {
                                if (string.IsNullOrEmpty(response.@return.METADATA.VERSION))
                                {
                                    retVal = response.@return.STATUS.message;
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    retVal = exception.Message + Environment.NewLine + exception.StackTrace;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Tries again to create the AMTS wrapper when it is null, so GetMMIAMTSVersion,
        /// GetMMIAMTSMetaData and GetMMIAMTSData can recover from a failed construction.
        /// </summary>
        internal string IsMMIAMTSAccessible()
        {
            var retVal = string.Empty;

            if (this._MMIAMTSService == null)
            {
                this.InitializeMMIAMTSService();
            }

            if (this._MMIAMTSService != null)
            {
                try
                {
                }
                catch (Exception exception)
                {
                    retVal = exception.Message + Environment.NewLine + exception.StackTrace;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Tries again to create the WELDELOR wrapper when it is null. IsAccessible relies on this,
        /// so WELDELOR-dependent requests recover once creation succeeds.
        /// </summary>
        internal string IsWELDELORAccessible()
        {
            var retVal = string.Empty;

            if (this._WELDELORService == null)
            {
                this.InitializeWELDELORService();
            }

            if (this._WELDELORService != null)
            {
                try
                {
                }
                catch (Exception exception)
                {
                    retVal = exception.Message;
                }
            }

            return retVal;
        }

        #endregion

        #region common methods

        /// <summary>
        /// Liefert die Version des GALRAVIO-Services
        /// </summary>
        public string GetGALRAVIOVersion()
        {
            // The accessibility check already calls GetVersion, and the call below repeats it to
            // read the value. An exception from this second call is not caught here and reaches
            // the caller. A failed check or an empty VERSION returns an empty string.
            var retVal = string.Empty;

            string error = this.IsGALRAVIOAccessible();
            if (string.IsNullOrEmpty(error))
            {
                var response = this._GALRAVIOService.GetVersion();
                if (response != null)
                {
                    if (response.@return != null)
                    {
                        if (response.@return.METADATA != null)
                        {
                            if (!string.IsNullOrEmpty(response.@return.METADATA.VERSION))
                            {
                                retVal = response.@return.METADATA.VERSION;
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Liefert die Version des GALRAVIO-AMTSService
        /// </summary>
        public string GetMMIAMTSVersion()
        {
            var retVal = string.Empty;

            // Returns the value of the first metadata entry, whatever its name. A null or empty
            // entry list gives an empty string, and exceptions from GetVersion reach the caller.
            string error = this.IsMMIAMTSAccessible();
            if (string.IsNullOrEmpty(error))
            {
                var response = this._MMIAMTSService.GetVersion();
                if (response != null)
                {
                    if (response.getMetaData != null)
                    {
                        if (response.getMetaData.metaDataEntries != null && response.getMetaData.metaDataEntries.Any())
                        {
                            retVal = response.getMetaData.metaDataEntries[0].value;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The caches are reached through the type, so every instance shares them. They are cleared
        /// before FillCache so the refill does not merge with old entries. Does nothing when no GALRAVIO
        /// wrapper exists.
        /// </summary>
        public void ResetCache()
        {
            // UpdateVOSDatabase calls this after new database files are in place, so the package
            // and ATC lookups read the new catalog.
            if (this._GALRAVIOService != null)
            {
                GALRAVIOService.GALRAVIOPackageCache.Clear();
                GALRAVIOService.ATCCodeCache.Clear();
                this._GALRAVIOService.FillCache();
            }
        }

        /// <summary>
        /// Builds a DataSourceInformation for the GALRAVIO catalog. Successful is set only on the
        /// valid-metadata path. Otherwise Exception carries the accessibility message, the fixed
        /// missing-metadata text or the exception text.
        /// </summary>
        [WebMethod]
        public DataSourceInformation GetGALRAVIOMetaData()
        {
            var result = new DataSourceInformation();

            string error = this.IsGALRAVIOAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    var response = this._GALRAVIOService.GetMetaInformation();
                    // Metadata counts as valid when the response has a return with METADATA and
                    // either no STATUS or a STATUS code of 0.
                    if (response != null && response.@return != null && response.@return.METADATA != null && (response.@return.STATUS == null || response.@return.STATUS.code == 0 || response.@return.STATUS == null))
                    {
                        // GetGALRAVIOVersion runs inside this try, so an exception from its own
                        // GetVersion call is reported through this method's catch.
                        result.CatalogVersion = GetGALRAVIOVersion();
                        
                        if (response.@return.METADATA.METADATAENTRY_LIST != null)
                        {
                            // Null entries and entries without ENTRYCODE are skipped. When several
                            // entries share a code, the last one that parses sets the date.
                            for (int i = 0; i < response.@return.METADATA.METADATAENTRY_LIST.Length; i++)
                            {
                                var entry = response.@return.METADATA.METADATAENTRY_LIST[i];
                                if (entry != null && entry.ENTRYCODE != null)
                                {
                                    // Codes are compared in upper case, so any casing of
                                    // DATABASE_DRUG_DATE or DATABASE_PRICE_DATE matches. Every
                                    // other code gets an empty date string, which cannot parse
                                    // below.
                                    string tmpUpperENTRYCODE = entry.ENTRYCODE.ToUpper();
                                    string dateStr;
                                    switch (tmpUpperENTRYCODE)
                                    {
                                        case @"DATABASE_DRUG_DATE":
                                        case @"DATABASE_PRICE_DATE":
                                            dateStr = entry.VALUE;
                                            break;
                                        default:
                                            dateStr = string.Empty;
                                            break;
                                    }
                                    DateTime parsedDate;
                                    // Only the exact form of two-digit day, dot, two-digit month,
                                    // dot and four-digit year parses under the invariant culture.
                                    // Any other value leaves LastPackagesUpdate or
                                    // LastPricesUpdate at its default without an error.
                                    if (DateTime.TryParseExact(dateStr, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                                    {
                                        switch (tmpUpperENTRYCODE)
                                        {
                                            case @"DATABASE_DRUG_DATE":
                                                result.LastPackagesUpdate = parsedDate;
                                                break;
                                            case @"DATABASE_PRICE_DATE":
                                                result.LastPricesUpdate = parsedDate;
                                                break;
                                            default:
                                                dateStr = string.Empty;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // if we are here and no status exists, then everything should be fine
                        result.Successful = true;
                    }
                    else
                    {
                        // Reached when there is no response, no return or no METADATA, or when
                        // STATUS has a non-zero code.
                        result.Error = true;
                        result.Exception = "Der GALRAVIO-Service hat keine Metadaten zurückgeliefert.";
                    }
                }
                catch(Exception e)
                {
                    result.Error = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error = true;
                // The message from IsGALRAVIOAccessible is passed to the caller unchanged.
                result.Exception = error;
            }

            return result;
        }

        #endregion

        #region GALRAVIO AMTS service methods

        /// <summary>
        /// Liefert ein Flag, ob der MMIAMTS-Service vorhanden ist.
        /// </summary>
        [WebMethod]
        public bool CheckMMIAMTSAvailability()
        {
            // When a property service is present, the AMTS module must be switched on through
            // ModuleActivated under "/System/AMTS/". A missing container or a false value returns
            // false before the wrapper is looked at. Without a property service this gate is
            // skipped entirely.
            if (ServiceRuntime.PropertyService != null)
            {
                var container = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/AMTS/"), true);

                if (container == null)
                {
                    return false;
                }

                if (container.GetBoolean("ModuleActivated", false) == false)
                {
                    return false;
                }
            }

            // The AMTS service itself is not probed here. An existing wrapper is enough for true;
            // otherwise a fresh creation attempt decides the result.
            if (this._MMIAMTSService != null)
            {
                return true;
            }
            else
            {
                // versuche den MMISErvice zu initialisieren
                return this.InitializeMMIAMTSService();
            }
        }

        /// <summary>
        /// Liefert die Metadaten der benutzten Datenquelle zurück.
        /// </summary>
        [WebMethod]
        public DataSourceInformation GetMMIAMTSMetaData()
        {
            var result = new DataSourceInformation();

            string error = this.IsMMIAMTSAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    var response = this._MMIAMTSService.GetMetaInformation();
                    // Metadata is accepted only when getMetaData is present and carries no status
                    // entries at all. Any status, whatever its level, sends the request to the
                    // error branch.
                    if (response != null && response.getMetaData != null && response.getMetaData != null && (response.getMetaData.statuses == null || response.getMetaData.statuses.Length == 0))
                    {
                        // GetMMIAMTSVersion runs inside this try, so an exception from its own
                        // GetVersion call is caught and reported by this method.
                        result.CatalogVersion = GetMMIAMTSVersion();
                        
                        if (response.getMetaData.metaDataEntries != null)
                        {
                            for (int i = 0; i < response.getMetaData.metaDataEntries.Length; i++)
                            {
                                var entry = response.getMetaData.metaDataEntries[i];
                                if (entry != null && entry.name != null)
                                {

                                    // Only DATABASE_DRUGINFORMATION_DATE, in any casing, is
                                    // mapped, and it fills LastPackagesUpdate. LastPricesUpdate is
                                    // never set on the AMTS path.
                                    string tmpUpperENTRYCODE = entry.id.ToUpper();
                                    string dateStr;
                                    switch (tmpUpperENTRYCODE)
                                    {
                                        case @"DATABASE_DRUGINFORMATION_DATE":
                                            dateStr = entry.value;
                                            break;
                                        default:
                                            dateStr = string.Empty;
                                            break;
                                    }
                                    DateTime parsedDate;
                                    // The same day.month.four-digit-year rule applies as for
                                    // GALRAVIO. With several matching entries, the last one that
                                    // parses wins.
                                    if (DateTime.TryParseExact(dateStr, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
                                    {
                                        switch (tmpUpperENTRYCODE)
                                        {
                                            case @"DATABASE_DRUGINFORMATION_DATE":
                                                result.LastPackagesUpdate = parsedDate;
                                                break;
                                            default:
                                                dateStr = string.Empty;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // if we are here and no status exists, then everything should be fine
                        result.Successful = true;
                    }
                    else
                    {
                        result.Error = true;
                        result.Exception = "Der AMTS-Service hat keine Metadaten zurückgeliefert.";
                    }
                }
                catch (Exception e)
                {
                    result.Error = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error = true;
                result.Exception = error;
            }

            return result;
        }

        /// <summary>
        /// Ruft die Schnittstellenprüfungen für beliebige Packungslisten über GALRAVIO-WebService, Parameter xml-String, gesendet als byte[], aus dem gesendet wird sowie results:der Patient und deren Medikationsliste
        ///  Es wird u.a. geprüft ob in der Liste doppelte Medikamente stehen,
        ///                                ob die Medikamente untereinander Interaktionen haben
        ///                                ob der belegte Dosierschema im Bereich der Normdosis, Hochdosierung, Überschreitung der Spitzendosierung sind
        /// </summary>
        public AMTSResult GetMMIAMTSData(Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient, List<PackageData> Packages)
        {
            var result = new AMTSResult();

            string error = this.IsMMIAMTSAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    // hole vorhandenen BMPlan und allergien
                    BMPlan bmPlan = getBMPlan(Patient.PatientID);
                    // The patient's most recent stored plan supplies the allergy text. The allergy
                    // lookup uses the GALRAVIO wrapper, so this method depends on both the AMTS
                    // and GALRAVIO services. With no stored plan, GetData receives a null plan and
                    // an empty allergy list.
                    var atcAllergies = GetATCAllergiesFromBMPlan(bmPlan);

                    var amts = this._MMIAMTSService.GetData(Patient, Packages, bmPlan, atcAllergies);
                    // Success means a response with no status whose level is exactly "ERROR".
                    // Warnings and other levels do not block the result, and the comparison is
                    // case-sensitive.
                    if (amts != null && (amts.statuses == null || amts.statuses.Count(s => s.level == "ERROR") == 0))
                    {
                        result.HTMLTableRows = new List<AMTSResultMessage>();
                        if (amts.drugSafetyCheckMessages != null)
                        {
                            foreach (var drugSafetyCheckMessage in amts.drugSafetyCheckMessages)
                            {
                                result.HTMLTableRows.Add(new AMTSResultMessage(drugSafetyCheckMessage.type.name, drugSafetyCheckMessage.title, drugSafetyCheckMessage.description));
                            }
                        }
                        else
                        {
                            // A null message list still produces one placeholder row, while an
                            // empty but non-null list produces no rows.
                            result.HTMLTableRows.Add(new AMTSResultMessage("_int", "Keine Hinweise vorhanden.", ""));
                        }
                        // if we are here and no status exists, then everything should be fine
                        result.Successful = true;
                    }
                    else
                    {
                        result.Error = true;
                        if (amts != null)
                        {
                            // Each status line already ends with a newline and Join adds another.
                            // Example: two errors with reference R1, text T1 and R2, T2 give "R1:
                            // T1", a blank line, then "R2: T2" with a trailing newline.
                            result.Exception = string.Join(Environment.NewLine, getMessagesFromStatus(amts.statuses, "ERROR"));
                        }
                        // Falls back to the fixed text when there was no response, or when it had
                        // no ERROR entry to report.
                        if (string.IsNullOrEmpty(result.Exception))
                        {
                            result.Exception = "Der AMTS-Service hat keine Metadaten zurückgeliefert.";
                        }
                    }
                }
                catch (Exception e)
                {
                    result.Error = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error = true;
                result.Exception = error;
            }

            return result;
        }

        /// <summary>
        /// The allergy text is split on commas and semicolons. Each trimmed piece is looked up by
        /// partial name in the GALRAVIO classification, so empty pieces are looked up too. All matches
        /// are appended without de-duplication, so one ATC code can appear several times.
        /// </summary>
        private List<ATCCode> GetATCAllergiesFromBMPlan(BMPlan bmPlan)
        {
            var atcAllergies = new List<ATCCode>();

            if (bmPlan != null && bmPlan.OptionaleAngaben != null)
            {
                if (bmPlan.OptionaleAngaben.Allergien != null)
                {
                    if (!String.IsNullOrEmpty(bmPlan.OptionaleAngaben.Allergien))
                    {
                        // Example: "A; B," splits into "A", " B" and "". These trim to "A", "B"
                        // and "", so three lookups run.
                        var allergyStrings = bmPlan.OptionaleAngaben.Allergien.Split(new char[] { ',', ';' });
                        foreach (var allergyString in allergyStrings)
                        {
                            var tempAllergyString = allergyString.Trim();
                            var tempAtcClassification = this._GALRAVIOService.getDrugClassificationByNameContains(tempAllergyString);
                            // Any throws on a null sequence, so a null lookup result would end the
                            // whole GetMMIAMTSData call in its catch.
                            if (tempAtcClassification.Any())
                            {
                                atcAllergies.AddRange(tempAtcClassification);
                            }
                        }

                    }
                }
            }

            return atcAllergies;
        }

        /// <summary>
        /// A new TakingPlanService is created on each call. A plan id of zero or below counts as no
        /// plan, and the method returns null without requesting the full plan.
        /// </summary>
        private BMPlan getBMPlan(Int64 PatientID)
        {
            var ta = new TakingPlanService();
            var bmPId = ta.GetMostRecentBMPIdByPatient(PatientID);
            if (bmPId > 0)
            {
                return ta.GetFullBMPByID(bmPId);
            }

            return null;
        }

        /// <summary>
        /// Keeps only statuses whose level equals the given text exactly, and formats each as
        /// reference, colon, text and a trailing newline. A null array gives an empty list.
        /// </summary>
        private List<string> getMessagesFromStatus(status[] statuses, string level)
        {
            var result = new List<string>();

            if (statuses != null)
            {
                var tempStatuses = statuses.Where(s => s.level == level);
                foreach (var tempStatus in tempStatuses)
                {
                    result.Add(string.Format("{0}: {1}{2}", tempStatus.reference, tempStatus.text, Environment.NewLine));
                }
            }

            return result;
        }
        #endregion

        #region Persistenz der Konfiguration

        /// <summary>
        /// Starts from SearchOptions.CreateDefault and overlays each stored property, passing the
        /// current default as fallback, so a container with missing keys still yields a complete
        /// object. Every failure, including a missing property service, is rethrown as a
        /// SoapException whose code is the exception type name.
        /// </summary>
        [WebMethod]
        public SearchOptions GetOptions(Int64 userID)
        {
            try
            {
                // initialize
                var retVal = SearchOptions.CreateDefault();

                var propertyService = ServiceRuntime.PropertyService;
                // A null property service or a null container from this lookup both end in the
                // InvalidOperationException below.
                var propContainer   = propertyService?.GetPropertyContainer(userID, UncPathHelper.BuildDbsUncPath("MedicationSearch"), true);
                if (propContainer == null)
                {
                    throw new InvalidOperationException("initializing property service failed.");
                }

                // read properties
                retVal.KnownPatientDefaultView       = propContainer.GetEnum<SearchView>("KnownPatientSearchView", retVal.KnownPatientDefaultView);
                retVal.UnknownPatientDefaultView     = propContainer.GetEnum<SearchView>("UnknownPatientSearchView", retVal.UnknownPatientDefaultView);
                // The key "DefaultPackageSite" is shared with SaveOptions. Changing it in only one
                // of the two methods means saved values are no longer read back.
                retVal.DefaultPackageSize            = propContainer.GetString("DefaultPackageSite", retVal.DefaultPackageSize);
                retVal.DefaultPatientBasedSearchFocus   = propContainer.GetEnum<PatientSearchViewFocus>("DefaultPatientBasedSearchFocus", retVal.DefaultPatientBasedSearchFocus);
                retVal.DefaultCatalogSearchArea         = propContainer.GetEnum<CatalogSearchArea>("DefaultCatalogSearchArea", retVal.DefaultCatalogSearchArea);
                retVal.ShowRemovePackageSizeFilterQuestion = propContainer.GetBoolean("ShowRemovePackageSizeFilterQuestion", retVal.ShowRemovePackageSizeFilterQuestion);
                retVal.SortRebatedPackagesToFront       = propContainer.GetBoolean("SortRebatedPackagesToFront", retVal.SortRebatedPackagesToFront);
                retVal.RemovePackageSizeFilterIfEmptyResult = propContainer.GetBoolean("RemovePackageSizeFilterIfEmptyResult", retVal.RemovePackageSizeFilterIfEmptyResult);

                // return properties
                return retVal;
            }
            catch (Exception e)
            {
                throw new System.Web.Services.Protocols.SoapException(e.Message, new XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// A null options argument is thrown inside the try, so it reaches the caller as a
        /// SoapException like every other failure.
        /// </summary>
        [WebMethod]
        public void SaveOptions(SearchOptions options, Int64 userID)
        {
            try
            {
                // either the property container or the optionswrapper are not available => nothing we can save at then end of the world
                if (options is null)
                {
                    throw new ArgumentNullException(nameof(options));
                }

                // initialize propertycontainer
                var propertyService     = ServiceRuntime.PropertyService;
                // An existing container for this user is reused, and otherwise a new one is
                // created under the same path. With no property service both sides are null, which
                // leads to the exception below.
                var propContainer       = propertyService?.GetPropertyContainer(userID, UncPathHelper.BuildDbsUncPath("MedicationSearch"), true) ??
                                          propertyService?.CreateNewPropertyContainer(userID, UncPathHelper.BuildDbsUncPath("MedicationSearch"));
                if (propContainer == null)
                {
                    throw new InvalidOperationException("error property service initialization");
                }

                // save all properties
                propContainer.SetEnum("KnownPatientSearchView", options.KnownPatientDefaultView);
                // The Set calls only change the container in memory, and nothing reaches the
                // database until SaveProperties runs after all eight keys are written.
                propContainer.SetEnum("UnknownPatientSearchView", options.UnknownPatientDefaultView);
                propContainer.SetProperty("DefaultPackageSite", options.DefaultPackageSize);
                propContainer.SetEnum("DefaultPatientBasedSearchFocus", options.DefaultPatientBasedSearchFocus);
                propContainer.SetEnum("DefaultCatalogSearchArea", options.DefaultCatalogSearchArea);
                propContainer.SetBoolean("ShowRemovePackageSizeFilterQuestion", options.ShowRemovePackageSizeFilterQuestion);
                propContainer.SetBoolean("SortRebatedPackagesToFront", options.SortRebatedPackagesToFront);
                propContainer.SetBoolean("RemovePackageSizeFilterIfEmptyResult", options.RemovePackageSizeFilterIfEmptyResult);

                // save the properties to the database
                propertyService.SaveProperties(propContainer);
            }
            catch (Exception e)
            {
                throw new System.Web.Services.Protocols.SoapException(e.Message, new XmlQualifiedName(e.GetType().Name));
            }
        }
        #endregion


        /// <summary>
        /// Liefert ein AtcDataResult mit den ATC-Codes und den entsprechenden Hierarchien
        /// </summary>
        [WebMethod]
        public AtcDataResult GetDrugClassification(AtcDataRequest request)
        {
            // Requires both GALRAVIO and WELDELOR to be reachable, although only GALRAVIO is queried.
            var result = new AtcDataResult();

            // A failed check puts the combined GALRAVIO and WELDELOR message into Exception and
            // leaves the request untouched.
            string error = IsAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    if (result.Data == null)
                    {
                        result.Data = new List<ATCCode>();
                    }

                    // When RequestedCodes has entries, only those codes are looked up. Otherwise
                    // the full classification from GALRAVIO is appended.
                    if (!request.RequestedCodes.IsNullOrEmpty())
                    {
                        var codeList = request.RequestedCodes.ToArray();
                        result.Data.AddRange(this._GALRAVIOService.getDrugClassification(codeList));
                    }
                    else
                    {
                        result.Data.AddRange(this._GALRAVIOService.getDrugClassification());
                    }

                    result.Successful = true;
                }
                catch (Exception e)
                {
                    result.Error     = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error     = true;
                result.Exception = error;
            }

            return result;
        }

        /// <summary>
        /// Liefert ein AtcDataResult mit den ATC-Codes und den entsprechenden Hierarchien
        /// </summary>
        public AtcDataResult GetDrugClassificationFromName(string name)
        {
            // Like GetDrugClassification, this needs both GALRAVIO and WELDELOR to pass
            // IsAccessible. The name goes to getDrugClassificationByName unchanged, even when it
            // is null or empty.
            var result = new AtcDataResult();

            string error = IsAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    result.Data = this._GALRAVIOService.getDrugClassificationByName(name);
                    result.Successful = true;
                }
                catch (Exception e)
                {
                    result.Error = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error = true;
                result.Exception = error;
            }

            return result;
        }

        [WebMethod]
        public PackageDataResult GetPackageDataFromRequest(PackageDataRequest r)
        {
            // The accessibility check runs first, even for null or DiGa requests, so it also
            // retries creating missing wrappers. DiGa filter requests are then answered by a new
            // DiGaService whatever the check returned.
            string error = IsAccessible();
            if (r == null)
            {
                error = @"no request data";
                return new PackageDataResult { Error = true, Exception = error };
            }

            // we now will check, which type we have
            if (r.RequestType == PackagaDataRequestType.DiGa_Filter)
            {
                // DiGa information request
                var digaService = new DiGaService();
                return digaService.GetDiGaItemsByFilter(r);
            }

            if (r.RequestType == PackagaDataRequestType.Default)
            {
                // SetRequestType on the request picks a concrete type before the switch. A request
                // that stays Default gets an empty successful result from GetPackagesFromPcn.
                r.SetRequestType();
            }

            // old stuff from ppsnet
            if (string.IsNullOrEmpty(error))
            {
                switch (r.RequestType)
                {
                    case PackagaDataRequestType.PCN:
                    case PackagaDataRequestType.SearchText:
                    case PackagaDataRequestType.Indication:
                    case PackagaDataRequestType.Accident:
                    case PackagaDataRequestType.Advertised:
                    case PackagaDataRequestType.CompanyInformation:
                    case PackagaDataRequestType.FieldValidation:
                    case PackagaDataRequestType.AlphabeticSearch:
                    case PackagaDataRequestType.LastNeeded:
                    case PackagaDataRequestType.BundleItems:
                    case PackagaDataRequestType.Agent:
                    case PackagaDataRequestType.MonoAgentComplete:
                    case PackagaDataRequestType.ClassificationName:
                    case PackagaDataRequestType.EquivalentList:
                        // All listed types share one path, and GetPackagesFromPcn passes the
                        // request, with its type, on to the GALRAVIO wrapper.
                        return this.GetPackagesFromPcn(r);
                    default:
                        break;
                }

                // Any other request type is answered as successful with no data.
                return new PackageDataResult { Successful = true };
            }

            // Reached only when the accessibility check failed for a request that is not a DiGa
            // filter.
            return new PackageDataResult { Error = true, Exception = error };
        }

        /// <summary>
        /// Produces one result per requested PCN. When integrated care substitutions are found, it
        /// asks GALRAVIO for the package data of all their PCNs in one request. No accessibility
        /// check runs first, and a null request or an empty PCN list returns an empty array.
        /// </summary>
        public SubstitutionResult[] GetSubstitutionDataFromRequest(SubstitutionRequest r)
        {
            var results = new List<SubstitutionResult>();
            var item    = new SubstitutionResult();

            if (r != null && r.Pcns != null && r.Pcns.Count > 0)
            {
                try
                {
                    var substitutionsPcns = new List<string>();

                    foreach (var PCN in r.Pcns)
                    {
                        // Contract? ohne geht nicht
                        if (r.ParticipationType == ParticipationType.IntegratedCare)
                        {
                            // For integrated care each PCN is queried on its own. The PCNs of
                            // every package in every successful substitution are collected,
                            // duplicates included.
                            item = this._WELDELORService.LiefereSubstitutionen(r, PCN);
                            if (item.Successful && item.HasData)
                            {
                                foreach (var sub in item.Data)
                                {
                                    foreach (var package in sub.Data)
                                    {
                                        substitutionsPcns.Add(package.PCN);
                                    }
                                }
                            }
                        }
                        else if (r.ParticipationType == ParticipationType.SpecializedService)
                        {
                            // Specialized service contracts are resolved with function code
                            // "F-AM-31" for today's date rather than r.Date. The S3C substitutions
                            // are requested for the whole request, not the single PCN, and their
                            // packages are not added to the PCN list.
                            var s3CContract = World.Instance.S3CContracts.GetContractWithFunction(r.CostCenterId, r.CareProviderId, r.IdentifyingName, "F-AM-31", DateTime.Today);
                            item = this._WELDELORService.LiefereS3CSubstitutionen(s3CContract, r);
                        }
                        results.Add(item);
                    }

                    // bring all PCN back in one packagedataresult
                    if (substitutionsPcns.Count > 0)
                    {
                        // The follow-up request copies cost center, care provider, patient, date,
                        // IK, rebate and company details from r, and includes out-of-sale
                        // packages.
                        var requestToGetPackageData = new PackageDataRequest
                        {
                            CostCenterId      = r.CostCenterId,
                            CareProviderId    = r.CareProviderId,
                            PatientBirthDate  = r.PatientBirthDate,
                            PatientSex        = r.PatientSex,
                            PatientID         = r.PatientID,
                            Date              = r.Date,
                            IK                = r.IK,
                            Pcns              = substitutionsPcns,
                            RebatesBehaviour  = r.RebatesBehaviour,
                            CompanyDetails    = r.CompanyDetails,
                            InclusiveOutOfSale = true,
                        };

                        // The result list gathered above is passed to the wrapper together with
                        // the request for all collected PCNs.
                        this._GALRAVIOService.getPackageDataFromPcn(requestToGetPackageData, results);
                    }
                }
                catch (Exception e)
                {
                    // An exception adds one error result after any results already gathered, so
                    // callers can receive partial results followed by the error.
                    item = new SubstitutionResult
                    {
                        Error     = true,
                        Exception = e.Message + Environment.NewLine + e.StackTrace,
                    };
                    results.Add(item);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Only specialized service requests query alternatives, resolving the S3C contract with
        /// function code "F-AM-22" at r.Date. No accessibility check runs first, and a null request
        /// or an empty PCN list returns an empty array.
        /// </summary>
        public SubstitutionResult[] GetAlternativeDataFromRequest(SubstitutionRequest r)
        {
            var results = new List<SubstitutionResult>();
            var item    = new SubstitutionResult();

            if (r != null && r.Pcns != null && r.Pcns.Count > 0)
            {
                try
                {
                    var alternativePCNs = new List<string>();

                    foreach (var PCN in r.Pcns)
                    {
                        // Contract? ohne geht nicht
                        if (r.ParticipationType == ParticipationType.SpecializedService)
                        {
                            var s3CContract = World.Instance.S3CContracts.GetContractWithFunction(r.CostCenterId, r.CareProviderId, r.IdentifyingName, "F-AM-22", r.Date);
                            item = this._WELDELORService.LiefereS3CAlternatives(s3CContract, r);

                            if (item != null && item.HasData)
                            {
                                foreach (var substitution in item.Data)
                                {
                                    if (!substitution.HasData)
                                    {
                                        continue;
                                    }

                                    foreach (var package in substitution.Data)
                                    {
                                        // Unlike the substitution path, PCNs are de-duplicated
                                        // here with an ordinal string comparison. Example: two
                                        // substitutions that both contain PCN X add X once, so
                                        // GALRAVIO is asked for it once.
                                        if (!alternativePCNs.Exists(p => p.Equals(package.PCN)))
                                        {
                                            alternativePCNs.Add(package.PCN);
                                        }
                                    }
                                }
                            }
                        }

                        // A null result from WELDELOR is skipped rather than added to the list.
                        if (item != null)
                        {
                            results.Add(item);
                        }
                    }

                    // bring all PCN back in one packagedataresult
                    if (alternativePCNs.Count > 0)
                    {
                        var requestToGetPackageData = new PackageDataRequest
                        {
                            CostCenterId       = r.CostCenterId,
                            CareProviderId     = r.CareProviderId,
                            PatientBirthDate   = r.PatientBirthDate,
                            PatientSex         = r.PatientSex,
                            PatientID          = r.PatientID,
                            Date               = r.Date,
                            IK                 = r.IK,
                            Pcns               = alternativePCNs,
                            RebatesBehaviour   = r.RebatesBehaviour,
                            CompanyDetails     = r.CompanyDetails,
                            InclusiveOutOfSale = true,
                        };

                        this._GALRAVIOService.getPackageDataFromPcn(requestToGetPackageData, results);
                    }
                }
                catch (Exception e)
                {
                    item = new SubstitutionResult
                    {
                        Error     = true,
                        Exception = e.Message + Environment.NewLine + e.StackTrace,
                    };
                    results.Add(item);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Retries creating the GALRAVIO wrapper before use. This path is reached from
        /// GetPackageDataFromRequest only after IsAccessible has passed.
        /// </summary>
        private PackageDataResult GetPackagesFromPcn(PackageDataRequest r)
        {
            if (this._GALRAVIOService == null)
            {
                this.InitializeGALRAVIOService();
            }

            var result = new PackageDataResult();

            if (r != null)
            {
                // Paging is switched on in the caller's own request object, so the caller sees
                // UsePaging set after the call.
                r.UsePaging = true;
                // Default requests are answered as successful without querying GALRAVIO.
                if (r.RequestType != PackagaDataRequestType.Default)
                {
                    try
                    {
                        result.Data = this._GALRAVIOService.getPackages(r, alwaysFetchARVAndAMR: alwaysFetchARVAndAMR);

                        // Without an IdentifyingName, the GALRAVIO packages are returned as they
                        // are. With one, a contract lookup decides whether WELDELOR enriches them.
                        if (!string.IsNullOrEmpty(r.IdentifyingName))
                        {
                            GeneralContractInformation contractInformation = null;
                            // Integrated care contracts are tried first. An S3C contract with
                            // function code "F-AM-23" is looked up only when none is found for the
                            // cost center, name and date.
                            var integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(r.CostCenterId, r.IdentifyingName, r.Date);

                            if (integratedCareContract != null)
                            {
                                contractInformation = new GeneralContractInformation(integratedCareContract);
                            }
                            else
                            {
                                var s3CContract = World.Instance.S3CContracts.GetContractWithFunction(r.CostCenterId, r.CareProviderId, r.IdentifyingName, "F-AM-23", r.Date);
                                if (s3CContract != null)
                                {
                                    contractInformation = new GeneralContractInformation(s3CContract);
                                }
                            }

                            if (contractInformation != null && contractInformation.IsHzVContract)
                            {
                                // The HzV path hands result.Data to WELDELOR. Success follows only
                                // the helper's Successful flag, and its Exception text is copied
                                // on failure.
                                var helper = this._WELDELORService.LiefereArzneimittelInformationen(r.CostCenterId, r.CareProviderId, r.IdentifyingName, r.Date, r.IK, r.PatientBirthDate, r.PatientSex, result.Data);

                                if (helper.Successful)
                                {
                                    result.Successful = true;
                                }
                                else
                                {
                                    result.Successful = false;
                                    result.Error      = true;
                                    result.Exception  = helper.Exception;
                                }
                            }
                            else if (contractInformation != null && contractInformation.IsS3CContract)
                            {
                                // The S3C path needs a PatientID. Reading Value on a null
                                // PatientID throws InvalidOperationException, which the catch
                                // reports with a stack trace.
                                var helper = this._WELDELORService.LiefereS3CArzneimittelInformationen(contractInformation.S3CContract, r.CostCenterId, r.CareProviderId, r.Date, r.PatientID.Value, r.PatientBirthDate, r.PatientSex, result.Data);
                                if (helper.Successful)
                                {
                                    result.Successful = true;
                                }
                                else
                                {
                                    result.Successful = false;
                                    result.Error      = true;
                                    result.Exception  = helper.Exception;
                                }
                            }
                        }
                        else
                        {
                            result.Successful = true;
                        }
                    }
                    catch (Exception e)
                    {
                        result.Error = true;
                        // ArgumentException messages are returned without a stack trace, and all
                        // other exceptions with one.
                        if (e is ArgumentException)
                        {
                            result.Exception = e.Message;
                        }
                        else
                        {
                            result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                        }
                    }
                }
                else
                {
                    result.Successful = true;
                }
            }

            return result;
        }

        public DocumentResult GetTherapyHintDocument(string fileName)
        {
            var result = new DocumentResult();

            string error = IsAccessible();
            // The missing-file-name message is set only when access passed, so an access failure
            // is reported in preference.
            if (string.IsNullOrEmpty(fileName) && string.IsNullOrEmpty(error))
            {
                error = @"Dateiname für die Ermittlung des Dokumentes nicht angegeben";
            }

            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    result.Data       = this._GALRAVIOService.GetTherapyHintDocument(fileName);
                    result.Successful = true;
                }
                catch (Exception e)
                {
                    result.Error     = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error     = true;
                result.Exception = error;
            }

            return result;
        }

        public DocumentResult GetDocument(string documentId, string pcn, string documentTypeCode)
        {
            var result = new DocumentResult();

            string error = IsAccessible();
            // Missing fields replace any access error message, and the ID check below then appends
            // to whichever message is present. Example: all fields given, access fine and
            // documentId "12a" give a carriage return followed by "Ungültige Document-ID".
            if (string.IsNullOrEmpty(documentId) || string.IsNullOrEmpty(pcn) || string.IsNullOrEmpty(documentTypeCode))
            {
                error = @"Daten für die Ermittlung des Dokumentes nicht angegeben";
            }

            int documentIDInt;
            // The ID must parse as an int, but the string form is what goes to the wrapper.
            if (!int.TryParse(documentId, out documentIDInt))
            {
                error += "\rUngültige Document-ID";
            }

            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    var response = this._GALRAVIOService.GetDocument(0, pcn, documentId, false, documentTypeCode);
                    // Only the first returned document's categories are collected, one string per
                    // category content, in the order they were returned.
                    if (response.@return.COUNTSpecified && response.@return.COUNT > 0)
                    {
                        result.stringData = new List<string>();
                        var documentCategories = response.@return.DOCUMENT[0].CATEGORY_LIST;
                        foreach (var documentCategory in documentCategories)
                        {
                            result.stringData.Add(documentCategory.CONTENT);
                        }
                        result.Successful = true;
                    }
                    else
                    {
                        result.Error = true;
                        error       += "\rno document data available";
                    }
                }
                catch (Exception e)
                {
                    result.Error     = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error     = true;
                result.Exception = error;
            }

            return result;
        }

        public DocumentResult GetAMRDocument(AMRMessage amrMsg)
        {
            var result = new DocumentResult();

            string error = IsAccessible();
            // A null message replaces any access error, so the caller sees the missing-data text
            // instead.
            if (amrMsg == null)
            {
                error = @"Daten für die Ermittlung des Dokumentes nicht angegeben";
            }

            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    result.Data       = this._GALRAVIOService.GetAMRDocument(amrMsg.RegulationTypeCode, amrMsg.Filename);
                    result.Successful = true;
                }
                catch (Exception e)
                {
                    result.Error     = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error     = true;
                result.Exception = error;
            }

            return result;
        }

        public byte[] GetBHRHBrief(String documentUUId, BriefType typeOfBrief)
        {
            // Pass-through without an accessibility check or wrapper retry. It uses the GALRAVIO
            // wrapper as it was left by construction or by earlier checks.
            return this._GALRAVIOService.GetBHRHBriefDocument(documentUUId, typeOfBrief);
        }

        /// <summary>
        /// Liefert ein ARVDocumentResult mit allen ARV-Daten für ein bestimmtes Dokumenten.
        /// </summary>
        public ARVDocumentResult GetARVDocument(ARVDocument document, String BSNR)
        {
            var result = new ARVDocumentResult();

            // Checks only GALRAVIO, not WELDELOR.
            string error = IsGALRAVIOAccessible();
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    // Only the GALRAVIO check guards this call, so an unreachable WELDELOR does
                    // not affect ARV documents.
                    result.Data       = this._GALRAVIOService.GetARVDocument(document, BSNR);
                    result.Successful = true;
                }
                catch (Exception e)
                {
                    result.Error     = true;
                    result.Exception = e.Message + Environment.NewLine + e.StackTrace;
                }
            }
            else
            {
                result.Error     = true;
                result.Exception = error;
            }

            return result;
        }

        public byte[] GetBMPBinary(String XmlCarrierBlock)
        {
            // Pass-through like GetBHRHBrief. Any exception from the wrapper reaches the caller
            // directly, with no result object around it.
            return this._GALRAVIOService.GetBMPBinary(XmlCarrierBlock);
        }

        public List<IWWIndication> GetIWWIndicationTree(string bsnr, string atc, Int32? indicationID, Int32? moleculeID)
        {
            // Pass-through to the GALRAVIO wrapper; the optional indication and molecule IDs are
            // forwarded as given, including null.
            return this._GALRAVIOService.GetIWWIndicationTree(bsnr, atc, indicationID, moleculeID);
        }

        #region Datenbankzugriff für VOSOnlineUpdates
        /// <summary>
        /// ermittelt die VOSOnlineUpdate-Datensätze
        /// </summary>
        public VOSOnlineUpdate[] GetAllVOSOnlineupdates()
        {
            // Each database method opens its own DbContext and disposes it when the call returns
            // or throws, so no context is shared between calls.
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                return da.GetAllVOSOnlineupdates();
            }
        }

        /// <summary>
        /// ermittelt die VOSOnlineUpdate-Datensätze, die noch nicht installiert wurden
        /// </summary>
        public VOSOnlineUpdate[] GetUninstalledVOSOnlineupdates()
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                return da.GetUninstalledVOSOnlineupdates();
            }
        }

        /// <summary>
        /// Speichert das VOSOnlineUpdate
        /// </summary>
        public long SaveVOSOnlineupdate(VOSOnlineUpdate onlineUpdateToSave)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                // Returns the ID reported by the data layer. UpdateVOSDatabase stores it back on
                // the record after each save.
                return da.SaveVOSOnlineupdate(onlineUpdateToSave);
            }
        }

        /// <summary>
        /// holt ein VOSOnlineUpdate mit den entsprechenden ID
        /// </summary>
        public VOSOnlineUpdate GetVOSOnlineupdateByID(long VOSOnlineUpdateID)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                return da.GetVOSOnlineupdateByID(VOSOnlineUpdateID);
            }
        }

        /// <summary>
        /// löscht alle VOSOnlineUpdate in der Datenbank
        /// </summary>
        public void DeleteAllVOSOnlineupdates()
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                da.DeleteAllVOSOnlineupdates();
            }
        }

        /// <summary>
        /// löscht einen bestimmten VOSOnlineUpdate in der Datenbank
        /// </summary>
        public void DeleteOnlineupdate(long VOSOnlineUpdateID)
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                da.DeleteOnlineupdate(VOSOnlineUpdateID);
            }
        }

        /// <summary>
        /// löscht alle VOSOnlineUpdate in der Datenbank, außer das aktuellste
        /// </summary>
        public void DeleteAllButMostRecentOnlineupdates()
        {
            using (var dbContext = new DbContext())
            {
                var da = new DataAccess(dbContext);
                da.DeleteAllButMostRecentOnlineupdates();
            }
        }
        #endregion

        public bool UpdateVOSDatabase(VOSOnlineUpdate updateToUse)
        {
            // Takes a package snapshot, records the update as started, copies new database files
            // into the GALRAVIO folder and waits for GALRAVIO. It then resets the caches, takes a
            // second snapshot and records the update as completed. It returns false when the copy
            // failed, or when pending update files remain while GALRAVIO does not answer.
            var p  = new PackageComparisonWorker();
            // erstelle die PackageRequests für das spätere vergleichen
            var packageComparisonRequests = p.InitializePackagedata();

            // erstelle vorher eine Liste mit allen Packungen
            var packagesBeforeUpdate = new Dictionary<long, List<PackageData>>();

            // Each comparison request is keyed by its CostCenterId. Dictionary.Add throws on a
            // repeated CostCenterId, which ends the method before anything is saved.
            foreach (var packageComparison in packageComparisonRequests)
            {
                var result = this.GetPackageDataFromRequest(packageComparison);
                var packageData = result.Data;

                packagesBeforeUpdate.Add(packageComparison.CostCenterId, packageData);
            }

            // Passing null as the after-list builds the change log from the before-state alone. It
            // is saved with status UpdateStarted, so an update that stops later still leaves a
            // record.
            var htmlForPackagelist = p.CreateHTMLForPackageLists(packagesBeforeUpdate, null);

            updateToUse.ChangeLogXML  = htmlForPackagelist;
            updateToUse.Status        = VOSOnlineupdateStatus.UpdateStarted;
            //erstmal die VOSOnlineUpdateTabelle auf für das sicher durchgeführte Update vermerken
            updateToUse.OnlineUpdateID = this.SaveVOSOnlineupdate(updateToUse);


            //alle Dateien, die hier gespeichert sind, kopieren wir ins GALRAVIO Ordner db
            var copyWentWell = this.CopyUnzippedFilesToGALRAVIOFolder();

            // When the copy failed, the started record stays as saved, and the method returns
            // false without resetting the caches.
            if (copyWentWell)
            {
                // das GALRAVIO ist sehr lahm was UpdatesDB angeht
                // wir versuchen es höchstens 10mal, dann bricht es ab.
                // wenn das GALRAVIO es bis dahin noch nicht geschafft hat, muss das Update manuell durchgeführt werden

                var galravioInstallPath = this.GetGALRAVIOInstallPath();

                var galravioUpdatedItsDatabases = this.GALRAVIOHasUpdatedItsDatabases(galravioInstallPath);
                // Up to ten rounds. While "*.h2_update.db" files remain in the db folder, a round
                // waits 10 s and checks the files again. Otherwise it probes the GALRAVIO service and
                // waits 20 s if the probe fails. A null result (no path or no db folder) also
                // takes the probing branch. In the worst case this is ten 20 s waits, about 200 s,
                // before the loop ends.
                for (var galravioUpdateTryCount = 0; galravioUpdateTryCount < 10; galravioUpdateTryCount++)
                {
                    // wenn das GALRAVIO noch aktualisiert, warten wir 10 Sekunden
                    if (galravioUpdatedItsDatabases.HasValue && galravioUpdatedItsDatabases.Value == false)
                    {
                        // 10s warten
                        Thread.Sleep(10000);
                        galravioUpdatedItsDatabases = this.GALRAVIOHasUpdatedItsDatabases(galravioInstallPath);

                    }
                    else // wenn das Update fertig ist, schauen wir, ob das GALRAVIO läuft
                    {
                        // prüfe, ob der GALRAVIO-Service, wenn es überhaupt läuft, auch antwortet
                        if (string.IsNullOrWhiteSpace(this.IsGALRAVIOAccessible()))
                        {
                            // wenn alles gut ist, beenden wir die Schleife
                            break;
                        }

                        // wenn der Service nicht funktioniert, warten wir 20s, für den Fall, dass das GALRAVIO gerade gestartet hat
                        Thread.Sleep(20000);
                    }
                }

                // möglicherweise wird noch gerade upgedatet
                if (galravioUpdatedItsDatabases.HasValue && !galravioUpdatedItsDatabases.Value && !string.IsNullOrWhiteSpace(this.IsGALRAVIOAccessible()))
                {
                    // muss manuell durchgesehen werden
                    return false;
                }

                // die einzelnen Caches des GALRAVIO müssen noch aktualisiert werden
                this.ResetCache();

                // hole die neuen Packungsdaten
                var packagesAfterUpdate = new Dictionary<long, List<PackageData>>();

                // The second snapshot runs the same requests after ResetCache, so it reads the
                // refreshed catalog. The same duplicate CostCenterId rule applies.
                foreach (var packageComparison  in packageComparisonRequests)
                {
                    var result = this.GetPackageDataFromRequest(packageComparison);
                    var packageData = result.Data;

                    packagesAfterUpdate.Add(packageComparison.CostCenterId, packageData);
                }

                htmlForPackagelist = p.CreateHTMLForPackageLists(packagesBeforeUpdate, packagesAfterUpdate);

                updateToUse.ChangeLogXML  = htmlForPackagelist;
                // The completed record is saved again with the change log from before and after.
                // The ID returned by this save replaces the one stored earlier.
                updateToUse.Status        = VOSOnlineupdateStatus.UpdateCompleted;

                //nochmal den Status in die Datenbank speichern
                updateToUse.OnlineUpdateID = this.SaveVOSOnlineupdate(updateToUse);
            }

            return copyWentWell;
        }


        /// <summary>
        /// Has three results. Null means the path is empty, missing, or has no db subfolder. False
        /// means some file matching "*.h2_update.db" remains in db. True means db exists with no
        /// such file.
        /// </summary>
        private bool? GALRAVIOHasUpdatedItsDatabases(string galravioInstallpath)
        {
            if (String.IsNullOrWhiteSpace(galravioInstallpath))
            {
                return null;
            }

            if (!Directory.Exists(galravioInstallpath))
            {
                Log.Error("GALRAVIO-Installationspfad nicht vorhanden (" + galravioInstallpath + "). GALRAVIO-Update abgebrochen.");
                return null;
            }

            var directoryToCheck = Path.Combine(galravioInstallpath, "db");
            if (Directory.Exists(directoryToCheck))
            {
                var updatedFiles = Directory.GetFiles(directoryToCheck, "*.h2_update.db");
                if (updatedFiles != null && updatedFiles.Any())
                {
                    return false;
                }

                return true;
            }

            return null;
        }

        /// <summary>
        /// Stops the GALRAVIO Windows service before overwriting its database files, then starts it
        /// again even when nothing was copied. Failures to stop or start are ignored, so the result
        /// says only whether the files were copied.
        /// </summary>
        private bool CopyUnzippedFilesToGALRAVIOFolder()
        {
            // A null path from the registry makes Directory.Exists return false, so the copy ends
            // here with an error log before the service is stopped.
            var galravioFilePath = this.GetGALRAVIOInstallPath();

            if (!Directory.Exists(galravioFilePath))
            {
                Log.Error("GALRAVIO-Installationspfad nicht vorhanden (" + galravioFilePath + "). GALRAVIO-Update abgebrochen.");
                return false;
            }

            var copyWentWell = false;
            // stop GALRAVIO Service
            try
            {
                // The service is stopped before copying so the files are not overwritten while it
                // runs. A stop failure is ignored and shows up only if the copy then fails.
                var windowsService = new WindowsServiceUtil();
                windowsService.StopService("GALRAVIO-Pharmindex-Pro");
            }
            catch
            {
                // ignored
            }

            // pfad zum temporären Dateiverzeichnis suchen
            var tempDirectoy = Path.Combine(Path.GetTempPath(), "GALRAVIOUpdate");
            // Path.GetTempPath depends on the environment of the account running this process. The
            // unpacked files must be in the "GALRAVIOUpdate" folder under that path.
            if (Directory.Exists(tempDirectoy))
            {
                // Only files matching "*.h2.db" are copied, each overwriting a file of the same
                // name in the db folder; other files in the temporary folder are ignored.
                var updateFiles = Directory.GetFiles(tempDirectoy, "*.h2.db");
                if (updateFiles != null && updateFiles.Any())
                {
                    var galravioDbFilePath = Path.Combine(galravioFilePath, "db");
                    try
                    {
                        foreach (var updateFile in updateFiles)
                        {
                            var fileName     = Path.GetFileName(updateFile);
                            File.Copy(updateFile, Path.Combine(galravioDbFilePath, fileName), true);
                        }
                        // Set only after every file was copied. An IOException midway leaves the
                        // files before it replaced and the result false.
                        copyWentWell = true;
                    }
                    catch (IOException exception)
                    {
                        // A locked file or a missing db folder ends the copy; the service is
                        // started again below.
                        Log.Error("Die GALRAVIO-Datenbankupdates konnten nicht kopiert werden: " + exception.Message);
                    }
                }
                else
                {
                    Log.Error("Keine GALRAVIO-Datenbankupdates in " + tempDirectoy + " verfügbar. Das Update kann nicht durchgeführt werden.");
                }
            }
            else
            {
                Log.Error("Das temporäre GALRAVIO-Update-Verzeichnis (" + tempDirectoy + ") existiert nicht. Das Update kann nicht durchgeführt werden.");
            }
            try
            {
                var windowsService = new WindowsServiceUtil();
                // The start is attempted on every path past the install-path check, including a
                // failed or skipped copy.
                windowsService.StartService("GALRAVIO-Pharmindex-Pro");
            }
            catch
            {
                // ignored
            }

            return copyWentWell;
        }


        /// <summary>
        /// Reads InstallDir from the 32-bit registry view of HKLM, and returns null when the
        /// uninstall key is absent.
        /// </summary>
        private string GetGALRAVIOInstallPath()
        {
            // zur Zeit nur 32Bit
            using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (var subKey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\GALRAVIO Pharmindex Pro\", false))
                {
                    if (subKey != null)
                    {
                        return subKey.GetValue("InstallDir").ToString();
                    }
                }
            }

            return null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Disposes and clears the GALRAVIO and WELDELOR wrappers, then suppresses finalization
            // so the finalizer does not run Dispose a second time.
            if (!this._IsDisposed)
            {
                if (this._GALRAVIOService != null)
                {
                    this._GALRAVIOService.Dispose();
                    this._GALRAVIOService = null;
                }
                if (this._WELDELORService != null)
                {
                    this._WELDELORService.Dispose();
                    this._WELDELORService = null;
                }

                GC.SuppressFinalize(this);
                this._IsDisposed = true;
            }
        }

        ~CatalogsService()
        {
            // Runs only when Dispose was never called, since Dispose suppresses finalization.
            this.Dispose();
        }

        #endregion
    }
}
