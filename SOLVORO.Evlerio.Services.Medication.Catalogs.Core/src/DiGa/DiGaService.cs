/*
 * Builds a filtered list of digital health application prescription units from a remote FHIR
 * server and returns them as PackageData results. filterBySearchRequest loads seven FHIR bundle
 * types through GetDigaInfoObject. That method reads a database-backed cache, copies expired cache
 * contents into timestamped archive folders beside the assembly, and fetches fresh XML over HTTP
 * when needed. Each ChargeItemDefinition prescription unit is then linked by reference strings to
 * its module, app, manufacturer, catalog entry and questionnaires. The unit is checked against the
 * request's criteria and converted by ExtractAllNecessaryValuesToPackage. The prescription-unit
 * bundle is loaded first so that any archive time it produced can be reused for the other six
 * types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.FHIRSerializable.DiGa;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.FHIRSerializable;
using Dorrezo.Evlerio.Services.PropertyService.Core;
using System.Net.Http;
using Dorrezo.Common;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Text;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using System.Threading.Tasks;
using CatalogEntry = Dorrezo.Common.FHIRSerializable.DiGa.CatalogEntry;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.DiGa
{
    /// <summary>
    /// Keeps one PropertyDbService as the cache store and no other data between calls. Each public
    /// call reloads all bundles, from cache, archive or server, and then filters them again.
    /// </summary>
    public class DiGaService : IDisposable
    {
        /// <summary>
        /// Guards Dispose so that its body runs only once, including when the finalizer calls it
        /// after an explicit Dispose.
        /// </summary>
        private bool _IsDisposed = false;
        /// <summary>
        /// Cache store used by GetDigaInfoObjectFromCache and SaveDiGaObjectListInCache. It is
        /// created in the constructor, so every instance has one before any search runs.
        /// </summary>
        PropertyDbService propertyService = null;
        public DiGaService()
        {
            propertyService = new PropertyDbService();
        }
        /// <summary>
        /// Passes the request through unchanged. A null request behaves exactly like
        /// GetAllHealthApps.
        /// </summary>
        public PackageDataResult GetDiGaItemsByFilter(PackageDataRequest searchFilter)
        {
            return filterBySearchRequest(searchFilter);
        }
        /// <summary>
        /// With a null filter there is no forced refresh, at most 300 entries are requested per
        /// type, and the no-filter branch of filterBySearchRequest returns only units that
        /// isDigaValid accepts for today.
        /// </summary>
        public PackageDataResult GetAllHealthApps()
        {
            return filterBySearchRequest(null);
        }

        /// <summary>
        /// Returns a DTO holding the parsed bundle for one resource type and whether an expired
        /// cache copy was archived, with the time used. With timeStampCache it serves an archived
        /// snapshot, falling back to the cache. Without it, expired cache content is archived and
        /// then refetched from the server. forceRefresh always refetches and overwrites the cache.
        /// maxCount ends up as the _count query value; for example, 300 with HealthAppManufacturers
        /// gives "Organization?_count=300".
        /// </summary>
        private DiGAObjectDTO GetDigaInfoObject(DigaInformationObjectTypes cacheType, bool forceRefresh, int maxCount = 300, DateTime? timeStampCache = null, DateTime? oldUpdateTimeStamp = null)
        {
            // OldCacheTimeStampAfterRefresh and OldObjectWasSavedOnRefresh are only filled on the
            // expired-cache path of the else branch. Callers read them to decide whether to share
            // the archive time.
            DiGAObjectDTO retvalue = new DiGAObjectDTO();
            var rawList = string.Empty;
            var wasExpired = false;
            // Snapshot mode: the caller asked for the data as it was archived at a given time.
            if (timeStampCache.HasValue)
            {
                rawList = GetDigaInfoObjectFromArchive(cacheType, timeStampCache.Value);
                // No archive file exists for that time, so the current cache entry is used,
                // including one that has already expired.
                if (string.IsNullOrEmpty(rawList))
                {
                    rawList = GetDigaInfoObjectFromCache(cacheType, out wasExpired, true);
                    // An expired cache entry is copied into the archive folder of the requested
                    // time. It stays in rawList, so it is served as the snapshot and is only
                    // replaced when forceRefresh is set.
                    if (!string.IsNullOrEmpty(rawList) && wasExpired)
                    {
                        // UTF-8 without a byte order mark, the same encoding
                        // GetDigaInfoObjectFromArchive reads with, so an archived file reads back
                        // as the same string.
                        UTF8Encoding encoding = new UTF8Encoding(false);
                        byte[] contentAsByteArray = encoding.GetBytes(rawList);
                        var success = SaveDigaInfoObjectToArchive(contentAsByteArray, cacheType, timeStampCache.Value);
                    }
                }
            }
            else
            {
                // Live mode: read the cache, allowing expired entries so they can be archived
                // before being replaced.
                rawList = GetDigaInfoObjectFromCache(cacheType, out wasExpired, true);
                // Only expired content is archived and dropped. A fresh cache hit skips this block
                // and is returned without a server call, unless forceRefresh is set.
                if (!string.IsNullOrEmpty(rawList) && wasExpired)
                {
                    // When no earlier call supplied a time, the archive folder is named after the
                    // bundle's own meta.lastUpdated value. This keeps the snapshot tied to the
                    // server's update time rather than the time of the refresh.
                    if (!oldUpdateTimeStamp.HasValue)
                    {
                        var fhirObjectList = GetFHIRBundleFromDiGARawData(rawList);
                        if (fhirObjectList != null && fhirObjectList.meta != null && fhirObjectList.meta.lastUpdated != null && !string.IsNullOrEmpty(fhirObjectList.meta.lastUpdated.value))
                        {
                            DateTime parsedUpdateTimestamp;
                            // DateTime.TryParse uses the current culture. A value that fails to
                            // parse leaves the time unset, so the fallback to DateTime.Now below
                            // applies.
                            if (DateTime.TryParse(fhirObjectList.meta.lastUpdated.value, out parsedUpdateTimestamp))
                            {
                                retvalue.OldCacheTimeStampAfterRefresh = parsedUpdateTimestamp;
                            }
                        }
                    }
                    else
                    {
                        // A time passed in from the prescription-unit load puts this type's
                        // archived file into the same folder as that bundle.
                        retvalue.OldCacheTimeStampAfterRefresh = oldUpdateTimeStamp;
                    }
                    // Last fallback, so the archive write below always has a folder time. In this
                    // case the snapshot is named after the moment of refresh.
                    if (!retvalue.OldCacheTimeStampAfterRefresh.HasValue) { retvalue.OldCacheTimeStampAfterRefresh = DateTime.Now; }
                    UTF8Encoding encoding = new UTF8Encoding(false);
                    byte[] contentAsByteArray = encoding.GetBytes(rawList);
                    // The success flag goes back to filterBySearchRequest, which only passes the
                    // time on to the other types when this write worked.
                    retvalue.OldObjectWasSavedOnRefresh = SaveDigaInfoObjectToArchive(contentAsByteArray, cacheType, retvalue.OldCacheTimeStampAfterRefresh.Value);
                    // Clearing the content forces the server fetch below, so expired data is never
                    // returned in live mode.
                    rawList = null;
                }
            }
            // Reached on a forced refresh, a cache miss, an archive and cache miss in snapshot
            // mode, or after expired content was archived. In snapshot mode a forced refresh
            // discards the archived text and returns current server data instead.
            if (forceRefresh || string.IsNullOrEmpty(rawList))
            {
                string callingParams = null;
                // Builds the FHIR search path and query for the type. The default branch covers
                // HealthApps and any enum value not listed here.
                switch (cacheType)
                {
                    case DigaInformationObjectTypes.HealthAppModules:
                        // Apps and modules are both DeviceDefinition resources. They are told
                        // apart only by the _profile parameter, so both queries must keep their
                        // own profile value.
                        callingParams = "DeviceDefinition?_profile=https://fhir.bfarm.de/StructureDefinition/HealthAppModule&_count=" + maxCount.ToString();
                        break;
                    case DigaInformationObjectTypes.HealthAppCatalogEntries:
                        callingParams = "CatalogEntry?_count=" + maxCount.ToString();
                        break;
                    case DigaInformationObjectTypes.HealthAppPrescriptionUnits:
                        callingParams = "ChargeItemDefinition?_count=" + maxCount.ToString();
                        break;
                    case DigaInformationObjectTypes.HealthAppManufacturers:
                        callingParams = "Organization?_count=" + maxCount.ToString();
                        break;
                    case DigaInformationObjectTypes.HealthAppQuestionnaires:
                        callingParams = "Questionnaire?_count=" + maxCount.ToString();
                        break;
                    case DigaInformationObjectTypes.HealthAppQuestionnaireResponses:
                        callingParams = "QuestionnaireResponse?_count=" + maxCount.ToString();
                        break;
                    default: //DigaInformationObjectTypes.HealthApps
                        callingParams = "DeviceDefinition?_profile=https://fhir.bfarm.de/StructureDefinition/HealthApp&_count=" + maxCount.ToString();
                        break;
                }
                // Gives null when the server returns an empty body. The method then returns a DTO
                // with no contents.
                rawList = CallBfARMAPIAndReturnResponse(callingParams);
                // Only non-empty responses are cached, each for 13 days and 22 hours under the
                // enum name as key.
                if (!string.IsNullOrEmpty(rawList))
                {
                    SaveDiGaObjectListInCache(rawList, cacheType);
                }
            }
            //get correct FHIR object from rawlist
            if (retvalue.DiGAObjectContents == null && !string.IsNullOrEmpty(rawList))
            {
                // XML parse errors surface as SoapHeaderException from
                // GetFHIRBundleFromDiGARawData. One bad cached or fetched document therefore
                // aborts the whole search.
                retvalue.DiGAObjectContents = GetFHIRBundleFromDiGARawData(rawList);
            }
            // DiGAObjectContents stays null when no text was found anywhere. GetEntriesAsListe
            // then turns that into a null list.
            return retvalue;
        }

        /// <summary>
        /// Deserializes FHIR XML into an FHIRBundle with XmlSerializer. Any failure is rethrown as
        /// a SoapHeaderException whose message is built from the stacked exception text, under the
        /// qualified name DiGaServiceGetDigaInfoObject.
        /// </summary>
        private FHIRBundle GetFHIRBundleFromDiGARawData(string rawXmlData)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(FHIRBundle));

                // The string is turned back into UTF-8 bytes so the serializer reads from a
                // stream. The XML must therefore be in a form XmlSerializer maps onto the
                // FHIRBundle classes.
                return ser.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(rawXmlData))) as FHIRBundle;
            }
            catch (Exception e)
            {
                throw new SoapHeaderException(e.GetStackedExceptionMessage(), new System.Xml.XmlQualifiedName("DiGaServiceGetDigaInfoObject"));
            }
        }

        /// <summary>
        /// Reads "DiGAArchive/&lt;time folder&gt;/&lt;enum name&gt;" under the assembly's
        /// directory. It returns null when the folder or file is missing, or when reading throws;
        /// read errors are logged through Trace and not rethrown.
        /// </summary>
        private string GetDigaInfoObjectFromArchive(DigaInformationObjectTypes cacheType, DateTime timeStamp)
        {
            var assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The time folder name comes from GetFolderNameFromDateTime, so reads find exactly the
            // files SaveDigaInfoObjectToArchive wrote for the same timestamp, to the second.
            var destinationFolder = Path.Combine(assemblyLocation, "DiGAArchive\\" + GetFolderNameFromDateTime(timeStamp));
            if (!Directory.Exists(destinationFolder)) { return null; }

            var destinationPath = Path.Combine(destinationFolder, cacheType.ToString());
            if (!File.Exists(destinationPath)) { return null; }

            try
            {
                using (TextReader txtReader = new StreamReader(destinationPath, new UTF8Encoding(false)))
                {
                    var retValue = txtReader.ReadToEnd();
                    return retValue;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("GetDigaInfoObjectFromArchive: Fehler beim Einlesen der Archivdatei: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes bytes to "DiGAArchive/&lt;time folder&gt;/&lt;enum name&gt;" under the assembly's
        /// directory and creates both folder levels as needed. It returns false for content that
        /// IsNullOrEmpty rejects, a failed folder creation or a failed write. An existing file for
        /// the same type and time is replaced.
        /// </summary>
        private bool SaveDigaInfoObjectToArchive(byte[] documentContent, DigaInformationObjectTypes cacheType, DateTime timeStamp)
        {
            if (documentContent.IsNullOrEmpty()) { return false; }
            var assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The root folder and the time folder are created in two steps, each with its own try,
            // so a failure at either level returns false instead of throwing.
            var destinationFolder = Path.Combine(assemblyLocation, "DiGAArchive");
            if (!Directory.Exists(destinationFolder))
            {
                try
                {
                    Directory.CreateDirectory(destinationFolder);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            destinationFolder = Path.Combine(destinationFolder, GetFolderNameFromDateTime(timeStamp));
            if (!Directory.Exists(destinationFolder))
            {
                try
                {
                    Directory.CreateDirectory(destinationFolder);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // The file name is the enum member name with no extension. Renaming an enum member
            // makes its earlier archives unreadable through GetDigaInfoObjectFromArchive.
            var destinationPath = Path.Combine(destinationFolder, cacheType.ToString());
            if (File.Exists(destinationPath))
            {
                // This delete sits outside the try below, so exceptions from File.Delete reach the
                // caller rather than turning into false.
                File.Delete(destinationPath);
            }
            try
            {
                // FileMode.Create would also truncate an existing file. The bytes are written one
                // at a time and flushed before the stream closes.
                using (FileStream documentFile = new FileStream(destinationPath, FileMode.Create))
                {
                    foreach (byte byteValue in documentContent)
                    {
                        documentFile.WriteByte(byteValue);
                    }
                    documentFile.Flush();
                    documentFile.Close();
                }
                // True only after the whole content was written and the stream closed.
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("SaveDigaInfoObjectToArchive: Fehler beim Schreiben der Archivdatei {0}: {1}", cacheType.ToString(), e.Message));
                return false;
            }
        }

        /// <summary>
        /// Second-precision folder name with underscores instead of separators, so it is valid on
        /// file systems that forbid colons. Two timestamps in the same second share one folder.
        /// Reads and writes both use this format, so changing it hides every existing archive.
        /// </summary>
        private string GetFolderNameFromDateTime(DateTime timeStamp)
        {
            return timeStamp.ToString("yyyy_MM_dd_HH_mm_ss");
        }

        /// <summary>
        /// Looks up the cache entry keyed by the enum name. Without getExpiredData, ExpiresAfter is
        /// set to now; with it, ExpiresAfter is null. Both callers in this class pass true.
        /// dataIsExpired reports whether the first returned entry's ExpiresOn lies in the past. The
        /// method returns null when no entry or no content exists.
        /// </summary>
        private string GetDigaInfoObjectFromCache(DigaInformationObjectTypes cacheType, out bool dataIsExpired, bool getExpiredData = false)
        {
            var cacheObject = new CachedDataObjectRequest();
            cacheObject.BufferTimeInMinutes = 5;
            cacheObject.CacheKey = cacheType.ToString();
            cacheObject.ExpiresAfter = DateTime.Now;
            if (getExpiredData) cacheObject.ExpiresAfter = null;
            // 13 * 1440 + 22 * 60 = 20040 minutes, the same 13 days and 22 hours that
            // SaveDiGaObjectListInCache sets as lifetime.
            cacheObject.MaxBufferTimeInMinutes = 13 * 24 * 60 + 22 * 60;
            // Set before any early return, so a cache miss reports not expired. The caller then
            // fetches without archiving anything.
            dataIsExpired = false;
            List<CachedDataObject> result = new List<CachedDataObject>();
            var cacheObjects = propertyService.GetCachedDataObjects(cacheObject);
            // No cache rows means no content. GetDigaInfoObject treats null as a miss and fetches
            // from the server.
            if (cacheObjects.IsNullOrEmpty()) return null;
            result.AddRange(cacheObjects);
            if (!result.IsNullOrEmpty())
            {
                // Only the first row is used. Which row that is depends on the order
                // PropertyDbService returns.
                CachedDataObject cachedData = result.FirstOrDefault();
                // Expiry is judged against the local clock. With expired rows allowed, this flag
                // is the only signal that tells GetDigaInfoObject to archive and refetch.
                if (cachedData.ExpiresOn < DateTime.Now) dataIsExpired = true;
                if (cachedData != null && !string.IsNullOrEmpty(cachedData.CachedContents))
                {
                    return cachedData.CachedContents;
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// Stores the raw XML under the enum name with an expiry 13 days and 22 hours from now. It
        /// returns true when the property service reports a positive result.
        /// </summary>
        private bool SaveDiGaObjectListInCache(string rawXMLList, DigaInformationObjectTypes cacheType)
        {
            CachedDataObject cacheObject = new CachedDataObject
            {
                CachedContents = rawXMLList,
                CacheKey = cacheType.ToString(),
                ExpiresOn = DateTime.Now.AddDays(13).AddHours(22)
            };
            var result = propertyService.SaveCachedDataObject(cacheObject);
            return result > 0;
        }

        /// <summary>
        /// Creates an HttpClient that asks for FHIR XML and sends an Authorization header, then
        /// calls the production base path. It blocks on the task's Result, so network or HTTP
        /// status errors surface here as an AggregateException, not as null.
        /// </summary>
        private string CallBfARMAPIAndReturnResponse(string callerParams)
        {
            HttpClient client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Clear();
            // XML is requested because GetFHIRBundleFromDiGARawData only parses XML. A JSON answer
            // would fail there.
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/fhir+xml"));
            client.DefaultRequestHeaders.Add("Authorization", "Bearer <BFARM_API_KEY>");
            var retVals = callBfARMAPIServer(client, false, callerParams);
            // An empty body maps to null, which keeps empty answers out of the cache.
            if (retVals != null && !string.IsNullOrEmpty(retVals.Result))
            {
                return retVals.Result;
            }
            else return null;
        }

        /// <summary>
        /// Chooses the test or versioned production base path and appends callingParams verbatim.
        /// callingParams must therefore already hold the resource name and query string.
        /// GetStringAsync throws HttpRequestException on a non-success status code.
        /// </summary>
        private async Task<string> callBfARMAPIServer(HttpClient client, bool test, string callingParams)
        {
            string serverBaseUri = test ? "https://diga.bfarm.de/api/fhir/test/" : "https://diga.bfarm.de/api/fhir/v2.0/";
            return await client.GetStringAsync(serverBaseUri + callingParams);
        }

        /// <summary>
        /// Runs one search: it sets the refresh flag and count, takes an optional archive time from
        /// the filter, and loads the seven bundles. For each prescription unit it links related
        /// resources, applies the criteria, drops duplicate unit ids and converts matches to
        /// PackageData. In AND mode every criterion that is set must match. In OR mode one match is
        /// enough, and later PCN, name, company and ICD checks are skipped once something matched.
        /// Age group, status and price are always evaluated.
        /// </summary>
        private PackageDataResult filterBySearchRequest(PackageDataRequest searchFilter)
        {
            //prüfen ob Cacherefresh auf true
            bool forceRefresh = searchFilter != null && searchFilter.RefreshCache;
            // A missing request or a MaxNumber of zero or less gives 300. For example MaxNumber 0
            // becomes 300, while 50 stays 50 and is sent as _count=50 for every type.
            int maxCount = searchFilter != null ? searchFilter.MaxNumber : 0; //wenn maxCount 0 ist, dann default = 300
            if (maxCount <= 0) { maxCount = 300; }

            //check to see if we already know a timestamp from HealthAppPrescription
            DateTime? cacheTimestamp = null;
            // A WassJetztDa filter item whose value parses as a date switches every load into
            // snapshot mode for that time. An unparsable value leaves live mode in place.
            if (searchFilter != null && searchFilter.HasFilterData)
            {
                var cacheTimestampObject = searchFilter.Filter.Items.Items.Find(f => f.Type == SearchFilterItemType.WassJetztDa);
                if (!cacheTimestampObject.IsEmpty && !string.IsNullOrEmpty(cacheTimestampObject.Value))
                {
                    DateTime parsedCacheTimestamp;
                    if (DateTime.TryParse(cacheTimestampObject.Value, out parsedCacheTimestamp))
                    {
                        cacheTimestamp = parsedCacheTimestamp;
                    }
                }
            }

            // Filled only when the prescription-unit load archived an expired entry. The other six
            // types then archive theirs into the same folder.
            DateTime? oldCacheTimeStampAfterRefresh = null;
            //DiGaObjects von Server holen oder Cache/Archive abfragen
            //1. HealthAppPrescription
            int secondCacheType = (int)DigaInformationObjectTypes.HealthAppPrescriptionUnits;
            // These copies carry the same values as forceRefresh, maxCount and cacheTimestamp into
            // the first load.
            bool neededRefresh = forceRefresh;
            int innerMaxCount = maxCount;
            DateTime? innerCacheTimestamp = cacheTimestamp;
            DateTime? tempCacheTimeStamp = null;
            // Loaded first and separately because its archive time, if any, is reused by all later
            // loads.
            var HealthAppPrescriptionDTO = this.GetDigaInfoObject((DigaInformationObjectTypes)secondCacheType, neededRefresh, innerMaxCount, innerCacheTimestamp, tempCacheTimeStamp);
            var healthAppPrescriptionList = HealthAppPrescriptionDTO?.DiGAObjectContents;
            // The time is shared only when the archive write succeeded. Otherwise each later type
            // picks its own folder time from its own bundle.
            if (HealthAppPrescriptionDTO != null && HealthAppPrescriptionDTO.OldObjectWasSavedOnRefresh && HealthAppPrescriptionDTO.OldCacheTimeStampAfterRefresh.HasValue)
            {
                oldCacheTimeStampAfterRefresh = HealthAppPrescriptionDTO.OldCacheTimeStampAfterRefresh;
            }
            //2. HealthApp
            DiGAObjectDTO healthAppObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthApps, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            // All remaining types use the same refresh flag, count, snapshot time and shared
            // archive time. Their order among themselves does not affect the result.
            var healthAppList = healthAppObjectDTO?.DiGAObjectContents;
            //3. HealthAppModules
            DiGAObjectDTO healthAppModuleObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthAppModules, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            var healthAppModuleList = healthAppModuleObjectDTO?.DiGAObjectContents;
            //5. HealthAppCatalogEntries
            DiGAObjectDTO healthAppCatalogEntriesObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthAppCatalogEntries, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            var healthAppCatalogEntriesList = healthAppCatalogEntriesObjectDTO?.DiGAObjectContents;
            //6. HealthAppManufacturers
            DiGAObjectDTO healthAppManufacturersObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthAppManufacturers, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            var healthAppManufacturersList = healthAppManufacturersObjectDTO?.DiGAObjectContents;
            //7. HealthAppQuestionnaires
            DiGAObjectDTO healthAppQuestionnairesObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthAppQuestionnaires, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            var healthAppQuestionnairesList = healthAppQuestionnairesObjectDTO?.DiGAObjectContents;
            //8. HealthAppQuestionnaireResponses
            DiGAObjectDTO healthAppQuestionnaireResponsesObjectDTO = GetDigaInfoObject(DigaInformationObjectTypes.HealthAppQuestionnaireResponses, forceRefresh, maxCount, cacheTimestamp, oldCacheTimeStampAfterRefresh);
            var healthAppQuestionnaireResponsesList = healthAppQuestionnaireResponsesObjectDTO?.DiGAObjectContents;

            //Liste der DiGas erstellen aus den gecachten/geholten DiGAs
            //anhand OIDentifier können dann Objekte geholt und zu einem draugPackage zusammengebaut werden
            List<DeviceDefinition> healthAppList2 = this.GetEntriesAsListe<DeviceDefinition>(healthAppList);
            // Each bundle becomes a typed list. Entries whose resource is of another type are
            // dropped, and an empty or missing bundle gives null.
            List<DeviceDefinition> healthAppModuleList2 = this.GetEntriesAsListe<DeviceDefinition>(healthAppModuleList);
            List<CatalogEntry> healthAppCatalogEntries = this.GetEntriesAsListe<CatalogEntry>(healthAppCatalogEntriesList);
            List<Organization> healthAppManufacturers = this.GetEntriesAsListe<Organization>(healthAppManufacturersList);
            List<Questionnaire> healthAppQuestionnaires = this.GetEntriesAsListe<Questionnaire>(healthAppQuestionnairesList);
            List<QuestionnaireResponse> healthAppQuestionnaireResponses = this.GetEntriesAsListe<QuestionnaireResponse>(healthAppQuestionnaireResponsesList);

            PackageDataResult searchResults = new PackageDataResult();
            // Marked as DiGA data on both the success and the error result.
            searchResults.IsDiGAData = true;
            // Prescription units drive the whole result. Without them the search ends with an
            // error result, even if the other bundles loaded.
            if (healthAppPrescriptionList != null && !healthAppPrescriptionList.entry.IsNullOrEmpty())
            {
                var resultPackages = new List<PackageData>();
                // Entries whose resource is not a ChargeItemDefinition are ignored and never
                // appear in the result.
                foreach (var entry in healthAppPrescriptionList.entry)
                {
                    var additionalDiGaData = new PackageDataDiGaData();
                    if (entry.resource.ResourceContent is ChargeItemDefinition verordnungseinheitCID)
                    {
                        additionalDiGaData.HealthAppPrescriptionUnit = verordnungseinheitCID;
                        // CacheTimestamp is the bundle-level update time and is the same for every
                        // unit. SingelEntryTimestamp is the unit's own update time.
                        additionalDiGaData.CacheTimestamp = DateTime.Parse(healthAppPrescriptionList.meta.lastUpdated.value);
                        additionalDiGaData.SingelEntryTimestamp = DateTime.Parse(verordnungseinheitCID.meta.lastUpdated.value);
                        string verordnungseinheitID = verordnungseinheitCID.id.value;
                        string ahpTitle = verordnungseinheitCID.title != null ? verordnungseinheitCID.title.value : null;
                        string deviceName = null;
                        string diGaName = null;
                        //Search for HealthAppModule
                        var referencedModule = healthAppModuleList2.Find(ham => "DeviceDefinition/" + ham.id.value == ((FHIRReference)verordnungseinheitCID.instance.extension[0].value[0]).reference.value);
                        // The module is found by exact, case-sensitive match of
                        // "DeviceDefinition/" plus the module id against the reference in the
                        // unit's first instance extension. For example module id m1 matches the
                        // reference "DeviceDefinition/m1".
                        DeviceDefinition modulesDiGa = null;
                        if (referencedModule != null)
                        {
                            additionalDiGaData.HealthAppModule = referencedModule;
                            //Search for HealthApp
                            modulesDiGa = healthAppList2.Find(diga => "DeviceDefinition/" + diga.id.value == referencedModule.parentDevice.reference.value);
                            // The app is the DeviceDefinition that the module's parentDevice
                            // reference points to, again matched case-sensitively on the full
                            // reference string.
                            if (modulesDiGa != null)
                            {
                                additionalDiGaData.HealthApp = modulesDiGa;
                                if (modulesDiGa.manufacturerReference != null)
                                {
                                    //Search for HealthAppManufacturer
                                    var diGaManufacturer = healthAppManufacturers.Find(ham => string.Compare("Organization/" + ham.id.value, modulesDiGa.manufacturerReference.reference.value, true) == 0);
                                    // The manufacturer match is case-insensitive, unlike the other
                                    // links, and uses the app's manufacturerReference.
                                    if (diGaManufacturer != null)
                                    {
                                        additionalDiGaData.HealthAppManufacturer = diGaManufacturer;
                                    }
                                }
                                //Search for HealthAppCatalogEntries
                                var diGaCatalogEntries = healthAppCatalogEntries.Find(ce => "DeviceDefinition/" + modulesDiGa.id.value == ((FHIRReference)ce.referencedItem.extension[0].value[0]).reference.value);
                                // The catalog entry is the first one whose referencedItem first
                                // extension references the app. GetDiGAStatus later reuses this
                                // value instead of searching again.
                                if (diGaCatalogEntries != null)
                                {
                                    additionalDiGaData.HealthAppCatalogEntry = diGaCatalogEntries;
                                }
                                // The response is the one whose subject references the app. Its
                                // questionnaire is found by matching the questionnaire's url to
                                // the response's questionnaire value, and both text blocks need
                                // both objects.
                                QuestionnaireResponse referencedQuestionnaireResponses = healthAppQuestionnaireResponses.Find(qu => qu.subject.reference.value == "DeviceDefinition/" + modulesDiGa.id.value);
                                if (referencedQuestionnaireResponses != null && !healthAppQuestionnaires.IsNullOrEmpty())
                                {
                                    Questionnaire referencedQuestionnaire = healthAppQuestionnaires.Find(haq => haq.url.value == referencedQuestionnaireResponses.questionnaire.value);
                                    if (referencedQuestionnaire != null)
                                    {
                                        additionalDiGaData.HealthAppQuestionnaireResponseDatenschutz = getDatenschutzString(referencedQuestionnaireResponses, referencedQuestionnaire);
                                        additionalDiGaData.HealthAppQuestionnaireResponseVersorgung = getVersorgungString(referencedQuestionnaireResponses, referencedQuestionnaire);
                                    }
                                }
                                // The app name comes from the deviceName entry typed
                                // user-friendly-name. If several exist, the last one wins.
                                foreach (FHIRGenericDoubleValue vals in modulesDiGa.deviceName)
                                {
                                    if (vals.type != null && vals.type.value == "user-friendly-name")
                                    {
                                        diGaName = vals.name != null ? vals.name.value : null;
                                    }
                                }
                            }
                            // The module name is read from the entry typed model-name, even when
                            // no app was found for the module.
                            if (referencedModule.deviceName != null)
                            {
                                foreach (FHIRGenericDoubleValue vals in referencedModule.deviceName)
                                {
                                    if (vals.type != null && vals.type.value == "model-name")
                                    {
                                        deviceName = vals.name != null ? vals.name.value : null;
                                    }
                                }
                            }
                        }

                        // Each of these names stays null when its link was not found. Search by
                        // name then only sees the names that resolved.
                        additionalDiGaData.DigaModulname = deviceName;
                        additionalDiGaData.DigaVEName = ahpTitle;
                        additionalDiGaData.DiGAName = diGaName;

                        // criteriaMetOnOneOfTerms records that at least one criterion matched.
                        // allApplicableCriteriaMet turns false when an AND-mode criterion fails
                        // without skipping the unit at once. A unit is kept only when both flags
                        // are true.
                        bool criteriaMetOnOneOfTerms = false;
                        bool allApplicableCriteriaMet = true;
                        if (searchFilter != null && !searchFilter.IsEmpty)
                        {
                            // The PCN is taken from the unit coding whose system matches the
                            // compared code-system string, ignoring case. If several codings
                            // match, the last one wins.
                            if (!searchFilter.Pcns.IsNullOrEmpty() || !string.IsNullOrEmpty(searchFilter.Pcn))
                            {
                                string currentPCN = null;
                                foreach (var pznCode in verordnungseinheitCID.code.coding)
                                {
                                    if (string.Compare(pznCode.system.value, "http://fhir.de/CodeSystem/ifa/pzn", true) == 0)
                                    {
                                        currentPCN = pznCode.code.value;
                                    }

                                }
                                // The match is either membership in Pcns or case-sensitive
                                // equality with Pcn. A failed match skips the unit in AND mode and
                                // is ignored in OR mode.
                                if (!string.IsNullOrEmpty(currentPCN) && (searchFilter.Pcns.Contains(currentPCN) || string.Compare(searchFilter.Pcn, currentPCN) == 0))
                                {
                                    criteriaMetOnOneOfTerms = true;
                                }
                                else { if (!searchFilter.UseORInsteadOfAND) { continue; } }
                            }
                            // The & on two bools evaluates like &&. The name check is a
                            // case-insensitive substring test against the unit title, module name
                            // and app name, so "sleep" matches a title "Sleep Coach".
                            if (!(searchFilter.UseORInsteadOfAND & criteriaMetOnOneOfTerms) && !string.IsNullOrEmpty(searchFilter.Name))
                            {
                                if ((!string.IsNullOrEmpty(ahpTitle) && ahpTitle.ToLower().Contains(searchFilter.Name.ToLower())) || (!string.IsNullOrEmpty(deviceName) && deviceName.ToLower().Contains(searchFilter.Name.ToLower())) || (!string.IsNullOrEmpty(diGaName) && diGaName.ToLower().Contains(searchFilter.Name.ToLower())))
                                {
                                    criteriaMetOnOneOfTerms = true;
                                }
                                else { if (!searchFilter.UseORInsteadOfAND) { continue; } }
                            }
                            if (!(searchFilter.UseORInsteadOfAND & criteriaMetOnOneOfTerms))
                            {
                                // The company name is compared with the display text of the app's
                                // manufacturerReference, not with the linked Organization's name.
                                // A unit without an app therefore never matches a company name.
                                if (!string.IsNullOrEmpty(searchFilter.CompanyName))
                                {
                                    var checkValueForCompanyName = (string)null;
                                    if (modulesDiGa != null && modulesDiGa.manufacturerReference != null && modulesDiGa.manufacturerReference.display != null)
                                    {
                                        checkValueForCompanyName = modulesDiGa.manufacturerReference.display.value;
                                    }
                                    if (!string.IsNullOrEmpty(checkValueForCompanyName) && checkValueForCompanyName.ToLower().Contains(searchFilter.CompanyName.ToLower()))
                                    {
                                        criteriaMetOnOneOfTerms = true;
                                    }
                                    else { if (!searchFilter.UseORInsteadOfAND) { continue; } }
                                }
                            }
                            if (!(searchFilter.UseORInsteadOfAND & criteriaMetOnOneOfTerms))
                            {
                                if (searchFilter.Filter != null)
                                {

                                    // Both ICD10 and FreeICD10 items are checked against the
                                    // unit's indication extensions, whose url must match exactly.
                                    var searchFilterICDandAmbulant = searchFilter.Filter.Items.GetItemsByTypes(SearchFilterItemType.ICD10, SearchFilterItemType.FreeICD10);
                                    if (!searchFilterICDandAmbulant.IsNullOrEmpty())
                                    {
                                        bool innerCriteriaMet = false;
                                        if (verordnungseinheitCID != null && verordnungseinheitCID.extension != null)
                                        {
                                            var icdDiagnosenAsExtensionCID = verordnungseinheitCID.extension.Where(ex => ex.url == "https://fhir.bfarm.de/StructureDefinition/HealthAppPrescriptionUnitIndikation").ToList();
                                            if (!icdDiagnosenAsExtensionCID.IsNullOrEmpty())
                                            {

                                                foreach (var ext in icdDiagnosenAsExtensionCID)
                                                {
                                                    foreach (var value in ext.value)
                                                    {
                                                        var codableValue = value as FHIRExtension;
                                                        var icdValue = codableValue.value.First() as FHIRCoding;
                                                        string icdCode = icdValue != null && icdValue.code != null ? icdValue.code.value : null;
                                                        string diagFreitext = icdValue != null && icdValue.display != null ? icdValue.display.value : null;
                                                        // The match is a case-insensitive substring in
                                                        // either direction, so filter "F32" matches code
                                                        // "F32.1" and filter "F32.1" matches code "F32". A
                                                        // match is recognised by a non-empty Value on the
                                                        // item Find returns.
                                                        if (!searchFilterICDandAmbulant.Find(df => df.Type == SearchFilterItemType.ICD10 && icdCode != null && (df.Value.ToLower().Contains(icdCode.ToLower()) || icdCode.ToLower().Contains(df.Value.ToLower()))).Value.IsNullOrEmpty())
                                                        {
                                                            criteriaMetOnOneOfTerms = true;
                                                            innerCriteriaMet = true;
                                                        }
                                                        // FreeICD10 items are compared with the coding's
                                                        // display text in the same two-way substring way, so
                                                        // free text can also select the unit.
                                                        if (!searchFilterICDandAmbulant.Find(df => df.Type == SearchFilterItemType.FreeICD10 && diagFreitext != null && (df.Value.ToLower().Contains(diagFreitext.ToLower()) || diagFreitext.ToLower().Contains(df.Value.ToLower()))).Value.IsNullOrEmpty())
                                                        {
                                                            criteriaMetOnOneOfTerms = true;
                                                            innerCriteriaMet = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // In AND mode a failed ICD check does not continue at
                                        // once. It clears allApplicableCriteriaMet, which drops
                                        // the unit at the end.
                                        if (!searchFilter.UseORInsteadOfAND && !innerCriteriaMet) { allApplicableCriteriaMet = false; }
                                    }
                                }
                            }
                            //zum AgeGroup der usageContext (valueCodableConcept nicht eindeutig!!), bzw extension
                            var searchFilterAgeGroup = searchFilter.Filter?.Items.GetItemsByTypes(SearchFilterItemType.AgeGroup);
                            // Age group is checked even after an OR match. It compares each "age"
                            // useContext's first coding code exactly with the filter values.
                            if (!searchFilterAgeGroup.IsNullOrEmpty())
                            {
                                bool innerCriteriaMet = false;
                                if (!verordnungseinheitCID.useContext.IsNullOrEmpty())
                                {
                                    var AgeGroupGABlaCID = verordnungseinheitCID.useContext.Where(ctx => ctx.code.code.value.ToLower() == "age").ToList();
                                    if (!AgeGroupGABlaCID.IsNullOrEmpty())
                                    {
                                        foreach (var ctx in AgeGroupGABlaCID)
                                        {
                                            var ageGroupValue = ctx.value as FHIRCodeableConcept;
                                            var ageCode = ageGroupValue != null && !ageGroupValue.coding.IsNullOrEmpty() ? ageGroupValue.coding.First().code.value : null;
                                            if (!searchFilterAgeGroup.Find(af => af.Value == ageCode).Value.IsNullOrEmpty())
                                            {
                                                criteriaMetOnOneOfTerms = true;
                                                innerCriteriaMet = true;
                                            }
                                        }
                                    }
                                }
                                // As with ICD, an AND-mode miss only clears
                                // allApplicableCriteriaMet.
                                if (!searchFilter.UseORInsteadOfAND && !innerCriteriaMet) { allApplicableCriteriaMet = false; }
                            }
                            //2.kriterium ist das DiGAStatus: in der Suchmaske wird das angegeben....
                            var searchFilterDiGAStatus = searchFilter.Filter?.Items.GetItemsByTypes(SearchFilterItemType.DiGaStatusNeu);
                            // The status filter matches when a filter value contains the catalog
                            // status as a case-sensitive substring, so a value "active,draft"
                            // accepts "active". A unit without a status is neither accepted nor
                            // rejected here.
                            if (!searchFilterDiGAStatus.IsNullOrEmpty())
                            {
                                // GetDiGAStatus also stores the catalog entry it finds in
                                // additionalDiGaData, where ExtractAllNecessaryValuesToPackage
                                // reads the sale status.
                                var currentStatus = GetDiGAStatus(modulesDiGa, additionalDiGaData, healthAppCatalogEntries);
                                if (!currentStatus.IsNullOrEmpty())
                                {
                                    if (!(searchFilterDiGAStatus.Find(af => af.Value.Contains(currentStatus)).Value.IsNullOrEmpty()))
                                    {
                                        criteriaMetOnOneOfTerms = true;
                                    }
                                    else
                                    {
                                        if (!searchFilter.UseORInsteadOfAND) allApplicableCriteriaMet = false;
                                    }
                                }
                            }
                            else
                            {
                                {
                                    // Without a status filter, a unit that isDigaValid rejects for
                                    // today is skipped in both AND and OR mode. With a status
                                    // filter, retired or out-of-period units can be returned.
                                    if (!isDigaValid(DateTime.Today, modulesDiGa, additionalDiGaData, healthAppCatalogEntries)) continue; //abgelaufende DiGA werden niemals ausgegeben!
                                }
                            }
                            // The bounds are compared directly with cent values from
                            // GetPriceComponentFromVE. Missing or unparsable bounds fall back to 0
                            // and 1000000, so by default only prices up to 10000.00 pass.
                            var searchFilterPreisgrenzen = searchFilter.Filter?.Items.GetItemsByTypes(SearchFilterItemType.WertGrenzeMin, SearchFilterItemType.WertGrenzeMax);
                            if (!searchFilterPreisgrenzen.IsNullOrEmpty())
                            {
                                bool innerCriteriaMet = false;
                                int minGrenze = 0;
                                var minGrenzeValue = searchFilterPreisgrenzen.Find(pf => pf.Type == SearchFilterItemType.WertGrenzeMin);
                                if (!string.IsNullOrEmpty(minGrenzeValue.Value)) { if (!int.TryParse(minGrenzeValue.Value, out minGrenze)) { minGrenze = 0; } }
                                int maxGrenze = 1000000;
                                var maxGrenzeValue = searchFilterPreisgrenzen.Find(pf => pf.Type == SearchFilterItemType.WertGrenzeMax);
                                if (!string.IsNullOrEmpty(maxGrenzeValue.Value)) { if (!int.TryParse(maxGrenzeValue.Value, out maxGrenze)) { maxGrenze = 1000000; } }
                                // A unit without price components fails the price check, which
                                // only matters in AND mode or when nothing else matched.
                                if (!verordnungseinheitCID.propertyGroup.priceComponent.IsNullOrEmpty())
                                {
                                    string currency;
                                    var highestPossiblePrice = GetPriceComponentFromVE(verordnungseinheitCID, "maximum-amount", out currency);
                                    string factualPriceCurrency;
                                    var factualPriceOfPackage = GetPriceComponentFromVE(verordnungseinheitCID, "publisher-price", out factualPriceCurrency);
                                    // The effective price is the lower of maximum and publisher
                                    // price when the maximum is positive, otherwise the publisher
                                    // price. For example maximum 50000 and publisher 45000 gives
                                    // 45000, while maximum 0 and publisher 45000 also gives 45000.
                                    var realPriceOfPackage = highestPossiblePrice > factualPriceOfPackage ? factualPriceOfPackage : highestPossiblePrice > 0 ? highestPossiblePrice : factualPriceOfPackage;
                                    var healthAppCatalogEntry = modulesDiGa != null ? healthAppCatalogEntries.Find(ce => "DeviceDefinition/" + modulesDiGa.id.value == ((FHIRReference)ce.referencedItem.extension[0].value[0]).reference.value) : null;
                                    // Both bounds are inclusive, so a price equal to min or max
                                    // passes.
                                    if (minGrenze <= realPriceOfPackage && maxGrenze >= realPriceOfPackage)
                                    {
                                        criteriaMetOnOneOfTerms = true;
                                        innerCriteriaMet = true;
                                    }
                                }
                                if (!searchFilter.UseORInsteadOfAND && !innerCriteriaMet) { allApplicableCriteriaMet = false; }
                            }
                        }
                        else
                        {
                            // Without any filter criteria only units isDigaValid accepts for today
                            // are kept. For the possibleDigaInteractions search type every unit is
                            // left unmatched, so that search returns an empty list.
                            if (!isDigaValid(DateTime.Today, modulesDiGa, additionalDiGaData, healthAppCatalogEntries)) continue; //abgelaufende DiGA werden niemals ausgegeben!
                            if (searchFilter != null && searchFilter.Filter != null && searchFilter.Filter.SearchType == SearchType.possibleDigaInteractions) criteriaMetOnOneOfTerms = false;
                            else criteriaMetOnOneOfTerms = true;
                        }

                        if (criteriaMetOnOneOfTerms && allApplicableCriteriaMet)
                        {
                            // Units are de-duplicated by the prescription unit id with a linear
                            // scan. The first occurrence in the bundle wins.
                            if (resultPackages.Find(existingPackage => ((FHIRResourceContent)existingPackage.AdditionalDiGaData.HealthAppPrescriptionUnit).id.value == verordnungseinheitID) == null)
                            {
                                PackageData verordnungseinheitAsPackage = ExtractAllNecessaryValuesToPackage(additionalDiGaData);
                                resultPackages.Add(verordnungseinheitAsPackage);
                            }
                        }
                    }
                }
                // Success is reported even when no unit passed the filters, in which case Data is
                // an empty list.
                searchResults.Successful = true;
                searchResults.Data = resultPackages;
            }
            else
            {
                searchResults.Error = true;
                searchResults.Exception = "No Data for Diga";
                searchResults.Successful = false;
            }
            return searchResults;
        }

        /// <summary>
        /// Builds readable text from the questionnaire item with linkId 24 and its sub-branches 65,
        /// 66 and 67, each under its own heading. Answers are matched to questions by linkId.
        /// Branch 66 only prints questions whose text starts with "Erzwingt". It returns null when
        /// either input is null and an empty string when item 24 is missing on either side.
        /// </summary>
        private string getDatenschutzString(QuestionnaireResponse referencedQuestionnaireResponses, Questionnaire referencedQuestionnaire)
        {
            if (referencedQuestionnaireResponses == null || referencedQuestionnaire == null) { return null; }
            var stringToReturn = new StringBuilder();
            var answerForLink24List = referencedQuestionnaireResponses.item.FirstOrDefault(it => it.linkId.value == "24");
            var questionForLink24List = referencedQuestionnaire.item.FirstOrDefault(it => it.linkId.value == "24");
            if (answerForLink24List != null && questionForLink24List != null)
            {
                //find right branches of lists
                var answerBranch1List = answerForLink24List.item.Where(it => it.linkId.value == "65").ToList();
                // Each branch is taken from the answer and the questionnaire separately. The code
                // only requires both sides to contain the same branch ids, not the same item
                // order.
                var questionBranch2List = questionForLink24List.item.Where(it => it.linkId.value == "65").ToList();
                var answerBranch2List = answerForLink24List.item.Where(it => it.linkId.value == "66").ToList();
                var questionBranch2_2List = questionForLink24List.item.Where(it => it.linkId.value == "66").ToList();
                var answerBranch3List = answerForLink24List.item.Where(it => it.linkId.value == "67").ToList();
                var questionBranch3List = questionForLink24List.item.Where(it => it.linkId.value == "67").ToList();

                if (!answerBranch1List.IsNullOrEmpty() && !questionBranch2List.IsNullOrEmpty())
                {
                    foreach (QuestionnaireResponseItem answer in answerBranch1List)
                    {
                        if (answer.item == null) continue;
                        // The heading is written for every answer item with sub-items, even when
                        // none of its questions match.
                        stringToReturn.AppendLine("Informationen zum Datenschutz:");
                        var matchedQuestion = questionBranch2List.Find(q => q.linkId.value == answer.linkId.value);
                        if (matchedQuestion != null)
                        {
                            foreach (var subAnswer in answer.item)
                            {
                                QuestionnaireItem matchedSubQuestion = null;
                                // Any followed by First uses the same predicate, so First cannot
                                // fail here. Unmatched sub-answers only write a debug line and are
                                // left out of the text.
                                if (matchedQuestion.item.Any(q => q.linkId.value == subAnswer.linkId.value)) matchedSubQuestion = matchedQuestion.item.First(q => q.linkId.value == subAnswer.linkId.value);
                                else System.Diagnostics.Debug.WriteLine("No Link");
                                if (matchedSubQuestion != null && subAnswer.answer != null)
                                {
                                    stringToReturn.Append("Frage: ");
                                    stringToReturn.AppendLine(matchedSubQuestion.text.value);
                                    foreach (QuestionnaireItemAnswer innerAnswer in subAnswer.answer)
                                    {
                                        // Only the first value of each answer is read. A plain
                                        // value gives "Antwort: <value>", a coding gives "Antwort:
                                        // <code> (<display>)", and any other value type adds no
                                        // line.
                                        if (innerAnswer.value[0] is FHIRGenericValue)
                                        {
                                            var genericValue = innerAnswer.value[0] as FHIRGenericValue;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.AppendLine(genericValue.value);
                                        }
                                        else if (innerAnswer.value[0] is FHIRCoding)
                                        {
                                            var codingValue = innerAnswer.value[0] as FHIRCoding;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.Append(codingValue.code.value);
                                            stringToReturn.Append(" (");
                                            stringToReturn.Append(codingValue.display.value);
                                            stringToReturn.AppendLine(")");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (!answerBranch2List.IsNullOrEmpty() && !questionBranch2_2List.IsNullOrEmpty())
                {
                    foreach (QuestionnaireResponseItem answer in answerBranch2List)
                    {
                        if (answer.item == null) continue;
                        stringToReturn.AppendLine("Informationen zur Datensicherheit:");
                        var matchedQuestion = questionBranch2_2List.Find(q => q.linkId.value == answer.linkId.value);
                        if (matchedQuestion != null)
                        {
                            foreach (var subAnswer in answer.item)
                            {
                                QuestionnaireItem matchedSubQuestion = null;
                                if (matchedQuestion.item.Any(q => q.linkId.value == subAnswer.linkId.value)) matchedSubQuestion = matchedQuestion.item.First(q => q.linkId.value == subAnswer.linkId.value);
                                else System.Diagnostics.Debug.WriteLine("No Link");
                                if (matchedSubQuestion != null && subAnswer.answer != null)
                                {
                                    // In the data-security branch, only questions whose text
                                    // starts with "Erzwingt" are included. All others are dropped
                                    // silently.
                                    if (matchedSubQuestion.text.value.StartsWith("Erzwingt"))
                                    {
                                        stringToReturn.Append("Frage: ");
                                        stringToReturn.AppendLine(matchedSubQuestion.text.value);
                                        foreach (QuestionnaireItemAnswer innerAnswer in subAnswer.answer)
                                        {
                                            if (innerAnswer.value[0] is FHIRGenericValue)
                                            {
                                                var genericValue = innerAnswer.value[0] as FHIRGenericValue;
                                                stringToReturn.Append("Antwort: ");
                                                stringToReturn.AppendLine(genericValue.value);
                                            }
                                            else if (innerAnswer.value[0] is FHIRCoding)
                                            {
                                                var codingValue = innerAnswer.value[0] as FHIRCoding;
                                                stringToReturn.Append("Antwort: ");
                                                stringToReturn.Append(codingValue.code.value);
                                                stringToReturn.Append(" (");
                                                stringToReturn.Append(codingValue.display.value);
                                                stringToReturn.AppendLine(")");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (!answerBranch3List.IsNullOrEmpty() && !questionBranch3List.IsNullOrEmpty())
                {
                    foreach (QuestionnaireResponseItem answer in answerBranch3List)
                    {
                        if (answer.item == null) continue;
                        stringToReturn.AppendLine("Zusatzanforderungen bei digitalen Gesundheitsanwendungen mit sehr hohem Schutzbedarf:");
                        var matchedQuestion = questionBranch3List.Find(q => q.linkId.value == answer.linkId.value);
                        if (matchedQuestion != null)
                        {
                            foreach (var subAnswer in answer.item)
                            {
                                QuestionnaireItem matchedSubQuestion = null;
                                if (matchedQuestion.item.Any(q => q.linkId.value == subAnswer.linkId.value)) matchedSubQuestion = matchedQuestion.item.First(q => q.linkId.value == subAnswer.linkId.value);
                                else System.Diagnostics.Debug.WriteLine("No Link");
                                if (matchedSubQuestion != null && subAnswer.answer != null)
                                {
                                    stringToReturn.Append("Frage: ");
                                    stringToReturn.AppendLine(matchedSubQuestion.text.value);
                                    foreach (QuestionnaireItemAnswer innerAnswer in subAnswer.answer)
                                    {
                                        if (innerAnswer.value[0] is FHIRGenericValue)
                                        {
                                            var genericValue = innerAnswer.value[0] as FHIRGenericValue;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.AppendLine(genericValue.value);
                                        }
                                        else if (innerAnswer.value[0] is FHIRCoding)
                                        {
                                            var codingValue = innerAnswer.value[0] as FHIRCoding;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.Append(codingValue.code.value);
                                            stringToReturn.Append(" (");
                                            stringToReturn.Append(codingValue.display.value);
                                            stringToReturn.AppendLine(")");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return stringToReturn.ToString();
        }

        /// <summary>
        /// Builds text for questionnaire item 19 and its sub-branch 59 in the same way as
        /// getDatenschutzString, under a single heading. It returns null for null inputs and an
        /// empty string when item 19 is missing.
        /// </summary>
        private string getVersorgungString(QuestionnaireResponse referencedQuestionnaireResponses, Questionnaire referencedQuestionnaire)
        {
            if (referencedQuestionnaireResponses == null || referencedQuestionnaire == null) { return null; }
            var stringToReturn = new StringBuilder();
            var answerForLink19List = referencedQuestionnaireResponses.item.FirstOrDefault(it => it.linkId.value == "19");
            var questionForLink19List = referencedQuestionnaire.item.FirstOrDefault(it => it.linkId.value == "19");
            if (answerForLink19List != null && questionForLink19List != null)
            {
                //find right branches of lists
                var answerBranch1List = answerForLink19List.item.Where(it => it.linkId.value == "59").ToList();
                var questionBranch2List = questionForLink19List.item.Where(it => it.linkId.value == "59").ToList();

                if (!answerBranch1List.IsNullOrEmpty() && !questionBranch2List.IsNullOrEmpty())
                {
                    foreach (QuestionnaireResponseItem answer in answerBranch1List)
                    {
                        if (answer.item == null) continue;
                        stringToReturn.AppendLine("Angaben zum positiven Versorgungseffekt:");
                        var matchedQuestion = questionBranch2List.Find(q => q.linkId.value == answer.linkId.value);
                        if (matchedQuestion != null)
                        {
                            foreach (var subAnswer in answer.item)
                            {
                                QuestionnaireItem matchedSubQuestion = null;
                                if (matchedQuestion.item.Any(q => q.linkId.value == subAnswer.linkId.value)) matchedSubQuestion = matchedQuestion.item.First(q => q.linkId.value == subAnswer.linkId.value);
                                else System.Diagnostics.Debug.WriteLine("No Link");
                                if (matchedSubQuestion != null && subAnswer.answer != null)
                                {
                                    stringToReturn.Append("Frage: ");
                                    stringToReturn.AppendLine(matchedSubQuestion.text.value);
                                    foreach (QuestionnaireItemAnswer innerAnswer in subAnswer.answer)
                                    {
                                        if (innerAnswer.value[0] is FHIRGenericValue)
                                        {
                                            var genericValue = innerAnswer.value[0] as FHIRGenericValue;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.AppendLine(genericValue.value);
                                        }
                                        else if (innerAnswer.value[0] is FHIRCoding)
                                        {
                                            var codingValue = innerAnswer.value[0] as FHIRCoding;
                                            stringToReturn.Append("Antwort: ");
                                            stringToReturn.Append(codingValue.code.value);
                                            stringToReturn.Append(" (");
                                            stringToReturn.Append(codingValue.display.value);
                                            stringToReturn.AppendLine(")");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return stringToReturn.ToString();
        }

        /// <summary>
        /// A unit counts as valid when its catalog status is not retired and the date lies within
        /// effectivePeriod. A missing or unparsable start or end leaves that side open. A unit
        /// without effectivePeriod is always invalid.
        /// </summary>
        private bool isDigaValid(DateTime atWhichDate, DeviceDefinition diGa, PackageDataDiGaData additionalDiGaData, List<CatalogEntry> healthAppCatalogEntries)
        {
            //Prüfe auf retired
            var retired = DiGAHasStatus("retired", diGa, additionalDiGaData, healthAppCatalogEntries);
            //Prüfe Datumsangaben
            var validPeriod = false;
            // The period is read from the unit itself, not from the app or module.
            if (additionalDiGaData != null && additionalDiGaData.HealthAppPrescriptionUnit != null && additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod != null)
            {
                DateTime? start = null;
                if (additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.start != null && !string.IsNullOrEmpty(additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.start.value))
                {
                    DateTime parsedStart;
                    if (DateTime.TryParse(additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.start.value, out parsedStart))
                    {
                        start = parsedStart;
                    }
                }
                DateTime? end = null;
                if (additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.end != null && !string.IsNullOrEmpty(additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.end.value))
                {
                    DateTime parsedEnd;
                    if (DateTime.TryParse(additionalDiGaData.HealthAppPrescriptionUnit.effectivePeriod.end.value, out parsedEnd))
                    {
                        end = parsedEnd;
                    }
                }
                // Both bounds are inclusive. With DateTime.Today as the date, an end parsed to
                // midnight of today still counts as valid.
                if (((start.HasValue && start.Value <= atWhichDate) || !start.HasValue) && ((end.HasValue && end.Value >= atWhichDate) || !end.HasValue))
                {
                    validPeriod = true;
                }
            }
            return validPeriod && !retired;
        }

        /// <summary>
        /// Compares the catalog status with the given status, ignoring case. A missing status never
        /// counts as having any status.
        /// </summary>
        private bool DiGAHasStatus(string status, DeviceDefinition diGa, PackageDataDiGaData additionalDiGaData, List<CatalogEntry> healthAppCatalogEntries)
        {
            var digaStatus = GetDiGAStatus(diGa, additionalDiGaData, healthAppCatalogEntries);
            if (string.IsNullOrEmpty(digaStatus)) return false;
            else return (string.Compare(status, digaStatus, true) == 0);
        }

        /// <summary>
        /// Returns the catalog entry's status value, or null when no entry or status exists. When
        /// the entry is not set yet and an app is known, it is looked up and stored in
        /// additionalDiGaData, so later calls and the package conversion reuse it.
        /// </summary>
        private string GetDiGAStatus(DeviceDefinition diGa, PackageDataDiGaData additionalDiGaData, List<CatalogEntry> healthAppCatalogEntries)
        {
            if (additionalDiGaData.HealthAppCatalogEntry == null && diGa != null)
            {
                var diGaCatalogEntries = healthAppCatalogEntries.Find(ce => "DeviceDefinition/" + diGa.id.value == ((FHIRReference)ce.referencedItem.extension[0].value[0]).reference.value);
                additionalDiGaData.HealthAppCatalogEntry = diGaCatalogEntries;
            }
            if (additionalDiGaData.HealthAppCatalogEntry != null)
            {
                if (additionalDiGaData.HealthAppCatalogEntry.status != null)
                {
                    return additionalDiGaData.HealthAppCatalogEntry.status.value;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the linked FHIR resources onto a PackageData. The prescription unit is read without
        /// null checks; a missing catalog entry gives the unknown sale status, a missing module or
        /// app adds no values, and the manufacturer block is skipped when none was linked.
        /// </summary>
        private PackageData ExtractAllNecessaryValuesToPackage(PackageDataDiGaData additionalDiGaData)
        {
            var newVE = new PackageData();
            // The PCN is the first coding's code whatever its system, unlike the filter, which
            // selects the coding by its system.
            newVE.PCN = additionalDiGaData.HealthAppPrescriptionUnit.code.coding[0].code.value;
            StringBuilder sb = new StringBuilder();
            sb.Append(additionalDiGaData.HealthAppPrescriptionUnit.title.value);
            newVE.Name = sb.ToString();
            newVE.Properties = new List<PackageProperty>();
            // Every package starts with an RP property. The properties added below follow in a
            // fixed order.
            newVE.Properties.Add(new PackageProperty { Code = "RP" });

            if (additionalDiGaData.HealthAppManufacturer != null)
            {
                newVE.CompanyName = additionalDiGaData.HealthAppManufacturer.name.value;
                var producer = new Producer();
                producer.City = additionalDiGaData.HealthAppManufacturer.address.city.value;
                producer.CountryCode = additionalDiGaData.HealthAppManufacturer.address.country.value;
                long parsedId;
                // The producer Id is only set when the Organization id is numeric, so non-numeric
                // ids leave the default.
                if (Int64.TryParse(additionalDiGaData.HealthAppManufacturer.id.value, out parsedId))
                {
                    producer.Id = parsedId;
                }
                producer.Name = additionalDiGaData.HealthAppManufacturer.name.value;
                producer.SortName = additionalDiGaData.HealthAppManufacturer.name.value;
                // Only the first address line becomes the street.
                producer.Street = additionalDiGaData.HealthAppManufacturer.address.line[0].value;
                producer.ZIP = additionalDiGaData.HealthAppManufacturer.address.postalCode.value;
                if (producer.CommunicationEntries == null) producer.CommunicationEntries = new List<CommunicationEntry>();
                if (additionalDiGaData.HealthAppManufacturer.contact != null)
                {
                    if (additionalDiGaData.HealthAppManufacturer.contact.telecom != null)
                    {
                        foreach (var telefon in additionalDiGaData.HealthAppManufacturer.contact.telecom)
                        {
                            // Telecom entries with system email become type E and phone becomes
                            // type T. Other systems are not copied.
                            if (telefon.system != null && telefon.system.value == "email")
                            {
                                var comeEntry = new CommunicationEntry();
                                comeEntry.Type = "E"; //EMail
                                comeEntry.TypeName = "EMail";
                                comeEntry.Entry = telefon.value.value;
                                producer.CommunicationEntries.Add(comeEntry);
                            }
                            if (telefon.system != null && telefon.system.value == "phone")
                            {
                                var comeEntry = new CommunicationEntry();
                                comeEntry.Type = "T";
                                comeEntry.TypeName = "Tel";
                                comeEntry.Entry = telefon.value.value;
                                producer.CommunicationEntries.Add(comeEntry);
                            }
                        }
                    }
                    if (additionalDiGaData.HealthAppManufacturer.contact.name != null)
                    {
                        var nameString = new StringBuilder();
                        // Given names are joined with single spaces and the family name is
                        // appended, so given "A", "B" and family "C" give the contact entry "A B
                        // C".
                        foreach (var given in additionalDiGaData.HealthAppManufacturer.contact.name.given)
                        {
                            if (nameString.Length > 0)
                            {
                                nameString.Append(" ");
                            }
                            nameString.Append(given.value);
                        }
                        if (nameString.Length > 0) { nameString.Append(" "); }
                        nameString.Append(additionalDiGaData.HealthAppManufacturer.contact.name.family.value);
                        var comeEntry = new CommunicationEntry();
                        comeEntry.Type = "N";
                        comeEntry.TypeName = "Ansprechpartner";
                        comeEntry.Entry = nameString.ToString();
                        producer.CommunicationEntries.Add(comeEntry);
                    }
                }
                newVE.Producer = producer;
            }

            // A missing catalog entry or status falls to the default, unknown case. Draft and
            // active share sale status code N, and only retired gives Z.
            switch (additionalDiGaData.HealthAppCatalogEntry?.status?.value?.ToLower())
            {
                case "draft":
                    newVE.SaleStatus = "vorläufig aufgenommen";
                    newVE.SaleStatusCode = "N";
                    break;
                case "active":
                    newVE.SaleStatus = "dauerhaft aufgenommen";
                    newVE.SaleStatusCode = "N";
                    break;
                case "retired":
                    newVE.SaleStatus = "zurückgezogen/entfernt/gestrichen";
                    newVE.SaleStatusCode = "Z";
                    break;
                default:
                    newVE.SaleStatus = "unbekannt";
                    newVE.SaleStatusCode = "u";
                    break;
            }
            //hier zuerst Grundpreis, dann Zusatzbetrag für Verbraucher berechnen
            string currency;
            // Both prices are in cents. The maximum amount only takes part when it is positive.
            var highestPossiblePrice = GetPriceComponentFromVE(additionalDiGaData.HealthAppPrescriptionUnit, "maximum-amount", out currency);
            string factualPriceCurrency;
            var factualPriceOfPackage = GetPriceComponentFromVE(additionalDiGaData.HealthAppPrescriptionUnit, "publisher-price", out factualPriceCurrency);

            if (highestPossiblePrice > 0)
            {
                // Price is the lower of the two. An additional and a patient payment are set only
                // when the publisher price exceeds the maximum. For example maximum 50000 and
                // publisher 55000 give Price 50000, FixedPrice 50000 and payments of 5000 each.
                newVE.Price = highestPossiblePrice > factualPriceOfPackage ? factualPriceOfPackage : highestPossiblePrice;
                newVE.FixedPrice = highestPossiblePrice;
                if (factualPriceOfPackage > highestPossiblePrice)
                {
                    newVE.AdditionalPayment = factualPriceOfPackage - highestPossiblePrice;
                    newVE.PatientPayment = factualPriceOfPackage - highestPossiblePrice;
                }
            }
            else
            {
                // Without a maximum amount, FixedPrice -1 marks the missing fixed price and Price
                // is the publisher price.
                newVE.Price = factualPriceOfPackage;
                newVE.AdditionalPayment = 0;
                newVE.PatientPayment = 0;
                newVE.FixedPrice = -1;
            }

            // The free-text call gives each indication on its own line. The codes-only call gives
            // codes joined by "; ", such as "F32; F33", stored as INDICATIONSSHORT.
            string indicationFreitext = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitIndikation", optionalUrlMarkerForNestedExtension: null);
            string indicationCodesOnly = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitIndikation", optionalUrlMarkerForNestedExtension: null, codesOnly: true);
            if (!string.IsNullOrEmpty(indicationFreitext))
            {
                newVE.Indication = indicationFreitext;
            }
            if (!string.IsNullOrEmpty(indicationCodesOnly))
            {
                if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
                newVE.Properties.Add(new PackageProperty("INDICATIONSSHORT", indicationCodesOnly));

            }
            string contraindicationFreitext = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitKontraindikation", optionalUrlMarkerForNestedExtension: null);
            if (!string.IsNullOrEmpty(contraindicationFreitext))
            {
                newVE.ContraIndication = contraindicationFreitext;
            }
            string anwendungsdauerFreitext = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitAnwendungsdauer", optionalUrlMarkerForNestedExtension: null);
            if (!string.IsNullOrEmpty(anwendungsdauerFreitext))
            {
                newVE.Advice = anwendungsdauerFreitext;
            }
            // Each nested part of the services extension is pulled out by its inner url marker.
            // Each value comes back with a trailing line break from AppendLine.
            string vertragsaerztlicheLeistungenOptionsOnly = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitVertragsaerztlicheLeistungen", optionalUrlMarkerForNestedExtension: "required");
            string vertragsaerztlicheLeistungenBeschreibungOnly = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitVertragsaerztlicheLeistungen", optionalUrlMarkerForNestedExtension: "description");
            string vertragsaerztlicheLeistungenExplanationOnly = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitVertragsaerztlicheLeistungen", optionalUrlMarkerForNestedExtension: "explanation");
            string vertragsaerztlicheLeistungenECBMOnly = getValuesFromStackedExtension(additionalDiGaData.HealthAppPrescriptionUnit.extension, "HealthAppPrescriptionUnitVertragsaerztlicheLeistungen", optionalUrlMarkerForNestedExtension: "ebm");
            //HealthAppPackageEBMDetails
            if (!string.IsNullOrEmpty(vertragsaerztlicheLeistungenOptionsOnly) || !string.IsNullOrEmpty(vertragsaerztlicheLeistungenBeschreibungOnly) || !string.IsNullOrEmpty(vertragsaerztlicheLeistungenExplanationOnly) || !string.IsNullOrEmpty(vertragsaerztlicheLeistungenECBMOnly))
            {
                var vertragsaerztlicheLeistungenValue = new StringBuilder();
                // Trim removes the line break before comparing. Only "true", ignoring case, gives
                // the "erforderlich" prefix; anything else gives "nicht erforderlich".
                if (string.Compare(vertragsaerztlicheLeistungenOptionsOnly.Trim(), "true", true) == 0)
                { vertragsaerztlicheLeistungenValue.Append("erforderlich: "); }
                else { vertragsaerztlicheLeistungenValue.Append("nicht erforderlich: "); }
                var addSpace = false;
                // The text is built as prefix, then EBM value, then "- " and description when both
                // exist. Because the prefix is always there, an explanation is always wrapped in
                // parentheses.
                if (!string.IsNullOrEmpty(vertragsaerztlicheLeistungenECBMOnly))
                {
                    vertragsaerztlicheLeistungenValue.Append(vertragsaerztlicheLeistungenECBMOnly);
                    vertragsaerztlicheLeistungenValue.Append(" ");
                    addSpace = true;
                }
                if (!string.IsNullOrEmpty(vertragsaerztlicheLeistungenBeschreibungOnly))
                {
                    if (addSpace)
                    {
                        vertragsaerztlicheLeistungenValue.Append("- ");
                    }
                    vertragsaerztlicheLeistungenValue.Append(vertragsaerztlicheLeistungenBeschreibungOnly);
                    vertragsaerztlicheLeistungenValue.Append(" ");
                }
                if (!string.IsNullOrEmpty(vertragsaerztlicheLeistungenExplanationOnly))
                {
                    var addParentheses = false;
                    if (vertragsaerztlicheLeistungenValue.Length > 0)
                    {
                        vertragsaerztlicheLeistungenValue.Append("(");
                        addParentheses = true;
                    }
                    vertragsaerztlicheLeistungenValue.Append(vertragsaerztlicheLeistungenExplanationOnly);
                    if (addParentheses)
                    {
                        vertragsaerztlicheLeistungenValue.Append(")");
                    }
                }
                if (vertragsaerztlicheLeistungenValue.Length > 0)
                {
                    if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
                    newVE.Properties.Add(new PackageProperty("VAELEISTUNGEN", vertragsaerztlicheLeistungenValue.ToString()));
                }

            }
            // A missing module adds no hardware values.
            FHIRExtension[] moduleExtensions = additionalDiGaData.HealthAppModule?.extension ?? new FHIRExtension[0];
            // Each hardware flag is read from the nested extension with the matching inner url.
            // Values come back with trailing line breaks, which the comparisons below strip.
            string includedOptional = getValuesFromStackedExtension(moduleExtensions, "HealthAppModuleHardware", "included");
            string optionalOptional = getValuesFromStackedExtension(moduleExtensions, "HealthAppModuleHardware", "optional");
            string requiredOptional = getValuesFromStackedExtension(moduleExtensions, "HealthAppModuleHardware", "required");
            string hardwareDescriptionOnly = getValuesFromStackedExtension(moduleExtensions, "HealthAppModuleHardware", "description");
            if (!string.IsNullOrEmpty(includedOptional) || !string.IsNullOrEmpty(optionalOptional) || !string.IsNullOrEmpty(requiredOptional))
            {
                var equipedWithText = new StringBuilder();
                var hardwareValueShort = new StringBuilder();
                var hardwareHasBeenSet = false;
                // The flags are checked in the order required, optional, included. The short text
                // joins them with no separator, so required and optional both true give
                // "erforderlichoptional". Description text is only added after at least one flag
                // was true.
                if (string.Compare(requiredOptional.Replace("\r\n", ""), "true", true) == 0)
                {
                    equipedWithText.Append("erforderlich: ");
                    hardwareValueShort.Append("erforderlich");
                    hardwareHasBeenSet = true;
                }
                if (string.Compare(optionalOptional.Replace("\r\n", ""), "true", true) == 0)
                {
                    equipedWithText.Append("optional: ");
                    hardwareValueShort.Append("optional");
                    hardwareHasBeenSet = true;
                }
                if (string.Compare(includedOptional.Replace("\r\n", ""), "true", true) == 0)
                {
                    equipedWithText.Append("enthalten: ");
                    hardwareValueShort.Append("enthalten");
                    hardwareHasBeenSet = true;
                }
                if (hardwareHasBeenSet && !string.IsNullOrEmpty(hardwareDescriptionOnly))
                {
                    equipedWithText.Append(hardwareDescriptionOnly.Replace("\r\n", ""));
                }
                if (equipedWithText.Length > 0)
                {
                    if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
                    newVE.Properties.Add(new PackageProperty("ZUSGERAETE", equipedWithText.ToString()));
                    newVE.Properties.Add(new PackageProperty("ZUSGERAETESHORT", hardwareValueShort.ToString()));
                }
            }

            // Lists the gender labels for which the unit has no gender useContext entry. Each
            // entry's first coding is compared ignoring case. A unit with only female gives
            // "Männlich; Nichtbinäre Geschlechtsidentität".
            var genderUsageContext = additionalDiGaData.HealthAppPrescriptionUnit.useContext.Where(uc => uc.code.code.value == "gender").ToList();
            if (!genderUsageContext.IsNullOrEmpty())
            {
                var genderMarkersToSet = new StringBuilder();
                var possibleGenderMarkersArray = new string[] { "male", "female", "other" };
                var codeBooks = new Dictionary<string, string>();
                codeBooks.Add("male", "Männlich");
                codeBooks.Add("female", "Weiblich");
                codeBooks.Add("other", "Nichtbinäre Geschlechtsidentität");
                foreach (var code in possibleGenderMarkersArray)
                {
                    if (genderUsageContext.Find(guc => string.Compare(((FHIRCodeableConcept)guc.value).coding[0].code.value, code, true) == 0) == null)
                    {
                        if (genderMarkersToSet.Length > 0)
                        {
                            genderMarkersToSet.Append("; ");
                        }
                        genderMarkersToSet.Append(codeBooks[code]);
                    }
                }
                if (genderMarkersToSet.Length > 0)
                {
                    if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
                    newVE.Properties.Add(new PackageProperty("GENDERMARKERS", genderMarkersToSet.ToString()));
                }
            }

            // Age groups are the display texts of each "age" useContext's first coding, joined
            // with "; ".
            var ageGroupUsageContext = additionalDiGaData.HealthAppPrescriptionUnit.useContext.Where(uc => uc.code.code.value == "age").ToList();
            if (!ageGroupUsageContext.IsNullOrEmpty()) //List not empty
            {
                var ageGroupsToSet = new StringBuilder();
                foreach (var ageGroup in ageGroupUsageContext)
                {
                    if (ageGroupsToSet.Length > 0)
                    {
                        ageGroupsToSet.Append("; ");
                    }
                    ageGroupsToSet.Append(((FHIRCodeableConcept)ageGroup.value).coding[0].display.value);
                }
                if (ageGroupsToSet.Length > 0)
                {
                    if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
                    newVE.Properties.Add(new PackageProperty("AGEGROUPS", ageGroupsToSet.ToString()));
                }
            }
            // The warning text is the nested steckbrief value of the app's HealthAppSummaries
            // extension. It is empty when no app was linked.
            string warningfreeText = getValuesFromStackedExtension(additionalDiGaData.HealthApp?.extension ?? new FHIRExtension[0], "HealthAppSummaries", "steckbrief");
            if (!string.IsNullOrEmpty(warningfreeText))
            {
                newVE.Warning = warningfreeText;
            }
            var sprachVersions = new StringBuilder();
            // Language versions are the display texts of each module language's first coding.
            // LANGVERSIONS is always added, empty when there is no module or no language.
            if (additionalDiGaData.HealthAppModule != null)
            foreach (var code in additionalDiGaData.HealthAppModule.languageCode)
            {
                if (sprachVersions.Length > 0)
                {
                    sprachVersions.Append("; ");
                }
                sprachVersions.Append(code.coding[0].display.value);
            }
            if (newVE.Properties == null) newVE.Properties = new List<PackageProperty>();
            newVE.Properties.Add(new PackageProperty("LANGVERSIONS", sprachVersions.ToString()));

            newVE.AdditionalDiGaData = additionalDiGaData;
            // HasCompleteData is set for every converted package, whatever links were missing.
            newVE.HasCompleteData = true;
            return newVE;
        }

        /// <summary>
        /// Collects values from every extension whose url ends with urlEndsWith, ignoring case.
        /// With a marker, only the first nested extension whose url equals the marker exactly is
        /// read. Without one, every value is read. codesOnly joins results with "; ", otherwise
        /// each result ends with a line break. Two indication extensions with codes F32 and F33 in
        /// codes-only mode give "F32; F33".
        /// </summary>
        private string getValuesFromStackedExtension(FHIRExtension[] extensionList, string urlEndsWith, string optionalUrlMarkerForNestedExtension = null, bool codesOnly = false)
        {
            var stringBuilder = new StringBuilder();
            //FHIR has many entries "stacked" to improve Understanding some changes that should be obvious can only be implemented as "extension"s.

            //create Extension list with values
            var currentExtensionList = extensionList.Where(ext => ext.url.EndsWith(urlEndsWith, StringComparison.InvariantCultureIgnoreCase)).ToList();

            //No extension found?
            if (!currentExtensionList.IsNullOrEmpty())
            {
                foreach (var ext in currentExtensionList)
                {
                    // Each matched extension must have at least one value, because the first one
                    // is read before the length check.
                    var FHIRExtensionValue = ext.value[0];
                    // Several values mean nested extensions. Without a marker, every one of them
                    // is turned into text and appended.
                    if (ext.value.Length > 1) //Do we deal with a stacked extensions?
                    {
                        if (!string.IsNullOrEmpty(optionalUrlMarkerForNestedExtension))
                        {
                            var stackedExt2List = ext.value.Where(element => element is FHIRExtension && ((FHIRExtension)element).url == optionalUrlMarkerForNestedExtension).ToList();
                            if (!stackedExt2List.IsNullOrEmpty())
                            {
                                var extractedInnerValue = GetFHIRExtensionInnerData(stackedExt2List[0], codesOnly);

                                if (!string.IsNullOrEmpty(extractedInnerValue))
                                {
                                    if (codesOnly)
                                    {
                                        if (stringBuilder.Length > 0)
                                        {
                                            stringBuilder.Append("; ");
                                        }
                                        stringBuilder.Append(extractedInnerValue);
                                    }
                                    else
                                    {
                                        stringBuilder.AppendLine(extractedInnerValue);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var innerValue in ext.value)
                            {
                                var extractedInnerValue = GetFHIRExtensionInnerData(innerValue, codesOnly);

                                if (!string.IsNullOrEmpty(extractedInnerValue))
                                {
                                    if (codesOnly)
                                    {
                                        if (stringBuilder.Length > 0)
                                        {
                                            stringBuilder.Append("; ");
                                        }
                                        stringBuilder.Append(extractedInnerValue);
                                    }
                                    else
                                    {
                                        stringBuilder.AppendLine(extractedInnerValue);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single value with a marker must itself be the marker extension.
                        // Otherwise this extension is skipped.
                        if (!string.IsNullOrEmpty(optionalUrlMarkerForNestedExtension))
                        {
                            var stackedExt2List = ext.value.Where(element => element is FHIRExtension && ((FHIRExtension)element).url == optionalUrlMarkerForNestedExtension).ToList();
                            if (!stackedExt2List.IsNullOrEmpty())
                            {
                                FHIRExtensionValue = stackedExt2List[0];
                            }
                            else continue;
                        }
                        var extractedValue = GetFHIRExtensionInnerData(FHIRExtensionValue, codesOnly);
                        if (!string.IsNullOrEmpty(extractedValue))
                        {
                            if (codesOnly)
                            {
                                if (stringBuilder.Length > 0)
                                {
                                    stringBuilder.Append("; ");
                                }
                                stringBuilder.Append(extractedValue);
                            }
                            else
                            {
                                stringBuilder.AppendLine(extractedValue);
                            }
                        }
                    }
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Turns one element into text. For an extension, a coding in its first value gives the
        /// code and, unless only codes are wanted, " (display) ", or the display alone when there
        /// is no code. A plain first value gives that value. A duration gives "value unit". Any
        /// other element gives an empty string. For example code F32 with a display gives "F32
        /// (&lt;display&gt;) " with a trailing space.
        /// </summary>
        private string GetFHIRExtensionInnerData(FHIRElement currentElement, bool getCodesOnly)
        {
            var retValue = new StringBuilder();

            if (currentElement is FHIRExtension)
            {
                var extension = currentElement as FHIRExtension;
                if (extension != null)
                {
                    if (extension.value[0] is FHIRCoding)
                    {
                        var coding = extension.value[0] as FHIRCoding;
                        if (coding != null)
                        {
                            if (retValue.Length > 0)
                            {
                                retValue.Append("; ");
                            }
                            bool hasAppendCodingMarker = false;
                            if (coding.code != null && !string.IsNullOrEmpty(coding.code.value))
                            {
                                retValue.Append(coding.code.value);
                                hasAppendCodingMarker = true;
                            }
                            if (!getCodesOnly)
                            {
                                if (coding.display != null && !string.IsNullOrEmpty(coding.display.value))
                                {
                                    if (hasAppendCodingMarker)
                                    {
                                        retValue.Append(" (");
                                    }
                                    retValue.Append(coding.display.value);
                                    if (hasAppendCodingMarker)
                                    {
                                        retValue.Append(") ");
                                    }
                                }
                            }
                        }
                    }
                    else if (extension.value[0] is FHIRGenericValue)
                    {
                        retValue.Append(((FHIRGenericValue)extension.value[0]).value);
                    }
                }
            }
            else if (currentElement is FHIRDuration)
            {
                var duration = currentElement as FHIRDuration;
                if (duration != null)
                {
                    retValue.Append(duration.value.value);
                    retValue.Append(" ");
                    retValue.Append(duration.unit.value);
                }
            }
            return retValue.ToString();
        }

        /// <summary>
        /// Returns the price of the first price component whose lower-cased first coding code
        /// equals codeType, in cents, and its currency. codeType must be given in lower case to
        /// match. Parse failures, missing parts and thrown exceptions give 0, and the currency
        /// falls back to "€".
        /// </summary>
        private int GetPriceComponentFromVE(ChargeItemDefinition verordnungseinheit, string codeType, out string currencyString)
        {
            if (string.IsNullOrEmpty(codeType) || verordnungseinheit == null)
            {
                currencyString = "€";
                return 0;
            }
            else
            {
                int priceInCents = 0;
                currencyString = "€";

                try
                {
                    var priceComponents = verordnungseinheit.propertyGroup.priceComponent.Where(pc => pc.code.coding[0].code.value.ToLower() == codeType).ToList();
                    if (priceComponents.IsNullOrEmpty())
                    {
                        currencyString = "€";
                        return 0;
                    }
                    if (!string.IsNullOrEmpty(priceComponents[0].amount.value.value))
                    {
                        decimal parsedValue;
                        // The amount is parsed with the invariant culture, so "479.5" becomes
                        // 47950 cents. Math.Round defaults to rounding half to even, so 0.125
                        // gives 12.
                        if (!decimal.TryParse(priceComponents[0].amount.value.value, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedValue))
                        {
                            priceInCents = 0;
                        }
                        else
                        {
                            priceInCents = (int)Math.Round(parsedValue * 100);
                        }
                        // The currency is only taken from the component when an amount string
                        // exists. Otherwise it stays "€".
                        currencyString = priceComponents[0].amount.currency.value;
                    }
                }
                catch (Exception)
                {
                    if (string.IsNullOrEmpty(currencyString)) currencyString = "€";
                    priceInCents = 0;
                }
                if (string.IsNullOrEmpty(currencyString)) currencyString = "€";
                return priceInCents;
            }
        }

        /// <summary>
        /// Returns the resources of type T in bundle order, or null when the bundle is missing or
        /// has no entries. An entry that throws is written to the debug output and skipped.
        /// </summary>
        private List<T> GetEntriesAsListe<T>(FHIRBundle fhirListe) where T : FHIRResourceContent
        {
            if (fhirListe != null && !fhirListe.entry.IsNullOrEmpty())
            {
                var HealthAppList = new List<T>();
                foreach (var entry in fhirListe.entry)
                {
                    try
                    {
                        if (entry.resource != null && entry.resource.ResourceContent as T != null)
                        {
                            HealthAppList.Add(entry.resource.ResourceContent as T);
                        }
                    }
                    catch (Exception e) { System.Diagnostics.Debug.Write(e.Message); }
                }
                return HealthAppList;
            }
            else return null;
        }

        #region IDisposable Support
        /// <summary>
        /// Runs once, guarded by _IsDisposed. It suppresses finalization of this instance and
        /// triggers a full garbage collection.
        /// </summary>
        public void Dispose()
        {
            if (!_IsDisposed)
            {
                GC.SuppressFinalize(this);
                GC.Collect();
                _IsDisposed = true;
            }
        }
        /// <summary>
        /// Reaches Dispose only when it was never called explicitly, since Dispose suppresses this
        /// finalizer.
        /// </summary>
        ~DiGaService()
        {
            Dispose();
        }
        #endregion
    }
}
