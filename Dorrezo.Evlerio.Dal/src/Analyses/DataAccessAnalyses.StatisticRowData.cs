/*
 * Turns database rows into statistic and analysis objects for DataAccessAnalyses, and gathers
 * remedy prescriptions from patient record forms. The row mappers read the current row of an
 * IDataReader through a DataReaderHelper and return null when any read throws, so a caller gets
 * either a filled object or none. GetDiagnoses and GetOBVINORDocuments instead read the reader to
 * its end themselves and sort each row into a patient container found by the getPatientContainer
 * overloads. GetRemedyStatisticRowData runs inside a transaction on the shared _Context: it
 * commits on success and rolls back to an empty list on any failure. GetRGV runs a stored
 * procedure and deserializes the kv_bereich XML node that matches the requested area.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Dal.DynForms;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using Dorrezo.FormDesigner.FormElements;

using EntryType = Dorrezo.Evlerio.Beo.Phr.SystemEntryType;
using Diagnosis = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis;
using PatientRecordEntry = Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry;

#endregion

namespace Dorrezo.Evlerio.Dal.Analyses
{
    public partial class DataAccessAnalyses
    {
        #region Methods
        
        /// <summary>
        /// Maps the current reader row to a Leistung, so the reader must already be positioned on a
        /// row. Every field is read inside one try, so a failing read yields null instead of a
        /// half-filled object. CareProviderId is the only field read with GetInt64 instead of a
        /// Safe getter.
        /// </summary>
        private Leistung GetLeistungData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            Leistung leistung = new Leistung();

            DataReaderHelper helper = new DataReaderHelper(data);

            try
            {
                leistung.LeistungId = helper.GetInt64Safe("LeistungId", 0);
                leistung.ScheinId = helper.GetInt64Safe("ScheinId", 0);
                leistung.CareProviderId = helper.GetInt64("CareProviderId");
                // The FK4121 integer is cast straight to GebuehrenOrdnung, and C# accepts a value
                // that has no named member without an error.
                leistung.GO = (GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0);
                leistung.FK5001 = helper.GetStringSafe("FK5001", 0);
                leistung.Anzahl = helper.GetInt32Safe("Anzahl", 0);
                leistung.ZifferText = helper.GetStringSafe("ZifferText", 0);
                leistung.Bewertung = helper.GetDoubleSafe("Bewertung", 0);
                leistung.VergabeDatum = helper.GetDateTimeSafe("VergabeDatum", 0);
                leistung.BesondereKosten = helper.GetDoubleSafe("BesondereKosten", 0);
                leistung.BesondereKostenEinheit = (Bewertungseinheit)helper.GetInt32Safe("BesondereKostenEinheit", 0);
            }
            catch
            {
                leistung = null;
            }

            return leistung;
        }

        /// <summary>
        /// Adds one reader row to a running total held in row. The caller passes the same object
        /// for every row of a group and reads the counts after the last one. FK5001 is overwritten
        /// on each call, so it keeps the value of the latest row. On an exception the method
        /// returns null, but any additions made to the passed object before the failure stay on it.
        /// </summary>
        private CypherStatisticRow GetCypherStatisticRowData(CypherStatisticRow row, IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            
            DataReaderHelper helper = new DataReaderHelper(data);

            try
            {
                row.FK5001 = helper.GetStringSafe("FK5001", 0);

                // A BMAE row is counted twice: here in BMAECount and again in EBMCount below. For
                // example, a BMAE row with Anzahl 3 raises both counters by 3, while an EBM row
                // with Anzahl 3 raises only EBMCount.
                if ((GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.BMAE)
                    row.BMAECount += helper.GetInt32Safe("Anzahl", 0);

                // EBM and BMÄ share one counter, and the three private fee schedules share
                // PrivatCount. A fee schedule not listed here changes none of the counts.
                if ((GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.EBM ||
                    (GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.BMAE)
                    row.EBMCount += helper.GetInt32Safe("Anzahl", 0);

                if ((GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.EGO)
                    row.EGOCount += helper.GetInt32Safe("Anzahl", 0);

                if ((GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.GoaeDkgnt ||
                    (GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.GOAE ||
                    (GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.UvGoae)
                    row.PrivatCount += helper.GetInt32Safe("Anzahl", 0);

                if ((GebuehrenOrdnung)helper.GetInt32Safe("FK4121", 0) == GebuehrenOrdnung.WELDELOR)
                    row.WELDELORCount += helper.GetInt32Safe("Anzahl", 0);

                // The BewertungEinheit column decides where Bewertung goes: Euro adds it to
                // EuroValue, Punkte adds it to PointValue, and any other unit adds it to neither.
                // A row with Bewertung 12.5 in Euro raises EuroValue by 12.5 and leaves PointValue
                // unchanged.
                if ((Bewertungseinheit)helper.GetInt64Safe("BewertungEinheit", 0) == Bewertungseinheit.Euro)
                    row.EuroValue += helper.GetDoubleSafe("Bewertung", 0);

                if ((Bewertungseinheit)helper.GetInt64Safe("BewertungEinheit", 0) == Bewertungseinheit.Punkte)
                    row.PointValue += helper.GetDoubleSafe("Bewertung", 0);
            }
            catch
            {
                row = null;
            }

            return row;
        }
        /// <summary>
        /// Maps one reader row to a time profile entry holding the assignment date and the day and
        /// quarter profile times, or returns null if any read throws.
        /// </summary>
        private TimeProfileStatisticRow GetTimeProfileStatisticRowData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            TimeProfileStatisticRow xrow = new TimeProfileStatisticRow();
            try
            {

                xrow.VergabeDatum = helper.GetDateTimeSafe("VergabeDatum", 0);
                xrow.ProfileTimeDay = helper.GetInt32Safe("ProfileTimeDay", 0);
                xrow.ProfileTimeQuarter = helper.GetInt32Safe("ProfileTimeQuarter", 0);
            }
            catch
            {
                xrow = null;
            }
            return xrow;
        }
        /// <summary>
        /// Reads the same time profile fields as GetTimeProfileStatisticRowData plus the patient's
        /// identity. BirthDate is read as a string, not a date, so its format is whatever the query
        /// delivers.
        /// </summary>
        private TimeProfileStatisticPatient GetTimeProfileStatisticPatientData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            TimeProfileStatisticPatient xrow = new TimeProfileStatisticPatient();
            try
            {
                xrow.PatientId = helper.GetInt64Safe("PatientId", 0);
                xrow.PatientNumber = helper.GetInt64Safe("PatientNumber", 0);
                xrow.Name = helper.GetStringSafe("Name", 0);
                xrow.FirstName = helper.GetStringSafe("FirstName", 0);
                xrow.BirthDate = helper.GetStringSafe("BirthDate", 0);

                xrow.VergabeDatum = helper.GetDateTimeSafe("VergabeDatum", 0);
                xrow.ProfileTimeDay = helper.GetInt32Safe("ProfileTimeDay", 0);
                xrow.ProfileTimeQuarter = helper.GetInt32Safe("ProfileTimeQuarter", 0);
            }
            catch
            {
                xrow = null;
            }
            return xrow;
        }

        /// <summary>
        /// Maps one reader row to a PrescriptionStatisticRow. Several column names differ from the
        /// property names (MedicamentPrescriptionId, CreatedDate, PrintedDate,
        /// IdentifyingContractName, ProducerName, SalesPrice), so a query column that is renamed
        /// must also be changed here.
        /// </summary>
        private PrescriptionStatisticRow GetPrescriptionStatisticRowData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            DataReaderHelper helper = new DataReaderHelper(data);
            PrescriptionStatisticRow pRow = new PrescriptionStatisticRow();
            try
            {
                pRow.PrescriptionId = helper.GetInt64Safe("MedicamentPrescriptionId", 0);
                pRow.CareProviderId = helper.GetInt64Safe("CareProviderID", 0);
                pRow.PatientId = helper.GetInt64Safe("PatientId", 0);
                pRow.ReferenceKey = helper.GetStringSafe("ReferenceKey", 0);
                pRow.Description = helper.GetStringSafe("Description", 0);
                pRow.FormularType = (PrescriptionFormularType)helper.GetInt32Safe("FormularType", 0);
                pRow.Created = helper.GetDateTimeSafe("CreatedDate", 0);
                pRow.Printed = helper.GetDateTimeSafe("PrintedDate", 0);
                pRow.IK = helper.GetStringSafe("IK", 0);
                pRow.IdentifyingName = helper.GetStringSafe("IdentifyingContractName", 0);
                pRow.ATC = helper.GetStringSafe("ATC", 0);
                pRow.PCN = helper.GetStringSafe("PCN", 0);
                // A seven-character PCN gets a leading zero to reach eight characters, so 1234567
                // becomes 01234567. Null, empty and every other length stay unchanged.
                if (!string.IsNullOrEmpty(pRow.PCN))
                    if (pRow.PCN.Length == 7)
                        pRow.PCN = "0" + pRow.PCN;
                pRow.PackageName = helper.GetStringSafe("PackageName", 0);
                pRow.PackageSize = helper.GetStringSafe("PackageSize", 0);
                pRow.PackageType = helper.GetInt32Safe("PackageType", 0);
                pRow.ProduceName = helper.GetStringSafe("ProducerName", 0);
                // SalesPrice is read with GetDecimal rather than a Safe getter and then converted
                // to double, so a failed read here discards the whole row as null.
                pRow.Price = Convert.ToDouble(helper.GetDecimal("SalesPrice", 0));
                pRow.DateOfPrescription = helper.GetDateTimeSafe("DateOfPrescription", 0);
                pRow.ColorName = helper.GetStringSafe("ColorName", 0);

            }
            catch
            {
                pRow = null;
            }

            return pRow;
        }

        /// <summary>
        /// Builds one RemedyPatientInfo for each remedy prescribed to one patient between from and
        /// until. Record entries are filtered by cost center, patient, date range and five entry
        /// types, loaded by id, and optionally narrowed to one care provider. Each entry's form is
        /// then opened to read its hidden remedy list and its diagnosis fields. All reads run in
        /// one transaction on _Context. Any exception rolls it back and returns an empty list, so
        /// one unreadable form empties the result for the whole patient.
        /// </summary>
        private List<RemedyPatientInfo> GetRemedyStatisticRowData(hzvheilmittel_katalog hzvRemedyData, long costCenterId, long careProviderId, RGVStatisticPatient patient, DateTime from, DateTime until)
        {
            List<RemedyPatientInfo> retVal = new List<RemedyPatientInfo>();
            try
            {
                _Context.BeginTransaction();

                var filter = new PatientRecordEntryRequest
                {
                    ClientType = AppClientType.Evlerio,
                    CostCenterId = costCenterId,
                    PatientId = patient.PatientId,
                    LastXMonth = 0
                };
                // Only these five entry types are requested, so other entry kinds never reach the
                // form parsing below.
                filter.IncludeTypes.Add(EntryType.Drugprescription);
                filter.IncludeTypes.Add(EntryType.Assistance);
                filter.IncludeTypes.Add(EntryType.PrintedPrescription);
                filter.IncludeTypes.Add(EntryType.DrugPhotoPrescription);
                filter.IncludeTypes.Add(EntryType.RemedyPrescription);
                filter.From = from;
                filter.Until = until;

                var phrManager = new PatientRecordEntryDataAccess(_Context);
                DataAccessPatient patientManager = new DataAccessPatient(_Context);
                var dynManager = new DynFormsDataAccess(_Context);

                // Only the IDEntry column of the first result table is used here; the full entries
                // are then fetched by those ids in a second call.
                var data = phrManager.FilterAllEntries(filter);
                List<long> ids = new List<long>();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    ids.Add(Convert.ToInt64(row["IDEntry"]));
                }

                PatientRecordEntry[] entries = phrManager.GetPatientRecordEntriesByIds(ids.ToArray());
                if (entries != null && entries.Length > 0)
                {
                    foreach (var entry in entries)
                    {
                        // A careProviderId of zero or less keeps the entries of every care
                        // provider, while a positive value keeps only that provider's entries.
                        if (careProviderId <= 0 || (entry.CareProviderId == careProviderId))
                        {
                            // The form is looked up by the entry detail id, and an entry without a
                            // form is skipped without adding anything.
                            var fs = dynManager.GetForm(entry.EntryDetail.IdDetail);
                            if (fs != null)
                            {
                                var hiddenInfo = GetFormDataValue(fs, "HiddenInfo");
                                // HiddenInfo holds the form's remedy list. Each parsed remedy
                                // becomes its own result item and shares the form's date and
                                // diagnosis fields.
                                var prescribed = RemedyHelper.ParseRemedies(hiddenInfo);
                                foreach (var p in prescribed)
                                {
                                    RemedyPatientInfo info = new RemedyPatientInfo();
                                    info.CareProviderId = entry.CareProviderId;
                                    info.Frequency = p.Frequency;
                                    info.Quantity = p.Quantity;
                                    info.Remedy = p.Remedy;
                                    info.RemedyHzV = p.RemedyHzV;
                                    // Costs come from the parsed remedy when it already has an HzV
                                    // code. Otherwise the remedy is translated through the HzV
                                    // catalog and the first match's Value is used. With no match,
                                    // Costs keep the value of a new RemedyPatientInfo.
                                    if (!string.IsNullOrEmpty(info.RemedyHzV))
                                        info.Costs = p.Costs;
                                    else
                                    {
                                        var pList = RemedyHelper.TranslateToHzV(hzvRemedyData, p.Remedy);
                                        if (pList != null)
                                            if (pList.Count > 0)
                                                info.Costs = pList[0].Value;
                                    }
                                    // DateTime.Parse uses the current culture. An empty or
                                    // unparsable Datum field throws, which leads to the rollback
                                    // and the empty result.
                                    info.Date = DateTime.Parse(GetFormDataValue(fs, "Datum"));
                                    info.Diagnosis = GetFormDataValue(fs, "diagnoseICD");
                                    // A Diagnosegruppe value containing a tab is rebuilt from its
                                    // first two parts: the marker is removed from the first part
                                    // and the second part is appended after a space. So A tab B
                                    // tab C becomes A B, and any third part is dropped. A value
                                    // without a tab, including an empty one, is kept as it is.
                                    var hv = GetFormDataValue(fs, "Diagnosegruppe");
                                    var hvparts = hv.Split('\t');
                                    if (hvparts != null && hvparts.Length > 1)
                                    {
                                        hv = hvparts[0].Replace(RemedyHelper.BVBLHMMarker, string.Empty);
                                        hv = hv + " " + hvparts[1];
                                    }
                                    info.DiagnosisGroup = hv;
                                    info.Patient = patient.FullNameBirthDate;
                                    info.PatientId = patient.PatientId;
                                    info.RecordEntry = entry;
                                    retVal.Add(info);
                                }
                            }
                        }
                    }
                }
                // Commits only after every entry has been processed, so all reads of this patient
                // stay in one transaction.
                _Context.Commit();
            }
            catch (Exception ex)
            {
                _Context.Rollback();
                // The failure is only written to debug output, so a caller sees the same empty
                // list for an error as for a patient with no remedies.
                Debug.WriteLine(ex.Message);
                retVal = new List<RemedyPatientInfo>();
            }

            return retVal;
        }

        /// <summary>
        /// Returns the text value of the first form data row whose name equals key exactly,
        /// case-sensitive. It returns an empty string when fs is null, key is empty or no row
        /// matches. key must not be null whenever fs is set, because key.Length is read before the
        /// search.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string retVal = String.Empty;

            if ((fs != null) && (key.Length > 0))
            {
                foreach (DataRow row in fs.FormData)
                {
                    if (row[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        retVal = row[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds a schein search row from the patient and schein columns of the same reader row.
        /// GetPatientData fills the existing row.Patient object in place, while the schein is
        /// assigned from GetScheinData's result. If either call throws, the method returns null.
        /// </summary>
        private ScheinSearchStatisticRow GetScheinSearchStatisticRowData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            ScheinSearchStatisticRow row = new ScheinSearchStatisticRow();

            try
            {
                //get patient from reader
                GetPatientData(row.Patient, data);

                //get schein from reader
                row.Schein = GetScheinData(data);
            }
            catch
            {
                row = null;
            }

            return row;
        }

        /// <summary>
        /// Reads the reader to its end and attaches each diagnosis to its patient's container in
        /// ldlpc. The container is searched again only when PatientId changes or no container is
        /// cached, so rows sorted by patient need one search per patient. Rows for patients not in
        /// the list are skipped, as are rows whose diagnosis fails to map. A row with PatientId 0
        /// always reaches getPatientContainer, which throws.
        /// </summary>
        private void GetDiagnoses(List<DailyListPatientContainer> ldlpc, IDataReader data)
        {

            if (data == null) throw new ArgumentNullException(nameof(data));
            if (ldlpc == null) throw new ArgumentNullException("daily list patient container");

            DailyListPatientContainer dlpc = null;
            long PatientId = 0;
            while (data.Read())
            {
                DataReaderHelper helper = new DataReaderHelper(data);
                long PId = helper.GetInt64("PatientId");
                if ((PatientId != PId) || (dlpc == null))
                {
                    dlpc = getPatientContainer(ldlpc, PId);
                    PatientId = PId;
                }
                if (dlpc != null)
                {
                    Diagnosis d = GetDiagnosesData(data);
                    if (d != null) dlpc.Diagnoses.Add(d);
                }
            }

        }
        /// <summary>
        /// Maps a diagnosis row: the description comes from FK6100, the ICD code from FK6001, and
        /// the sureness from FK6003, cast to DiagnosticSureness without a range check. Both the
        /// schein diagnosis id and the custom diagnosis id are read from their own columns.
        /// </summary>
        private Diagnosis GetDiagnosesData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            Diagnosis diag = new Diagnosis();

            try
            {
                diag.CustomDiagnosisId = helper.GetInt64Safe("custom_diagnosis_id", 0);
                diag.Continuous = helper.GetBooleanSafe("Continuous", 0);
                diag.Date = helper.GetDateTimeSafe("date", 0);
                diag.Description = helper.GetStringSafe("FK6100", 0);
                diag.DiagnosisId = helper.GetInt64Safe("schein_diagnosis_id", 0);
                diag.ICDCode = helper.GetStringSafe("FK6001", 0);
                diag.PatientId = helper.GetInt64Safe("PatientId", 0);
                diag.ScheinId = helper.GetInt64Safe("ScheinId", 0);
                diag.Sureness = (DiagnosticSureness)helper.GetInt32Safe("FK6003", 0);
            }
            catch
            {
                diag = null;
            }

            return diag;
        }
        /// <summary>
        /// Uses the same patient and schein mapping as GetScheinSearchStatisticRowData, and adds
        /// the diagnosis date, code, description and sureness from the same row. Returns null if
        /// any read throws.
        /// </summary>
        private DiagnosesStatisticRow GetDiagnosesStatisticRowData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            DiagnosesStatisticRow row = new DiagnosesStatisticRow();

            try
            {
                //get patient from reader
                GetPatientData(row.Patient, data);

                //get schein from reader
                row.Schein = GetScheinData(data);
                row.DiagnosisDate = helper.GetDateTimeSafe("DiagnosisDate", 0);
                row.DiagnosisCode = helper.GetStringSafe("DiagnosisCode", 0);
                row.DiagnosisDescription = helper.GetStringSafe("DiagnosisDescription", 0);
                row.DiagnosticSureness = (DiagnosticSureness)helper.GetInt32Safe("DiagnosticSureness", 0);
            }
            catch
            {
                row = null;
            }
            return row;
        }
        /// <summary>
        /// Extends the diagnoses statistic mapping with side localization and with the schein
        /// diagnosis, custom diagnosis and PREId ids, all read from the same row.
        /// </summary>
        private KRWDiagnosesStatisticRow GetKRWDiagnosesStatisticRowData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            DataReaderHelper helper = new DataReaderHelper(data);
            KRWDiagnosesStatisticRow row = new KRWDiagnosesStatisticRow();

            try
            {
                //get patient from reader
                GetPatientData(row.Patient, data);

                //get schein from reader
                row.Schein = GetScheinData(data);
                row.DiagnosisDate = helper.GetDateTimeSafe("DiagnosisDate", 0);
                row.DiagnosisCode = helper.GetStringSafe("DiagnosisCode", 0);
                row.DiagnosisDescription = helper.GetStringSafe("DiagnosisDescription", 0);
                row.DiagnosticSureness = (DiagnosticSureness)helper.GetInt32Safe("DiagnosticSureness", 0);
                row.SideLocalization = (SideLocalization)helper.GetInt32Safe("SideLocalization", 0);
                row.ScheinDiagnosisId = helper.GetInt64Safe("ScheinDiagnosisId", 0);
                row.CustomDiagnosisId = helper.GetInt64Safe("CustomDiagnosisId", 0);
                row.PREId = helper.GetInt64Safe("PREId", 0);
            }
            catch
            {
                row = null;
            }
            return row;
        }

        /// <summary>
        /// Searches the list in order and returns the first container whose patient id equals
        /// patientId, or null when none does. A patientId of 0 is rejected with
        /// ArgumentNullException before the search.
        /// </summary>
        NewEntryFilesPatientContainer getPatientContainer(List<NewEntryFilesPatientContainer> ldlpc, long patientId)
        {
            if (patientId == 0) throw new ArgumentNullException("data");
            if (ldlpc == null) throw new ArgumentNullException("NewEntryFiles patient container list");

            NewEntryFilesPatientContainer dlpc = null;
            foreach (NewEntryFilesPatientContainer d in ldlpc)
                if (d.Patient.PatientId.Equals(patientId))
                {
                    dlpc = d;
                    break;
                }
            return dlpc;
        }
        /// <summary>
        /// Matches by patient id and, when cpId is positive, also by the patient's CareproviderId.
        /// A cpId of 0 matches any care provider, and a negative cpId matches no container. For
        /// example, patient 5 with cpId 7 finds only the first container in list order whose
        /// patient is 5 with care provider 7.
        /// </summary>
        DailyListPatientContainer getPatientContainer(List<DailyListPatientContainer> ldlpc, long patientId, long cpId = 0)
        {
            if (patientId == 0) throw new ArgumentNullException("data");
            if (ldlpc == null) throw new ArgumentNullException("patient container list");

            DailyListPatientContainer dlpc = null;
            foreach (DailyListPatientContainer d in ldlpc)
                if ((d.Patient.PatientId.Equals(patientId) && ((cpId == 0) || ((cpId > 0) && d.Patient.CareproviderId.Equals(cpId)))))
                {
                    dlpc = d;
                    break;
                }
            return dlpc;
        }
        /// <summary>
        /// Performs the same first-match search over PatientContainer lists: patientId 0 is
        /// rejected, and null is returned when nothing matches.
        /// </summary>
        private PatientContainer getPatientContainer(List<PatientContainer> lpc, long patientId)
        {
            if (patientId == 0) throw new ArgumentNullException("data");
            if (lpc == null) throw new ArgumentNullException("patient container list");

            PatientContainer dlpc = null;
            foreach (PatientContainer d in lpc)
                if (d.Patient.PatientId.Equals(patientId))
                {
                    dlpc = d;
                    break;
                }
            return dlpc;
        }
        /// <summary>
        /// Performs the same first-match search by patient id over combined search containers, with
        /// the same rejection of patientId 0.
        /// </summary>
        private PatientCombinedSearchContainer getPatientContainer(List<PatientCombinedSearchContainer> ldlpc, long patientId)
        {
            if (patientId == 0) throw new ArgumentNullException("data");
            if (ldlpc == null) throw new ArgumentNullException("patient container list");

            PatientCombinedSearchContainer dlpc = null;
            foreach (PatientCombinedSearchContainer d in ldlpc)
                if (d.Patient.PatientId.Equals(patientId))
                {
                    dlpc = d;
                    break;
                }
            return dlpc;
        }

        /// <summary>
        /// Loads the kv_bereich for a given KV area by running the RGV_GetData stored procedure
        /// with Type and Date. Each result row holds an XML document in its Data column. The first
        /// kv_bereich element is cut out, re-encoded as ISO-8859-15 and deserialized, and reading
        /// stops at the first element whose V equals kvBereich. Exceptions are rethrown as a plain
        /// Exception with the same message and the original as the inner exception.
        /// </summary>
        public kv_bereich GetRGV(int type, DateTime date, string kvBereich)
        {
            kv_bereich retVal = null;
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("RGV_GetData"))
            {
                cmd.AddInParameter("Type", DbType.Int64, type);
                cmd.AddInParameter("Date", DbType.DateTime, date);

                try
                {
                    using (IDataReader data = _Context.ExecuteReader(cmd))
                    {
                        DataReaderHelper helper = new DataReaderHelper(data);

                        try
                        {
                            // A row without a kv_bereich element leaves retVal as it was
                            // deserialized from an earlier row, so retVal holds the last element
                            // actually found.
                            while (data.Read())
                            {
                                //take only the kv_bereich node from the call result
                                MemoryStream mp = null;
                                XmlDocument xmlDoc = new XmlDocument();
                                xmlDoc.LoadXml(helper.GetString("Data", 0));
                                XmlNodeList nl = xmlDoc.GetElementsByTagName("kv_bereich");
                                if (nl != null)
                                    if (nl.Count > 0)
                                    {
                                        XmlNode xn = nl.Item(0);
                                        if (xn != null)
                                            mp = new MemoryStream(Encoding.GetEncoding("ISO-8859-15").GetBytes(xn.OuterXml));
                                    }
                                if (mp != null)
                                {
                                    // The serializer reads the extracted node with the same
                                    // ISO-8859-15 encoding that produced its bytes. Characters
                                    // that this code page cannot represent were already replaced
                                    // during GetBytes.
                                    var ser = new XmlSerializer(typeof(kv_bereich));
                                    StreamReader sr = new StreamReader(mp, Encoding.GetEncoding("ISO-8859-15"));
                                    retVal = (kv_bereich)ser.Deserialize(sr);
                                    sr.Close();
                                }
                                // string.Equals compares ordinally and case-sensitively, so
                                // kvBereich must match V exactly, including case and padding.
                                if((retVal != null) && (retVal.V.Equals(kvBereich)))
                                //this is my kv_bereich
                                {
                                    break;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                    }
                    // After the loop, a last candidate that does not match is discarded, so the
                    // method returns either the requested area or null. For example, with rows for
                    // areas A and B and kvBereich C, retVal ends as B and is then set to null.
                    if ((retVal != null) && (!retVal.V.Equals(kvBereich)))
                        retVal = null;

                    return retVal;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        
        /// <summary>
        /// Unlike GetDiagnoses, this looks up the container for every row and matches it by both
        /// patient and care provider, so one patient's documents can go to different containers. A
        /// row with CareproviderId 0 goes to the first container of that patient. Rows with no
        /// matching container or a failed mapping are skipped, and the reader is read to its end.
        /// </summary>
        private void GetOBVINORDocuments(List<DailyListPatientContainer> ldlpc, IDataReader data)
        {

            if (data == null) throw new ArgumentNullException(nameof(data));
            if (ldlpc == null) throw new ArgumentNullException("daily list patient container");

            DailyListPatientContainer dlpc = null;
            while (data.Read())
            {
                DataReaderHelper helper = new DataReaderHelper(data);
                long PatientId = helper.GetInt64("PatientId");
                long CareproviderId = helper.GetInt64("CareproviderId");
                dlpc = getPatientContainer(ldlpc, PatientId, CareproviderId);
                if (dlpc != null)
                {
                    OBVINORDocument d = GetOBVINORData(data);
                    if (d != null) dlpc.Documents.Add(d);
                }
            }
        }
        /// <summary>
        /// Maps one document row, including its three optional binary columns, and returns null if
        /// any read throws.
        /// </summary>
        private OBVINORDocument GetOBVINORData(IDataReader data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            var xitve = new OBVINORDocument();

            DataReaderHelper helper = new DataReaderHelper(data);

            try
            {
                xitve.ID = helper.GetInt64Safe("Id", 0);
                xitve.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
                xitve.CareProviderId = helper.GetInt64Safe("CareProviderId", 0);
                xitve.PatientId = helper.GetInt64Safe("PatientId", 0);
                xitve.RowId = helper.GetInt64Safe("RowId", 0);
                // Each binary column is read in two steps, following the IDataReader.GetBytes
                // pattern: a call with a null buffer gives the field length, and a second call
                // copies that many bytes. A DBNull column leaves the property unset, while a
                // zero-length value yields an empty array. The (int) cast limits a column to int
                // range.
                if (!helper.IsDBNull("CDAXMLData", 0))
                {
                    long ln = helper.GetBytes("CDAXMLData", 0, null, 0, 0);
                    byte[] ba = new byte[ln];
                    if (ln > 0)
                        helper.GetBytes("CDAXMLData", 0, ba, 0, (int)ln);
                    xitve.CDAXMLData = ba;
                }
                if (!helper.IsDBNull("SignatureData", 0))
                {
                    long ln = helper.GetBytes("SignatureData", 0, null, 0, 0);
                    byte[] ba = new byte[ln];
                    if (ln > 0)
                        helper.GetBytes("SignatureData", 0, ba, 0, (int)ln);
                    xitve.SignatureData = ba;
                }
                if (!helper.IsDBNull("DataPDF", 0))
                {
                    long ln = helper.GetBytes("DataPDF", 0, null, 0, 0);
                    byte[] ba = new byte[ln];
                    if (ln > 0)
                        helper.GetBytes("DataPDF", 0, ba, 0, (int)ln);
                    xitve.DataPDF = ba;
                }
                xitve.DataType = (OBVINORDataType)helper.GetInt32Safe("DataType", 0);
                xitve.State = (OBVINORDocumentState)helper.GetInt32Safe("State", 0);
                xitve.WELDELORState = (OBVINORDocumentWELDELORState)helper.GetInt32Safe("WELDELORState", 0);
                xitve.WELDELORState1 = (OBVINORDocumentWELDELORState)helper.GetInt32Safe("WELDELORState1", 0);
                xitve.SignatureDate = helper.GetDateTimeSafe("SignatureDate", false);
                xitve.SendDate = helper.GetDateTimeSafe("SendDate", false);
                xitve.DocumentIdentificator = helper.GetStringSafe("DocumentIdentifikator", 0);
                xitve.TransferId = helper.GetStringSafe("TransferId", 0);
                xitve.Created = helper.GetDateTimeSafe("Created", 0);
                xitve.Updated = helper.GetDateTimeSafe("Updated", false);
                xitve.Deleted = helper.GetDateTimeSafe("Deleted", false);
                xitve.Printed = helper.GetDateTimeSafe("Printed", 0);
                // Readed becomes true for any stored value above zero, while zero and negative
                // values give false.
                xitve.Readed = helper.GetInt32Safe("Readed", 0) > 0;
                xitve.ErrorText = helper.GetStringSafe("ErrorText", 0);
            }
            catch
            {
                xitve = null;
            }

            return xitve;

        }
        
        #endregion

    }
}
