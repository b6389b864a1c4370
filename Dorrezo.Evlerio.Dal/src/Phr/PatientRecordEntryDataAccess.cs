using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Reflection;

using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HAContract;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.MD;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TakingPlan;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Dal.Allergy;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.DynForms;
using Dorrezo.Evlerio.Dal.EmergencyManagement;
using Dorrezo.Evlerio.Dal.Forms;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Dal.HypertoniaDocumentation;
using Dorrezo.Evlerio.Dal.OBVINOR;
using Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft;
using Dorrezo.Evlerio.Dal.Lab;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.Medication;
using Dorrezo.Evlerio.Dal.Mutterpass;
using Dorrezo.Evlerio.Dal.Ops;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.Vaccination;
using Dorrezo.Evlerio.Dal.WoundDocumentation;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
using System.IO;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Dal.Phr
{
    /// <summary>
    /// Implementierung aller DAL-Funktionen, die mit dem Medical-Record und deren Eintragstypen zusammenhängt.
    /// </summary>
    public class PatientRecordEntryDataAccess
    {
        #region Fields
        DbContext _Context = null;
        #endregion

        #region Methods

        ///<summary>
        /// Lädt den Dateiarchivpfad.
        /// Reihenfolge: <br/>
        /// 1. Der Kostenträger <br/>
        /// 2. Die .Config-Datei <br/>
        /// 3. Das Arbeitsverzeichnis
        ///</summary>
        ///<returns></returns>
        public string GetFileArchivePath(long costCenterId, long entryId, long entryFileId)
        {
            // Only a file id given: read the entry id from the file row. Read() is not checked, so
            // an unknown file id fails when the field is read.
            if (costCenterId <= 0 && entryId <= 0 && entryFileId > 0)
            {
                using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetEntryFileById"))
                {
                    command.AddInParameter("@IdEntryFile", DbType.Int64, entryFileId);
                    using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                    {
                        reader.Read();
                        DataReaderHelper helper = new DataReaderHelper(reader);
                        entryId = helper.GetInt64("IdPatientRecordEntry");
                        reader.Close();
                    }
                }
            }

            // Same pattern one level up: the entry row supplies the cost center.
            if (costCenterId <= 0 && entryId > 0)
            {
                using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryById"))
                {
                    command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entryId);
                    PatientRecordEntry entry = new PatientRecordEntry();
                    using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                    {
                        reader.Read();
                        DataReaderHelper helper = new DataReaderHelper(reader);
                        costCenterId = helper.GetInt64("CostCenterId");
                        reader.Close();
                    }
                }
            }

            string fileArchivePath = String.Empty;
            try
            {
                // Any failure (unknown cost center, lookup error) falls through to the config and
                // default folder instead of throwing.
                CostCenter cc = CostCenter.FindByID(costCenterId);
                string loFileArchivePath = cc.FileArchivePath;
                if (!string.IsNullOrEmpty(loFileArchivePath))
                {
                    fileArchivePath = loFileArchivePath;
                }
            }
            catch
            {
                fileArchivePath = string.Empty;
            }

            if (string.IsNullOrWhiteSpace(fileArchivePath))
            {
                // Default folder name, relative to the application directory, used when neither
                // the cost center nor the "PhrFileFolder" setting supplies a path.
                fileArchivePath = "PhrAttachments";
                AppSettingsReader reader = new AppSettingsReader();
                // AppSettingsReader.GetValue throws when the key is missing. The default folder is
                // kept in that case.
                string directoryPath = null;
                try
                {
                    directoryPath = (string)reader.GetValue("PhrFileFolder", typeof(string));
                }
                catch (InvalidOperationException)
                {
                }

                if (!string.IsNullOrWhiteSpace(directoryPath))
                {
                    fileArchivePath = directoryPath;
                }
            }

            // check if the file archive is a relative path. if this is the case, we append the root server folder of the Arbeitsverzeichnis
            string fileArchiveAbsPath;
            if (Path.IsPathRooted(fileArchivePath))
            {
                fileArchiveAbsPath = fileArchivePath;
            }
            else
            {
                // Assembly.GetEntryAssembly() is null when there is no managed entry assembly, for
                // example in some hosted processes, so relative paths need a regular executable.
                fileArchiveAbsPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), fileArchivePath);
            }


            if (!Directory.Exists(fileArchiveAbsPath))
            {
                // Verzeichnis bzw. Laufwerksbuchstabe existiert nicht mehr!
                // einfach neu anlegen!
                try
                {
                    Directory.CreateDirectory(fileArchiveAbsPath);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("Could not create Archiv-Directory {0}: {1}", fileArchiveAbsPath, ex.Message));
                }
            }

            return fileArchiveAbsPath;
        }

        /// <summary>
        /// Read from the config file on every access. Missing, invalid or non-positive values give
        /// 200.
        /// </summary>
        private static int _ThumbWidth
        {
            get
            {
                int size = 200;
                try
                {
                    AppSettingsReader reader = new AppSettingsReader();
                    object sizeObj = reader.GetValue("ThumbWidth", typeof(int));
                    if (sizeObj != null && (int)sizeObj > 0)
                    {
                        size = (int)sizeObj;
                    }
                }
                catch { } // not set in config, takes 200 as default than

                return size;
            }

        }

        private static int _ThumbHeight
        {
            get
            {
                int size = 200;
                try
                {
                    AppSettingsReader reader = new AppSettingsReader();
                    object sizeObj = reader.GetValue("ThumbHeight", typeof(int));
                    if (sizeObj != null && (int)sizeObj > 0)
                    {
                        size = (int)sizeObj;
                    }
                }
                catch { } // not set in config, takes 200 as default than

                return size;
            }

        }

        /// <summary>
        /// Values outside 1..100 are ignored and the default 75 is used.
        /// </summary>
        private static int _ThumbJpgQuality
        {
            get
            {
                int quality = 75;
                try
                {
                    AppSettingsReader reader = new AppSettingsReader();
                    object values = reader.GetValue("ThumbJpgQuality", typeof(int));
                    if (values != null && (int)values > 0 && (int)values <= 100)
                    {
                        quality = (int)values;
                    }
                }
                catch
                {
                    // not set in config, takes 75 as default than
                }

                return quality;
            }

        }


        #endregion Constructors

        #region constructors

        /// <summary>
        /// A null context is rejected up front, because every method uses it.
        /// </summary>
        public PatientRecordEntryDataAccess(DbContext context)
        {
            if (context == null)
                throw new ArgumentException("dbcontext");
            _Context = context;
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Löscht einen Eintrag in der Patientenaktie
        /// </summary>
        /// <param name="entryId">ID des Eintrags</param>
        /// <returns></returns>
        public void DeleteEntry(long entryId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeletePatientRecordEntryAndDependents"))
            {
                command.AddInParameter("IdEntry", DbType.Int64, entryId);
                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// The entry type is passed as Int16, so the enum values must fit in a short.
        /// </summary>
        public void DeleteEntryByDetailId(long entryDetailId, SystemEntryType set)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeletePatientRecordEntryAndDependentsByDetailId"))
            {
                command.AddInParameter("EntryDetailId", DbType.Int64, entryDetailId);
                command.AddInParameter("SystemType", DbType.Int16, (int)set);
                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Einen Patientenaktieneintrag laden
        /// </summary>
        /// <param name="patientRecordEntryId"></param>
        /// <returns></returns>
        public PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId)
        {
            if (patientRecordEntryId <= 0)
                throw new ArgumentException(SR.DataAccess_IDZero, "idPatientRecordEntry");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryById"))
            {
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, patientRecordEntryId);
                PatientRecordEntry entry = new PatientRecordEntry();
                long idEntryType;
                long idEntryDetail;
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    reader.Read();
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    try
                    {
                        idEntryType = helper.GetInt64("IdEntryType");
                        idEntryDetail = helper.GetInt64("IdEntryDetail");
                        entry.IdEntry = helper.GetInt64("IdEntry");
                        entry.PatientId = helper.GetInt64("PatientID");
                        entry.TimeInserted = helper.GetDateTime("TimeInserted", DateTime.Now);
                        entry.TimeUpdated = helper.GetDateTime("TimeUpdated", DateTime.Now);
                        entry.UserId = helper.GetInt64("UserUpdated");
                        entry.ColorMarkerWrapper = helper.GetInt32("ColorMarker", -1);
                        entry.ThirdPartyId = helper.GetString("ThirdPartyId", String.Empty);
                        entry.ThirdPartyIdPxs = helper.GetString("ThirdPartyIdPxs", String.Empty);
                        entry.IsImportedFromPrg = helper.GetBoolean("IsImportedFromPrg", false);
                        entry.ExportStatusToPrg = (PrgExportStatus)helper.GetInt32("ExportStatusToPrg", 0);
                        entry.DetailTextShort = helper.GetString("DetailTextShort", String.Empty);
                        entry.DetailText = helper.GetString("DetailTextLong", String.Empty);
                        entry.OrgDetailTextShort = helper.GetString("DetailTextShort", String.Empty);
                        entry.OrgDetailText = helper.GetString("DetailTextLong", String.Empty);
                        entry.CostCenterId = helper.GetInt64("CostCenterId");
                        entry.CareProviderId = helper.GetInt64("CareProviderId", -1);
                        entry.AccountingMode = (AccountingMode)Convert.ToInt32(helper.GetByte("AbrechnungsArt", 0));
                        entry.ReadOnly = helper.GetBoolean("ReadOnly", false);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }

                // EntryType laden
                EntryTypeDataAccess dac = new EntryTypeDataAccess(_Context);
                // entry.EntryType is needed for its SystemEntryType in the next step. If it is
                // null, the NullReferenceException is caught below and the detail stays empty.
                entry.EntryType = dac.GetEntryTypeById(idEntryType);

                // PatientRecordEntryDetail laden
                try
                {
                    entry.EntryDetail = GetEntryDetail(entry, idEntryDetail, entry.EntryType.SystemEntryType);
                }
                catch (Exception e)
                {
                    string meldung = e.Message;
                }

                // Die angehängten Diagnosen finden
                FillAttachedScheinDiagnoses(entry);

                return entry;
            }
        }

        /// <summary>
        /// The result has the same length and order as ids. Ids that do not resolve give null
        /// slots, and an id &lt;= 0 throws.
        /// </summary>
        public PatientRecordEntry[] GetPatientRecordEntriesByIds(long[] ids)
        {
            PatientRecordEntry[] entries = new PatientRecordEntry[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                entries[i] = GetPatientRecordEntryById(ids[i]);
            return entries;
        }

        /// <summary>
        /// Holt den ersten PatientRecordEntry mit der angegebenen IdEntryDetail.
        /// </summary>
        ///<returns>PatientRecordEntry wenn gefunden - ansonsten null.</returns>
        public PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType)
        {
            if (entryDetailId <= 0)
                throw new ArgumentException(SR.DataAccess_IDZero, "idEntryDetail");
            PatientRecordEntry entry = null;
            long idEntryType = new EntryTypeDataAccess(_Context).GetEntryTypeBySystemEntryType(systemEntryType).IdEntryType;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryByIDEntryDetail"))
            {
                command.AddInParameter("IDEntryDetail", DbType.Int64, entryDetailId);
                command.AddInParameter("IDEntryType", DbType.Int64, idEntryType);
                entry = new PatientRecordEntry();
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    entry = GetPatientRecordEntryData(helper);
                }

                // EntryType laden
                EntryTypeDataAccess dac = new EntryTypeDataAccess(_Context);
                entry.EntryType = dac.GetEntryTypeById(idEntryType);

                // PatientRecordEntryDetail laden
                entry.EntryDetail = GetEntryDetail(entry, entryDetailId, entry.EntryType.SystemEntryType);

            }

            // Die angehängten Diagnosen finden
            FillAttachedScheinDiagnoses(entry);

            return entry;
        }

        /// <summary>
        /// Holt alle PatientRecordEntry's mit der angegebenen IdEntryDetail.
        /// </summary>
        ///<returns>Array mit Einträgen.</returns>
        public PatientRecordEntry[] GetPatientRecordEntriesByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType)
        {
            if (entryDetailId <= 0)
                throw new ArgumentException(SR.DataAccess_IDZero, "idEntryDetail");
            List<PatientRecordEntry> l = new List<PatientRecordEntry>();
            long idEntryType = new EntryTypeDataAccess(_Context).GetEntryTypeBySystemEntryType(systemEntryType).IdEntryType;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryByIDEntryDetail"))
            {
                command.AddInParameter("IDEntryDetail", DbType.Int64, entryDetailId);
                command.AddInParameter("IDEntryType", DbType.Int64, idEntryType);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    PatientRecordEntry entry = new PatientRecordEntry();
                    while (reader.Read())
                    {
                        entry = GetPatientRecordEntryData(helper);
                        l.Add(entry);
                    }
                }

                foreach (PatientRecordEntry item in l)
                {
                    // EntryType laden
                    EntryTypeDataAccess dac = new EntryTypeDataAccess(_Context);
                    item.EntryType = dac.GetEntryTypeById(idEntryType);

                    // PatientRecordEntryDetail laden
                    item.EntryDetail = GetEntryDetail(item, entryDetailId, item.EntryType.SystemEntryType);
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// Einen Eintrag in der Patientenaktei speichern.
        /// </summary>
        /// <param name="entry">Der Patientenaktei-Eintrag.</param>
        /// <returns>Id des Patientenaktei-Eintrags (falls ein neuer angelegt wurde) und Id des Detail-Eintrags (falls auch ein neuer angelegt wurde).</returns>
        public long[] SaveEntry(PatientRecordEntry entry)
        {
            long[] ret = new long[2];

            if (entry == null)
                throw new ArgumentNullException("entry");

            if (entry.IdEntry < 0)
            {
                ret = InsertPatientRecordEntry(entry);
            }
            else
            {
                UpdatePatientRecordEntry(entry);
                ret[0] = entry.IdEntry;
                // On update the detail id comes from the object. On insert it is never filled in.
                if (entry.EntryDetail != null)
                    ret[1] = entry.EntryDetail.IdDetail;
            }

            // Alle FileEntries in die Datenbank speichern
            long[] ids = SaveEntryFiles(entry);

            // Verknüpfte Diagnosen speichern
            SaveAttachedDiagnosis(entry);

            long[] retVal = new long[ret.Length + ids.Length];
            ret.CopyTo(retVal, 0);
            ids.CopyTo(retVal, ret.Length);

            return retVal;
        }

        /// <summary>
        /// Liest Einträge in der Patientenaktei via TimeInserted.
        /// </summary>
        /// <param name="timeInserted">Einfügezeitpunkt des Eintrags.</param>
        /// <param name="patientId">ID des Patienten.</param>
        /// <returns>PatientRecordEntry mit dem angegebenen Einfügezeitpunkt.</returns>
        public PatientRecordEntry GetPatientRecordEntryByTimeInserted(DateTime timeInserted, long patientId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryByTimeInserted"))
            {
                command.AddInParameter("TimeInserted", DbType.DateTime, timeInserted);
                command.AddInParameter("IdPatient", DbType.Int64, patientId);
                PatientRecordEntry entry;
                long idEntryType;
                long idEntryDetail;
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    if (!reader.Read())
                        return null;
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    idEntryType = helper.GetInt64("IdEntryType");
                    idEntryDetail = helper.GetInt64("IdEntryDetail");
                    entry = GetPatientRecordEntryData(helper);
                }

                // EntryType laden
                EntryTypeDataAccess dac = new EntryTypeDataAccess(_Context);
                entry.EntryType = dac.GetEntryTypeById(idEntryType);

                // PatientRecordEntryDetail laden
                entry.EntryDetail = GetEntryDetail(entry, idEntryDetail, entry.EntryType.SystemEntryType);

                return entry;
            }
        }

        /// <summary>
        /// Liest Einträge in der Patientenaktei via TimeInserted und PatientID
        /// </summary>
        /// <param name="timeInserted"></param>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public PatientRecordEntry[] GetPatientRecordEntriesByTimeInserted(object timeInserted, object patientId)
        {
            PatientRecordEntry entry = null;
            List<PatientRecordEntry> Entries = new List<PatientRecordEntry>();
            List<long[]> detailIds = new List<long[]>();
            long idEntryType;
            long idEntryDetail;
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPatientRecordEntryByTimeInserted"))
            {
                command.AddInParameter("TimeInserted", DbType.DateTime, timeInserted);
                command.AddInParameter("IdPatient", DbType.Int64, patientId);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        entry = new PatientRecordEntry();
                        idEntryType = helper.GetInt64("IdEntryType");
                        idEntryDetail = helper.GetInt64("IdEntryDetail");
                        entry.IdEntry = helper.GetInt64("IdEntry");
                        entry.PatientId = helper.GetInt64("PatientID");
                        entry.TimeInserted = helper.GetDateTime("TimeInserted", DateTime.Now);
                        entry.TimeUpdated = helper.GetDateTime("TimeUpdated", DateTime.Now);
                        entry.UserId = helper.GetInt64("UserUpdated");
                        entry.ColorMarkerWrapper = helper.GetInt32("ColorMarker", -1);
                        entry.ThirdPartyId = helper.GetString("ThirdPartyId", String.Empty);
                        entry.ThirdPartyIdPxs = helper.GetString("ThirdPartyIdPxs", String.Empty);
                        entry.DetailTextShort = helper.GetString("DetailTextShort", String.Empty);
                        entry.DetailText = helper.GetString("DetailTextLong", String.Empty);
                        entry.OrgDetailTextShort = helper.GetString("DetailTextShort", String.Empty);
                        entry.OrgDetailText = helper.GetString("DetailTextLong", String.Empty);
                        entry.CostCenterId = helper.GetInt64("CostCenterId");
                        entry.CareProviderId = helper.GetInt64("CareProviderId", -1);
                        entry.AccountingMode = (AccountingMode)Convert.ToInt32(helper.GetByte("AbrechnungsArt", 0));
                        entry.ReadOnly = helper.GetBoolean("ReadOnly", false);

                        Entries.Add(entry);
                        detailIds.Add(new long[] { idEntryType, idEntryDetail });
                    }
                }

                for (int i = 0; i < Entries.Count; i++)
                {
                    // EntryType laden
                    EntryTypeDataAccess dac = new EntryTypeDataAccess(_Context);
                    Entries[i].EntryType = dac.GetEntryTypeById(detailIds[i][0]);

                    // PatientRecordEntryDetail laden
                    Entries[i].EntryDetail = GetEntryDetail(Entries[i], detailIds[i][1], Entries[i].EntryType.SystemEntryType);
                }
                return Entries.ToArray();
            }
        }

        /// <summary>
        /// Ermöglicht das filtern der Patientenaktie auf Basis verschiedener Kriterien
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public DataSet FilterAllEntries(PatientRecordEntryRequest r)
        {
            List<int> excludedTypes = new List<int>();

            // Nicht alle Typen sind für alle Client-Typen relevant.
            switch (r.ClientType)
            {
                case AppClientType.LilyMac:
                    break;
                case AppClientType.LilyMobile:
                    excludedTypes.Add((int)SystemEntryType.Mutterpass);
                    excludedTypes.Add((int)SystemEntryType.Kinderuntersuchungsheft);
                    excludedTypes.Add((int)SystemEntryType.WoundDocumentation);
                    break;
                case AppClientType.LilyWin:
                    excludedTypes.Add((int)SystemEntryType.Kinderuntersuchungsheft);
                    excludedTypes.Add((int)SystemEntryType.WoundDocumentation);
                    break;
            }

            // auswählbare Datentypen ermitteln
            if (r.IncludeTypes != null && r.IncludeTypes.Count > 0)
            {
                foreach (SystemEntryType i in Enum.GetValues(typeof(SystemEntryType)))
                {
                    if (!r.IncludeTypes.Contains(i))
                    {
                        if (!excludedTypes.Contains((int)i))
                            excludedTypes.Add((int)i);
                    }
                    else if (r.IncludeTypes.Contains(i))
                    {
                        if (excludedTypes.Contains((int)i))
                            excludedTypes.Remove((int)i);
                    }
                }
            }
            else if (r.ExcludeTypes != null && r.ExcludeTypes.Count > 0)
            {
                foreach (SystemEntryType i in r.ExcludeTypes)
                {
                    if (!excludedTypes.Contains((int)i))
                        excludedTypes.Add((int)i);
                }
            }

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_FilterAllEntries2"))
            {
                command.AddInParameter("IdPatient", DbType.Int64, r.PatientId);
                command.AddInParameter("AccountingMode", DbType.Int32, (int)r.AccountingMode);
                command.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
                // The exclusion list is passed as XML for the procedure to parse. An empty list
                // means nothing is excluded.
                command.AddInParameter("ExcludedTypes", DbType.Xml, ContainerTools.SerializeObjectToXml(excludedTypes.ToArray()));
                command.AddInParameter("LastXMonth", DbType.Int32, r.LastXMonth);
                command.AddInParameter("PatientName", DbType.String, r.PatientName);
                command.AddInParameter("PatientNumber", DbType.String, r.PatientNumber);
                command.AddInParameter("UserId", DbType.Int64, r.UserId);
                // From and Until are sent only when set, so the procedure's own defaults apply
                // otherwise.
                if (r.From.HasValue)
                    command.AddInParameter("From", DbType.DateTime, r.From);
                if (r.Until.HasValue)
                    command.AddInParameter("Until", DbType.DateTime, r.Until);

                // execute the sproc
                DataSet ds = _Context.ExecuteDataSet(command);

                // Extra columns filled below. They must exist before the per-row loop writes them.
                ds.Tables[0].Columns.Add("Col", typeof(int));
                ds.Tables[0].Columns.Add("ColorMarkerShow");
                ds.Tables[0].Columns.Add("Schein", typeof(string));
                ds.Tables[0].Columns.Add("StyleHint", typeof(int));

                DataColumn[] col = new DataColumn[1];
                col[0] = ds.Tables["Table"].Columns["IDEntry"];
                // The primary keys must be set before the relations are added. Duplicate IDEntry
                // or IDEntryFile values make this assignment throw.
                ds.Tables["Table"].PrimaryKey = col;
                DataColumn[] col2 = new DataColumn[1];
                col2[0] = ds.Tables["Table1"].Columns["IDEntryFile"];
                ds.Tables["Table1"].PrimaryKey = col2;

                try
                {
                    // Removing the columns is best-effort. If the first column is missing, the
                    // second is not tried either.
                    ds.Tables["Table2"].Columns.Remove("IsImportedFromLifeSensor");
                    ds.Tables["Table2"].Columns.Remove("ExportStatusToLifeSensor");
                }
                catch (Exception ex)
                {
                    // Nicht jede Datenbankverbindung liefert diese Spalten.
                    Debug.Write(ex.Message);
                }

                // The first relation added gets the default name "Relation1", which the loop below
                // uses to find attachments. Adding relations in a different order changes that
                // name.
                ds.Relations.Add(ds.Tables["Table"].Columns["IDEntry"], ds.Tables["Table1"].Columns["IDPatientRecordEntry"]);
                ds.Relations.Add(ds.Tables["Table"].Columns["IDEntry"], ds.Tables["Table2"].Columns["IdPatientRecordEntry"]);

                Dictionary<long, KeyValuePair<long, ScheinType>> ht = new Dictionary<long, KeyValuePair<long, ScheinType>>();
                Dictionary<long, int> htHint = new Dictionary<long, int>();
                // Table 3 maps entry id to schein id, schein type and an optional style hint. Rows
                // without a schein id are skipped. A duplicate entry id makes Dictionary.Add
                // throw. A null hint in the fourth column becomes style 1.
                foreach (DataRow dr in ds.Tables[3].Rows)
                {
                    if (!dr.IsNull(1))
                    {
                        ht.Add((long)dr[0], new KeyValuePair<long, ScheinType>((long)dr[1], (ScheinType)dr[2]));

                        if (dr.ItemArray.Length == 4)
                        {
                            // A DBNull cell is read as a missing hint.
                            int? hint = dr.IsNull(3) ? null : (int?)dr[3];
                            if (!hint.HasValue)
                            {
                                htHint.Add((long)dr[0], 1);
                            }
                            else
                            {
                                htHint.Add((long)dr[0], hint.Value);
                            }
                        }
                    }
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    long id = (long)dr["IdEntry"];
                    if (ht.ContainsKey(id))
                    {
                        KeyValuePair<long, ScheinType> kpv = ht[id];
                        string scheintyp = null;
                        switch (kpv.Value)
                        {
                            case ScheinType.Ambulant:
                                scheintyp = SR.AmbulanteBehandlungShort;
                                break;
                            case ScheinType.Ueberweisung:
                                scheintyp = SR.UeberweisungShort;
                                break;
                            case ScheinType.Belegaerztlich:
                                scheintyp = SR.BelegaertzlicheBehandlungShort;
                                break;
                            case ScheinType.Notfall:
                                scheintyp = SR.NotfallShort;
                                break;
                            case ScheinType.Privatschein:
                                scheintyp = SR.PrivatScheinShort;
                                break;
                            case ScheinType.IGel:
                                scheintyp = SR.IGelScheinShort;
                                break;
                            case ScheinType.Kostenerstattung:
                                scheintyp = SR.KostenerstattungShort;
                                break;
                            case ScheinType.BG:
                                scheintyp = SR.BGScheinShort;
                                break;
                            case ScheinType.Communication:
                                scheintyp = SR.CommunicationScheinShort;
                                break;
                            case ScheinType.IV:
                                scheintyp = SR.IvScheinShort;
                                break;
                            case ScheinType.KostenerstattungBelege:
                                scheintyp = SR.KostenerstattungShort;
                                break;
                        }

                        // Example: an ambulatory schein with id 4711 is shown as "<short label>
                        // (4711)". Types not listed give an empty label, for example " (4711)".
                        scheintyp = scheintyp + " (" + kpv.Key + ")";
                        dr["Schein"] = scheintyp;
                        dr["Col"] = Convert.ToInt32(dr["ColorMarker"], CultureInfo.InvariantCulture);
                        // The "week" and "HasAttachments" columns must come from the procedure.
                        // They are not added here.
                        dr["week"] = this.CalcWeekOfYear((DateTime)dr["TimeInserted"]);

                        if (dr.GetChildRows("Relation1").Length > 0)
                        {
                            dr["HasAttachments"] = 1;
                        }
                    }
                    else
                    {
                        dr["Schein"] = SR.NoSchein;
                        dr["Col"] = Convert.ToInt32(dr["ColorMarker"], CultureInfo.InvariantCulture);
                        dr["week"] = this.CalcWeekOfYear((DateTime)dr["TimeInserted"]);

                        if (dr.GetChildRows("Relation1").Length > 0)
                        {
                            dr["HasAttachments"] = 1;
                        }
                    }

                    // StyleHint, die je Case gesetzt wurden, sofern vorhanden hinzufügen.
                    if (htHint.ContainsKey(id))
                    {
                        dr["StyleHint"] = htHint[id];
                    }
                    else
                    {
                        dr["StyleHint"] = 1;
                    }
                }

                // Accepts the computed values, so the returned table has no pending row changes.
                ds.Tables[0].AcceptChanges();
                ds.Tables.Remove(ds.Tables[3]);
                return ds;
            }
        }

        /// <summary>
        /// Ermittelt Kalenderwoche und Jahr eines Datums im Format "KW/Jahr".
        /// </summary>
        /// <param name="date">Zu ermittelndes Datum.</param>
        /// <returns>Kalenderwoche (zweistellig) und Jahr.</returns>
        private string CalcWeekOfYear(DateTime date)
        {
            int cWeek = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);

            // Liegt ein Januartag noch in der letzten Woche des Vorjahres, gehört die Woche zum Vorjahr.
            int cYear = date.Month == 1 && cWeek >= 52 ? date.Year - 1 : date.Year;

            return cWeek.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0') + "/" + cYear.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Aktualisiert einen Patientenaktie-Eintrag in der Datenbank.
        /// </summary>
        /// <param name="patientRecordEntry">Zu aktualisierender Eintrag.</param>
        private void UpdatePatientRecordEntry(PatientRecordEntry patientRecordEntry)
        {
            if (patientRecordEntry == null)
                throw new ArgumentNullException("entry");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_UpdatePatientRecordEntry"))
            {
                command.AddInParameter("TimeInserted", DbType.DateTime, patientRecordEntry.TimeInserted);
                command.AddInParameter("IdEntry", DbType.Int64, patientRecordEntry.IdEntry);
                command.AddInParameter("IdEntryType", DbType.Int64, patientRecordEntry.EntryType.IdEntryType);
                command.AddInParameter("IdEntryDetail", DbType.Int64, patientRecordEntry.EntryDetail.IdDetail);
                command.AddInParameter("CareProviderId", DbType.Int64, patientRecordEntry.CareProviderId < 1 ? null : (object)patientRecordEntry.CareProviderId);
                command.AddInParameter("UserUpdated", DbType.Int64, patientRecordEntry.UserId > 0 ? patientRecordEntry.UserId : World.Instance.CurrentUser.ID);
                command.AddInParameter("IsPrivateEntry", DbType.Boolean, false);
                // The text from the detail wins. The entry's own text is used only when the detail
                // returns null.
                command.AddInParameter("DetailTextShort", DbType.String, patientRecordEntry.EntryDetail.ToPatientRecordStringShort() ?? patientRecordEntry.DetailTextShort);
                command.AddInParameter("DetailTextLong", DbType.String, patientRecordEntry.EntryDetail.ToPatientRecordString() ?? patientRecordEntry.DetailText);
                command.AddInParameter("ColorMarker", DbType.Int32, patientRecordEntry.ColorMarker.ToArgb());
                command.AddInParameter("ThirdPartyId", DbType.String, patientRecordEntry.ThirdPartyId);
                command.AddInParameter("ThirdPartyIdPxs", DbType.String, patientRecordEntry.ThirdPartyIdPxs);
                command.AddInParameter("IsImportedFromPrg", DbType.Boolean, patientRecordEntry.IsImportedFromPrg);
                command.AddInParameter("ExportStatusToPrg", DbType.Int32, Convert.ToInt32(patientRecordEntry.ExportStatusToPrg));
                command.AddInParameter("PatientID", DbType.Int64, patientRecordEntry.PatientId);
                _Context.ExecuteNonQuery(command);
            }

            // The entry is marked as saved before its files are written, so a failing file update
            // leaves the entry saved and the file not.
            patientRecordEntry.Saved();

            // Now also update all attached EntryFiles
            foreach (EntryFile file in patientRecordEntry.EntryFiles.Values)
            {
                UpdateEntryFile(file);
            }
        }

        /// <summary>
        /// Einen Patientenaktei-Eintrag in die Datenbank einfügen.
        /// </summary>
        /// <param name="patientRecordEntry">Der einzufügende Eintrag.</param>
        /// <returns>Array mit der ID des Eintrags des Aktei-Eintrags und der ID des Detail-Eintrags.</returns>
        private long[] InsertPatientRecordEntry(PatientRecordEntry patientRecordEntry)
        {
            if (patientRecordEntry == null)
                throw new ArgumentNullException("patientRecordEntry");

            if (patientRecordEntry.IdEntry >= 0)
                throw new ArgumentNullException("patientRecordEntry.IdEntry");

            long[] ret = new long[2] { -1, -1 };

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_InsertPatientRecordEntry"))
            {
                command.AddInParameter("PatientID", DbType.Int64, patientRecordEntry.PatientId);
                command.AddInParameter("IdEntryType", DbType.Int64, patientRecordEntry.EntryType.IdEntryType);
                // EntryDetail is read without a null check here, although the two lines below
                // allow for null. A null detail throws at this point.
                command.AddInParameter("IdEntryDetail", DbType.Int64, patientRecordEntry.EntryDetail.IdDetail);
                command.AddInParameter("IsPrivateEntry", DbType.Boolean, false);
                command.AddInParameter("IdUserInserted", DbType.Int64, patientRecordEntry.UserId > 0 ? patientRecordEntry.UserId : World.Instance.CurrentUser.ID);
                command.AddInParameter("DetailTextShort", DbType.String, patientRecordEntry.EntryDetail == null ? patientRecordEntry.DetailTextShort : patientRecordEntry.EntryDetail.ToPatientRecordStringShort());
                command.AddInParameter("DetailTextLong", DbType.String, patientRecordEntry.EntryDetail == null ? patientRecordEntry.DetailText : patientRecordEntry.EntryDetail.ToPatientRecordString());
                command.AddInParameter("ColorMarker", DbType.Int32, patientRecordEntry.ColorMarker.ToArgb());
                command.AddInParameter("ThirdPartyId", DbType.String, patientRecordEntry.ThirdPartyId);
                command.AddInParameter("ThirdPartyIdPxs", DbType.String, patientRecordEntry.ThirdPartyIdPxs);
                command.AddInParameter("IsImportedFromPrg", DbType.Boolean, patientRecordEntry.IsImportedFromPrg);
                command.AddInParameter("ExportStatusToPrg", DbType.Int32, Convert.ToInt32(patientRecordEntry.ExportStatusToPrg));
                command.AddInParameter("TimeInserted", DbType.DateTime, patientRecordEntry.TimeInserted);
                command.AddInParameter("CostCenterId", DbType.Int64, patientRecordEntry.CostCenterId);
                command.AddInParameter("CareProviderId", DbType.Int64, patientRecordEntry.CareProviderId < 1 ? null : (object)patientRecordEntry.CareProviderId);
                command.AddInParameter("AbrechnungsArt", DbType.Int16, (short)patientRecordEntry.AccountingMode);

                // The procedure must return the new id as its first column. A null result becomes
                // 0.
                ret[0] = Convert.ToInt64(_Context.ExecuteScalar(command), CultureInfo.InvariantCulture);
                patientRecordEntry.Saved(ret[0]);
            }

            return ret;
        }

        /// <summary>
        /// Liest alle Patient Record entry->Aufrufe durch PrgExportService
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="userId"></param>
        /// <param name="costCenterId"></param>
        /// <returns></returns>
        public PatientRecordEntry[] GetPrgPatientRecordEntries(long patientId, long userId, long costCenterId)
        {
            List<PatientRecordEntry> entries;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetPrgPatientRecordEntries"))
            {
                command.AddInParameter("PatientId", DbType.Int64, patientId);
                command.AddInParameter("UserId", DbType.Int64, userId);
                command.AddInParameter("CostCenterId", DbType.Int64, costCenterId);

                entries = new List<PatientRecordEntry>();
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        entries.Add(GetPatientRecordEntryData(helper));
                    }
                }
            }

            return entries.ToArray();
        }

        /// <summary>
        /// Gibt alle PHR-Einträge eines Patienten zurück.
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="costCenterId"></param>
        internal List<PatientRecordEntry> GetRecordEntriesByPatient(long patientId, long costCenterId)
        {
            List<PatientRecordEntry> entries = new List<PatientRecordEntry>();
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetRecordEntriesByPatient"))
            {
                command.AddInParameter("PatientId", DbType.Int64, patientId);
                command.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        entries.Add(GetPatientRecordEntryData(helper));
                    }
                }
            }
            return entries;
        }

        ///<summary>
        /// Gibt die SimpleTextEntryDetail einer ID zurück.
        ///</summary>
        ///<param name="simpleTextEntryDetailId"></param>
        ///<returns></returns>
        public SimpleTextEntryDetail GetSimpleTextEntryDetailById(long simpleTextEntryDetailId)
        {
            if (simpleTextEntryDetailId <= 0)
                throw new ArgumentException(SR.DataAccess_IDZero, "idSimpleTextEntryDetail");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetSimpleTextEntryDetailById"))
            {
                command.AddInParameter("IdDetail", DbType.Int64, simpleTextEntryDetailId);

                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    reader.Read();
                    DataReaderHelper helper = new DataReaderHelper(reader);

                    // Handle Datenblock (Bild)
                    // --- Diagnosebild --->
                    // Datenblock darf null sein
                    byte[] blob = null;
                    if (!helper.IsDBNull("DataBin", 0))
                    {
                        long lenBlob = helper.GetBytes("DataBin", 0, null, 0, 0);
                        blob = new byte[lenBlob];
                        if (lenBlob > 0) helper.GetBytes("DataBin", 0, blob, 0, (int)lenBlob);
                    }
                    // <--- Diagnosebild ---

                    return new SimpleTextEntryDetail(
                        helper.GetInt64("IdEntryDetail"),
                        helper.GetString("Text", String.Empty),
                        // --- Diagnosebild --->
                        blob
                        // <--- Diagnosebild ---
                    );
                }
            }
        }

        public PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            // muss wegen möglicher Aufrufe im Transaktions-Scope laufen
            _Context.CheckRequiredTransaction();

            if (entry.EntryDetail.IdDetail < 0)
                entry = InsertSimpleTextEntryDetail(entry);
            else
                entry = UpdateSimpleTextEntryDetail(entry);

            return entry;
        }

        private PatientRecordEntry InsertSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_InsertSimpleTextEntryDetail"))
            {
                SimpleTextEntryDetail t = ((SimpleTextEntryDetail)entry.EntryDetail);

                command.AddInParameter("Text", DbType.String, t.Text);
                // --- Diagnosebild --->
                if (t.DataBin != null && t.DataBin.Length > 0)
                    command.AddInParameter("DataBin", DbType.Binary, t.DataBin);
                else // null
                    command.AddInParameter("DataBin", DbType.Binary, System.DBNull.Value);
                // <--- Diagnosebild ---

                // Abspeichern
                entry.EntryDetail.IdDetail = Convert.ToInt64(_Context.ExecuteScalar(command), CultureInfo.InvariantCulture);
            }

            // SaveEntry inserts or updates the entry depending on its IdEntry, and it also saves
            // the files and the diagnosis links.
            long[] ret = this.SaveEntry(entry);

            entry.IdEntry = ret[0];

            return entry;
        }

        private PatientRecordEntry UpdateSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_UpdateSimpleTextEntryDetail"))
            {
                SimpleTextEntryDetail t = ((SimpleTextEntryDetail)entry.EntryDetail);

                command.AddInParameter("IdTextEntry", DbType.Int64, entry.EntryDetail.IdDetail);
                command.AddInParameter("Text", DbType.String, t.Text);
                // --- Diagnosebild --->
                if (t.DataBin != null && t.DataBin.Length > 0)
                    command.AddInParameter("DataBin", DbType.Binary, t.DataBin);
                else // null
                    command.AddInParameter("DataBin", DbType.Binary, System.DBNull.Value);
                // <--- Diagnosebild ---
                _Context.ExecuteNonQuery(command);
            }

            this.SaveEntry(entry);

            return entry;
        }

        /// <summary>
        /// Löscht einen einfachen Texteintrag samt seiner angehängten Dateien.
        /// </summary>
        /// <param name="entry"></param>
        public void DeleteSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            _Context.CheckRequiredTransaction();

            // Datensätze aus Tabelle PatientRecordEntryFile löschen
            entry.EntryFiles = GetEntryFilesByEntry(entry.IdEntry);
            foreach (EntryFile file in entry.EntryFiles.Values)
            {
                file.IsDeleted = true;
                SaveEntryFile(file);
            }

            // Datensatz aus Tabelle PatientRecordEntry und entsprechender SimpleTextEntryDetail löschen
            this.DeleteEntry(entry.IdEntry);
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeleteSimpleTextEntryDetail"))
            {
                command.AddInParameter("IdEntryDetail", DbType.Int64, entry.EntryDetail.IdDetail);
                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Id 0 is accepted, but ids below 0 are rejected.
        /// </summary>
        public void SetEntryFileRead(long entryFileId, bool isRead)
        {
            if (entryFileId < 0)
                throw new ArgumentException("entryFileId");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_SetEntryFileRead"))
            {
                command.AddInParameter("IdEntryFile", DbType.Int64, entryFileId);
                // The bool is sent with DbType.Int64, so the provider sends 1 for true and 0 for
                // false.
                command.AddInParameter("IsRead", DbType.Int64, isRead);

                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Read() is not checked, so an unknown id fails when the first field is read. The owning
        /// entry is loaded only to find the archive folder. When there is no stored thumbnail, one
        /// is built from image files (picked by extension) and is not saved.
        /// </summary>
        public EntryFile GetEntryFileById(long entryFileId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetEntryFileById"))
            {
                command.AddInParameter("@IdEntryFile", DbType.Int64, entryFileId);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    reader.Read();
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    string fileUrl = helper.GetString("FileUrl", String.Empty);
                    string fileDescription = helper.GetString("FileDescription", String.Empty);
                    string fileName = helper.GetString("FileName", String.Empty);
                    string fileType = helper.GetString("FileType", String.Empty);
                    bool isRead = helper.GetBoolean("IsRead", false);

                    byte[] blob2;
                    long lenBlob2;

                    long idPatientRecordEntry = helper.GetInt64("IdPatientRecordEntry");

                    byte[] img = null;
                    if (!helper.IsDBNull("ImgThumb", 0))
                    {
                        long lenBlob = helper.GetBytes("ImgThumb", 0, null, 0, 0);
                        img = new byte[lenBlob];
                        if (lenBlob > 0) helper.GetBytes("ImgThumb", 0, img, 0, (int)lenBlob);
                    }


                    // Files with a URL are always read from disk, even if a blob is also stored. A
                    // blob is used only when FileUrl is empty.
                    if (helper.IsDBNull("FileBlob", 0) || fileUrl.Length > 0)
                    {
                        blob2 = new byte[0];
                        lenBlob2 = 0;
                    } // null
                    else
                    {
                        lenBlob2 = helper.GetBytes("FileBlob", 0, null, 0, 0);
                        blob2 = new byte[lenBlob2];
                        if (lenBlob2 > 0) helper.GetBytes("FileBlob", 0L, blob2, 0, (int)lenBlob2);
                    }
                    reader.Close();

                    PatientRecordEntry pre = GetPatientRecordEntryById(idPatientRecordEntry); // nur für den Dateipfad
                    string fileArchivePath = GetFileArchivePath(pre.CostCenterId, 0, 0);

                    if (img == null)
                    {
                        // keine Bild-Blobs vorhanden:
                        // dann probieren wir, ob der Dateiname auf ein Bildformat hindeutet
                        // und laden dann eigen die Datei
                        img = new byte[0];
                        // Path.GetExtension returns "" when there is no extension, and IndexOf("")
                        // is 0, so files without an extension are also tried as images. The match
                        // is a substring test, so for example ".tif" also matches inside ".tiff".
                        string format = ".bmp;.gif;.jpg;.jpeg;.jpe;.jif;.jfif;.jfi;.png;.tiff;.tif";

                        // nur Dateien laden, die auch eine Url haben!
                        if (!String.IsNullOrEmpty(fileUrl))
                        {
                            if (!(format.IndexOf(Path.GetExtension(fileUrl), StringComparison.OrdinalIgnoreCase) < 0))
                            {
                                try
                                {

                                    byte[] bytes = LoadPhysicalFile(fileUrl, fileArchivePath);

                                    using (MemoryStream lms1 = new MemoryStream(bytes))
                                    using (Image o = Image.FromStream(lms1))
                                    using (Image t = ResizeImage(o, _ThumbWidth, _ThumbHeight, true))
                                    {
                                        img = imageToByteArray(t);
                                    }
                                }
                                catch
                                {
                                    // wenn dies nicht gelingt, dann gibt's evtl. halt auch kein Vorschaubild
                                }
                            }
                        }
                    }

                    EntryFile ef = new EntryFile();
                    // A blob of length 0 is handled like a file-system file. With an empty URL,
                    // LoadPhysicalFile then finds nothing and returns empty bytes.
                    if (lenBlob2 > 0)
                    {
                        ef = new EntryFile(entryFileId, pre, fileUrl, fileDescription, blob2, fileName, true);
                    }
                    else
                    {
                        ef = new EntryFile(entryFileId, pre, fileUrl, fileDescription, this.LoadPhysicalFile(fileUrl, fileArchivePath), String.IsNullOrEmpty(fileName) ? null : fileName, false);
                    }
                    ef.IsRead = isRead;
                    if (img.Length > 0) ef.MetaData.Thumbnail = img;
                    ef.MetaData.SetTypeByKey(fileType);
                    return ef;
                }
            }
        }

        /// <summary>
        /// Lädt Einträge anhand einer Entry-ID
        /// </summary>
        /// <param name="entryId">ID des Eintrags</param>
        /// <returns>gefundene(r) Eintrag(e)</returns>
        public Dictionary<long, EntryFile> GetEntryFilesByEntry(long entryId)
        {
            return GetEntryFilesByEntry(entryId, true, false);
        }

        /// <summary>
        /// Lädt die Dateien eines Eintrags, auf Wunsch mit Vorschaubildern.
        /// </summary>
        public Dictionary<long, EntryFile> GetEntryFilesByEntry(long entryId, bool createThumbnails, bool sendFileBlob)
        {
            Dictionary<long, EntryFile> entryFiles = new Dictionary<long, EntryFile>();

            if (entryId > 0)
            {
                PatientRecordEntry pre = GetPatientRecordEntryById(entryId); // nur für den Dateipfad
                string fileArchivePath = this.GetFileArchivePath(pre.CostCenterId, 0, 0);

                using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetEntryFilesByIdEntry"))
                {
                    command.AddInParameter("@IdPatientRecordEntry", DbType.Int64, entryId);
                    using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                    {
                        DataReaderHelper helper = new DataReaderHelper(reader);

                        while (reader.Read())
                        {
                            long idEntryFile = helper.GetInt64("IdEntryFile");
                            string fileUrl = helper.GetString("FileUrl", String.Empty);
                            string fileDescription = helper.GetString("FileDescription", String.Empty);
                            string fileName = helper.GetString("FileName", String.Empty);
                            string fileType = helper.GetString("FileType", String.Empty);
                            bool isRead = helper.GetBoolean("IsRead", false);

                            byte[] img = new byte[0];
                            if (createThumbnails)
                            {
                                if (helper.IsDBNull("ImgThumb", 0))
                                {
                                    // keine Bild-Blobs vorhanden:
                                    // dann probieren wir, ob der Dateiname auf ein Bildformat hindeutet
                                    // und laden dann eigen die Datei
                                    string format = ".bmp;.gif;.jpg;.jpeg;.jpe;.jif;.jfif;.jfi;.png;.tiff;.tif";

                                    // nur Dateien laden, die auch eine Url haben!
                                    if (!String.IsNullOrEmpty(fileUrl))
                                    {
                                        if (!(format.IndexOf(Path.GetExtension(fileUrl), StringComparison.OrdinalIgnoreCase) < 0))
                                        {
                                            try
                                            {
                                                byte[] bytes = LoadPhysicalFile(fileUrl, fileArchivePath);

                                                using (MemoryStream lms1 = new MemoryStream(bytes))
                                                using (Image o = Image.FromStream(lms1))
                                                using (Image t = ResizeImage(o, _ThumbWidth, _ThumbHeight, true))
                                                {
                                                    img = imageToByteArray(t);
                                                }
                                            }
                                            catch
                                            {
                                                // wenn dies nicht gelingt, dann gibt's evtl. halt auch kein Vorschaubild
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    long lenBlob = helper.GetBytes("ImgThumb", 0, null, 0, 0);
                                    img = new byte[lenBlob];
                                    if (lenBlob > 0) helper.GetBytes("ImgThumb", 0, img, 0, (int)lenBlob);
                                }
                            }

                            byte[] blob2;
                            long lenBlob2;
                            if (helper.IsDBNull("FileBlob", 0) || fileUrl.Length > 0)
                            {
                                blob2 = new byte[0];
                                lenBlob2 = 0;
                            } // null
                            else
                            {
                                lenBlob2 = helper.GetBytes("FileBlob", 0, null, 0, 0);
                                blob2 = new byte[lenBlob2];
                                if (lenBlob2 > 0) helper.GetBytes("FileBlob", 0L, blob2, 0, (int)lenBlob2);
                            }

                            EntryFile ef = new EntryFile();
                            if (lenBlob2 > 0)
                            {
                                ef = new EntryFile(idEntryFile, pre, fileUrl, fileDescription, blob2, fileName, true);
                            }
                            else
                            {
                                ef = new EntryFile(idEntryFile, pre, fileUrl, fileDescription, this.LoadPhysicalFile(fileUrl, fileArchivePath), String.IsNullOrEmpty(fileName) ? null : fileName, false);
                            }
                            ef.IsRead = isRead;
                            if (img.Length > 0) ef.MetaData.Thumbnail = img;
                            ef.MetaData.SetTypeByKey(fileType);
                            entryFiles.Add(idEntryFile, ef);
                        }
                    }
                }
            }

            return entryFiles;
        }

        /// <summary>
        /// Abruf der Patientenaktei-Anhänge nach Patienten, Personal und einer Zeitspanne
        /// </summary>
        /// <param name="PatientId">Die ID des Patienten, dessen Anhänge abgerufen werden sollen</param>
        /// <param name="req">die Filterkriterien</param>
        /// <returns>Ein EntryFile-Container List mit den gefundenen Einträgen</returns>
        public List<EntryFile> GetEntryFilesByPatient(long PatientId, EntryFileRequest req)
        {
            List<EntryFile> entryFiles = new List<EntryFile>();

            // die Werte decken die erste und letzte Sekunde ab, in denen etwas abgelegt sein kann
            if (req.From != null) req.From = req.From.Value.Date;
            // Example: an Until of 2024-03-05 10:00 becomes 2024-03-05 23:59:59.
            if (req.Until != null) req.Until = req.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            if (req.Until > DateTime.Now) req.Until = DateTime.Now;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetEntryFilesByPatient"))
            {
                command.AddInParameter("IdPatient", DbType.Int64, PatientId);
                if (req.From != null)
                    command.AddInParameter("From", DbType.DateTime, req.From.Value);
                else
                    command.AddInParameter("From", DbType.DateTime);
                if (req.Until != null)
                    command.AddInParameter("Until", DbType.DateTime, req.Until.Value);
                else
                    command.AddInParameter("Until", DbType.DateTime);
                if (req.EntryType != null)
                    command.AddInParameter("IdEntryType", DbType.Int64, req.EntryType.IdEntryType);
                if (!string.IsNullOrEmpty(req.Description))
                    command.AddInParameter("Description", DbType.String, req.Description);
                try
                {
                    using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                    {
                        DataReaderHelper helper = new DataReaderHelper(reader);

                        while (reader.Read())
                        {
                            long idEntryFile = helper.GetInt64("IdEntryFile");
                            long IdPatientRecordEntry = helper.GetInt64("IDPatientRecordEntry");
                            string fileUrl = helper.GetString("FileUrl", String.Empty);
                            string fileDescription = helper.GetString("FileDescription", String.Empty);
                            string fileName = helper.GetString("FileName", String.Empty);
                            string fileType = helper.GetString("FileType", String.Empty);

                            bool isRead = helper.GetBoolean("IsRead", false);

                            DateTime ti = helper.GetDateTime("TimeInserted", DateTime.Today);
                            string detailLong = helper.GetString("DetailTextLong", String.Empty);
                            long partyID = helper.GetInt64Safe("PartyID", 0); // Sicherheitshalber, wenn die Sicht aus irgendwelchen Gründen mal nicht da wäre
                            string token = helper.GetStringSafe("Token", 0);
                            long entryID = helper.GetInt64("IDEntryType");
                            string entryLong = helper.GetString("TypeLong", String.Empty);


                            EntryFile ef = new EntryFile();
                            ef.IdEntryFile = idEntryFile;
                            ef.IdPatientRecordEntry = IdPatientRecordEntry;
                            ef.FileUrl = fileUrl;
                            ef.FileDescription = fileDescription;
                            ef.FileName = fileName;
                            if (fileUrl.Length == 0) ef.IsBlob = true;
                            else ef.IsBlob = false;
                            ef.File = null;
                            ef.IsRead = isRead;
                            ef.MetaData.SetTypeByKey(fileType);
                            ef.MetaData.TimeInserted = ti;
                            ef.MetaData.CostProviderID = partyID;
                            ef.MetaData.CostProviderToken = token;
                            ef.MetaData.EntryTypeID = entryID;
                            ef.MetaData.EntryTypeLong = entryLong;
                            ef.MetaData.PhrEntryTitleLong = detailLong;
                            entryFiles.Add(ef);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return entryFiles;
        }

        /// <summary>
        /// Loads the whole file, including its bytes, only to return the thumbnail. Returns null
        /// when there is none.
        /// </summary>
        public byte[] GetThumbnailforEntryFile(long entryFileId)
        {
            EntryFile entryFile = GetEntryFileById(entryFileId);

            if (entryFile.MetaData != null && entryFile.MetaData.Thumbnail != null)
            {
                return entryFile.MetaData.Thumbnail;
            }
            else return null;
        }

        /// <summary>
        /// The blob is written only for blob files. Path-based files store DBNull.
        /// MetaData.Thumbnail must not be null, because Length is read.
        /// </summary>
        private void UpdateEntryFile(EntryFile entryFile)
        {
            if (entryFile == null)
                throw new ArgumentNullException("entryFile");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_UpdateEntryFile"))
            {
                command.AddInParameter("IdEntryFile", DbType.Int64, entryFile.IdEntryFile);
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entryFile.IdPatientRecordEntry);
                command.AddInParameter("FileUrl", DbType.String, entryFile.FileUrl);
                command.AddInParameter("FileDescription", DbType.String, entryFile.FileDescription);
                command.AddInParameter("FileName", DbType.String, entryFile.FileName);
                command.AddInParameter("FileType", DbType.String, entryFile.MetaData.FileType);
                command.AddInParameter("IsRead", DbType.Boolean, entryFile.IsRead);
                if (entryFile.IsBlob)
                    command.AddInParameter("FileBlob", DbType.Binary, entryFile.File);
                else // null
                    command.AddInParameter("FileBlob", DbType.Binary, System.DBNull.Value);
                // --- Diagnosebild --->
                if (entryFile.MetaData.Thumbnail.Length > 0) // nicht abgefangen: Fall, in dem Datenblock nachträglich entfernt wird und der Thumbnail bestehen bleiben soll (äußerst unwahrscheinlich)
                    command.AddInParameter("ImgThumb", DbType.Binary, entryFile.MetaData.Thumbnail);
                else // null
                    command.AddInParameter("ImgThumb", DbType.Binary, System.DBNull.Value);
                // <--- Diagnosebild ---

                Convert.ToInt64(_Context.ExecuteScalar(command), CultureInfo.InvariantCulture);
            }

            entryFile.Saved();
        }

        /// <summary>
        /// Id 0 is accepted but does nothing. Negative ids throw.
        /// </summary>
        private void DeleteEntryFile(EntryFile entryFile)
        {
            if (entryFile == null)
                throw new ArgumentNullException("entryFile");

            if (entryFile.IdEntryFile < 0)
                throw new ArgumentOutOfRangeException("entryFile", SR.DataAccess_IDZero);

            if (entryFile.IdEntryFile > 0)
            {
                using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeleteEntryFile"))
                {
                    command.AddInParameter("IdEntryFile", DbType.Int64, entryFile.IdEntryFile);

                    Convert.ToInt64(_Context.ExecuteScalar(command), CultureInfo.InvariantCulture);
                }

                // This only clears the local parameter. The caller's object is not affected.
                entryFile = null;
            }
        }

        /// <summary>
        /// Datei in die Datenbank einfügen.
        /// </summary>
        /// <param name="entryFile">Die einzufügende Datei.</param>
        /// <returns>ID der Datei.</returns>
        private long InsertEntryFile(EntryFile entryFile)
        {
            if (entryFile == null)
                throw new ArgumentNullException("entryFile");

            if (entryFile.IdEntryFile >= 0)
                return entryFile.IdEntryFile;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_InsertEntryFile"))
            {
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entryFile.IdPatientRecordEntry);
                command.AddInParameter("FileUrl", DbType.String, entryFile.FileUrl);
                command.AddInParameter("FileDescription", DbType.String, entryFile.FileDescription);
                command.AddInParameter("FileName", DbType.String, entryFile.FileName);
                if (entryFile.IsBlob)
                    command.AddInParameter("FileBlob", DbType.Binary, entryFile.File);
                else // null
                    command.AddInParameter("FileBlob", DbType.Binary, System.DBNull.Value);

                // --- Diagnosebild --->
                if (entryFile.MetaData.Thumbnail.Length > 0) // nicht abgefangen: Fall, in dem Datenblock nachträglich entfernt wird und der Thumbnail bestehen bleiben soll (äußerst unwahrscheinlich)
                    command.AddInParameter("ImgThumb", DbType.Binary, entryFile.MetaData.Thumbnail);
                else // null
                    command.AddInParameter("ImgThumb", DbType.Binary, System.DBNull.Value);
                // <--- Diagnosebild ---

                command.AddInParameter("FileType", DbType.String, entryFile.MetaData.FileType);
                command.AddInParameter("IsRead", DbType.Boolean, entryFile.IsRead);

                long id = Convert.ToInt64(_Context.ExecuteScalar(command), CultureInfo.InvariantCulture);

                entryFile.Saved(id);

                return id;
            }
        }

        /// <summary>
        /// Dispatches on id and flags: an existing deleted file has its row removed and, when it is
        /// path-based, its file on disk too. An existing file is written to disk only when new
        /// bytes are present, then updated. A new file is written to disk before it is inserted. A
        /// new file marked deleted is skipped and returns -1.
        /// </summary>
        public long SaveEntryFile(EntryFile file)
        {
            long id = -1;

            if (file == null)
                throw new ArgumentNullException("file");

            if (file.IdEntryFile > 0)
            {
                id = file.IdEntryFile;
                if (file.IsDeleted)
                {
                    DeleteEntryFile(file);
                    // --- Diagnosebild --->
                    // unabhängig vom tatsächlichen Dateityp: der Pfad darf nicht stehen bleiben
                    if (!file.IsBlob) DeletePhysicalFile(file);
                    // <--- Diagnosebild ---
                }
                else
                {
                    if (file.File != null)
                    {
                        // --- Diagnosebild --->
                        // unabhängig vom tatsächlichen Dateityp, denn nachträglich kann der Bilddatenstream auch in ein anderes Objekt übertragen werden.
                        if (file.File.Length > 0)
                        {
                            // SavePhysicalFile must come first, because it rewrites FileUrl and
                            // the thumbnail that UpdateEntryFile stores.
                            if (!file.IsBlob) SavePhysicalFile(file);
                        }
                        // <--- Diagnosebild ---
                    }
                    UpdateEntryFile(file);
                }
            }
            else
            {
                if (!file.IsDeleted)
                {
                    if (file.File != null)
                    {
                        // --- Diagnosebild --->
                        // unabhängig vom tatsächlichen Dateityp, denn nachträglich kann der Bilddatenstream auch in ein anderes Objekt übertragen werden.
                        if (!file.IsBlob) SavePhysicalFile(file);
                        // <--- Diagnosebild ---
                    }
                    id = InsertEntryFile(file);
                }
            }

            return id;
        }

        /// <summary>
        /// Links every file to the entry's current IdEntry before saving, which matters for entries
        /// that were just inserted. File ids are returned in dictionary order.
        /// </summary>
        private long[] SaveEntryFiles(PatientRecordEntry entry)
        {
            long[] ret = new long[entry.EntryFiles.Count];
            int i = 0;
            foreach (EntryFile file in entry.EntryFiles.Values)
            {
                file.IdPatientRecordEntry = entry.IdEntry;
                file.PatientRecordEntry = entry;
                ret[i++] = SaveEntryFile(file);
            }
            return ret;
        }

        /// <summary>
        /// Replaces the links instead of merging: every existing link is deleted and the current
        /// set is inserted again, so removed diagnoses disappear. Without a transaction, a failure
        /// in between leaves the entry with no links.
        /// </summary>
        private void SaveAttachedDiagnosis(PatientRecordEntry entry)
        {
            // 1. Erst ALLES löschen
            this.DeleteAttachedDiagnosis(entry);

            // 2. Alle aktuellen Verknüpfungen speichern
            foreach (var diag in entry.AttachedDiagnoses.Values)
            {
                this.SaveAttachedDiagnoses(entry, diag);
            }
        }

        private void DeleteAttachedDiagnosis(PatientRecordEntry entry)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeletePatientRecordHasScheinDiagnosisByEntry"))
            {
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entry.IdEntry);
                _Context.ExecuteNonQuery(command);
            }
        }

        private void DeleteDiagnosesAttachments(ScheinDiagnosis scheinDiagnosisOps)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeleteDiagnosesAttachedEntries"))
            {
                command.AddInParameter("IdScheinDiagnosis", DbType.Int64, scheinDiagnosisOps.ScheinDiagnosisId);
                _Context.ExecuteNonQuery(command);
            }
        }

        private void SaveAttachedDiagnoses(PatientRecordEntry entry, ScheinDiagnosis diagnoses)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            if (diagnoses == null)
                throw new ArgumentNullException("diagnoses");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_InsertPatientRecordHasScheinDiagnosis"))
            {
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entry.IdEntry);
                command.AddInParameter("IdScheinDiagnosis", DbType.Int64, diagnoses.ScheinDiagnosisId);
                _Context.ExecuteNonQuery(command);
            }
        }

        private void FillAttachedScheinDiagnoses(PatientRecordEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetAllAttachedScheinDiagnosisByEntry"))
            {
                command.AddInParameter("IdPatientRecordEntry", DbType.Int64, entry.IdEntry);

                List<long> list = new List<long>();
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    while (reader.Read()) list.Add(helper.GetInt64("IdScheinDiagnosis"));
                }

                // Diagnoses are loaded only after the reader is closed, because they are read
                // through the same context. A duplicate id makes Dictionary.Add throw.
                foreach (long id in list) entry.AttachedDiagnoses.Add(id, new ScheinDiagnosisData(_Context).GetScheinDiagnosisById(id));
            }
        }

        /// <summary>
        /// Turns a stored FileUrl into a file path and reads it. A "%PATH%\" prefix is replaced by
        /// the archive folder. Any path outside serverFilePath, or one that does not exist, returns
        /// an empty array rather than throwing, and callers treat an empty array as "no file".
        /// </summary>
        private byte[] LoadPhysicalFile(string fileUrl, string serverFilePath)
        {
            byte[] ret = new byte[0];

            string absolutUrl = fileUrl;

            // Gibt es einen Platzhalter?
            if (absolutUrl.StartsWith("%PATH%\\", StringComparison.InvariantCultureIgnoreCase))
            {
                // Platzhalter entfernen
                absolutUrl = absolutUrl.Replace("%PATH%\\", String.Empty);

                // Dateipfad anfügen
                absolutUrl = Path.Combine(serverFilePath, absolutUrl);
            }

            // Datei laden (nur innerhalb des Dateiarchivs)
            if (IsInsideFolder(absolutUrl, serverFilePath) && File.Exists(absolutUrl))
            {
                ret = File.ReadAllBytes(absolutUrl);
            }

            return ret;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, so ".." segments are resolved before the
        /// comparison. The folder always gets exactly one trailing separator, so "C:\Archive2\x"
        /// does not count as inside "C:\Archive". Any exception from an invalid path makes the
        /// result false.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            try
            {
                string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only files inside the resolved archive folder are deleted. A path that is missing or
        /// outside the folder is ignored without an error.
        /// </summary>
        private void DeletePhysicalFile(EntryFile file)
        {
            string absolutUrl = file.FileUrl;

            // When the entry object is not attached, cost center 0 makes GetFileArchivePath look
            // up the cost center through the entry id or the file id.
            string fileArchivePath = GetFileArchivePath(file.PatientRecordEntry != null ? file.PatientRecordEntry.CostCenterId : 0, file.IdPatientRecordEntry, file.IdEntryFile);

            // Gibt es einen Platzhalter?
            if (absolutUrl.StartsWith("%PATH%\\", StringComparison.InvariantCultureIgnoreCase))
            {
                // Platzhalter entfernen
                absolutUrl = absolutUrl.Replace("%PATH%\\", String.Empty);

                // Dateipfad anfügen
                absolutUrl = Path.Combine(fileArchivePath, absolutUrl);
            }

            // Gibt es eine Datei (innerhalb des Dateiarchivs)?
            if (IsInsideFolder(absolutUrl, fileArchivePath) && File.Exists(absolutUrl))
            {
                // Datei löschen
                File.Delete(absolutUrl);
            }
        }

        /// <summary>
        /// Writes the attachment bytes under
        /// &lt;archive&gt;\&lt;year&gt;\Q&lt;quarter&gt;\&lt;patient number&gt;\ and rewrites
        /// FileUrl to "%PATH%\..." relative to the archive. It then tries to build a JPEG
        /// thumbnail. This must run before InsertEntryFile or UpdateEntryFile so that the stored
        /// FileUrl and ImgThumb match the file on disk.
        /// </summary>
        private void SavePhysicalFile(EntryFile fileEntryToBeSaved)
        {
            try
            {
                if (String.IsNullOrEmpty(fileEntryToBeSaved.FileDescription))
                {
                    fileEntryToBeSaved.FileDescription = Path.GetFileName(fileEntryToBeSaved.FileUrl);
                }

                string filename = "";
                if (fileEntryToBeSaved.IdEntryFile > 0)
                {
                    filename = Path.GetFileName(fileEntryToBeSaved.FileUrl);
                }
                else
                {
                    // New files get a DateTime.Now.Ticks prefix, for example
                    // "638000000000000000.scan.pdf". This keeps uploads with the same name from
                    // overwriting each other. Existing files (id > 0) keep their current name and
                    // are overwritten in place.
                    filename = DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture) + "." + Path.GetFileName(fileEntryToBeSaved.FileUrl);
                }

                if (fileEntryToBeSaved.PatientRecordEntry == null)
                    fileEntryToBeSaved.PatientRecordEntry = this.GetPatientRecordEntryById(fileEntryToBeSaved.IdPatientRecordEntry);

                string targetDir = this.BuildArchiveFileTargetDirectory(fileEntryToBeSaved.PatientRecordEntry);

                // --- PathCreator ---
                // Die Pfad-/Dateinamen-Länge darf 260 Zeichen nicht überschreiten.
                PathCreator pc = new PathCreator();
                // Shortens the path so that the directory plus the file name stay within 260
                // characters.
                string newpath = pc.CreateLengthLimitedPath(targetDir, filename);

                if (!Directory.Exists(targetDir)) Directory.CreateDirectory(targetDir);

                using (FileStream f = File.Create(newpath))
                {
                    f.Write(fileEntryToBeSaved.File, 0, fileEntryToBeSaved.File.Length);
                    f.Flush();
                    f.Close();
                    // FileName takes the name from the original FileUrl, before FileUrl is
                    // rewritten below, so it does not include the ticks prefix.
                    fileEntryToBeSaved.FileName = Path.GetFileName(fileEntryToBeSaved.FileUrl);

                    string fileArchivePath = GetFileArchivePath(fileEntryToBeSaved.PatientRecordEntry.CostCenterId, fileEntryToBeSaved.IdPatientRecordEntry, fileEntryToBeSaved.IdEntryFile);
                    // in der DB wird nicht der komplette Dateiname verwendet, sondern der Archivpfad durch den Platzhalter %PATH% ersetzt
                    if (!string.IsNullOrWhiteSpace(fileArchivePath))
                    {
                        // Replace removes every occurrence of the archive path in the string, not
                        // only the leading one. The leading separator that remains is then
                        // stripped, and the rest stored after "%PATH%\", the form the readers
                        // take (Path.Combine gave "%PATH%/" or, for a rooted rest, no placeholder on Mono).
                        string fileEntryFilePath = newpath.Replace(fileArchivePath, string.Empty);
                        if (fileEntryFilePath.StartsWith("\\", StringComparison.InvariantCultureIgnoreCase) || fileEntryFilePath.StartsWith("/", StringComparison.Ordinal))
                        {
                            fileEntryFilePath = fileEntryFilePath.Substring(1, fileEntryFilePath.Length - 1);
                        }
                        fileEntryToBeSaved.FileUrl = "%PATH%\\" + fileEntryFilePath;
                    }
                    else
                    {
                        // With no archive path, the absolute path is stored, and LoadPhysicalFile
                        // reads it only if it lies inside the archive folder found at load time.
                        fileEntryToBeSaved.FileUrl = newpath;
                    }


                    // Vorschaubilddatei erstellen

                    try
                    {
                        // --- Diagnosebild --->
                        Image o;
                        // Any file type is tried as an image. When decoding fails, no thumbnail is
                        // set and the save still goes ahead.
                        using (MemoryStream lms1 = new MemoryStream(fileEntryToBeSaved.File))
                        {
                            o = Image.FromStream(lms1);
                            o = ResizeImage(o, _ThumbWidth, _ThumbHeight, true);
                            fileEntryToBeSaved.MetaData.Thumbnail = imageToByteArray(o);
                        }
                        // <--- Diagnosebild ---
                    }
                    catch { } // Format nicht unterstützt = kein Vorschaubild ODER wahrscheinlich auch keine Bilddatei - daher auch nicht schlimm
                }
            }
            catch
            {
                // Rethrows unchanged, so failures to write the file reach the caller. Only a
                // failed thumbnail is swallowed.
                throw;
            }
        }

        /// <summary>
        /// Encodes as JPEG with the configured quality. The quality must be in 1..100, and the
        /// default is 75.
        /// </summary>
        private byte[] imageToByteArray(Image imageIn)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ImageCodecInfo ici = GetEncoderInfo(System.Drawing.Imaging.ImageFormat.Jpeg);
                EncoderParameters ep = new EncoderParameters(1);
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, _ThumbJpgQuality);
                imageIn.Save(ms, ici, ep);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Returns null when no encoder matches. For JPEG, GDI+ ships an encoder.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < codecs.Length; i++)
            {
                if (codecs[i].FormatID == format.Guid) return codecs[i];
            }
            return null;
        }

        /// <summary>
        /// Builds a thumbnail that keeps the aspect ratio and fits inside width x height. With
        /// onlyResizeIfWider an image narrower than the box keeps its own width, so it is never
        /// scaled up horizontally. Example: a 1000x500 image in a 200x200 box gives width 200 and
        /// height 500*200/1000 = 100. A 400x1200 image first gives height 1200*200/400 = 600, which
        /// is over 200, so it is scaled by height instead to 400*200/1200 = 66 x 200.
        /// </summary>
        private static Image ResizeImage(Image pImage, int width, int height, bool onlyResizeIfWider)
        {
            // Two 180-degree turns leave the pixels as they were. The image is kept as it is
            // rotated here, so removing these calls changes what GetThumbnailImage receives.
            pImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            pImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

            if (onlyResizeIfWider)
            {
                if (pImage.Width <= width)
                {
                    width = pImage.Width;
                }
            }

            // Integer arithmetic truncates toward zero. A zero-width image would throw
            // DivideByZeroException here, and GetEntryFileById, GetEntryFilesByEntry and
            // SavePhysicalFile catch and ignore that.
            int newHeight = pImage.Height * width / pImage.Width;
            if (newHeight > height)
            {
                // Resize with height instead    
                width = pImage.Width * height / pImage.Height;
                newHeight = height;
            }

            // GetThumbnailImage can use an embedded preview thumbnail if the source image has one,
            // so for some files the result comes from that preview and not from the full image.
            return pImage.GetThumbnailImage(width, newHeight, null, IntPtr.Zero);
        }


        /// <summary>
        /// Example: cost center archive "D:\Arch", entry inserted in Q2 2024, patient number 123,
        /// gives "D:\Arch\2024\Q2\123\". Throws if the patient is not found.
        /// </summary>
        private string BuildArchiveFileTargetDirectory(PatientRecordEntry pRecordEntry)
        {
            string fileArchivePath = this.GetFileArchivePath(pRecordEntry.CostCenterId, pRecordEntry.IdEntry, 0);
            string dirPattern = "{0}\\{1}\\";
            Quarter q = new Quarter(pRecordEntry.TimeInserted);

            DataAccessPatient dap = new DataAccessPatient(_Context);
            Patient p = dap.GetPatientByID(pRecordEntry.PatientId);

            string path = String.Format(dirPattern, Path.Combine(fileArchivePath, q.Year + "\\Q" + (int)q.QuarterIndex), p.PatientNumber);

            return path;
        }

        /// <summary>
        /// Ordnet die Diagnosen und Leistungen eines Patienten im angegebenen Zeitraum den Behandlungsscheinen zu.
        /// </summary>
        /// <param name="patientId">ID des Patienten</param>
        /// <param name="startDate">Von-Zeitpunkt</param>
        /// <param name="endDate">Bis-Zeitpunkt</param>
        /// <returns></returns>
        public Dictionary<Schein, List<AbstractPatientRecordEntryDetail>> GetScheinEntryMap(long patientId, DateTime startDate, DateTime endDate)
        {
            List<PatientVisit> visitList = new PatientVisitDataAccess(_Context).GetPatientVisitForTimeSpan(patientId, startDate, endDate);
            return this.AssociateEntriesToSchein(visitList);
        }

        /// <summary>
        /// Geht alle Patientenbesuche durch und ordnet jedem Schein, der einen solchen Besuch besitzt, die zugehörigen Diagnosen und Leistungen zu.
        /// </summary>
        /// <param name="visits">Liste der Patientenbesuche</param>
        /// <returns></returns>
        private Dictionary<Schein, List<AbstractPatientRecordEntryDetail>> AssociateEntriesToSchein(List<PatientVisit> visits)
        {
            ScheinDataAccess sda = new ScheinDataAccess(_Context);
            ScheinDiagnosisData sdd = new ScheinDiagnosisData(_Context);
            PermanentDiagnosisData pdd = new PermanentDiagnosisData(_Context);
            Leistungsvergabe.DataAccessBezifferung dab = new Leistungsvergabe.DataAccessBezifferung(_Context);



            Dictionary<long, List<PatientVisit>> mapScheinVisit = new Dictionary<long, List<PatientVisit>>();
            Dictionary<Schein, List<AbstractPatientRecordEntryDetail>> mapScheinEntry = new Dictionary<Schein, List<AbstractPatientRecordEntryDetail>>();
            List<long> visitList = new List<long>();

            foreach (PatientVisit pv in visits)
            {
                if (!mapScheinVisit.ContainsKey(pv.ScheinId))
                    mapScheinVisit.Add(pv.ScheinId, new List<PatientVisit>());

                mapScheinVisit[pv.ScheinId].Add(pv);
                visitList.Add(pv.IdPatientVisit);
            }

            foreach (long scheinID in mapScheinVisit.Keys)
            {
                Schein schein = sda.GetScheinById(scheinID);

                if (schein.Deleted) continue;
                if (schein is CommunicationSchein) continue;
                if (schein is DmpKostenerstattung) continue;

                mapScheinEntry.Add(schein, new List<AbstractPatientRecordEntryDetail>());
            }

            foreach (Schein schein in mapScheinEntry.Keys)
            {
                List<ScheinDiagnosis> diagnoses = sdd.GetAllDiagnosisOfSchein(schein.ScheinId);
                List<PermanentScheinDiagnosis> permaDiags = pdd.GetPermanentDiagnosesOfSchein(schein.ScheinId);
                List<Leistung> achievedServices = new List<Leistung>(dab.GetLeistungByScheinId(schein.ScheinId));


                if (diagnoses.Count == 0 && permaDiags.Count == 0 && achievedServices.Count == 0) continue;

                for (int ii = 0; ii < diagnoses.Count; ii++)
                    if (visitList.Contains(diagnoses[ii].PatientVisitId)) mapScheinEntry[schein].Add(diagnoses[ii]);


                for (int ii = 0; ii < permaDiags.Count; ii++)
                {
                    foreach (PatientVisit pv in visits)
                    {
                        // Permanent diagnoses have no visit id, so they are matched by calendar
                        // day to any visit of the patient, not only visits on this schein. Each
                        // one is added at most once.
                        if (permaDiags[ii].Date.Date == pv.VisitStarts.Date)
                        {
                            mapScheinEntry[schein].Add(permaDiags[ii]);
                            break;
                        }
                    }
                }

                for (int ii = 0; ii < achievedServices.Count; ii++)
                    if (visitList.Contains(achievedServices[ii].PatientVisitId))
                    {
                        LeistungRecordEntryDetail lred = new LeistungRecordEntryDetail();
                        lred.AssignedLeistung = achievedServices[ii];
                        mapScheinEntry[schein].Add(lred);
                    }

            }

            // The scheins to remove are collected first, because removing keys while enumerating
            // the dictionary would throw.
            List<Schein> deleteSchein = new List<Schein>();
            //Leere Scheine löschen
            foreach (Schein schein in mapScheinEntry.Keys)
            {
                if (mapScheinEntry[schein].Count == 0)
                    deleteSchein.Add(schein);
            }
            foreach (Schein schein in deleteSchein)
            {
                mapScheinEntry.Remove(schein);
            }
            return mapScheinEntry;
        }

        /// <summary>
        /// Holt PatientRecordEntry's für eine Leistungszuordnung. Dies geht aber nur via permanente Schein-Id (einer PatientRecordEntry kann schlichtweg nicht bekannt sein, zu welcher Leistungszuordnung sie gehört, da n:m-Beziehung).
        /// </summary>
        ///<returns>Array mit Einträgen.</returns>
        internal List<PatientRecordEntry> GetLeistungPatientRecordEntryBySchein(long scheinId)
        {
            List<PatientRecordEntry> l = new List<PatientRecordEntry>();
            Dictionary<long, long> ht = new Dictionary<long, long>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetLeistungPatientRecordEntriesBySchein"))
            {
                command.AddInParameter("ScheinId", DbType.Int64, scheinId);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        DataReaderHelper helper = new DataReaderHelper(reader);
                        PatientRecordEntry entry = GetPatientRecordEntryData(helper);

                        ht.Add(entry.IdEntry, helper.GetInt64("IDEntryDetail"));
                        l.Add(entry);
                    }
                }

                foreach (PatientRecordEntry entry in l)
                {
                    entry.EntryType = new EntryTypeDataAccess(_Context).GetEntryTypeBySystemEntryType(SystemEntryType.Leistung);
                    entry.EntryDetail = GetEntryDetail(entry, ht[entry.IdEntry], SystemEntryType.Leistung);
                }
            }
            return l;
        }

        /// <summary>
        /// Maps the common entry columns of the current reader row. Type and detail are loaded
        /// separately by the callers. A missing PatientID gives -1.
        /// </summary>
        private PatientRecordEntry GetPatientRecordEntryData(DataReaderHelper helper)
        {
            PatientRecordEntry entry = new PatientRecordEntry();
            entry.IdEntry = helper.GetInt64("IdEntry");
            entry.TimeInserted = helper.GetDateTime("TimeInserted", DateTime.Now);
            entry.TimeUpdated = helper.GetDateTime("TimeUpdated", DateTime.Now);
            entry.UserId = helper.GetInt64("UserUpdated");
            entry.ColorMarkerWrapper = helper.GetInt32("ColorMarker", -1);
            entry.ThirdPartyId = helper.GetString("ThirdPartyId", String.Empty);
            entry.ThirdPartyIdPxs = helper.GetString("ThirdPartyIdPxs", String.Empty);
            entry.IsImportedFromPrg = helper.GetBoolean("IsImportedFromPrg", false);
            entry.ExportStatusToPrg = (PrgExportStatus)helper.GetInt32("ExportStatusToPrg", 0);
            entry.DetailTextShort = helper.GetString("DetailTextShort", String.Empty);
            entry.DetailText = helper.GetString("DetailTextLong", String.Empty);
            entry.OrgDetailTextShort = helper.GetString("DetailTextShort", String.Empty);
            entry.OrgDetailText = helper.GetString("DetailTextLong", String.Empty);
            entry.PatientId = helper.GetInt64("PatientID", -1);
            entry.CostCenterId = helper.GetInt64("CostCenterId");
            entry.CareProviderId = helper.GetInt64("CareProviderId", -1);
            entry.AccountingMode = (AccountingMode)Convert.ToInt32(helper.GetByte("AbrechnungsArt", 0));
            entry.ReadOnly = helper.GetBoolean("ReadOnly", false);
            return entry;
        }

        /// <summary>
        /// Holt PatientRecordEntryDetail.
        /// </summary>
        /// <param name="entry">Der zugehörige Eintrag.</param>
        /// <param name="detailId">ID des Detail-Eintrags.</param>
        /// <param name="systemEntryType">Gewünschtes SystemEntryType.</param>
        /// <returns>AbstractPatientRecordEntryDetail von entsprechendem Typ.</returns>
        private AbstractPatientRecordEntryDetail GetEntryDetail(PatientRecordEntry entry, long detailId, SystemEntryType systemEntryType)
        {
            AbstractPatientRecordEntryDetail ret = null;

            switch (systemEntryType)
            {
                case SystemEntryType.ScheinDiagnosis:
                    try
                    {
                        ret = new ScheinDiagnosisData(_Context).GetScheinDiagnosisById(detailId);
                    }
                    catch { throw; }
                    break;
                case SystemEntryType.PatientOpsErfassung:
                case SystemEntryType.OperationProcedureKey: // the type a PatientOps is saved under
                    try
                    {
                        ret = new PatientOpsData(_Context).GetPatientOpsById(detailId);
                    }
                    catch { throw; }
                    break;
                case SystemEntryType.PermanentScheinDiagnosis:
                    try
                    {
                        ret = new PermanentDiagnosisData(_Context).GetPermanentScheinDiagnosisById(detailId);
                    }
                    catch { throw; }
                    break;
                case SystemEntryType.WoundDocumentation:
                    try
                    {
                        WoundDocumentationDataAccess daWoundDoc = new WoundDocumentationDataAccess(_Context);
                        ret = daWoundDoc.LoadWoundDocumentation(detailId, this);
                    }
                    catch (WoundDocLoadException)
                    {
                        throw;
                    }
                    break;
                case SystemEntryType.HypertoniaDocumentation:
                    try
                    {
                        HypertoniaDataAccess daHypertoniaDoc = new HypertoniaDataAccess(_Context);
                        ret = daHypertoniaDoc.LoadDocumentation(detailId);
                    }
                    catch (HypertoniaLoadException)
                    {
                        throw;
                    }
                    break;
                case SystemEntryType.Leistung:
                    Leistungsvergabe.DataAccessBezifferung dab = new Leistungsvergabe.DataAccessBezifferung(_Context);
                    LeistungRecordEntryDetail lred = new LeistungRecordEntryDetail();
                    lred.AssignedLeistung = dab.GetLeistungById(detailId);
                    ret = lred;
                    break;
                case SystemEntryType.Quittung:
                    ret = new ReceiptDatabaseAccess(_Context).GetPatientReceiptByID(detailId);
                    break;
                case SystemEntryType.ArztBrief:
                case SystemEntryType.ScheinBezogenerArztbrief:
                case SystemEntryType.ArztBriefStudio:
                    try
                    {
                        ret = new FormularDatabaseAccess(_Context).GetFormularInstanceFromID(detailId);
                    }
                    catch { throw; }
                    break;
                case SystemEntryType.Gestationsdiabetes_Sachsen:
                case SystemEntryType.Form_Kindergarten:
                case SystemEntryType.POC_Test_RH_Erfassung:
                case SystemEntryType.Desinfektionsmittelliste_Apotheke:
                case SystemEntryType.Verordnung_HKP_5_ESWT:
                case SystemEntryType.Verordnung_Hilfsmittel_Hessen:
                case SystemEntryType.Preisauskunft_Hessen:
                case SystemEntryType.Abrechnung_IP_Hessen:
                case SystemEntryType.Bescheinigung_RLP_31011:
                case SystemEntryType.Mueko_RLP_Nach_70_2_SGBV:
                case SystemEntryType.AU_Wegeunfall_Nachricht_Unfallkasse_RLP:
                case SystemEntryType.Heilbehandlung_31001_RLP:
                case SystemEntryType.Verordnung_HKP_Gruppennr5_RLP_31020:
                case SystemEntryType.Verordnung_HKP_Gruppennr14_RLP_31021:
                case SystemEntryType.Anforderung_Kilometer_31051_RLP:
                case SystemEntryType.Anforderung_Unkosten_31052_RLP:
                case SystemEntryType.Bedarfsbescheid_RLP_14iii_OMI_14v:
                case SystemEntryType.Versiegelung_RLP_31033:
                case SystemEntryType.Wundversorgungsverordnung_2_3_RLP_31035:
                case SystemEntryType.Verordnung_ambulante_Versorgung_KH_RLP_31040:
                case SystemEntryType.Operationsbedarf_RLP_31045:
                case SystemEntryType.ANZV_RLP_31060:
                case SystemEntryType.Ersatzverordnung_RLP_31065:
                case SystemEntryType.Vertragsaerztliche_Bescheinigung_RLP_31011:
                case SystemEntryType.INT_Arbeitsfaehigkeitsbescheinigung:
                case SystemEntryType.INT_Mitteilung_an_Arbeitgeber:
                case SystemEntryType.INT_Mitteilung_an_Krankenkasse:
                case SystemEntryType.INT_Weiterbeschaeftigung_nach_Unfall_Krankheit:
                case SystemEntryType.INT_Allgemeine_Mitteilungen:
                case SystemEntryType.INT_Mitteilung_an_Institution:
                case SystemEntryType.INT_Mitteilung_an_Beteiligte:
                case SystemEntryType.INT_Individuelle_Mitteilung:
                case SystemEntryType.INT_Auslandsreiseverordnung:
                case SystemEntryType.INT_Benutzerdefinierte_Liste:
                case SystemEntryType.Segeltaucher_Untersuchung:
                case SystemEntryType.Impuntersuchung:
                case SystemEntryType.Studie_Patientenuntersuchung:
                case SystemEntryType.Studie_Patientenuntersuchung_Plan:
                case SystemEntryType.RZV_Patientenanschreiben:
                case SystemEntryType.RZV_Verordnung_Hilfmittel:
                case SystemEntryType.Muster13HzV_SH:
                case SystemEntryType.BVMM_vorstationaere_Therapie_Muster12a:
                case SystemEntryType.Versicherter_Erstkontakt_Patientendatenbogen:
                case SystemEntryType.Eigene_Impfung_Aufklaerung_28:
                case SystemEntryType.Eigene_Impfung_Anamnesebogen_1:
                case SystemEntryType.Eigene_Impfung_Patienteninformation_10_2_SGB_V_4_1_PI_StiKo:
                case SystemEntryType.Erstversorgung_Striktes_Kontaktverbot:
                case SystemEntryType.Keine_Einwilligung_zur_Dokumentation:
                case SystemEntryType.KV_Genehmigung_Vorlage_Wasserstoffatemtest:
                case SystemEntryType.Dialyseverordnung_14p1b_Dialyse_Transport:
                case SystemEntryType.Transportverordnung_3b_Formular_6b:
                case SystemEntryType.Formular_7197_6044:
                case SystemEntryType.Nachweis_Trennung_36_Ambulante_52_GKV:
                case SystemEntryType.EhicFormularPhr:
                case SystemEntryType.Form:
                    ret = new Dal.DynForms.DynFormsDataAccess(_Context).GetFormDataMeta(detailId);
                    break;
                case SystemEntryType.Mutterpass:
                    try
                    {
                        MutterpassDataAccess daMutterpass = new MutterpassDataAccess(_Context);
                        ret = daMutterpass.LoadMutterpassShellById(detailId);
                    }
                    catch (MutterpassLoadException)
                    {
                        throw;
                    }
                    break;
                case SystemEntryType.Kinderuntersuchungsheft:
                    try
                    {
                        KinderuntersuchungsheftDataAccess daKinderUHeft = new KinderuntersuchungsheftDataAccess(_Context);
                        ret = daKinderUHeft.LoadKinderuntersuchungsheft(detailId);
                    }
                    catch (KinderUHeftLoadException)
                    {
                        throw;
                    }
                    break;
                case SystemEntryType.EmergencyRecord:
                    ret = new EmDatabaseAccess(_Context).GetEmergencyRecordByID(detailId);
                    break;

                case SystemEntryType.ContinuousMedicationLine:
                    ret = new MedicationDatabaseAccess(_Context).FindContinuousMedicationByID(detailId);
                    break;
                case SystemEntryType.DoctorNursingContract:
                    ret = new HausarztPlusDataAccess(_Context).GetPhrContractEntryByParticipationId(detailId, ParticipationType.DoctorsNurse);

                    // ContractRecordEntryDetail: Detailtext aus dem Eintrag übernehmen
                    if (ret is ContractRecordEntryDetail) ((ContractRecordEntryDetail)ret).DetailText = entry.DetailText;
                    break;
                case SystemEntryType.FamilyNursingContract:
                    ret = new HausarztPlusDataAccess(_Context).GetPhrContractEntryByParticipationId(detailId, ParticipationType.FamilyNurse);

                    // ContractRecordEntryDetail: Detailtext aus dem Eintrag übernehmen
                    if (ret is ContractRecordEntryDetail) ((ContractRecordEntryDetail)ret).DetailText = entry.DetailText;
                    break;
                case SystemEntryType.SimpleMDTextEntryDetail:
                    // These text-only details are rebuilt from the entry's long text. They need
                    // entry.DetailText to be filled before this call.
                    ret = new SimpleMDTextEntryDetail(detailId, entry.DetailText);
                    break;
                case SystemEntryType.SimpleMarcumarPlanTextEntryDetail:
                    ret = new SimpleMarcumarPlanTextEntryDetail(detailId, entry.DetailText);
                    break;
                case SystemEntryType.SimpleTakingPlanTextEntryDetail:
                    ret = new SimpleTakingPlanTextEntryDetail(detailId, entry.DetailText);
                    break;
                case SystemEntryType.LabOrder:
                    ret = new LabDataAccess(_Context).LoadOrder(detailId);
                    break;
                case SystemEntryType.Allergy:
                    ret = new AllergyDataAccess(_Context).GetAllergyById(detailId);
                    break;
                case SystemEntryType.Vaccination:
                    ret = new VaccinationDataAccess(_Context).GetVaccinationById(detailId);
                    break;
                case SystemEntryType.PatientLiquidation:
                case SystemEntryType.NonPatientLiquidation:
                    ret = new Dal.Accounting.PrivateLiquidation.DataAccessPrivateLiquidation(_Context).InvoiceFromDB(detailId, InvoiceDataTo.Register);
                    break;
                case SystemEntryType.PatientWriting:
                case SystemEntryType.NonPatientWriting:
                case SystemEntryType.Attestation: // the types 029's PatientWriting saves its entry under
                case SystemEntryType.PhysicianLetter:
                    ret = new Dal.Text.DataAccessText(_Context).PatientWritingFromDB(detailId);
                    break;
                case SystemEntryType.PatientEasyForm:
                case SystemEntryType.PatientFreeForm:
                    ret = new PatientManagement.DataAccessPatientEasyForm(_Context).PatientEasyFormFromDB(detailId);
                    break;
                case SystemEntryType.XRayBookEntry:
                    ret = new Dal.PatientManagement.DataAccessXRayBookEntry(_Context).XRayBookEntryFromDB(detailId);
                    break;
                case SystemEntryType.BVBLHMPrescription:
                    ret = new Dal.PatientManagement.DataAccessBVBLHMPrescription(_Context).BVBLHMPrescriptionFromDB(detailId);
                    break;
                case SystemEntryType.FreeDiagnosisEntryDetail:
                    // --- Diagnosebild --->
                    try
                    {
                        ret = GetSimpleTextEntryDetailById(detailId);
                    }
                    catch
                    {
                        ret = new DataAccessOBVINOR(_Context).OBVINORDocumentFromDB(new DailyListRequest() { Id = detailId })[0];
                    }
                    // <--- Diagnosebild ---
                    break;
                case SystemEntryType.OBVINORScanDocumentBasis:
                case SystemEntryType.OBVINORScanDocumentTermin:
                    ret = new DataAccessOBVINOR(_Context).OBVINORDocumentFromDB(new DailyListRequest() { Id = detailId })[0];
                    break;
                case SystemEntryType.DataDmpDocumentation:
                    // The DMP service keeps the documentation (094); its entry holds the
                    // documentation's id and text, and no text detail row.
                    ret = new SimpleTextEntryDetail(detailId, entry.DetailText, null);
                    break;
                default:
                    try
                    {
                        ret = GetSimpleTextEntryDetailById(detailId);
                    }
                    catch { throw; }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns all Tuples of IDEntry and CareProviderID for specific formName from specific patient, if CostCenterID of entry is same and if entry time is between fromDate and untilDate
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="untilDate"></param>
        /// <param name="patientId"></param>
        /// <param name="costCenterID"></param>
        /// <param name="formName"></param>
        /// <returns></returns>
        public DictionaryWrapper<long, long> GetTuplesOfEntryAndCareProviderForForm(string formName, long patientId, DateTime fromDate, DateTime untilDate, long costCenterID)
        {
            Dictionary<long, long> resultDic = new Dictionary<long, long>();
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetDynFormIDEntryByFormnamePatientCostCenterDate"))
            {
                command.AddInParameter("FormName", DbType.String, formName);
                command.AddInParameter("PatientID", DbType.Int64, patientId);
                command.AddInParameter("dataFrom", DbType.DateTime, fromDate);
                command.AddInParameter("dataUntil", DbType.DateTime, untilDate);
                command.AddInParameter("CostCenterID", DbType.Int64, costCenterID);
                using (System.Data.IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        long idEntry = helper.GetInt64("IDEntry");
                        long careProviderID = helper.GetInt64("CareProviderID");
                        resultDic.Add(idEntry, careProviderID);
                    }
                }
            }
            return new DictionaryWrapper<long, long>(resultDic);
        }
        #endregion

    }
}
