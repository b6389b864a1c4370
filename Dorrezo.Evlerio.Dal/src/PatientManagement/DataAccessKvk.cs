/*
 * Moves insurance card (KVK) records and their VSDM check entries between KVK objects and stored
 * procedures, all through one shared DbContext. Reads run a select procedure, fill each KVK from
 * the reader with SetKVKData, and then call AddVSDMDataToKVKs, which loads the VSDM entries for
 * all found cards in one batch and attaches them by KVKID. Writes build their parameters from
 * helpers that layer on each other: GetKvkParams first adds the card fields from
 * GetKvkParamsForCreateWithPatient and then the personal and address fields. Inserts must save the
 * card row before its VSDM entries, because those entries are written with the card ID that the
 * insert returns. Patient creation adds the organisation, taken from the constructor or else from
 * the current user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public class DataAccessKvk
    {
        private Dorrezo.Common.Data.DbContext _Context;
        /// <summary>
        /// Stays 0 when the single-argument constructor is used; GetOrganisation treats any value
        /// that is not above 0 as unset and falls back to the current user.
        /// </summary>
        private long _OrganisationID;

        public DataAccessKvk(Dorrezo.Common.Data.DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Chains to the context-only constructor first, then stores the organisation; passing 0 or
        /// a negative value behaves exactly like that constructor.
        /// </summary>
        public DataAccessKvk(Dorrezo.Common.Data.DbContext context, long orga) : this(context)
        {
            _OrganisationID = orga;
        }

        /// <summary>
        /// Adds the kvk paramters to the provided wrapper
        /// </summary>
        private void GetKvkParams(KVK kvk, DBCommandWrapper wrapper)
        {
            // Passes false so that the identity parameter depends on IsNew: KVKID for a stored
            // card, PatientID for a new one. UpdateKVK uses this overload.
            GetKvkParams(kvk, wrapper, false);
        }

        /// <summary>
        /// Adds the kvk paramters to the provided wrapper 
        /// </summary>
        /// <param name="forceParametersforKVKInsert">For the KVK Insert Session a Patient ID is required 
        /// (otherweise the KVK is inaccessable and in some procedures cannot be created because no patient can be linked)</param>
        private void GetKvkParams(KVK kvk, DBCommandWrapper wrapper, bool forceParametersforKVKInsert)
        {
            // The card and identity fields are added first, then the personal and address fields;
            // each name is bound by name to the stored procedure's parameter, so a name can be
            // added only once per wrapper.
            GetKvkParamsForCreateWithPatient(kvk, wrapper, forceParametersforKVKInsert);

            wrapper.AddInParameter("City", DbType.String, kvk.City);
            wrapper.AddInParameter("Country", DbType.String, kvk.Country);
            wrapper.AddInParameter("DateOfBirth", DbType.String, kvk.DateOfBirth);
            wrapper.AddInParameter("FirstName", DbType.String, kvk.FirstName);
            wrapper.AddInParameter("Name", DbType.String, kvk.Name);
            wrapper.AddInParameter("NameAffix", DbType.String, kvk.NameAffix);
            wrapper.AddInParameter("ZipCode", DbType.String, kvk.ZipCode);
            wrapper.AddInParameter("ZipCodeSubstitute", DbType.String, kvk.ZipCodeSubstitute);
            wrapper.AddInParameter("Title", DbType.String, kvk.Title);
            wrapper.AddInParameter("Gender", DbType.Int16, kvk.Gender);
            // When ImportDate is empty the parameter is left out entirely rather than sent as a
            // null value, so the procedure gets no ImportDate argument at all.
            if (kvk.ImportDate.HasValue)
            {
                wrapper.AddInParameter("ImportDate", DbType.DateTime, kvk.ImportDate.Value);
            }
            // The street goes out without the house number (StreetOhneHN), and Hausnummer is sent
            // as its own parameter.
            wrapper.AddInParameter("Street", DbType.String, kvk.StreetOhneHN);
            wrapper.AddInParameter("Hausnummer", DbType.String, kvk.Hausnummer);
            wrapper.AddInParameter("AnschriftZusatz", DbType.String, kvk.AnschriftZusatz);
            wrapper.AddInParameter("Vorsatzwort", DbType.String, kvk.Vorsatzwort);
            wrapper.AddInParameter("Postfach", DbType.String, kvk.Postfach);
            wrapper.AddInParameter("PostfachCity", DbType.String, kvk.PostfachCity);
            wrapper.AddInParameter("PostfachWLC", DbType.String, kvk.PostfachWLC);
            wrapper.AddInParameter("PostfachZipCode", DbType.String, kvk.PostfachZipCode);
            wrapper.AddInParameter("Visible", DbType.Boolean, kvk.Visible);
            wrapper.AddInParameter("HaseEB", DbType.Boolean, kvk.HaseEB);
        }

        /// <summary>
        /// Adds the kvk paramters to the provided wrapper 
        /// </summary>
        private void GetKvkParamsForCreateWithPatient(KVK kvk, DBCommandWrapper wrapper)
        {
            // Same as passing false: the choice between KVKID and PatientID follows kvk.IsNew.
            GetKvkParamsForCreateWithPatient(kvk, wrapper, false);
        }

        /// <summary>
        /// Adds the kvk paramters to the provided wrapper 
        /// </summary>
        private void GetKvkParamsForCreateWithPatient(KVK kvk, DBCommandWrapper wrapper, bool forceParametersforKVKInsert)
        {
            // With the force flag, PatientID is sent even for a card whose IsNew is false, and no
            // KVKID is sent. InsertKVK relies on this so the new row is always linked to a
            // patient, e.g. a copied card with IsNew false and PatientID 42 still goes out as
            // PatientID 42.
            if (forceParametersforKVKInsert)
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, kvk.PatientID);
            }
            else
            {
                // Without the force flag exactly one identity parameter is added, never both:
                // KVKID for a stored card, PatientID for a new one.
                if (!kvk.IsNew)
                    wrapper.AddInParameter("KVKID", DbType.Int64, kvk.KVKID);
                else
                    wrapper.AddInParameter("PatientID", DbType.Int64, kvk.PatientID);
            }
            wrapper.AddInParameter("CostCenterID", DbType.Int64, kvk.CostCenterId);
            // The enum is cast to short to match the Int16 parameter type.
            wrapper.AddInParameter("CardType", DbType.Int16, (short)kvk.CardType);
            wrapper.AddInParameter("MembershipID", DbType.String, kvk.MembershipID);
            wrapper.AddInParameter("HistoricalKVKNumber", DbType.String, kvk.HistoricalKVKNumber);
            wrapper.AddInParameter("KVName", DbType.String, kvk.KVName);
            wrapper.AddInParameter("Versichertenstatus", DbType.String, kvk.Versichertenstatus);
            wrapper.AddInParameter("Statusergaenzung", DbType.String, kvk.Statusergaenzung);
            wrapper.AddInParameter("IK", DbType.String, kvk.IK);
            wrapper.AddInParameter("ValidUntil", DbType.DateTime, kvk.ValidUntil);
            wrapper.AddInParameter("LastRead", DbType.DateTime, kvk.LastRead);
            wrapper.AddInParameter("Quarter", DbType.DateTime, kvk.Quarter);
            wrapper.AddInParameter("VKNR", DbType.String, kvk.VKNR);
            wrapper.AddInParameter("WOP", DbType.String, kvk.WOP);
            wrapper.AddInParameter("WLC", DbType.String, kvk.WLC);
            wrapper.AddInParameter("IsApproved", DbType.Boolean, kvk.IsApproved);
            wrapper.AddInParameter("ApprovalDate", DbType.DateTime, kvk.ApprovalDate);
            wrapper.AddInParameter("ReaderApprovalNumber", DbType.String, kvk.ReaderApprovalNumber);
            wrapper.AddInParameter("IsIntercepted", DbType.Boolean, kvk.IsIntercepted);
            wrapper.AddInParameter("InsuranceType", DbType.Int32, kvk.InsuranceType);
            wrapper.AddInParameter("InsurantType", DbType.Int32, kvk.InsurantType);
            wrapper.AddInParameter("CDMVersion", DbType.String, kvk.CDMVersion);
            wrapper.AddInParameter("ValidFrom", DbType.DateTime, kvk.ValidFrom);
            wrapper.AddInParameter("BesPersonengruppe", DbType.Int32, kvk.BesPersonengruppe);
            wrapper.AddInParameter("DmpKennzeichen", DbType.Int32, kvk.DmpKennzeichen);
            wrapper.AddInParameter("OriginalKVName", DbType.String, kvk.OriginalKVName);
        }

        /// <summary>
        /// Builds the patient half of the combined create call. It uses the same names (City, Name,
        /// Street and so on) that GetKvkParams adds, which is why CreateNewPatientAndKvk pairs it
        /// with GetKvkParamsForCreateWithPatient, since that one leaves out those names. WLC is
        /// sent as AddressCode and DateOfBirth as BirthDate.
        /// </summary>
        private void GetPatientParams(KVK kvk, DBCommandWrapper wrapper)
        {
            wrapper.AddInParameter("OrganisationID", DbType.Int64, GetOrganisation());
            wrapper.AddInParameter("AddressCode", DbType.String, kvk.WLC);
            wrapper.AddInParameter("BirthDate", DbType.String, kvk.DateOfBirth);
            wrapper.AddInParameter("City", DbType.String, kvk.City);
            wrapper.AddInParameter("Country", DbType.String, kvk.Country);
            wrapper.AddInParameter("FirstName", DbType.String, kvk.FirstName);
            wrapper.AddInParameter("Name", DbType.String, kvk.Name);
            wrapper.AddInParameter("NameAffix", DbType.String, kvk.NameAffix);
            wrapper.AddInParameter("Title", DbType.String, kvk.Title);
            wrapper.AddInParameter("ZipCode", DbType.String, kvk.ZipCode);
            wrapper.AddInParameter("Gender", DbType.Int16, kvk.Gender);
            wrapper.AddInParameter("Street", DbType.String, kvk.StreetOhneHN);
            wrapper.AddInParameter("Hausnummer", DbType.String, kvk.Hausnummer);
            wrapper.AddInParameter("AnschriftZusatz", DbType.String, kvk.AnschriftZusatz);
            wrapper.AddInParameter("Vorsatzwort", DbType.String, kvk.Vorsatzwort);
            wrapper.AddInParameter("Postfach", DbType.String, kvk.Postfach);
            wrapper.AddInParameter("PostfachCity", DbType.String, kvk.PostfachCity);
            wrapper.AddInParameter("PostfachWLC", DbType.String, kvk.PostfachWLC);
            wrapper.AddInParameter("PostfachZipCode", DbType.String, kvk.PostfachZipCode);
            wrapper.AddInParameter("Visible", DbType.Boolean, kvk.Visible);
            wrapper.AddInParameter("HaseEB", DbType.Boolean, kvk.HaseEB);
        }

        /// <summary>
        /// Resolves the organisation in three steps: a positive constructor value wins; otherwise
        /// the current user's organisation, when the world instance and a current user exist;
        /// otherwise 1. For example, constructed with 7 it gives 7, and constructed with 0 and no
        /// logged-in user it gives 1.
        /// </summary>
        private long GetOrganisation()
        {
            if (_OrganisationID > 0)
                return _OrganisationID;
            long ret = (Dorrezo.Evlerio.Security.World.Instance != null && Dorrezo.Evlerio.Security.World.Instance.CurrentUser != null) ?
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.ID : 1;
            return ret;
        }

        /// <summary>
        /// Reads the given UV-Data datareader
        /// </summary>
        /// <param name="data">DataReader mit den UVData</param>
        /// <returns>Kvk-Struktur</returns>
        private static KVK ExtractKvkWithoutRead(IDataReader data)
        {
            KVK kvk = new KVK();
            kvk.SetKVKData(data);

            return kvk;
        }

        /// <summary>
        /// Reads the given UV-Data datareader
        /// </summary>
        /// <param name="data">DataReader mit den UVData</param>
        /// <returns>Kvk-Struktur</returns>
        public static KVK ExtractKvk(IDataReader data)
        {
            KVK kvk = null;
            if (data.Read())
            {
                kvk = new KVK();
                kvk.SetKVKData(data);
            }

            return kvk;
        }

        /// <summary>
        /// Reads the given UV-Data datareader
        /// </summary>
        /// <param name="data">DataReader mit den UVData</param>
        /// <returns>Kvk-Struktur</returns>
        public static KVK[] ExtractKvks(IDataReader data)
        {
            KVK kvk = null;
            List<KVK> ret = new List<KVK>();
            while (data.Read())
            {
                kvk = new KVK();
                kvk.SetKVKData(data);
                ret.Add(kvk);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Gets the KVK for the Quarter
        /// </summary>
        public KVK GetKvkForQuarter(long patientID, long costCenterID, DateTime dateInQuarter, bool fuzzy)
        {
            KVK retKVK = null;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PM_SelectKvkForQuarter"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
                wrapper.AddInParameter("CostCenterID", DbType.Int64, costCenterID);
                wrapper.AddInParameter("Quarter", DbType.DateTime, dateInQuarter);
                wrapper.AddInParameter("Fuzzy", DbType.Boolean, fuzzy);

                using (IDataReader rs = _Context.ExecuteReader(wrapper))
                {
                    retKVK = ExtractKvk(rs);
                }
            }
            // VSDM entries are loaded only when a card was found, which saves a second database
            // call on an empty result.
            if(null != retKVK)
                AddVSDMDataToKVKs(new List<KVK> { retKVK });
            return retKVK;
        }

        /// <summary>
        /// Liefert alle KVKs eines Patienten
        /// </summary>
        public List<KVK> GetAllKvkByPatientID(long patientID, bool includeDeleted)
        {
            List<KVK> retkvks = new List<KVK>();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_SelectKvk"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                cmd.AddInParameter("ShowDeleted", DbType.Boolean, includeDeleted);
                using (IDataReader rs = _Context.ExecuteReader(cmd))
                {
                    while (rs.Read())
                    {
                        KVK tmpKvk = new KVK();
                        tmpKvk.SetKVKData(rs);
                        retkvks.Add(tmpKvk);
                    }
                }
            }
            if (retkvks.Count > 0)
                AddVSDMDataToKVKs(retkvks);
            return retkvks;
        }

        /// <summary>
        /// Attaches VSDM entries to the given cards with one database call. Returned rows are
        /// matched back to cards by KVKID, and new entries are appended to any list a card already
        /// has. An empty or null list returns at once, without any database call.
        /// </summary>
        public void AddVSDMDataToKVKs(List<KVK> kvks)
        {
            if (kvks == null || kvks.Count == 0)
                return;

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetInsuranceCardVSD"))
            {
                // The IDs are sent as text, e.g. cards 10 and 12 give the array "10", "12", which
                // is then serialized into the XML list the procedure takes.
                var membIDs = new string[kvks.Count];

                for (int i = 0; i < kvks.Count; i++)
                {
                    membIDs[i] = kvks[i].KVKID.ToString();
                }

                cmd.AddInParameter("KVKIDs", DbType.Xml, SimpleXmlSerializer.SerializeAsAttribute(membIDs, "KVKIDs","KVKID","Id"));
                using (IDataReader rs = _Context.ExecuteReader(cmd))
                {
                    // The helper's second arguments are fallback values used when a column is
                    // missing or null: -1 for numbers, an empty string for the checksum,
                    // DateTime.MinValue for the timestamp.
                    var dri = new DataReaderHelper(rs);

                       while (rs.Read())
                       {
                           eGKVSDMData tmpVSDData = new eGKVSDMData()
                            {
                                IDMetadata = dri.GetInt64("IC_VSDM_ID",-1),
                                CheckSumVSDUpdate = dri.GetString("ChecksumVSDUpdate",string.Empty),
                                ErrorCodeVSDUpdate = dri.GetInt32("ErrorCodeVSDUpdate",-1),
                                StatusVSDUpdate = dri.GetInt32("StatusVSDUpdate",-1),
                                TimeStampVSDUpdate = dri.GetDateTime("TimestampVSDUpdate",DateTime.MinValue)
                            };

                        // A row whose KVKID falls back to -1 cannot be matched and is skipped.
                        var kvkID = dri.GetInt64("KVKID",-1);

                        if(kvkID < 0)
                            continue;

                        // Find returns the first card with that ID, so if the list holds the same
                        // KVKID twice only the first one receives entries.
                        var matchingKVK = kvks.Find((kvk2Find) => kvk2Find.KVKID == kvkID);

                        if (matchingKVK == null)
                            continue;

                        // create new list for VSDUpdateData if no data is yet given
                        if (matchingKVK.VSDMUpdateData == null)
                            matchingKVK.VSDMUpdateData = new List<eGKVSDMData>();

                        // Entries are kept unique per card by checksum alone: a second row with
                        // the same checksum but another status is dropped, and this check also
                        // covers entries the card held before the call. Rows read without a
                        // checksum all get the same fallback value, so only the first of them is
                        // kept.
                        if (matchingKVK.VSDMUpdateData.Find((vsdm) => vsdm.CheckSumVSDUpdate == tmpVSDData.CheckSumVSDUpdate) == null)
                        {
                            matchingKVK.VSDMUpdateData.Add(tmpVSDData);
                        }
                       }
                }
            }
        }

        /// <summary>
        /// Looks up check entries by membership number and quarter date, not by card. A blank
        /// number returns null, while a valid number with no rows returns an empty list, so callers
        /// must handle both cases.
        /// </summary>
        public List<eGKVSDMData> GetPruefungsnachweiseByVNrAndDate(string membershipID, DateTime dateInQuarter)
        {
            if (string.IsNullOrWhiteSpace(membershipID))
                return null;

            var pnachweise = new List<eGKVSDMData>();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetInsuranceCardVSDByVNrAndDate"))
            {
                cmd.AddInParameter("VersichertenID", DbType.String, membershipID);
                cmd.AddInParameter("QuarterDate", DbType.DateTime, dateInQuarter);
                using (IDataReader rs = _Context.ExecuteReader(cmd))
                {
                    var dri = new DataReaderHelper(rs);

                    while (rs.Read())
                    {
                        eGKVSDMData tmpVSDData = new eGKVSDMData()
                        {
                            IDMetadata = dri.GetInt64("IC_VSDM_ID", -1),
                            CheckSumVSDUpdate = dri.GetString("ChecksumVSDUpdate", string.Empty),
                            ErrorCodeVSDUpdate = dri.GetInt32("ErrorCodeVSDUpdate", -1),
                            StatusVSDUpdate = dri.GetInt32("StatusVSDUpdate", -1),
                            TimeStampVSDUpdate = dri.GetDateTime("TimestampVSDUpdate", DateTime.MinValue)
                        };

                        // Removes duplicates by checksum only, the same rule AddVSDMDataToKVKs
                        // uses, so the first row for each checksum wins.
                        if (pnachweise.Find((vsdm) => vsdm.CheckSumVSDUpdate == tmpVSDData.CheckSumVSDUpdate) == null)
                        {
                            pnachweise.Add(tmpVSDData);
                        }
                    }
                }
            }
            return pnachweise;
        }

        /// <summary>
        /// Only the first row is used; VSDM entries are attached only when a card was found.
        /// </summary>
        public KVK GetKvkByID(long kvkID)
        {
            KVK retKVK = null;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_SelectKvk"))
            {
                cmd.AddInParameter("KVKID", DbType.Int64, kvkID);
                using (IDataReader rs = _Context.ExecuteReader(cmd))
                {
                    retKVK = ExtractKvk(rs);
                }
            }
            if (null != retKVK)
                AddVSDMDataToKVKs(new List<KVK> { retKVK });
            return retKVK;
        }

        /// <summary>
        /// Inserts the card and then its VSDM entries, and returns the new card ID. The check below
        /// changes the caller's object: a card that is not official, has never been read (no
        /// LastRead) and has a CDMVersion has its CDMVersion cleared before the parameters are
        /// built.
        /// </summary>
        public long InsertKVK(KVK kvk)
        {
            using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_InsertKvk"))
            {
                // Aktuell können wir für Versicherungskarten hochgeladene Bilder und deren Metadaten noch nicht an einem anderen Kontakt verwenden
                // bzw. dort entsprechend zuordnen. Bei eGK-Versicherungskarten behandeln wir deshalb hochgeladene Bilder wie
                // ausgelesene und setzen die CDM-Version beim Neuanlegen eines Kontaktes immer auf null. So bleiben die Bilder für den Kontakt erhalten.
                if (!kvk.IsOffical && !kvk.LastRead.HasValue && !String.IsNullOrWhiteSpace(kvk.CDMVersion))
                {
                    kvk.CDMVersion = null;
                }

                // The force flag sends PatientID whatever IsNew says, so the new row is always
                // linked to its patient.
                GetKvkParams(kvk, wrap, true);
                // The new ID is stored on the card before the VSDM insert, because
                // InsertVSDMUpdateData writes kvk.KVKID into each entry.
                kvk.KVKID = Convert.ToInt64(_Context.ExecuteScalar(wrap));
            }

            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
            {
                InsertVSDMUpdateData(kvk);
            }
            return kvk.KVKID;
        }

        /// <summary>
        /// Declares the parameters once and sets new values for each entry, so one command is run
        /// once per entry. The guard is repeated here because CreateNewPatientAndKvk calls this
        /// without checking first. Unlike UpdateVSDMUpdateData, entries are not checked for
        /// duplicates.
        /// </summary>
        private void InsertVSDMUpdateData(KVK kvk)
        {
            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
            {
                using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_SetInsuranceCardVSD"))
                {
                    wrap.AddInParameter("IC_VSDM_ID", DbType.Int64);
                    wrap.AddInParameter("KVKID", DbType.Int64);
                    wrap.AddInParameter("TimestampVSDUpdate", DbType.DateTime);
                    wrap.AddInParameter("StatusVSDUpdate", DbType.Int32);
                    wrap.AddInParameter("ErrorCodeVSDUpdate", DbType.Int32);
                    wrap.AddInParameter("ChecksumVSDUpdate", DbType.String);
                    foreach (var vsddata in kvk.VSDMUpdateData)
                    {
                        // Each entry is sent with -1 as its ID, whatever IDMetadata it held
                        // before, so every entry is handed to the procedure as new.
                        wrap.SetParameterValue("IC_VSDM_ID", -1);
                        wrap.SetParameterValue("KVKID", kvk.KVKID);
                        wrap.SetParameterValue("TimestampVSDUpdate", vsddata.TimeStampVSDUpdate);
                        wrap.SetParameterValue("StatusVSDUpdate", vsddata.StatusVSDUpdate);
                        wrap.SetParameterValue("ErrorCodeVSDUpdate", vsddata.ErrorCodeVSDUpdate);
                        // When the checksum is empty, the parameter is sent as null for this entry.
                        if(!string.IsNullOrEmpty(vsddata.CheckSumVSDUpdate))
                        {
                            wrap.SetParameterValue("ChecksumVSDUpdate", vsddata.CheckSumVSDUpdate);
                        }
                        else
                        {
                            wrap.SetParameterValue("ChecksumVSDUpdate", DBNull.Value);
                        }
                        // The ID returned by the procedure is written back onto the entry, so
                        // later updates can send it.
                        long retVal = Convert.ToInt64(_Context.ExecuteScalar(wrap));
                        vsddata.IDMetadata = retVal;
                    }
                }
            }
        }

        /// <summary>
        /// Works like InsertVSDMUpdateData, but sends each entry's existing IDMetadata so the
        /// procedure gets the stored ID. Within one call an entry is skipped if an earlier one had
        /// the same checksum and status: with checksum A/status 1 twice, the second is skipped,
        /// while A/status 2 is still sent. Skipped entries keep their old IDMetadata.
        /// </summary>
        private void UpdateVSDMUpdateData(KVK kvk)
        {
            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
            {
                using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_SetInsuranceCardVSD"))
                {
                    wrap.AddInParameter("IC_VSDM_ID", DbType.Int64);
                    wrap.AddInParameter("KVKID", DbType.Int64);
                    wrap.AddInParameter("TimestampVSDUpdate", DbType.DateTime);
                    wrap.AddInParameter("StatusVSDUpdate", DbType.Int32);
                    wrap.AddInParameter("ErrorCodeVSDUpdate", DbType.Int32);
                    wrap.AddInParameter("ChecksumVSDUpdate", DbType.String);
                    
                    var insertedVSDMUpdateData = new List<eGKVSDMData>();
                    
                    foreach (var vsddata in kvk.VSDMUpdateData)
                    {
                        if (insertedVSDMUpdateData.Find(vsd => vsd.CheckSumVSDUpdate == vsddata.CheckSumVSDUpdate && vsd.StatusVSDUpdate == vsddata.StatusVSDUpdate) != null)
                        {
                            continue;
                        }
                            
                        wrap.SetParameterValue("IC_VSDM_ID", vsddata.IDMetadata);
                        wrap.SetParameterValue("KVKID", kvk.KVKID);
                        wrap.SetParameterValue("TimestampVSDUpdate", vsddata.TimeStampVSDUpdate);
                        wrap.SetParameterValue("StatusVSDUpdate", vsddata.StatusVSDUpdate);
                        wrap.SetParameterValue("ErrorCodeVSDUpdate", vsddata.ErrorCodeVSDUpdate);
                        if (!string.IsNullOrEmpty(vsddata.CheckSumVSDUpdate))
                        {
                            wrap.SetParameterValue("ChecksumVSDUpdate", vsddata.CheckSumVSDUpdate);
                        }
                        else
                        {
                            wrap.SetParameterValue("ChecksumVSDUpdate", DBNull.Value);
                        }

                        // The returned ID replaces the entry's ID, and the entry is recorded only
                        // after a successful call, so the duplicate check counts only entries
                        // already sent.
                        long returnVal = Convert.ToInt64(_Context.ExecuteScalar(wrap));
                        vsddata.IDMetadata = returnVal;
                        insertedVSDMUpdateData.Add(vsddata);
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt einen neuen Patienten mit der KVK.
        /// </summary>
        /// <param name="kvk">KVK-Daten des Patienten</param>
        public Patient CreateNewPatientAndKvk(KVK kvk)
        {
            using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_CreatePatientAndKvk"))
            {
                GetPatientParams(kvk, wrap);
                GetKvkParamsForCreateWithPatient(kvk, wrap);
                //Neuen Paramter für neuen Patient
                wrap.AddInParameter("IsDmpParticipant", DbType.Boolean, false);
                wrap.AddInParameter("DefaultPhoneType", DbType.Int64, 0);
                wrap.AddInParameter("DefaultPhoneID", DbType.Int64, 0);

                Patient newPat = null;
                using (IDataReader catalogData = _Context.ExecuteReader(wrap))
                {
                    // The single result row carries both the patient and the card columns, so both
                    // are read from it without advancing the reader.
                    if (catalogData.Read())
                    {
                        newPat = DataAccessPatient.SetPatientData(new Patient(), catalogData);
                        KVK newKVK = ExtractKvkWithoutRead(catalogData);
                        // The caller's entry list is assigned by reference, so the IDs that
                        // InsertVSDMUpdateData writes onto its entries are also visible through
                        // the KVK passed in. The entries are written only after the card row
                        // exists, because they need newKVK.KVKID.
                        newKVK.VSDMUpdateData = kvk.VSDMUpdateData;
                        InsertVSDMUpdateData(newKVK);
                        newPat.KVK = newKVK;
                    }
                }
                return newPat;
            }
        }

        /// <summary>
        /// Uses the non-forced overload, so a stored card is addressed by KVKID; the card row is
        /// written first, then the VSDM entries, which are checked for duplicates by checksum and
        /// status.
        /// </summary>
        public void UpdateKVK(KVK kvk)
        {
            using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_UpdateKvk"))
            {
                GetKvkParams(kvk, wrap);
                _Context.ExecuteNonQuery(wrap);
            }

            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                UpdateVSDMUpdateData(kvk);
        }

        /// <summary>
        /// Deletes the card first, then its VSDM entries by card ID, as two separate commands.
        /// </summary>
        public void DeleteKVK(long kvkId, long patientId)
        {
            using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_DeleteKVK"))
            {
                wrap.AddInParameter("KVKID", DbType.Int64, kvkId);
                wrap.AddInParameter("PatientId", DbType.Int64, patientId);
                _Context.ExecuteNonQuery(wrap);
            }
            DeleteVSDMetada(kvkId);
        }

        /// <summary>
        /// Public so the VSDM entries of a card can be removed without deleting the card; DeleteKVK
        /// calls it after the card delete.
        /// </summary>
        public void DeleteVSDMetada(long kvkID)
        {
            using (DBCommandWrapper wrap = _Context.GetStoredProcCommandWrapper("PM_DeleteInsuranceCardVSDForKVK"))
            {
                wrap.AddInParameter("KVKID", DbType.Int64, kvkID);
                _Context.ExecuteNonQuery(wrap);
            }
        }
    }
}
