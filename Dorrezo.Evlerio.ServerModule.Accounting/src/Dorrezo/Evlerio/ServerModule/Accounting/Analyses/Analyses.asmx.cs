/*
 * Serves analysis and statistics queries as a SOAP web service. Each call opens its own DbContext,
 * passes the request to DataAccessAnalyses and turns any exception into a SoapException whose
 * fault code is the exception's type name. Most methods return the data-access result unchanged.
 * The combined patient search, the RGV statistic and the VERAH list filter what they load:
 * patients against a parsed criteria expression; Scheine, drug rows and per-care-provider
 * reference values against regional or stored option rules; and diagnoses against contract
 * diagnosis lists. RGV options are stored and read through the property service under a path built
 * from care provider id and quarter index, while the OBVINOR and KRW lists return null instead of
 * faulting. The class keeps no instance state, so calls do not depend on each other's order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.Analyses;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.ServerModule.Accounting.Analyses
{
    /// <summary>
    /// Name and Namespace form the SOAP identity that client proxies are generated against, so
    /// changing either changes the service contract; the Policy attribute attaches the policy named
    /// "ServerPolicy" to the service.
    /// </summary>
    [
    WebService(	Name = "AnalysesService",
        Namespace = "http://dorrezo.example/p4m")]
    [
    Policy("ServerPolicy")]
    public class AnalysesService : IAnalysesService, IDisposable
    {
        #region IAnalysesService Members

        /// <summary>
        /// Pattern used by every pass-through method: one DbContext per request, disposed by the
        /// using block whether the call returns or throws, and nothing kept between calls. Whatever
        /// DataAccessAnalyses returns, null included, goes back to the caller unchanged.
        /// </summary>
        public PatientList GetChroniclerStatistic(DailyListRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetChroniclerStatistic(r);
                }
                catch (Exception ex)
                {
                    // Only the message and the exception's type name reach the client; no inner
                    // exception or detail element is put into the fault. Example: a query that
                    // throws InvalidOperationException arrives with the fault code
                    // "InvalidOperationException".
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Same wrapping as GetChroniclerStatistic; this request type is also used by the
        /// pseudo-cypher, VERAH and OBVINOR queries.
        /// </summary>
        public DailyList GetDailyList(DailyListRequest r)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetDailyList(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Returns nothing, so a caller learns of a failure only through the SoapException raised
        /// in the catch block.
        /// </summary>
        public void SetPatientOpened(PatientOpenedValues r)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    (new DataAccessAnalyses(dbContext)).SetPatientOpened(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Pass-through; a null request is handed to the data layer as it is, and whatever that
        /// throws comes back as a SoapException.
        /// </summary>
        public ScheinListCount GetScheinListCount(ScheinListCountRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetScheinListCount(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// The patient list with Scheine is returned exactly as the data layer builds it; no
        /// filtering happens in this layer.
        /// </summary>
        public PatientListWithSchein GetPatientListByLeistung(PatientListByLeistungRequest r)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetPatientListByLeistung(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        public CypherStatistic GetCypherStatistic(CypherStatisticRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetCypherStatistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        public TimeProfileStatistic GetTimeProfileStatistic(TimeProfileStatisticRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetTimeProfileStatistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        public PrescriptionStatistic GetPrescriptionStatistic(PrescriptionStatisticRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetPrescriptionStatistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        public ScheinSearchStatistic GetScheinSearchStatistic(ScheinSearchStatisticRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetScheinSearchStatistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Pass-through with the same fault conversion as the other statistic queries.
        /// </summary>
        public DiagnosesStatistic GetDiagnosesStatistic(DiagnosesStatisticRequest r)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetDiagnosesStatistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFiles GetEntryFiles(EntryFilesRequest r)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetEntryFiles(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Loads candidate patients with their per-criterion entries and then decides here which
        /// patients satisfy the criteria expression. Entries are matched to criteria by RowNumber.
        /// An entry's Fits flag is the starting result, and the entry's count operator can then
        /// turn it false. Patients whose overall expression result is false are removed before the
        /// list is returned.
        /// </summary>
        public PatientCombinedSearchList GetPatientCombinedSearchStatistic(PatientCombinedSearchStatisticRequest r)
        {
            PatientCombinedSearchList patientCombinedSearchList = new PatientCombinedSearchList();
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    // A null result from the data layer makes the assignments below throw, and the
                    // caller then receives a SoapException.
                    patientCombinedSearchList = (new DataAccessAnalyses(dbContext)).GetPatientCombinedSearchStatistic(r);
                    // The request's entry type, entry text, short name and list name are copied
                    // onto the result, so the caller gets them back with the filtered patients.
                    patientCombinedSearchList.EntryType = r.EntryType;
                    patientCombinedSearchList.EntryText = r.EntryText;
                    patientCombinedSearchList.Short = r.ListShort;
                    patientCombinedSearchList.Name = r.ListName;

                    // With no explicit order, builds one that joins every criterion's RowNumber
                    // with "+" inside parentheses. Example: RowNumbers 1, 2 and 3 grow the string
                    // as "(", "(1", "(1+2", "(1+2+3" and finally "(1+2+3)". Criterias must not be
                    // null here because Count is read; with no criteria and no order, the empty or
                    // null string goes to Parse unchanged.
                    string criteriaOrder = r.CriteriaOrder;
                    if (string.IsNullOrEmpty(criteriaOrder) && (r.Criterias.Count > 0))
                    {
                        foreach (PatientCombinedCriteria pcc in r.Criterias)
                        {
                            if (!string.IsNullOrEmpty(criteriaOrder))
                                criteriaOrder += "+";
                            else
                                criteriaOrder += "(";
                            criteriaOrder += pcc.RowNumber;
                        }
                        criteriaOrder += ")";
                    }

                    // CriteriaCombinationSets turns the order string into sets of criterion
                    // combinations. What "+" and the parentheses mean is decided by its Parse, not
                    // in this method.
                    CriteriaCombinationSets Ccs = new CriteriaCombinationSets();

                    Ccs.Parse(criteriaOrder);

                    // If parsing reports an error, no patient is filtered and the whole loaded
                    // list is returned.
                    if (!Ccs.HasError)
                    {
                        // Patients to drop are collected first and removed after the loop, because
                        // removing from Patients while the foreach enumerates it would throw.
                        List<PatientCombinedSearchContainer> patientRemove = new List<PatientCombinedSearchContainer>();
                        foreach (PatientCombinedSearchContainer p in patientCombinedSearchList.Patients)
                        {
                            // Clears the results left by the previous patient, so each patient is
                            // judged only on its own entries.
                            Ccs.ResetResult();
                            foreach (CriteriaCombinationSet ccs in Ccs.Sets)
                            {
                                foreach (CriteriaCombination cc in ccs.Combinations.Criterias)
                                {
                                    // A criterion with no entry for this patient keeps whatever
                                    // result ResetResult gave it. If several entries share the
                                    // RowNumber, Find takes the first one's Fits as the starting
                                    // value.
                                    if (p.Entries.Exists(delegate(PatientCombinedSearchEntry p1)
                                            { return p1.RowNumber.Equals(cc.Criteria); }))
                                    {
                                        
                                        cc.Result = (p.Entries.Find(delegate(PatientCombinedSearchEntry p1)
                                            { return p1.RowNumber.Equals(cc.Criteria); })).Fits;
                                        
                                        // Operator beachten
                                        if (cc.Result)
                                            foreach (PatientCombinedSearchEntry p1 in
                                                p.Entries.FindAll(delegate(PatientCombinedSearchEntry p2)
                                                { return p2.RowNumber.Equals(cc.Criteria) && (p2.EntryType.IdEntryType > 0); }))
                                            {
                                                // Each entry of the row with a positive entry type
                                                // id can veto the result, but none can turn a false
                                                // back to true. With Count 3: ExactlyAsCount passes
                                                // only for Existing 3, Maximum for 0 to 2,
                                                // MaximumEqual for 0 to 3, Minimum for 4 and more,
                                                // MinimumEqual for 3 and more, and NotExisting for
                                                // any Existing except 3. Other operators leave the
                                                // result unchanged.
                                                switch (p1.Operator)
                                                {
                                                    case Operator.ExactlyAsCount:
                                                        if (!p1.Count.Equals(p1.Existing))
                                                            cc.Result = false;
                                                        break;
                                                    case Operator.Maximum:
                                                        if (p1.Existing >= p1.Count)
                                                            cc.Result = false;
                                                        break;
                                                    case Operator.MaximumEqual:
                                                        if (p1.Existing > p1.Count)
                                                            cc.Result = false;
                                                        break;
                                                    case Operator.Minimum:
                                                        if (p1.Existing <= p1.Count)
                                                            cc.Result = false;
                                                        break;
                                                    case Operator.MinimumEqual:
                                                        if (p1.Existing < p1.Count)
                                                            cc.Result = false;
                                                        break;
                                                    case Operator.NotExisting:
                                                        if (p1.Existing == p1.Count)
                                                            cc.Result = false;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                    }
                                }
                            }

                            // Ccs.Result is read only after every criterion of every set has been
                            // assigned for this patient. How the set results combine into it is
                            // decided inside CriteriaCombinationSets.
                            if (!Ccs.Result)
                                patientRemove.Add(p);

                        }

                        // Runs from the end so that RemoveAt does not shift rows still to be
                        // visited. Matching is by PatientId, so every container carrying the id of
                        // a dropped patient is removed, a second container for the same patient
                        // included.
                        for (int i = patientCombinedSearchList.Patients.Count - 1; i >= 0; i--)
                            if (patientRemove.Exists(delegate(PatientCombinedSearchContainer p2)
                                { return p2.Patient.PatientId.Equals(patientCombinedSearchList.Patients[i].Patient.PatientId); }))
                                patientCombinedSearchList.Patients.RemoveAt(i);

                    }

                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
            return patientCombinedSearchList;
        }

        /// <summary>
        /// Returns whether an Existing of zero would pass the operator test of the combined search,
        /// for non-negative counts. ExactlyAsCount and MinimumEqual return true only when Count is
        /// 0, Maximum when Count is above 0, NotExisting when Count is not 0, and MaximumEqual
        /// always. Minimum and any other operator give false. Example: Maximum with Count 2 gives
        /// true, since 0 is below 2.
        /// </summary>
        private bool CheckNotExistingPatientCombinedCriteria(PatientCombinedCriteria pcc)
        {
            bool b = false;
            switch (pcc.Operator)
            {
                case Operator.ExactlyAsCount:
                case Operator.MinimumEqual:
                    if (pcc.Count == 0)
                        b = true;
                    break;
                case Operator.Maximum:
                    if (pcc.Count > 0)
                        b = true;
                    break;
                case Operator.NotExisting:
                    if (pcc.Count != 0)
                        b = true;
                    break;
                case Operator.MaximumEqual:
                    b = true;
                    break;
                default:
                    break;
            }
            return b;
        }

        #region RGVStatistic

        /// <summary>
        /// Builds the RGV statistic in stages. It loads patients with Scheine and drugs, resolves
        /// insurer master records and fetches catalog prices. It then applies either the cost
        /// center's regional rules (when no valid stored options exist) or the stored options,
        /// drops patients, Scheine and drug rows that do not qualify, and attaches reference values
        /// per care provider and age. Failures become a SoapException.
        /// </summary>
        public RGVStatistic GetRGVStatistic(RGVStatisticRequest r)
        {
            RGVStatistic rs = null;

            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    // The same instance is used again below for the regional GetRGV lookups, so it
                    // is kept in a variable.
                    DataAccessAnalyses analyses = new DataAccessAnalyses(dbContext);
                    rs = analyses.GetRGVStatistic(r);
                    // With no patients, every enrichment step is skipped and only the final
                    // Scheine cleanup runs on the loaded result.
                    if (rs.PatientCount > 0)
                    {
                        // Insurer master records are cached by IK, so each IK is looked up once,
                        // with the CreationDate of the first Schein seen for it. A lookup that
                        // returns null is not cached. The same IK is then queried again for its
                        // next Schein, and those Scheine are skipped later in the group check.
                        Dorrezo.Evlerio.Dal.KT.KTDataAccess ktda = new Dorrezo.Evlerio.Dal.KT.KTDataAccess(dbContext);
                        SortedList<string, Dorrezo.Evlerio.Beo.KT.KTStammsatz> htKtStamm = new SortedList<string, Dorrezo.Evlerio.Beo.KT.KTStammsatz>();

                        foreach (RGVStatisticPatient rgvPatient in rs.Data)
                        {
                            
                            foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Schein schein in rgvPatient.Scheine)
                            {
                                if (!htKtStamm.ContainsKey(schein.KVK.IK))
                                {
                                    Dorrezo.Evlerio.Beo.KT.KTStammsatz ktStammsatz = ktda.KTGetStammsatzByIk(schein.KVK.IK, schein.CreationDate);
                                    if (ktStammsatz != null)
                                        htKtStamm.Add(schein.KVK.IK, ktStammsatz);
                                }
                            }
                        }

                        // Without a matching cost center, no regional or option rule is applied,
                        // and the loaded patients go through the final cleanup only.
                        CostCenter cc = CostCenter.FindByID(r.CostCenterId);

                        if (cc != null)
                        {
                            // Packs the quarter into one integer: QuarterIndex times 10000 plus
                            // the year of the quarter's start, so quarter 3 gives a 3 followed by
                            // the four-digit year. r.From and r.CareProviderId must hold values,
                            // since reading Value on an empty one throws.
                            Quarter q = new Quarter(r.From.Value);

                            int quartalsIndex = (int)q.QuarterIndex * 10000;
                            DateTime dt = q.GetStartDate();
                            quartalsIndex += dt.Year;

                            // LoadRGVStatisticOptions either returns an options object or throws
                            // when the property container is missing. The throw ends the whole
                            // call with a SoapException.
                            RGVStatisticOptions rgvOptions = this.LoadRGVStatisticOptions(r.CostCenterId, r.CareProviderId.Value, quartalsIndex);

                            if (rgvOptions != null)
                                rs.AddCareProviderOption(rgvOptions);

                            // Regional records are fetched only when there are no valid stored
                            // options; GetRGV is asked once with 0 and once with 1, for the
                            // quarter's start date and the cost center's KVBereich. With valid
                            // options both stay null and the options decide everything below.
                            kv_bereich quartalMit = null, quartalAb = null;
                            if ((rgvOptions == null) || !rgvOptions.IsValid)
                            {
                                quartalMit = analyses.GetRGV(0, dt, cc.KVBereich);
                                quartalAb = analyses.GetRGV(1, dt, cc.KVBereich);
                            }

                            // When neither regional record exists and the options are not valid,
                            // the else branch replaces the whole result with an empty
                            // RGVStatistic, discarding the loaded patients.
                            if ((quartalMit != null) || (quartalAb != null) || ((rgvOptions != null) && rgvOptions.IsValid))
                            {
                                
                                // Collects each distinct non-empty PCN across all patients' drug
                                // rows, so the catalog is asked once for the whole set.
                                List<string> pcnList = new List<string>();

                                foreach (RGVStatisticPatient rgvPatient in rs.Data)
                                {
                                    foreach (PrescriptionStatisticRow psr in rgvPatient.Drugs)
                                    {
                                        if (!string.IsNullOrEmpty(psr.PCN) && (!pcnList.Exists(delegate(string p)
                                                { return p.Equals(psr.PCN); })))
                                            pcnList.Add(psr.PCN);
                                    }
                                }

                                // The catalogs service is resolved at call time; if ServiceManager
                                // returns null, the call below throws and the caller gets a
                                // SoapException.
                                SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService catalogsService = Dorrezo.Common.Services.ServiceManager.GetService <SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService>();

                                // Asks for package data valid today, without company details.
                                // Recalled and out-of-sale packages are included, so rows for such
                                // packages can still receive a price.
                                SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest pdr = new SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataRequest();

                                pdr.Date = DateTime.Today;
                                pdr.Pcns = pcnList;
                                pdr.CompanyDetails = false;
                                pdr.InclusiveHitByRecall = true;
                                pdr.InclusiveOutOfSale = true;
                                SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult pdResult = catalogsService.GetPackageDataFromRequest(pdr);

                                // If the catalog call fails or returns no data, prices, Mull and
                                // BTM keep their loaded values and the BTM removal below does not
                                // run.
                                if (pdResult != null && pdResult.Successful && pdResult.HasData)
                                {
                                    foreach (RGVStatisticPatient rgvPatient in rs.Data)
                                    {
                                        foreach (PrescriptionStatisticRow psr in rgvPatient.Drugs)
                                        {
                                            // Rows are matched to package data by PCN; a row whose
                                            // PCN is not in the answer keeps its loaded price and
                                            // flags.
                                            SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd = pdResult.Data.Find(delegate(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData p)
                                                { return p.PCN.Equals(psr.PCN); });
                                            if (pd != null)
                                            {
                                                // Price is divided by 100 before use. FixedPrice is
                                                // taken as it is, and only when Price is not
                                                // positive. When both are zero or below, the loaded
                                                // price stays. Example: Price 0 and FixedPrice 7
                                                // give 7.
                                                if (pd.Price > 0)
                                                    psr.Price = pd.Price / 100;
                                                else if (pd.FixedPrice > 0)
                                                    psr.Price = (double)pd.FixedPrice;
                                                // Mull and BTM are overwritten from the catalog for
                                                // every matched row, even when no price was taken.
                                                psr.Mull = pd.Mull;
                                                psr.BTM = pd.IsBTM;
                                            }
                                        }
                                    }

                                    // When the options exclude BTM prescriptions, every row the
                                    // catalog flagged as BTM is dropped for all patients; with
                                    // InklusiveBTMRezepte set, those rows stay.
                                    if ((rgvOptions != null) && !rgvOptions.InklusiveBTMRezepte)
                                    {
                                        foreach (RGVStatisticPatient rgvPatient in rs.Data)
                                        {
                                            rgvPatient.Drugs.RemoveAll(delegate(PrescriptionStatisticRow p)
                                                { return p.BTM == true; });
                                                    
                                        }
                                    }

                                }

                                // to manage the case of no kt_gruppen_liste and verordnungsarten.
                                // method uses em empty list to go forward
                                List<kv_bereichKt_gruppe> quartalMit_kt_gruppen =
                                    new List<kv_bereichKt_gruppe>();
                                List<kv_bereichVerordnung> quartalMit_verordnungen =
                                    new List<kv_bereichVerordnung>();

                                List<kv_bereichKt_gruppe> quartalAb_kt_gruppen =
                                    new List<kv_bereichKt_gruppe>();
                                List<kv_bereichVerordnung> quartalAb_verordnungen =
                                    new List<kv_bereichVerordnung>();
                                
                                // Regional group and prescription-type lists are copied only when
                                // both regional records exist, which happens only without valid
                                // options. In every other case the group lists stay empty and the
                                // fixed prescription-type list of the else branch is used.
                                if ((quartalMit != null) && (quartalAb != null))
                                {
                                    if ((rgvOptions == null) || !rgvOptions.IsValid)
                                    {
                                    quartalMit_kt_gruppen = 
                                        new List<kv_bereichKt_gruppe>(quartalMit.kt_gruppen_liste);
                                    quartalMit_verordnungen =
                                        new List<kv_bereichVerordnung>(quartalMit.verordnungsarten);
                                    quartalAb_kt_gruppen =
                                        new List<kv_bereichKt_gruppe>(quartalAb.kt_gruppen_liste);
                                    quartalAb_verordnungen =
                                        new List<kv_bereichVerordnung>(quartalAb.verordnungsarten);
                                    }
                                }
                                else
                                {
                                    // Fixed prescription-type codes "1", "2" and "6", plus "4"
                                    // when the options include SSB. The drug-row rules below look
                                    // for these codes.
                                    quartalMit_verordnungen = new List<kv_bereichVerordnung>();
                                    quartalMit_verordnungen.Add(new kv_bereichVerordnung { S = "Arzneimittel", V = "1" });
                                    quartalMit_verordnungen.Add(new kv_bereichVerordnung { S = "Verbandsstoffe", V = "2" });
                                    quartalMit_verordnungen.Add(new kv_bereichVerordnung { S = "Blut- und Harnteststreifen", V = "6" });

                                    if ((rgvOptions != null) && rgvOptions.InklusiveSSB)
                                        quartalMit_verordnungen.Add(new kv_bereichVerordnung { S = "SSB", V = "4" });
                                }

                                // Runs backwards because the patient at index i may be removed.
                                for (int i = rs.PatientCount - 1; i >= 0; i--)
                                {
                                    bool addPatient = false;
                                    RGVStatisticPatient patient = rs.Data[i];

                                    // Without valid options, a patient is kept only if one of its
                                    // Scheine has a cached insurer record whose group code is in a
                                    // regional group list. That group must also have bw_kennung
                                    // set or name the matching regional V in its kv_bereich list.
                                    // With valid options every patient is kept.
                                    if ((rgvOptions == null) || !rgvOptions.IsValid)
                                    {
                                        foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Schein schein in patient.Scheine)
                                        {

                                            Dorrezo.Evlerio.Beo.KT.KTStammsatz kts = null;
                                            htKtStamm.TryGetValue(schein.KVK.IK, out kts);

                                            if (kts == null) continue;

                                            // If one regional record was missing, both group lists
                                            // are empty here, so no Schein matches and every
                                            // patient is dropped.
                                            if((quartalMit_kt_gruppen.Exists(delegate(kv_bereichKt_gruppe p)
                                                { return p.V.Equals(kts.KostentraegergruppeCode); })))
                                            {
                                                // Find repeats the search that Exists just
                                                // confirmed, so kvKtGruppe is never null at this
                                                // point.
                                                kv_bereichKt_gruppe kvKtGruppe = quartalMit_kt_gruppen.Find(delegate(kv_bereichKt_gruppe p)
                                                    { return p.V.Equals(kts.KostentraegergruppeCode); });

                                                if (kvKtGruppe != null && kvKtGruppe.bw_kennung.V)
                                                    addPatient = true;
                                                else if (kvKtGruppe != null && !kvKtGruppe.bw_kennung.V)
                                                {
                                                    foreach (kv_bereichKt_gruppeKv_bereich kvb in kvKtGruppe.kv_bereich)
                                                    {
                                                        if (kvb.V.Equals(quartalMit.V))
                                                            addPatient = true;
                                                    }
                                                }
                                            }

                                            // The second regional list is checked only when the
                                            // first did not already qualify this Schein.
                                            if (!addPatient)
                                            {
                                                if ((kts != null)
                                                    && quartalAb_kt_gruppen.Exists(delegate(kv_bereichKt_gruppe p)
                                                            { return p.V.Equals(kts.KostentraegergruppeCode); }))
                                                {
                                                    kv_bereichKt_gruppe kvKtGruppe = quartalAb_kt_gruppen.Find(delegate(kv_bereichKt_gruppe p)
                                                        { return p.V.Equals(kts.KostentraegergruppeCode); });
                                                    if (kvKtGruppe != null && kvKtGruppe.bw_kennung.V)
                                                        addPatient = true;
                                                    else if (kvKtGruppe != null && !kvKtGruppe.bw_kennung.V)
                                                    {
                                                        foreach (kv_bereichKt_gruppeKv_bereich kvb in kvKtGruppe.kv_bereich)
                                                        {
                                                            if (kvb.V.Equals(quartalAb.V))
                                                                addPatient = true;
                                                        }
                                                    }
                                                }
                                            }

                                            // One qualifying Schein is enough; the remaining
                                            // Scheine of the patient are not checked.
                                            if (addPatient)
                                                break;
                                        }
                                    }
                                    else
                                        addPatient = true;

                                    if (!addPatient)
                                        rs.Data.RemoveAt(i);
                                    else if ((quartalMit != null) && (quartalAb != null))
                                    {
                                        if ((rgvOptions == null) || !rgvOptions.IsValid)
                                        {
                                            // With both regional records, the Scheine are trimmed
                                            // to those whose FK4239, written with two digits,
                                            // appears in either fallzahlberechnung list. Example:
                                            // FK4239 5 is compared as "05".
                                            List<kv_bereichScheinuntergruppe> quartalMit_fallzahlberechnung =
                                                new List<kv_bereichScheinuntergruppe>(quartalMit.fallzahlberechnung);
                                            List<kv_bereichScheinuntergruppe> quartalAb_fallzahlberechnung =
                                                new List<kv_bereichScheinuntergruppe>(quartalAb.fallzahlberechnung);
                                            
                                            // Backwards so that RemoveAt(j) does not skip the next
                                            // Schein.
                                            for (int j = patient.Scheine.Count - 1; j >= 0; j--)
                                            {
                                                if (!quartalMit_fallzahlberechnung.Exists(delegate(kv_bereichScheinuntergruppe p)
                                                        { return p.V.Equals(patient.Scheine[j].FK4239.ToString("00")); })
                                                    && !quartalAb_fallzahlberechnung.Exists(delegate(kv_bereichScheinuntergruppe p)
                                                            { return p.V.Equals(patient.Scheine[j].FK4239.ToString("00")); }))
                                                    patient.Scheine.RemoveAt(j);
                                            }
                                        }
                                    }

                                    // Drug rows are filtered only for patients that still have at
                                    // least one Schein.
                                    if (patient.Scheine.Count > 0)
                                    {
                                        // The form data access shares the statistic's DbContext,
                                        // so its reads fall inside the transaction begun below.
                                        Dorrezo.Evlerio.Dal.DynForms.DynFormsDataAccess DynFormsDataAccess = new Dorrezo.Evlerio.Dal.DynForms.DynFormsDataAccess(dbContext);
                                        Dorrezo.FormDesigner.FormElements.FormSet fs = null;

                                        // State carried across drug rows: the current form's
                                        // reference id, the PrescriptionId of the row that opened
                                        // the block, and the form values read for it. Rows are
                                        // visited from the end of the list, so a block is a run of
                                        // rows sharing a ReferenceKey in that direction.
                                        long lastMedPrescriptionReferenceId = 0;
                                        long oldMedPrescriptionId = 0;
                                        try
                                        {
                                            dbContext.BeginTransaction();
                                            string hilfsImpf = string.Empty;
                                            string verordnungsart = string.Empty;
                                            string noctu = string.Empty;
                                            string free = string.Empty;
                                            string umfall = string.Empty;

                                            for (int j = patient.Drugs.Count - 1; j >= 0; j--)
                                            {
                                                PrescriptionStatisticRow psr = patient.Drugs[j];
                                                addPatient = false;
                                                if ((lastMedPrescriptionReferenceId.Equals(0))
                                                    || (!string.IsNullOrEmpty(psr.ReferenceKey) && !lastMedPrescriptionReferenceId.Equals(long.Parse(psr.ReferenceKey))))
                                                {
                                                    // This runs when a new block starts, and it looks at
                                                    // the previous block; the last block of the list is
                                                    // checked after the loop. The rows removed while the
                                                    // loop over j runs all belong to the previous block,
                                                    // at higher indexes, so the rows at j and below keep
                                                    // their positions.
                                                    RemoveFreePrescriptionBelowFive(patient.Drugs, oldMedPrescriptionId, free);
                                                    // long.Parse throws if ReferenceKey is empty or not
                                                    // numeric. This can happen on the very first row,
                                                    // where the zero test alone let it in. The exception
                                                    // is caught below, the transaction is rolled back
                                                    // and the exception is passed on.
                                                    lastMedPrescriptionReferenceId = long.Parse(psr.ReferenceKey);
                                                    // RemoveFreePrescriptionBelowFive finds a block's
                                                    // rows by this PrescriptionId, so rows of the same
                                                    // form that carry another PrescriptionId are not
                                                    // summed with them.
                                                    oldMedPrescriptionId = psr.PrescriptionId;
                                                    fs = DynFormsDataAccess.GetForm(lastMedPrescriptionReferenceId);
                                                    // A missing field reads as an empty string, which
                                                    // the rules below treat as unset. A form that merely
                                                    // contains an SSB field forces the prescription type
                                                    // to "2", whatever BvgBedarf held.
                                                    hilfsImpf = this.GetFormDataValue(fs, "hilfsImpf");
                                                    verordnungsart = this.GetFormDataValue(fs, "BvgBedarf");
                                                    if (this.FormFieldExists(fs, "SSB"))
                                                        verordnungsart = "2";
                                                    noctu = this.GetFormDataValue(fs, "noctu");
                                                    free = this.GetFormDataValue(fs, "Free");
                                                    umfall = this.GetFormDataValue(fs, "grpunfall");
                                                }

                                                // Only the exact text "True" marks a row as noctu.
                                                if (!string.IsNullOrEmpty(noctu) && noctu == "True")
                                                    psr.Noctu = true;

                                                // A non-empty grpunfall value removes every row of
                                                // the block, because the value is kept for all rows
                                                // until the next form is read.
                                                if (!string.IsNullOrEmpty(umfall))
                                                {
                                                    patient.Drugs.RemoveAt(j);
                                                    continue;
                                                }

                                                // From here on, each rule can keep the row. When the
                                                // row fits a rule and that rule's code is listed in
                                                // quartalMit_verordnungen, continue skips the
                                                // removal at the end. A row kept by an earlier rule
                                                // never reaches the later rules.
                                                if ((psr.PackageType == 1) && psr.Mull)
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                            { return p2.V.Equals("2"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                // A prescription type of "2", set by BvgBedarf or by
                                                // an SSB field, keeps the row only if code "4" is
                                                // listed; in the fixed list, that is the case only
                                                // when InklusiveSSB is on.
                                                if (verordnungsart.Equals("2"))
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                        { return p2.V.Equals("4"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                // Codes "5" and "7" are not in the fixed list, so
                                                // with it these rules never keep a row. Example:
                                                // hilfsImpf "1" on package type 1 with an ATC not
                                                // starting with "V04" also fails the last rule,
                                                // which needs hilfsImpf empty, so the row is
                                                // removed.
                                                if (hilfsImpf.Equals("1"))
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                        { return p2.V.Equals("5"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                // psr.ATC must not be null for package type 1.
                                                // Otherwise StartsWith throws and the catch below
                                                // passes the exception on.
                                                if ( (psr.PackageType == 1)
                                                    && psr.ATC.StartsWith("V04"))
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                        { return p2.V.Equals("6"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                if (hilfsImpf.Equals("2"))
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                        { return p2.V.Equals("7"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                // The last rule keeps a package type 1 row that has
                                                // neither a prescription type nor hilfsImpf, if code
                                                // "1" is listed.
                                                if (string.IsNullOrEmpty(verordnungsart)
                                                    && string.IsNullOrEmpty(hilfsImpf)
                                                    && (psr.PackageType == 1))
                                                {
                                                    if (quartalMit_verordnungen.Exists(delegate(kv_bereichVerordnung p2)
                                                        { return p2.V.Equals("1"); }))
                                                    {
                                                        addPatient = true;
                                                        continue;
                                                    }
                                                }

                                                // A row reaching this point either fit no rule or
                                                // fit one whose code was not listed.
                                                if (!addPatient)
                                                    patient.Drugs.RemoveAt(j);
                                            }

                                            // For a patient with no drug rows,
                                            // oldMedPrescriptionId is still 0 and this call does
                                            // nothing.
                                            RemoveFreePrescriptionBelowFive(patient.Drugs, oldMedPrescriptionId, free);

                                            // The transaction only brackets the form reads.
                                            // Nothing in this block writes, so Commit and Rollback
                                            // do not change the drug list. A failure is passed on
                                            // to the caller.
                                            dbContext.Commit();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Rolls back before rethrowing; the rethrow keeps the
                                            // original exception, which the outer catch turns into
                                            // a SoapException.
                                            dbContext.Rollback();
                                            throw;
                                        }
                                    }

                                    // Age is taken at today's date, not at the quarter's dates,
                                    // and selects the value band below.
                                    int age = patient.GetAgeAtSpecificDate(DateTime.Today);
                                    // Regional specialty group lists are filled only when both
                                    // regional records exist; otherwise they stay empty and the
                                    // regional path adds no values.
                                    List<fa_gr_typeFa_gruppe> quartalMit_fa_gruppen = new List<fa_gr_typeFa_gruppe>();
                                    List<fa_gr_typeFa_gruppe> quartalAb_fa_gruppen = new List<fa_gr_typeFa_gruppe>();
                                    if ((quartalMit != null) && (quartalAb != null))
                                    {
                                        if ((rgvOptions == null) || !rgvOptions.IsValid)
                                        {
                                            quartalMit_fa_gruppen = new List<fa_gr_typeFa_gruppe>(quartalMit.fa_gruppen_liste);
                                            quartalAb_fa_gruppen = new List<fa_gr_typeFa_gruppe>(quartalAb.fa_gruppen_liste);
                                        }
                                    }

                                    // Ids of 0 or below, and ids for which no care provider is
                                    // found, add nothing.
                                    foreach (long cpId in patient.CareProviders)
                                    {
                                        if (cpId > 0)
                                        {
                                            CareProvider cp = CareProvider.FindByID(cpId);
                                            if (cp != null)
                                            {
                                                if ((rgvOptions == null) || !rgvOptions.IsValid)
                                                {
                                                    // The specialty group key is the last two characters
                                                    // of the care provider's first number, so "12345678"
                                                    // gives "78"; a first number shorter than two
                                                    // characters makes Substring throw. The first
                                                    // regional list supplies the drug value and the
                                                    // second the remedy value.
                                                    CareProviderNumber cpn = cp.CareProviderNumbers;

                                                    if ((cpn.Items != null) && (cpn.Items.Count > 0))
                                                    {
                                                        fa_gr_typeFa_gruppe kvp = quartalMit_fa_gruppen.Find(delegate(fa_gr_typeFa_gruppe p)
                                                            { return p.V.Equals(cpn.Items[0].Substring(cpn.Items[0].Length - 2)); });
                                                        fa_gr_typeFa_gruppe kvf = quartalAb_fa_gruppen.Find(delegate(fa_gr_typeFa_gruppe p)
                                                            { return p.V.Equals(cpn.Items[0].Substring(cpn.Items[0].Length - 2)); });

                                                        if ((kvp != null) && (kvp.Items != null) && (kvp.Items.Length > 0))
                                                        {
                                                            fa_gr_typeFa_gruppeHf_kennzeichen fa_gr_hf = kvp.Items[0] as fa_gr_typeFa_gruppeHf_kennzeichen;
                                                            // A flag V of "0" matches both family doctors and
                                                            // specialists, "1" only family doctors and "2" only
                                                            // specialists.
                                                            if ((fa_gr_hf != null) &&
                                                                ((((fa_gr_hf.V == "0") || (fa_gr_hf.V == "1")) && cp.IsFamilyDoctor)
                                                                || ((fa_gr_hf.V == "0") || (fa_gr_hf.V == "2")) && cp.IsSpecialist))
                                                            {
                                                                // Age bands are 0 to 15, 16 to 49, 50 to 64, and 65
                                                                // and over; a negative age adds nothing. Example:
                                                                // age 50 takes the alter_5064 value.
                                                                if ((age >= 0) && (age <= 15))
                                                                    patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_015.V));
                                                                else if ((age >= 16) && (age <= 49))
                                                                    patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_1649.V));
                                                                else if ((age >= 50) && (age <= 64))
                                                                    patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_5064.V));
                                                                else if (age >= 65)
                                                                    patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_ab65.V));

                                                            }
                                                        }

                                                        if ((kvf != null) && (kvf.Items != null) && (kvf.Items.Length > 0))
                                                        {
                                                            // Same test as for the drug value, but the first
                                                            // item is read as the subgroup type; an item of
                                                            // another type gives null from the cast, and nothing
                                                            // is added.
                                                            fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen fa_gr_hf = kvf.Items[0] as fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen;
                                                            if ((fa_gr_hf != null) &&
                                                                (((fa_gr_hf.V == "0") || (fa_gr_hf.V == "1")) && cp.IsFamilyDoctor
                                                                || ((fa_gr_hf.V == "0") || (fa_gr_hf.V == "2")) && cp.IsSpecialist))
                                                            {
                                                                if ((age >= 0) && (age <= 15))
                                                                    patient.CareProviderRGVRemedyValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_015.V));
                                                                else if ((age >= 16) && (age <= 49))
                                                                    patient.CareProviderRGVRemedyValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_1649.V));
                                                                else if ((age >= 50) && (age <= 64))
                                                                    patient.CareProviderRGVRemedyValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_5064.V));
                                                                else if (age >= 65)
                                                                    patient.CareProviderRGVRemedyValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, (decimal)fa_gr_hf.alter_ab65.V));

                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With valid options, at most one mode applies,
                                                    // checked in this order: age groups,
                                                    // practice-specific value, insured status. Age
                                                    // groups use four inclusive ranges, A1V to A1B up to
                                                    // A4V to A4B, and the first range holding the age
                                                    // wins; an age in none adds nothing. All option
                                                    // values go to the drug list, and the remedy list
                                                    // gets nothing on this path.
                                                    if (rgvOptions.IsAltersGruppe)
                                                    {
                                                        if ((age >= rgvOptions.A1V) && (age <= rgvOptions.A1B))
                                                            patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, rgvOptions.A1W));
                                                        else if ((age >= rgvOptions.A2V) && (age <= rgvOptions.A2B))
                                                            patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, rgvOptions.A2W));
                                                        else if ((age >= rgvOptions.A3V) && (age <= rgvOptions.A3B))
                                                            patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, rgvOptions.A3W));
                                                        else if ((age >= rgvOptions.A4V) && (age <= rgvOptions.A4B))
                                                            patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, rgvOptions.A4W));
                                                    }
                                                    else if (rgvOptions.IsPraxisIndividuell)
                                                        patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.unknown, rgvOptions.PraxisIndividuellerRichtwert));
                                                    else if (rgvOptions.IsVersichertenStatus)
                                                    {
                                                        // Insured status adds three entries per care
                                                        // provider, one each for members, family members and
                                                        // retirees, each with its own configured value.
                                                        patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.member, rgvOptions.Mitglieder));
                                                        patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.family, rgvOptions.Familienmitglieder));
                                                        patient.CareProviderRGVDrugValue.Add(new RGVStatisticCareProviderRGV(cpId, InsurantTypes.retiree, rgvOptions.Rentner));
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else
                                rs = new RGVStatistic();
                        }
                    }

                    // Runs on every path that leaves rs set, including no patients and no cost
                    // center, and drops patients whose Scheine were all filtered out or who had
                    // none.
                    if (rs != null)
                    {
                        for (int i = rs.PatientCount - 1; i >= 0; i--)
                            if (rs.Data[i].Scheine.Count == 0)
                                rs.Data.RemoveAt(i);
                    }

                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
            return rs;
        }

        /// <summary>
        /// Reads the options stored for one cost center, care provider and packed quarter index.
        /// The container path is "/System/RGVOptions/" followed by the care provider id and the
        /// quarter index, each ending in "/". Missing values are read as empty strings and
        /// converted by RGVStatisticOptions.ToDecimal and ToInt, and the booleans default to false.
        /// It never returns null: a missing container throws ArgumentNullException.
        /// </summary>
        public RGVStatisticOptions LoadRGVStatisticOptions(long costCenterId, long careProviderId, int quarterIndex)
        {
            string identifyingName = "/System/RGVOptions/";
            IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(costCenterId, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(identifyingName) + careProviderId.ToString() + "/" + quarterIndex.ToString() + "/"), false);
            if (pc == null)
                throw new ArgumentNullException("property container");

            return new RGVStatisticOptions
            {
                CostCenterId = costCenterId,
                CareProviderId = careProviderId,
                QuarterIndex = quarterIndex,
                PraxisIndividuellerRichtwert = RGVStatisticOptions.ToDecimal (pc.GetString("PraxisIndividuellerRichtwert", string.Empty)),
                Mitglieder = RGVStatisticOptions.ToDecimal(pc.GetString("Mitglieder", string.Empty)),
                Familienmitglieder = RGVStatisticOptions.ToDecimal(pc.GetString("Familienmitglieder", string.Empty)),
                Rentner = RGVStatisticOptions.ToDecimal(pc.GetString("Rentner", string.Empty)),
                A1W = RGVStatisticOptions.ToDecimal(pc.GetString("A1W", string.Empty)),
                A2W = RGVStatisticOptions.ToDecimal(pc.GetString("A2W", string.Empty)),
                A3W = RGVStatisticOptions.ToDecimal(pc.GetString("A3W", string.Empty)),
                A4W = RGVStatisticOptions.ToDecimal(pc.GetString("A4W", string.Empty)),
                A1V = RGVStatisticOptions.ToInt(pc.GetString("A1V", string.Empty)),
                A2V = RGVStatisticOptions.ToInt(pc.GetString("A2V", string.Empty)),
                A3V = RGVStatisticOptions.ToInt(pc.GetString("A3V", string.Empty)),
                A4V = RGVStatisticOptions.ToInt(pc.GetString("A4V", string.Empty)),
                A1B = RGVStatisticOptions.ToInt(pc.GetString("A1B", string.Empty)),
                A2B = RGVStatisticOptions.ToInt(pc.GetString("A2B", string.Empty)),
                A3B = RGVStatisticOptions.ToInt(pc.GetString("A3B", string.Empty)),
                A4B = RGVStatisticOptions.ToInt(pc.GetString("A4B", string.Empty)),
                InklusiveBTMRezepte = pc.GetBoolean("InklusiveBTMRezepte", false),
                InklusiveSSB = pc.GetBoolean("InklusiveSSB", false)
            };
        }

        /// <summary>
        /// Writes the same fields under the same path that LoadRGVStatisticOptions reads, so the
        /// two must stay in step for a saved set to be read back. Numbers are written with
        /// ToString, so reading them back relies on ToDecimal and ToInt accepting that text. It
        /// returns true whenever it finishes; failures surface only as exceptions, not wrapped in a
        /// SoapException.
        /// </summary>
        public bool SaveRGVStatisticOptions(RGVStatisticOptions rgvo)
        {
            string identifyingName = "/System/RGVOptions/";
            IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(rgvo.CostCenterId, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(identifyingName) + rgvo.CareProviderId.ToString() + "/" + rgvo.QuarterIndex.ToString() + "/"), false);
            if (pc == null)
                throw new ArgumentNullException("property container");
            pc.SetProperty("PraxisIndividuellerRichtwert", rgvo.PraxisIndividuellerRichtwert.ToString());
            pc.SetProperty("Mitglieder", rgvo.Mitglieder.ToString());
            pc.SetProperty("Familienmitglieder", rgvo.Familienmitglieder.ToString());
            pc.SetProperty("Rentner", rgvo.Rentner.ToString());
            pc.SetProperty("A1B", rgvo.A1B.ToString());
            pc.SetProperty("A1V", rgvo.A1V.ToString());
            pc.SetProperty("A1W", rgvo.A1W.ToString());
            pc.SetProperty("A2B", rgvo.A2B.ToString());
            pc.SetProperty("A2V", rgvo.A2V.ToString());
            pc.SetProperty("A2W", rgvo.A2W.ToString());
            pc.SetProperty("A3B", rgvo.A3B.ToString());
            pc.SetProperty("A3V", rgvo.A3V.ToString());
            pc.SetProperty("A3W", rgvo.A3W.ToString());
            pc.SetProperty("A4B", rgvo.A4B.ToString());
            pc.SetProperty("A4V", rgvo.A4V.ToString());
            pc.SetProperty("A4W", rgvo.A4W.ToString());
            pc.SetBoolean("InklusiveBTMRezepte", rgvo.InklusiveBTMRezepte);
            pc.SetBoolean("InklusiveSSB", rgvo.InklusiveSSB);

            // The container is persisted once, after every field has been set.
            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(pc);

            return true;

        }

        /// <summary>
        /// Scans the form rows in order and returns the text value of the first row whose name
        /// equals the key exactly, case included. A null form, an empty key or no matching row all
        /// give an empty string, and a null key throws.
        /// </summary>
        private string GetFormDataValue(Dorrezo.FormDesigner.FormElements.FormSet fs, string key)
        {
            string value = string.Empty;
            if ((fs != null) && (key.Length > 0))
            {
                foreach (System.Data.DataRow row in fs.FormData)
                {
                    if (row[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        value = row[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return value;
         }

        /// <summary>
        /// Drops every row of the prescription when its form had Free set to "1" and its row
        /// prices add up to less than 5. Example: prices 1.20 and 2.50 sum to 3.70, so both rows go.
        /// </summary>
        private static void RemoveFreePrescriptionBelowFive(List<PrescriptionStatisticRow> drugs, long prescriptionId, string free)
        {
            // A prescription id of 0 means no block has been read yet, so the first call from the
            // drug loop does nothing. Only the exact text "1" counts as free.
            if ((prescriptionId > 0)
                && (free.Equals("1")))
            {
                decimal sum = 0;
                foreach (PrescriptionStatisticRow psr1 in drugs.FindAll(delegate(PrescriptionStatisticRow p)
                            { return p.PrescriptionId.Equals(prescriptionId); }))
                {
                    // The double prices are converted to decimal and summed in decimal.
                    sum += (decimal)(psr1.Price);
                }
                // The bound is strict: a block that sums to exactly 5.00 is kept.
                if (sum < (decimal)5)
                    drugs.RemoveAll(delegate(PrescriptionStatisticRow p)
                        { return p.PrescriptionId.Equals(prescriptionId); });
            }
        }

        /// <summary>
        /// Same scan as GetFormDataValue, but it reports only whether a row with that name exists,
        /// so a field present with an empty value still counts.
        /// </summary>
        private bool FormFieldExists(Dorrezo.FormDesigner.FormElements.FormSet fs, string key)
        {
            bool exists = false;
            if ((fs != null) && (key.Length > 0))
            {
                foreach (System.Data.DataRow row in fs.FormData)
                {
                    if (row[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        exists = true;
                        break;
                    }
                }
            }
            return exists;
        }

        #endregion RGVStatistic

        #region QM-Statistik

        /// <summary>
        /// Pass-through with the same fault conversion; it takes the daily-list request type.
        /// </summary>
        public PatientList GetPseudoCypher88192Statistic(DailyListRequest r) 
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    return (new DataAccessAnalyses(dbContext)).GetPseudoCypher88192Statistic(r);
                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
        }

        /// <summary>
        /// Loads the VERAH daily list and trims it. Diagnoses on Scheine carrying a Leistung with
        /// FK5001 "56565" are removed, and every other diagnosis is checked against the diagnosis
        /// list of the Schein's integrated care contract. A patient stays only if at least one
        /// diagnosis is found in such a list.
        /// </summary>
        public DailyList GetVERAHList(DailyListRequest r)
        {
            DailyList dl = null;
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    // A null list from the data layer makes the patient loop throw, which reaches
                    // the caller as a SoapException.
                    dl = (new DataAccessAnalyses(dbContext)).GetVERAHList(r);

                    Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract icc = null;
                     Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation cpps = null;

                    // Containers and diagnoses to drop are collected and removed after their
                    // loops, because those loops enumerate the same lists.
                    List<DailyListPatientContainer> removeContainer = new List<DailyListPatientContainer>();
                    List<Diagnosis> removeDiagnosis = new List<Diagnosis>();
                    foreach (DailyListPatientContainer dlpc in dl.Patients)
                    {
                        // Setting this flag keeps the patient: containers whose flag stays false
                        // are added to removeContainer.
                        bool removePatient = false;

                        bool isDateiInTerminAngelegt = false;
                        long currentScheinId = 0;
                        foreach (Diagnosis d in dlpc.Diagnoses)
                        {
                            // Leistungen are loaded again whenever the ScheinId differs from the
                            // previous diagnosis, so diagnoses of one Schein that are not next to
                            // each other cause repeated lookups.
                            if (currentScheinId.Equals (0) || !d.ScheinId.Equals(currentScheinId))
                            {
                                isDateiInTerminAngelegt = false;
                                currentScheinId = d.ScheinId;
                                DataAccessBezifferung dab = new DataAccessBezifferung(dbContext);
                                Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[] leistungen 
                                    = dab.GetLeistungByScheinId(d.ScheinId);
                                if ( (leistungen != null) && (leistungen.Length > 0) )
                                {
                                    List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungList =
                                        new List<Beo.Leistungsvergabe.Leistung>(leistungen);

                                    // Once a Schein has a Leistung with FK5001 "56565", each of
                                    // its diagnoses that follows is removed without any contract
                                    // check.
                                    if (leistungList.Exists(delegate(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung p) 
                                        { return p.FK5001.Equals("56565"); }))
                                    {
                                        isDateiInTerminAngelegt = true;
                                    }
                                }
                            }

                            if (isDateiInTerminAngelegt)
                            {
                                removeDiagnosis.Add(d);
                                continue;
                            }

                            Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Schein schein = dlpc.getScheinByScheinId(d.ScheinId);
                            // icc and cpps are declared outside the loops and are reset for each
                            // diagnosis, so a Schein without an IdentifyingName has no contract
                            // and no participation.
                            icc = null;
                            cpps = null;
                            if (!string.IsNullOrEmpty(schein.IdentifyingName))
                                icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.IdentifyingName);

                            if (icc != null)
                            {
                                // Participation is looked up for the patient's care provider at
                                // the diagnosis date, while the contract's diagnosis list below is
                                // fetched for today.
                                CareProvider cp = CareProvider.FindByID(dlpc.Patient.CareproviderId);
                                if (cp != null)
                                    cpps = cp.getCareProviderParticipation(schein.IdentifyingName, r.CostCenterId, d.Date);
                            }
                            
                            // The contract must also offer the software function "VSST1556" for
                            // this cost center; otherwise the diagnosis is removed.
                            if ((icc != null) && (cpps != null) && icc.hasSoftwareFunction(r.CostCenterId, "VSST1556"))
                            {
                                Dorrezo.Evlerio.Security.CostCenter cc = Dorrezo.Evlerio.Security.CostCenter.FindByID(r.CostCenterId);
                                List<Dorrezo.Evlerio.Security.Wrapper.Diagnosis> diagnosisList = 
                                    icc.GetVSST1556DiagnosesList(cc, cpps.FeeAnnexIdentifyingName, schein.KVK.IK, DateTime.Today);

                                // A null diagnosis list leaves the diagnosis in place but does not
                                // keep the patient.
                                if (diagnosisList != null)
                                {
                                    // Codes are compared with Equals, so the match is exact and
                                    // case-sensitive.
                                    if (diagnosisList.Exists(delegate(Dorrezo.Evlerio.Security.Wrapper.Diagnosis p)
                                        { return p.Code.Equals(d.ICDCode); }))
                                    {
                                        removePatient = true;
                                    }
                                    else
                                        removeDiagnosis.Add(d);
                                }

                            }
                            else
                                removeDiagnosis.Add(d);
                        }

                        if (removeDiagnosis.Count > 0)
                            foreach (Diagnosis d in removeDiagnosis)
                                dlpc.Diagnoses.Remove(d);

                        if (!removePatient)
                            removeContainer.Add(dlpc);
                            
                    }

                    if (removeContainer.Count > 0)
                        foreach (DailyListPatientContainer dlpc in removeContainer)
                            dl.Patients.Remove(dlpc);

                }
                catch (Exception ex)
                {
                    throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
            return dl;
        }

        /// <summary>
        /// Unlike the other queries, any exception is swallowed and null is returned, so a caller
        /// cannot tell a failure from a null result.
        /// </summary>
        public DailyList GetOBVINORList(DailyListRequest r)
        {
            DailyList dl = null;
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    dl = (new DataAccessAnalyses(dbContext)).GetOBVINORList(r);
                }
                catch (Exception)
                {
                }
            }
            return dl;
        }

        /// <summary>
        /// The list comes from the diagnoses service resolved through ServiceManager rather than
        /// from DataAccessAnalyses. A missing service or any exception gives null, and no fault is
        /// sent to the caller.
        /// </summary>
        public KRWDiagnosesStatistic GetKRWList(KRWStatisticRequest r)
        {
            KRWDiagnosesStatistic ds = null;
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    // Achtung: muss noch über WebServices die DAL abgefragt werden!
                    // ansonsten Fehlermeldung, dass die markNeuquartal-Methode 
                    // nicht liegt (SOLVORO.Custom.Evlerio.Customer.DataAccessVendor)

                    Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService ds1 =
                        Dorrezo.Common.Services.ServiceManager.GetService<
                            Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>();

                    if (ds1 != null)
                        ds = ds1.GetDiagnosesKRWList(r);
                }
                catch (Exception)
                {
                }
            }
            return ds;
        }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Empty because the service holds no resources of its own; each method disposes its own
        /// DbContext.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

    }
}
