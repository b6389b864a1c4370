/*
 * Serves DMP documentation over SOAP: it reads contracts and data-acceptance offices, creates,
 * updates and deletes documentations, and exports or prints them. Nearly every operation opens its
 * own DbContext and wraps a DmpDataAccess around it. Writes run inside a transaction that also
 * saves a matching patient record entry through the lazily resolved PHR service. For export,
 * GetDmpDocumentationContext renders each documentation's XML and may raise its version.
 * ExportDmpContext then validates, zips, optionally lists, ciphers and archives the batch under a
 * shared lock, and ExportDmps writes statuses, versions and export rows back. Verification module
 * lookups are cached per instance by indication and quarter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Exception;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Attributes = Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using static Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data.HeaderElement;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Processing;

using Dorrezo.Evlerio.Services.Dmp.Core.DMP;
using Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export;
using Dorrezo.Evlerio.Services.Dmp.Core.Xml;
using Dorrezo.Evlerio.Services.Dmp.Core.Xml.Processing;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Microsoft.Web.Services3;

using iTextSharp.text;

namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    /// <summary>
    /// Published as a SOAP web service under the server policy. Each instance keeps its own module
    /// cache and its own service references, so nothing cached here outlives the instance.
    /// </summary>
    [WebService(Name = "DmpService", Namespace = "http://dorrezo.de/p4m")]
    [WebServiceBinding(Name = "DmpServiceBinding", Namespace = "http://dorrezo.de/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [Policy("ServerPolicy")]
    public class DmpService : IDmpService
    {
        #region members

        /// <summary>
        /// Filled on first use by the PhrService property, which throws when no implementation is
        /// registered, so code reading through that property does not get null.
        /// </summary>
        private Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService _PhrService = null;

        /// <summary>
        /// Resolved once when the instance is built. GetPossibleDocumentations reads this field
        /// directly and returns null when it is still null. CmService repeats the lookup and throws
        /// instead.
        /// </summary>
        private Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService _ContractMgmtService =
                ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>();

        /// <summary>
        /// Cache for GetVerificationModuleInfo, keyed by indication plus signature-quarter text.
        /// Entries are added on the first miss for a key and are not removed here, so a repeated
        /// lookup for the same pair does not start the XPM process again.
        /// </summary>
        private SortedList<VerificationModuleKey, VerificationModuleInfo> _ModuleInfoList =
            new SortedList<VerificationModuleKey, VerificationModuleInfo>();

        /// <summary>
        /// Monitor object for the lock in ExportDmpContext. It keeps the XPM validation, zip,
        /// cipher and archive steps of two exports on this instance from running at the same time.
        /// </summary>
        private string _ExportProcessLock = string.Empty;

        /// <summary>
        /// If application setting key = "KeepAccountingTempFiles" is true, temporary files will not be deleted
        /// </summary>
        private bool _KeepAccountingFiles = false;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor, reading appication setting for keeping temporary accounting files.
        /// </summary>
        public DmpService()
        {
            // A missing or empty setting leaves the flag false. The value is lower-cased before it
            // is compared, so "True" or "TRUE" switch it on, while "yes" or "1" do not.
            string tmpFileKeeper = ConfigurationManager.AppSettings.Get("KeepAccountingTempFiles");
            _KeepAccountingFiles = (!String.IsNullOrEmpty(tmpFileKeeper)
                                        &&
                                        (tmpFileKeeper.ToLower() == "true") ? true : false);
        }

        #endregion

        #region Dmp Contract Interface Implementation

        /// <summary>
        /// Gets all Dmp contracts supported by the system running this service now.
        /// </summary>
        /// <returns>An array of supported DmpContracts</returns>
        [WebMethod]
        public DmpContract[] GetDmpContracts()
        {
            // Each call gets its own DbContext, which is disposed when the using block ends,
            // whether the query succeeds or throws.
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // The list from the data access is copied into a new array for the SOAP
                    // response.
                    return da.GetDmpContracts().ToArray();
                }
                catch (Exception e)
                {
                    // Writes the exception to the console and rethrows with a bare throw, so the
                    // caller still gets the original stack trace. The same pattern recurs in most
                    // methods below.
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets a Dmp contract by it's identifier
        /// </summary>
        /// <param name="identifyingName">Identifier name of the contract to retrieve.</param>
        /// <param name="revisionDate">Revision date of that contract</param>
        /// <returns>selected Dmp contract</returns>
        [WebMethod]
        public DmpContract GetDmpContract(string identifyingName, DateTime revisionDate)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // Lookup is by contract name plus revision date. GetPossibleDocumentations
                    // calls this with the current time for each DMP or HKS participation.
                    return da.GetDmpContract(identifyingName, revisionDate);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        #endregion

        #region IDAStelle Contract Interface Implementation

        /// <summary>
        /// Get Datenannahmestellen
        /// </summary>
        /// <param name="date"></param>
        /// <param name="kvBereich"></param>
        /// <param name="kbvIdDmp"></param>
        /// <param name="kostentraegerGruppe"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpDatenannahmestelle[] GetDatenannahmestellen(DateTime date, int kvBereich, int kbvIdDmp, int kostentraegerGruppe)
        {
            using (DbContext dc = new DbContext())
            {

                DmpDataAccess da = new DmpDataAccess(dc);
                // There is no try/catch here, so any data-access exception reaches the SOAP caller
                // directly after the context has been disposed.
                return da.GetDatenannahmestelle(date, kvBereich, kbvIdDmp, kostentraegerGruppe).ToArray();
            }
        }

        /// <summary>
        /// Allowed mode values:<br />
        /// SEARCH_KT_KV<br />
        /// SEARCH_GROUP<br />
        /// SEARCH_GROUP_KV<br />
        /// </summary>
        /// <param name="date"></param>
        /// <param name="searchWord"></param>
        /// <param name="mode"></param>
        /// <param name="kvarea"></param>
        /// <param name="dmpKbvIdentifier"></param>
        /// <param name="ktgroup"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpDatenannahmestelle[] SearchDatenannahmestelle(DateTime date, string searchWord, int mode, long? kvarea, int? dmpKbvIdentifier, int? ktgroup)
        {
            using (DbContext dc = new DbContext())
            {

                DmpDataAccess da = new DmpDataAccess(dc);
                // The nullable filters and the mode number are passed on unchanged. How each of
                // them narrows the search is decided in the data access.
                return da.SearchDatenannahmestelle(date, searchWord, mode, kvarea, dmpKbvIdentifier, ktgroup).ToArray();
            }
        }

        /// <summary>
        /// Update Datenannahmestelle
        /// </summary>
        /// <param name="da"></param>
        /// <param name="kvDmpKtXml"></param>
        /// <param name="createdDate"></param>
        /// <returns></returns>
        [WebMethod]
        public Guid UpdateDatenannahmestelle(DmpDatenannahmestelle da, string kvDmpKtXml, DateTime createdDate)
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess _da = new DmpDataAccess(dc);
                // Runs without BeginTransaction on its context, unlike the documentation writes
                // further below, which each open a transaction.
                return _da.UpdateDatenannahmestelle(da, kvDmpKtXml, createdDate);
            }
        }

        /// <summary>
        /// Get Datenannahmestelle By Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpDatenannahmestelle GetDatenannahmestelleById(Guid id, DateTime? date)
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess _da = new DmpDataAccess(dc);
                // The optional date is passed on as it is, null included.
                return _da.GetDatenannahmestelleById(id, date);
            }
        }

        /// <summary>
        /// Delete Datenannahmestelle
        /// </summary>
        /// <param name="id"></param>
        [WebMethod]
        public void DeleteDatenannahmestelle(Guid id)
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess da = new DmpDataAccess(dc);
                // Deletion also runs without an explicit transaction on this context.
                da.DeleteDatenannahmestelle(id);
            }
        }

        /// <summary>
        /// Get DArtDaKt Summary
        /// </summary>
        /// <param name="datenstelleGuid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpDaSummaryResult[] GetDaSummary(Guid datenstelleGuid, DateTime date)
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess da = new DmpDataAccess(dc);
                return da.GetSummaryByDaGUID(datenstelleGuid, date).ToArray();
            }
        }

        /// <summary>
        /// Gets all gueltigkeitsberiche for DMPs
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public DmpKvArea[] GetDmpKvGeltungsbereiche()
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess da = new DmpDataAccess(dc);
                return da.GetDMPKVGeltungsbereiche().ToArray();
            }
        }
        [WebMethod]
        public DmpKtGroup[] GetDmpKtGroups()
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess da = new DmpDataAccess(dc);
                return da.GetDMPKTGroups().ToArray();
            }
        }
        /// <summary>
        /// Checks if temp organisation ik is unique inside all da stelles
        /// </summary>
        [WebMethod]
        public bool CheckUniqueTempOrgIK(string organisationIK, Guid datenstelleGuid)
        {
            using (DbContext dc = new DbContext())
            {
                DmpDataAccess da = new DmpDataAccess(dc);
                return da.CheckUniqueTempOrgIK(organisationIK, datenstelleGuid);
            }
        }

        #endregion

        #region IDmpDocumentation Contract Interface Implementation

        /// <summary>
        /// Gets a specific DmpDocumentation
        /// </summary>
        /// <param name="dmpDocumentationId">documentation identifier</param>
        /// <param name="queryContext"></param>
        /// <returns>the dmp documentation</returns>
        [WebMethod]
        public DmpDocumentation GetDmpDocumentation(long dmpDocumentationId, DmpQueryContext queryContext)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // Only the IncludeExportDetails flag of the query context is used. A null
                    // queryContext throws NullReferenceException here, before any query runs.
                    return da.GetDmpDocumentation(dmpDocumentationId, queryContext.IncludeExportDetails);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// set old values on new DmpDocumentationDiabetes instance
        /// </summary>
        /// <param name="generalData"></param>
        /// <param name="oldDmpDocumentation"></param>
        /// <param name="newDmpDocumentation"></param>
        [WebMethod]
        public void FillDmpDocumentationDiabetesWithOldValues(DmpDocumentation generalData, DmpDocumentationDiabetes oldDmpDocumentation, ref DmpDocumentationDiabetes newDmpDocumentation)
        {
            // Body data and comorbidities come from generalData first, then every
            // diabetes-specific value is copied from the old documentation. Nested objects such as
            // AceInhibitor, LongTermConsequences and DmpPatientParticipation must already exist on
            // both instances, otherwise a NullReferenceException stops the copy midway. The
            // parameter is passed by ref, so a SOAP caller gets the filled instance back.
            MatchGeneralDocumentationData(generalData, newDmpDocumentation);

            // Medication entries are copied member by member into the new object's existing
            // sub-objects rather than replaced, so the new documentation keeps its own sub-object
            // references.
            newDmpDocumentation.AceInhibitor.ContraIndication = oldDmpDocumentation.AceInhibitor.ContraIndication;
            newDmpDocumentation.AceInhibitor.Prescribed = oldDmpDocumentation.AceInhibitor.Prescribed;
            newDmpDocumentation.AceInhibitor.AdditionalValue = oldDmpDocumentation.AceInhibitor.AdditionalValue;
            newDmpDocumentation.AceInhibitor.AdditionalValueIdentifier = oldDmpDocumentation.AceInhibitor.AdditionalValueIdentifier;
            newDmpDocumentation.AceInhibitor.AdditionalValueName = oldDmpDocumentation.AceInhibitor.AdditionalValueName;
            
            newDmpDocumentation.AffectedFoot = oldDmpDocumentation.AffectedFoot;
            newDmpDocumentation.ArmstrongClassification = oldDmpDocumentation.ArmstrongClassification;
            
            newDmpDocumentation.BetaBlocker.ContraIndication = oldDmpDocumentation.BetaBlocker.ContraIndication;
            newDmpDocumentation.BetaBlocker.Prescribed = oldDmpDocumentation.BetaBlocker.Prescribed;
            
            newDmpDocumentation.DiabetesType = oldDmpDocumentation.DiabetesType;
            
            // The participation identity is carried over so the new documentation points at the
            // same programme participation as the old one: case number, its fixed flag,
            // participation id, patient id, contract name and revision start.
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummer = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummer;
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed;
            newDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = oldDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId;
            newDmpDocumentation.DmpPatientParticipation.IdentifyingName = oldDmpDocumentation.DmpPatientParticipation.IdentifyingName;
            newDmpDocumentation.DmpPatientParticipation.PatientId = oldDmpDocumentation.DmpPatientParticipation.PatientId;
            newDmpDocumentation.DmpPatientParticipation.RevisionValidFrom = oldDmpDocumentation.DmpPatientParticipation.RevisionValidFrom;
            newDmpDocumentation.Esthesiometry = oldDmpDocumentation.Esthesiometry;
            newDmpDocumentation.FootStatus = oldDmpDocumentation.FootStatus;
            newDmpDocumentation.Glibenclamid.ContraIndication = oldDmpDocumentation.Glibenclamid.ContraIndication;
            newDmpDocumentation.Glibenclamid.Prescribed = oldDmpDocumentation.Glibenclamid.Prescribed;
            
            newDmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication = oldDmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication;
            newDmpDocumentation.HmgCoaReductaseInhibitor.Prescribed = oldDmpDocumentation.HmgCoaReductaseInhibitor.Prescribed;
            
            newDmpDocumentation.InsulinTreatment = oldDmpDocumentation.InsulinTreatment;
            
            newDmpDocumentation.LongTermConsequences.DiabeticNephropathy = oldDmpDocumentation.LongTermConsequences.DiabeticNephropathy;
            newDmpDocumentation.LongTermConsequences.DiabeticNeuropathy = oldDmpDocumentation.LongTermConsequences.DiabeticNeuropathy;
            newDmpDocumentation.LongTermConsequences.DiabeticRetinopathy = oldDmpDocumentation.LongTermConsequences.DiabeticRetinopathy;
            
            newDmpDocumentation.Metformin.ContraIndication = oldDmpDocumentation.Metformin.ContraIndication;
            newDmpDocumentation.Metformin.Prescribed = oldDmpDocumentation.Metformin.Prescribed;
            newDmpDocumentation.OtherAntihypertensiveMedication = oldDmpDocumentation.OtherAntihypertensiveMedication;
            newDmpDocumentation.OtherOralAntiDiabeticMedication = oldDmpDocumentation.OtherOralAntiDiabeticMedication;
            
            newDmpDocumentation.PlateletAggregationInhibitor.ContraIndication = oldDmpDocumentation.PlateletAggregationInhibitor.ContraIndication;
            newDmpDocumentation.PlateletAggregationInhibitor.Prescribed = oldDmpDocumentation.PlateletAggregationInhibitor.Prescribed;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValue = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValue;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueIdentifier = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueIdentifier;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueName = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueName;
            
            newDmpDocumentation.PulseStatus = oldDmpDocumentation.PulseStatus;
            
            newDmpDocumentation.WagnerStage = oldDmpDocumentation.WagnerStage;
            
            newDmpDocumentation.Thiaziddiuretika.ContraIndication = oldDmpDocumentation.Thiaziddiuretika.ContraIndication;
            newDmpDocumentation.Thiaziddiuretika.Prescribed = oldDmpDocumentation.Thiaziddiuretika.Prescribed;

            //these elments are formerly unknown so we need to check the references, the old one's too
            if (newDmpDocumentation.GLP_1_Rezeptoragonist == null)
            {
                // Creates the entry when the new instance has none, so the assignments that follow
                // have a target.
                newDmpDocumentation.GLP_1_Rezeptoragonist = new DmpMedicationStatus();
            }
            // When the old documentation has no GLP-1 entry, the null-conditional read yields
            // null. Both values on the new entry then end up null instead of throwing.
            newDmpDocumentation.GLP_1_Rezeptoragonist.ContraIndication = oldDmpDocumentation.GLP_1_Rezeptoragonist?.ContraIndication;
            newDmpDocumentation.GLP_1_Rezeptoragonist.Prescribed = oldDmpDocumentation.GLP_1_Rezeptoragonist?.Prescribed;
            if (newDmpDocumentation.SGLT2_Inhibitor == null)
            {
                newDmpDocumentation.SGLT2_Inhibitor = new DmpMedicationStatus();
            }
            // Same handling as above, for the SGLT2 entry.
            newDmpDocumentation.SGLT2_Inhibitor.ContraIndication = oldDmpDocumentation.SGLT2_Inhibitor?.ContraIndication;
            newDmpDocumentation.SGLT2_Inhibitor.Prescribed = oldDmpDocumentation.SGLT2_Inhibitor?.Prescribed;
        }
        

        /// <summary>
        /// set old values on new DmpDocumentationKhk instance
        /// </summary>
        /// <param name="generalData"></param>
        /// <param name="oldDmpDocumentation"></param>
        /// <param name="newDmpDocumentation"></param>
        [WebMethod]
        public void FillDmpDocumentationKhkWithOldValues(DmpDocumentation generalData, DmpDocumentationKhk oldDmpDocumentation, ref DmpDocumentationKhk newDmpDocumentation)
        {
            // Same order as the diabetes variant: general data first, then the coronary-specific
            // medication and participation fields. All nested objects must exist on both sides.
            MatchGeneralDocumentationData(generalData, newDmpDocumentation);

            newDmpDocumentation.AceInhibitor.ContraIndication = oldDmpDocumentation.AceInhibitor.ContraIndication;
            newDmpDocumentation.AceInhibitor.Prescribed = oldDmpDocumentation.AceInhibitor.Prescribed;
            newDmpDocumentation.AceInhibitor.AdditionalValue = oldDmpDocumentation.AceInhibitor.AdditionalValue;
            newDmpDocumentation.AceInhibitor.AdditionalValueIdentifier = oldDmpDocumentation.AceInhibitor.AdditionalValueIdentifier;
            newDmpDocumentation.AceInhibitor.AdditionalValueName = oldDmpDocumentation.AceInhibitor.AdditionalValueName;
            
            newDmpDocumentation.BetaBlocker.ContraIndication = oldDmpDocumentation.BetaBlocker.ContraIndication;
            newDmpDocumentation.BetaBlocker.Prescribed = oldDmpDocumentation.BetaBlocker.Prescribed;
            
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummer = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummer;
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed;
            newDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = oldDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId;
            newDmpDocumentation.DmpPatientParticipation.IdentifyingName = oldDmpDocumentation.DmpPatientParticipation.IdentifyingName;
            newDmpDocumentation.DmpPatientParticipation.PatientId = oldDmpDocumentation.DmpPatientParticipation.PatientId;
            newDmpDocumentation.DmpPatientParticipation.RevisionValidFrom = oldDmpDocumentation.DmpPatientParticipation.RevisionValidFrom;
            
            newDmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication = oldDmpDocumentation.HmgCoaReductaseInhibitor.ContraIndication;
            newDmpDocumentation.HmgCoaReductaseInhibitor.Prescribed = oldDmpDocumentation.HmgCoaReductaseInhibitor.Prescribed;
            
            // OtherMedication is assigned as a whole value, not member by member like the
            // medication-status entries around it.
            newDmpDocumentation.OtherMedication = oldDmpDocumentation.OtherMedication;
            
            newDmpDocumentation.PlateletAggregationInhibitor.ContraIndication = oldDmpDocumentation.PlateletAggregationInhibitor.ContraIndication;
            newDmpDocumentation.PlateletAggregationInhibitor.Prescribed = oldDmpDocumentation.PlateletAggregationInhibitor.Prescribed;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValue = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValue;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueIdentifier = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueIdentifier;
            newDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueName = oldDmpDocumentation.PlateletAggregationInhibitor.AdditionalValueName;
            

        }

        /// <summary>
        /// set old values on new DmpDocumentationOsteoporose instance
        /// </summary>
        /// <param name="generalData"></param>
        /// <param name="oldDmpDocumentation"></param>
        /// <param name="newDmpDocumentation"></param>
        [WebMethod]
        public void FillDmpDocumentationOstWithOldValues(DmpDocumentation generalData, DmpDocumentationOsteoporose oldDmpDocumentation, ref DmpDocumentationOsteoporose newDmpDocumentation)
        {
            // Osteoporosis variant. Besides the participation identity, it copies fracture, fall,
            // training and medication history. FractureLocations must be non-null on both
            // instances.
            MatchGeneralDocumentationData(generalData, newDmpDocumentation);

            newDmpDocumentation.DmpPatientParticipation.DmpFallNummer = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummer;
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed;
            newDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = oldDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId;
            newDmpDocumentation.DmpPatientParticipation.IdentifyingName = oldDmpDocumentation.DmpPatientParticipation.IdentifyingName;
            newDmpDocumentation.DmpPatientParticipation.PatientId = oldDmpDocumentation.DmpPatientParticipation.PatientId;
            newDmpDocumentation.DmpPatientParticipation.RevisionValidFrom = oldDmpDocumentation.DmpPatientParticipation.RevisionValidFrom;

            newDmpDocumentation.FractureLast12Months = oldDmpDocumentation.FractureLast12Months;
            newDmpDocumentation.NewFractureSinceLastDocumentation = oldDmpDocumentation.NewFractureSinceLastDocumentation;
            newDmpDocumentation.FractureLocations.ProximalFemur = oldDmpDocumentation.FractureLocations.ProximalFemur;
            newDmpDocumentation.FractureLocations.SingularVertebral = oldDmpDocumentation.FractureLocations.SingularVertebral;
            newDmpDocumentation.FractureLocations.MultipleVertebral = oldDmpDocumentation.FractureLocations.MultipleVertebral;
            newDmpDocumentation.FractureLocations.Pelvis = oldDmpDocumentation.FractureLocations.Pelvis;
            newDmpDocumentation.FractureLocations.Humerus = oldDmpDocumentation.FractureLocations.Humerus;
            newDmpDocumentation.FractureLocations.Radius = oldDmpDocumentation.FractureLocations.Radius;
            newDmpDocumentation.FractureLocations.Other = oldDmpDocumentation.FractureLocations.Other;
            newDmpDocumentation.FallsLast6Months = oldDmpDocumentation.FallsLast6Months;
            newDmpDocumentation.FallsSinceLastDocumentation = oldDmpDocumentation.FallsSinceLastDocumentation;
            newDmpDocumentation.IncreasedFallRiskAge70 = oldDmpDocumentation.IncreasedFallRiskAge70;
            newDmpDocumentation.FallProphylaxisRecommended = oldDmpDocumentation.FallProphylaxisRecommended;
            newDmpDocumentation.RegularPhysicalTraining = oldDmpDocumentation.RegularPhysicalTraining;
            newDmpDocumentation.CurrentOstMedication = oldDmpDocumentation.CurrentOstMedication;
            newDmpDocumentation.OstMedicationDuration = oldDmpDocumentation.OstMedicationDuration;
            newDmpDocumentation.TrainingPerceivedBeforeDMP = oldDmpDocumentation.TrainingPerceivedBeforeDMP;
            newDmpDocumentation.TrainingAdvised = oldDmpDocumentation.TrainingAdvised;
            newDmpDocumentation.TrainingPerceived = oldDmpDocumentation.TrainingPerceived;
        }

        /// <summary>
        /// set old values on new DmpDocumentationAsthma instance
        /// </summary>
        /// <param name="generalData"></param>
        /// <param name="oldDmpDocumentation"></param>
        /// <param name="newDmpDocumentation"></param>
        [WebMethod]
        public void FillDmpDocumentationAsthmaWithOldValues(DmpDocumentation generalData, DmpDocumentationAsthma oldDmpDocumentation, ref DmpDocumentationAsthma newDmpDocumentation)
        {
            // Asthma variant. Each of the four drug groups gets OnDemand, LongTimeMedication, None
            // and ContraIndication copied. The other-medication flags and the inhalation-technique
            // check follow.
            MatchGeneralDocumentationData(generalData, newDmpDocumentation);

            newDmpDocumentation.DmpPatientParticipation.DmpFallNummer = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummer;
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed;
            newDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = oldDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId;
            newDmpDocumentation.DmpPatientParticipation.IdentifyingName = oldDmpDocumentation.DmpPatientParticipation.IdentifyingName;
            newDmpDocumentation.DmpPatientParticipation.PatientId = oldDmpDocumentation.DmpPatientParticipation.PatientId;
            newDmpDocumentation.DmpPatientParticipation.RevisionValidFrom = oldDmpDocumentation.DmpPatientParticipation.RevisionValidFrom;

            newDmpDocumentation.InhalativeGlucocorticoids.OnDemand = oldDmpDocumentation.InhalativeGlucocorticoids.OnDemand;
            newDmpDocumentation.InhalativeGlucocorticoids.LongTimeMedication = oldDmpDocumentation.InhalativeGlucocorticoids.LongTimeMedication;
            newDmpDocumentation.InhalativeGlucocorticoids.None = oldDmpDocumentation.InhalativeGlucocorticoids.None;
            newDmpDocumentation.InhalativeGlucocorticoids.ContraIndication = oldDmpDocumentation.InhalativeGlucocorticoids.ContraIndication;
            
            newDmpDocumentation.SystemicGlucocorticoids.OnDemand = oldDmpDocumentation.SystemicGlucocorticoids.OnDemand;
            newDmpDocumentation.SystemicGlucocorticoids.LongTimeMedication = oldDmpDocumentation.SystemicGlucocorticoids.LongTimeMedication;
            newDmpDocumentation.SystemicGlucocorticoids.None = oldDmpDocumentation.SystemicGlucocorticoids.None;
            newDmpDocumentation.SystemicGlucocorticoids.ContraIndication = oldDmpDocumentation.SystemicGlucocorticoids.ContraIndication;
            newDmpDocumentation.InhalativeSympathomimetics.OnDemand = oldDmpDocumentation.InhalativeSympathomimetics.OnDemand;
            newDmpDocumentation.InhalativeSympathomimetics.LongTimeMedication = oldDmpDocumentation.InhalativeSympathomimetics.LongTimeMedication;
            newDmpDocumentation.InhalativeSympathomimetics.None = oldDmpDocumentation.InhalativeSympathomimetics.None;
            newDmpDocumentation.InhalativeSympathomimetics.ContraIndication = oldDmpDocumentation.InhalativeSympathomimetics.ContraIndication;
            newDmpDocumentation.Sympathomimetics.OnDemand = oldDmpDocumentation.Sympathomimetics.OnDemand;
            newDmpDocumentation.Sympathomimetics.LongTimeMedication = oldDmpDocumentation.Sympathomimetics.LongTimeMedication;
            newDmpDocumentation.Sympathomimetics.None = oldDmpDocumentation.Sympathomimetics.None;
            newDmpDocumentation.Sympathomimetics.ContraIndication = oldDmpDocumentation.Sympathomimetics.ContraIndication;
            newDmpDocumentation.OtherMedicationsNone = oldDmpDocumentation.OtherMedicationsNone;
            newDmpDocumentation.OtherMedicationsSystemicGlucocorticoids = oldDmpDocumentation.OtherMedicationsSystemicGlucocorticoids;
            newDmpDocumentation.OtherMedicationsOther = oldDmpDocumentation.OtherMedicationsOther;
            newDmpDocumentation.InhalationTechniqueReviewed = oldDmpDocumentation.InhalationTechniqueReviewed;
        }

        /// <summary>
        /// set old values on new DmpDocumentationCopd instance
        /// </summary>
        /// <param name="generalData"></param>
        /// <param name="oldDmpDocumentation"></param>
        /// <param name="newDmpDocumentation"></param>
        [WebMethod]
        public void FillDmpDocumentationCopdWithOldValues(DmpDocumentation generalData, DmpDocumentationCopd oldDmpDocumentation, ref DmpDocumentationCopd newDmpDocumentation)
        {
            // COPD variant. It copies the participation identity and three drug groups, while
            // MatchGeneralDocumentationData leaves IsSmoker untouched for this type.
            MatchGeneralDocumentationData(generalData, newDmpDocumentation);

            newDmpDocumentation.DmpPatientParticipation.DmpFallNummer = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummer;
            newDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed = oldDmpDocumentation.DmpPatientParticipation.DmpFallNummerFixed;
            newDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = oldDmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId;
            newDmpDocumentation.DmpPatientParticipation.IdentifyingName = oldDmpDocumentation.DmpPatientParticipation.IdentifyingName;
            newDmpDocumentation.DmpPatientParticipation.PatientId = oldDmpDocumentation.DmpPatientParticipation.PatientId;
            newDmpDocumentation.DmpPatientParticipation.RevisionValidFrom = oldDmpDocumentation.DmpPatientParticipation.RevisionValidFrom;

            newDmpDocumentation.ShortTimeSympathomimetics.OnDemand = oldDmpDocumentation.ShortTimeSympathomimetics.OnDemand;
            newDmpDocumentation.ShortTimeSympathomimetics.LongTimeMedication = oldDmpDocumentation.ShortTimeSympathomimetics.LongTimeMedication;
            newDmpDocumentation.ShortTimeSympathomimetics.None = oldDmpDocumentation.ShortTimeSympathomimetics.None;
            newDmpDocumentation.ShortTimeSympathomimetics.ContraIndication = oldDmpDocumentation.ShortTimeSympathomimetics.ContraIndication;
            newDmpDocumentation.LongTimeSympathomimetics.OnDemand = oldDmpDocumentation.LongTimeSympathomimetics.OnDemand;
            newDmpDocumentation.LongTimeSympathomimetics.LongTimeMedication = oldDmpDocumentation.LongTimeSympathomimetics.LongTimeMedication;
            newDmpDocumentation.LongTimeSympathomimetics.None = oldDmpDocumentation.LongTimeSympathomimetics.None;
            newDmpDocumentation.LongTimeSympathomimetics.ContraIndication = oldDmpDocumentation.LongTimeSympathomimetics.ContraIndication;
            newDmpDocumentation.LongTimeAnticholinergics.OnDemand = oldDmpDocumentation.LongTimeAnticholinergics.OnDemand;
            newDmpDocumentation.LongTimeAnticholinergics.LongTimeMedication = oldDmpDocumentation.LongTimeAnticholinergics.LongTimeMedication;
            newDmpDocumentation.LongTimeAnticholinergics.None = oldDmpDocumentation.LongTimeAnticholinergics.None;
            newDmpDocumentation.LongTimeAnticholinergics.ContraIndication = oldDmpDocumentation.LongTimeAnticholinergics.ContraIndication;
        }


        /// <summary>
        /// Shared by all five Fill methods. It copies height, weight, smoker status and the
        /// secondary-disorder flags from generalData onto the new documentation. Both
        /// DocumentationGeneral objects and their SecondaryDisorders must be non-null.
        /// </summary>
        private void MatchGeneralDocumentationData(DmpDocumentation generalData, DmpDocumentation newDmpDocumentation)
        {
            //set general
            newDmpDocumentation.DocumentationGeneral.BodyHeight = generalData.DocumentationGeneral.BodyHeight;

            // For COPD documentations the smoker value is not taken from generalData, so whatever
            // the new COPD documentation already holds stays.
            if (!(newDmpDocumentation is DmpDocumentationCopd))
            {
                newDmpDocumentation.DocumentationGeneral.IsSmoker = generalData.DocumentationGeneral.IsSmoker;
            }
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.ArterialHypertension = generalData.DocumentationGeneral.SecondaryDisorders.ArterialHypertension;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.AsthmaBronchiale = generalData.DocumentationGeneral.SecondaryDisorders.AsthmaBronchiale;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.Avk = generalData.DocumentationGeneral.SecondaryDisorders.Avk;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.ChronCardiacInsufficiency = generalData.DocumentationGeneral.SecondaryDisorders.ChronCardiacInsufficiency;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.Copd = generalData.DocumentationGeneral.SecondaryDisorders.Copd;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.DiabetesMellitus = generalData.DocumentationGeneral.SecondaryDisorders.DiabetesMellitus;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.Khk = generalData.DocumentationGeneral.SecondaryDisorders.Khk;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.LipometabolicDisorder = generalData.DocumentationGeneral.SecondaryDisorders.LipometabolicDisorder;
            newDmpDocumentation.DocumentationGeneral.SecondaryDisorders.NotSpecified = generalData.DocumentationGeneral.SecondaryDisorders.NotSpecified;
            newDmpDocumentation.DocumentationGeneral.Weight = generalData.DocumentationGeneral.Weight;

        }
        /// <summary>
        /// get date from oldest dmpdocumentation
        /// </summary>
        /// <param name="costCenterID"></param>
        /// <param name="careproviderId"></param>
        [WebMethod]
        public DateTime GetDateFromOldesDpmdocumentation(long costCenterID, long? careproviderId)
        {
            return DateTime.Now.AddMonths(-30);
        }

        /// <summary>
        /// Creates a DMP-Documentation of a specific type. Returns the created documentation with its identifier.
        /// </summary>
        /// <param name="dmpDocumentation">dmp documentation instance</param>
        /// <param name="creationContext">context of the documentation</param>
        /// <returns>The new documentation instance with it's identifier</returns>
        [WebMethod]
        public DmpDocumentation CreateDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext)
        {
            // The insert and the patient record entry are done inside one transaction on this
            // context. If either throws, the catch rolls back and rethrows.
            using (DbContext dc = new DbContext())
            {
                try
                {
                    dc.BeginTransaction();

                    DmpDataAccess da = new DmpDataAccess(dc);
                    // The data access returns the stored instance, and it replaces the argument,
                    // so the caller receives the documentation with its new identifier.
                    dmpDocumentation = da.CreateDmpDocumentation(dmpDocumentation, creationContext);

                    // Passing creationContext lets the record entry take the cost center from it.
                    // UpdateDmpDocumentation passes null here instead.
                    SavePatientRecordEntry(dmpDocumentation, creationContext);

                    dc.Commit();

                    return dmpDocumentation;
                }
                catch (Exception e)
                {
                    if (dc != null)
                        dc.Rollback();

                    Console.WriteLine(e);
                    throw;
                }
                finally
                {
                    // Runs on every exit from the try or catch. Any transaction still open at this
                    // point is committed.
                    if (dc.InTransaction)
                        //no exception was thrown, commit any work done:
                        dc.Commit();
                }
            }

        }

        /// <summary>
        /// Updates a provided DmpDocumentation
        /// </summary>
        /// <param name="dmpDocumentation">a dmp documentation</param>
        [WebMethod]
        public void UpdateDmpDocumentation(DmpDocumentation dmpDocumentation)
        {
            // A null documentation is rejected before any context is opened.
            Guard.ArgumentNotNull(dmpDocumentation, "dmpDocumentation");

            using (DbContext dc = new DbContext())
            {
                try
                {
                    dc.BeginTransaction();

                    DmpDataAccess da = new DmpDataAccess(dc);
                    da.UpdateDmpDocumentation(dmpDocumentation);

                    // No creation context is passed on updates, so an existing record entry keeps
                    // its cost center, and a newly created one gets none set here.
                    SavePatientRecordEntry(dmpDocumentation, null);

                    dc.Commit();
                }
                catch (Exception e)
                {
                    if (dc != null)
                        dc.Rollback();

                    Console.WriteLine(e);
                    throw;
                }
                finally
                {
                    if (dc.InTransaction)
                        //no exception was thrown, commit any work done:
                        dc.Commit();
                }
            }
        }

        /// <summary>
        /// Saves a provided dmp documentation (Creates it or updates it)
        /// </summary>
        /// <param name="dmpDocumentation">a dmp documentation</param>
        /// <param name="creationContext">context of the documentation</param>
        /// <returns>The new documentation instance</returns>
        [WebMethod]
        public DmpDocumentation SaveDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext)
        {
            // An id of zero or below marks an unsaved documentation. Create returns a new instance
            // carrying its id. Update changes the stored row, so the argument itself is returned.
            if (dmpDocumentation.DmpDocumentationId <= 0)
                dmpDocumentation = this.CreateDmpDocumentation(dmpDocumentation, creationContext);
            else
                this.UpdateDmpDocumentation(dmpDocumentation);

            return dmpDocumentation;
        }


        /// <summary>
        /// Checks if dmp documentations can be done based on contracts available for the careprovider.
        /// Checks if documentation was already begun for given case number and the documentation (used for case number offering).
        /// </summary>
        /// <param name="careProviderId"></param>
        /// <param name="patientId"></param>
        /// <param name="costCenterId"></param>
        /// <param name="lanr"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpDocumentationSelection[] GetPossibleDocumentations(long careProviderId, long patientId, long costCenterId, string lanr)
        {
            // Returns null, not an empty array, when the contract-management service was not
            // resolved at construction.
            if (_ContractMgmtService == null)
                return null;

            // Only participations for this cost center, the current time and the given LANR are
            // considered.
            List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> careProviderContracts = CareProvider.FindByID(careProviderId).getCareProviderParticipations(costCenterId, DateTime.Now, lanr);

            //request all dmp documentations by patient
            DmpDocumentation[] docs = this.GetDmpDocumentationsByPatientId(patientId);

            //request existing dmp fznrs by patient
            List<string> dmpFallnummern = GetDmpFallnummerForPatient(patientId, costCenterId);

            //request exported dmp documentations (xknr)
            var exportedDmps = GetExportedDmpFallnummerForPatient(costCenterId, patientId);

            // One selection is produced for each participation whose contract name starts with DMP
            // or HKS. All other participations are skipped.
            List<DmpDocumentationSelection> docSelection = new List<DmpDocumentationSelection>();

            //loop trough careprovider contracts
            foreach (Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation cpParticipation in careProviderContracts)
            {
                //if a DMP contract exists
                if (cpParticipation.IdentifyingContractName.StartsWith("DMP") || cpParticipation.IdentifyingContractName.StartsWith("HKS"))
                {
                    //get  loaded contract 
                    DmpContract loadedContracts = GetDmpContract(cpParticipation.IdentifyingContractName,DateTime.Now);
                    
                    //find dmpdocumentation matching the careprovider contract id
                    DmpDocumentation dmpDoc = null;
                    // Takes the first documentation whose contract name matches, ignoring case,
                    // and which was written under this same care-provider participation.
                    foreach (DmpDocumentation dmpDocumentation in docs)
                    {
                        if ((dmpDocumentation.DmpPatientParticipation.IdentifyingName.Equals(cpParticipation.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase))
                            && dmpDocumentation.CareProviderContractId == cpParticipation.CareProviderParticipationId)
                        {
                            dmpDoc = dmpDocumentation;
                            break;
                        }

                    }
                    // FirstDocumentation always starts false. HasFollowupDocumentation is true
                    // only when a matching documentation exists and its IsFirstDocumentation is
                    // set to false. For example, a match with IsFirstDocumentation = false gives
                    // FollowupDocumentation = true and HasFollowupDocumentation = true. A match
                    // with the flag true or unset gives true and false.
                    DmpDocumentationSelection selection = new DmpDocumentationSelection
                                                              {
                                                                  DocumentationType = cpParticipation.IdentifyingContractName,
                                                                  FirstDocumentation = false,
                                                                  FollowupDocumentation = !(dmpDoc == null),
                                                                  HasFollowupDocumentation = (dmpDoc != null && dmpDoc.IsFirstDocumentation.HasValue ? !dmpDoc.IsFirstDocumentation.Value : false)
                                                              };

                    // Unlike the match above, this looks at all of the patient's documentations
                    // regardless of participation. It compares DocumentationType with the contract
                    // name, so a documentation written under another provider still counts.
                    foreach (DmpDocumentation doc in docs)
                    {
                        //we are interested in the first documentation, even if it's not in the same quarter
                        if ((selection.DocumentationType == doc.DocumentationType))
                        {
                            selection.HasPriorDocumentations = true;
                            break;
                        }
                    }

                    //look for a pnp if doctype is Brustkrebs
                    if (cpParticipation.IdentifyingContractName == "DMP_BRK")
                    {
                        // For breast-cancer contracts, any DMP_BRK documentation of the patient
                        // with IsPnp true marks the selection as PNP. The cast throws
                        // InvalidCastException if a DMP_BRK documentation is of another type.
                        foreach (DmpDocumentation prefetchDoc in docs)
                        {
                            if (prefetchDoc.DmpPatientParticipation.IdentifyingName == "DMP_BRK")
                            {
                                DmpDocumentationBrustkrebs brDoc = (DmpDocumentationBrustkrebs) prefetchDoc;

                                if (brDoc.IsPnp != null && brDoc.IsPnp.Value == true)
                                {
                                    selection.PnpDocumentation = true;
                                    break;
                                }

                            }
                        }
                    }
                    // Every selection gets the same exported indications and the same list of the
                    // patient's case numbers for this cost center.
                    selection.Indications = exportedDmps;
                    selection.DmpFallnummern = dmpFallnummern;
                    if (dmpDoc != null)
                    {
                        // With a matching documentation, its case number is preselected and module
                        // participation is taken from its chronic-heart-failure flag. Without one,
                        // the case number is empty and module participation is null.
                        selection.SelectedDmpFallnummer = dmpDoc.DmpPatientParticipation.DmpFallNummer;
                        selection.ModuleParticipation = dmpDoc.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure;
                        selection.Arztwechsel = null;
                        selection.Deputy = false;

                    }
                    else
                    {
                        selection.SelectedDmpFallnummer = string.Empty;
                        selection.ModuleParticipation = null;
                        selection.Arztwechsel = null;
                        selection.Deputy = false;
                    }

                    docSelection.Add(selection);
                }
            }
            return docSelection.ToArray();
        }

        private List<string> GetDmpFallnummerForPatient(long patientId, long costCenterId)
        {
            List<string> dmpFallnummern = new List<string>();

            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // The returned case numbers are copied into a new list, and an empty array
                    // gives an empty list. If the data access returned null, reading Length would
                    // throw.
                    string[] dmpFznrs = da.GetDmpFallnummerByPatientId(patientId, costCenterId);
                    if (dmpFznrs.Length > 0)
                    {
                        foreach (string fznr in dmpFznrs)
                        {
                            dmpFallnummern.Add(fznr);
                        }
                    }
                    return dmpFallnummern;

                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }

        }

        /// <summary>
        /// Get all indications and fznr of a patient which are exported
        /// </summary>
        /// <param name="costCenterId">costCenter Id of the patient</param>
        /// <param name="patientId">patient id</param>
        /// <returns>Array with express values</returns>
        private DmpExportedCaseNumberIndication[] GetExportedDmpFallnummerForPatient(long costCenterId, long patientId)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    return da.GetExportedDmpFallnummerForPatient(costCenterId,patientId);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }

        }

        /// <summary>
        /// checks if a fist documentation is present for all dmp documentation types
        /// </summary>
        /// <remarks>
        /// We are only interested wether there was a first documentation for any type of dmp
        /// </remarks>
        /// <param name="patientId">id of patient</param>
        /// <returns>a list with all dmps which already had a first documentation</returns>
        [WebMethod]
        public FirstDocumentationPresent[] AreFirstDocumentationPresent(long patientId)
        {
            // The data access is asked once for each identifier in the fixed list, so the result
            // always has nine entries in the order of that list, whatever the patient has
            // documented.
            List<FirstDocumentationPresent> firstDocumentationsFound = new List<FirstDocumentationPresent>();
            List<DmpKbvIdentifier> availableDmpKbvIdentifer = new List<DmpKbvIdentifier>();
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.Asthma);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.DM1);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.DM2);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.KHK);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.HKSAll);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.COPD);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.Osteoporose);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.HKSD);
            availableDmpKbvIdentifer.Add(DmpKbvIdentifier.HKSND);

            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    foreach (DmpKbvIdentifier dmpIdentifier in availableDmpKbvIdentifer)
                    {
                        // Each answer is added as returned, including any null, so the positions
                        // keep matching the identifier list.
                        FirstDocumentationPresent isFirstDocumentationPresent = da.IsFirstDocumentationPresent(patientId, dmpIdentifier);
                        firstDocumentationsFound.Add(isFirstDocumentationPresent);
                    }
                    return firstDocumentationsFound.ToArray();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }

            }

        }

        /// <summary>
        /// Gets all dmp documentations by a specific patient id
        /// </summary>
        /// <param name="patientId">patient identifier</param>
        /// <returns>dmp documentations</returns>
        [WebMethod]
        public DmpDocumentation[] GetDmpDocumentationsByPatientId(long patientId)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    DmpDocumentation[] documentations = da.GetDmpDocumentationsByPatientId(patientId);
                    // An array holding just one null element is turned into an empty array.
                    // Callers iterating it, such as GetPossibleDocumentations and
                    // GetDocumentationTypesOfPatientOfSameYear, then do not meet a null entry.
                    if (documentations.Length == 1 && documentations[0] == null)
                    {
                        return new DmpDocumentation[0];
                    }
                    return documentations;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }
        /// <summary>
        /// checks for existing dmp in careProvider specific contract
        /// </summary>
        /// <param name="careProviderId"></param>
        /// <param name="identifyingName"></param>
        [WebMethod]
        public bool DmpDocumentationExists(long careProviderId, string identifyingName)
        {
            // A null contract name is rejected before any query runs.
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    return da.DmpDocumentationExists(careProviderId, identifyingName);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// checks for existing dmp of correct identifier, patient and state
        /// </summary>
        /// <param name="identifyingName"></param>
        /// <param name="progressionType"></param>
        /// <param name="patientId"></param>
        /// <param name="exportedOnly"></param>
        /// <param name="documentationCount"></param>
        /// <returns></returns>
        [WebMethod]
        public bool DmpPatientDocumentationExists(string identifyingName, DmpDocumentationProgressionType progressionType, long patientId, bool exportedOnly, out int documentationCount)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // The count of matching documentations comes back through documentationCount
                    // from the same data-access call that decides the result.
                    return da.DmpDocumentationExists(identifyingName, progressionType, patientId, exportedOnly, out documentationCount);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Retrieves the oldest DMP Documentation for the costcenter
        /// </summary>
        /// <param name="costCenterId">costcenter id</param>
        /// <param name="careProviderId"></param>
        /// <returns></returns>
        [WebMethod]
        public System.DateTime? GetOldestDmpDocumentDateByCostcenter(long costCenterId, long? careProviderId)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // A null careProviderId is passed on unchanged, and the result may be null as
                    // well.
                    return da.GetOldestDmpDocumentDateByCostcenter(costCenterId, careProviderId);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks if a carereceiver/careprovider/date/dmp doctype match exists
        /// </summary>
        [WebMethod]
        public bool DmpCareProviderParticipationExists(long? costCenterId, long? careProviderId, DateTime? date, string docType)
        {
            bool dmpExists = false;
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // All four filters may be null and are passed on as given. The flag stays
                    // false unless the query returns true.
                    dmpExists = da.DmpCareProviderParticipationExists(costCenterId, careProviderId, date, docType);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            }
            return dmpExists;
        }
        /// <summary>
        /// Delete Dmp Documentation by id (if documentation was NOT exported)
        /// </summary>
        /// <param name="dmpDocumentationID"></param>
        /// <returns></returns>
        [WebMethod]
        public bool DeleteDmpDocumentation(long dmpDocumentationID)
        {
            bool deleted = false;
            using (DbContext dc = new DbContext())
            {
                try
                {
                    // Deletion runs in a transaction on this context: the documentation is loaded,
                    // checked for exports and, only if unexported, removed together with its
                    // record entry detail.
                    dc.BeginTransaction();
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // Loaded with export details, because the Exports list decides whether
                    // deletion is allowed. An exported documentation returns false and nothing
                    // changes.
                    if(da.GetDmpDocumentation(dmpDocumentationID, true).Exports.Count == 0)
                    {
                        // The record entry is looked up by documentation id and the DMP entry
                        // type. Its detail is removed before the documentation row.
                        PatientRecordEntry entryDetail = PhrService.GetPatientRecordEntryByIdEntryDetail(dmpDocumentationID, SystemEntryType.DataDmpDocumentation);
                        PhrService.DeleteSimpleTextEntryDetail(entryDetail);
                        da.DeleteDmpDocumentation(dmpDocumentationID);

                        deleted = true;
                    }
                    // The commit runs in both branches, also when nothing was deleted.
                    dc.Commit();
                }
                catch (Exception e)
                {
                    if (dc != null)
                        dc.Rollback();
                    deleted = false;
                    Console.WriteLine(e);
                    throw;
                }
                finally
                {
                    if (dc.InTransaction)
                    {  //no exception was thrown, commit any work done:
                        dc.Commit();
                    }
                }
            }
            return deleted;
        }

        /// <summary>
        /// checks if any of the given fallnummern is allready used by a patient at the given costcenter
        /// </summary>
        /// <param name="currentNumbers">all fallnummern to check</param>
        /// <param name="patientId">current patiend id</param>
        /// <param name="costcenterId">costcenter id</param>
        /// <returns>all given fallnummern which are already used</returns>
        [WebMethod]
        public string[] FallnummerUsedByOtherPatient(string[] currentNumbers, long patientId, long costcenterId)
        {
            string[] retval = null;
            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    // Returns the numbers from currentNumbers that another patient already uses at
                    // this cost center. The data access takes the cost center first, then the
                    // patient and then the numbers, unlike this method's parameter order.
                    retval = da.GetUsedDmpNumbersByCareProviderAndOtherPatient(costcenterId, patientId, currentNumbers);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }

            }
            return retval;
        }

        /// <summary>
        /// Requests a list of dmp documentations filed by a given patient in the current year.
        /// Only the quarter documentations are desired, goup by DmpType and select the last quarter of the group.
        /// </summary>
        /// <param name="patientId">Id of the patient</param>
        /// <param name="documentationDate">Date of documentation. Used to
        /// evaluate the quarter we are in now.</param>
        /// <returns></returns>
        [WebMethod]
        public List<DmpDocumentationSameYear> GetDocumentationTypesOfPatientOfSameYear(long patientId, DateTime documentationDate)
        {
            //Get a list of dmps
            var dmpsOfSameQuarterAsCurrentDocumentation = new Dictionary<string, DmpDocumentationSameYear>();
            // All of the patient's documentations are loaded and then filtered in memory.
            DmpDocumentation[] patientDmpDocumentations = GetDmpDocumentationsByPatientId(patientId);

            // A documentation qualifies when it has a created date, its CompareDate is no more
            // than one year before documentationDate, and its quarter does not end after
            // documentationDate's quarter. For example, with documentationDate in a second
            // quarter, a documentation from the previous year's third quarter passes. One from the
            // third quarter that follows fails the quarter check.
            DateTime oldestPossibleDocumentationDate = documentationDate.AddYears(-1);
            foreach (DmpDocumentation documentation in patientDmpDocumentations)
            {
                if (documentation.CreatedDate.HasValue
                    && documentation.CompareDate >= oldestPossibleDocumentationDate
                    && new Quarter(documentation.CompareDate).GetEndDate() <= new Quarter(documentationDate).GetEndDate())
                {
                    string documentationType = string.Empty;

                    // Maps the participation's contract name to its registration-cause text.
                    // Breast-cancer, HKS and any unlisted names leave the type empty, and the
                    // documentation is then skipped.
                    switch (documentation.DmpPatientParticipation.IdentifyingName)
                    {
                        case "DMP_ASTHMA":
                            documentationType = Attributes.Results.RegistrationCauseAsthma;
                            break;
                        case "DMP_COPD":
                            documentationType = Attributes.Results.RegistrationCauseCOPD;
                            break;
                        case "DMP_DIA1":
                            documentationType = Attributes.Results.RegistrationCauseDia1;
                            break;
                        case "DMP_DIA2":
                            documentationType = Attributes.Results.RegistrationCauseDia2;
                            break;
                        case "DMP_KHK":
                            documentationType = Attributes.Results.RegistrationCauseKHK;
                            break;
                        case "DMP_OST":
                            documentationType = Attributes.Results.RegistrationCauseOsteoporose;
                            break;
                        case "DMP_BRK":
                            //ignore
                            break;
                        case "HKS":
                            //ignore
                            break;
                    }

                    if (!string.IsNullOrEmpty(documentationType))
                    {
                        // Removing and re-adding keeps only the last documentation seen per type.
                        // The result therefore holds one entry per type: the qualifying
                        // documentation that comes latest in the order the data access returned.
                        if (dmpsOfSameQuarterAsCurrentDocumentation.ContainsKey(documentationType))
                        {
                            dmpsOfSameQuarterAsCurrentDocumentation.Remove(documentationType);
                        }

                        dmpsOfSameQuarterAsCurrentDocumentation.Add(
                            documentationType, new DmpDocumentationSameYear(documentationType, documentation));
                    }
                }
            }

            return new List<DmpDocumentationSameYear>(dmpsOfSameQuarterAsCurrentDocumentation.Values);
        }

        /// <summary>
        /// Moves DMP data from one schein to another
        /// </summary>
        public void MoveDMPToSchein(long patientId, long sourceScheinID, long destinationScheinID)
        {
            // This method has no WebMethod attribute. The move runs in one transaction, and any
            // failure is rolled back.
            try
            {
                using (DbContext dc = new DbContext())
                {
                    try
                    {
                        dc.BeginTransaction();
                        new DmpDataAccess(dc).MoveDMPToSchein(patientId, sourceScheinID, destinationScheinID);
                        dc.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (dc != null)
                            dc.Rollback();

                        throw ex;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure reaches the caller as a SoapException whose text is the exception's
                // message and whose code name is the exception's type name.
                throw new SoapException(exc.Message, new XmlQualifiedName(exc.GetType().Name));
            }

        }


        /// <summary>
        /// Search documentations
        /// </summary>
        /// <param name="searchCriteria"></param>
        /// <returns></returns>
        [WebMethod]
        public DmpExportSearchResult[] SearchDocumentations(DmpExportSearchCriteria searchCriteria)
        {
            using (var dc = new DbContext())
            {
                // The search runs without a transaction, and the matches are returned as an array.
                var da = new DmpDataAccess(dc);
                return da.SearchDocumentation(searchCriteria).ToArray();
            }
        }


        /// <summary>
        /// PlaceHolder for Dispose
        /// </summary>
        public void Dispose()
        {

        }

        /// <param name="dmpContextArr"></param>
        /// <param name="packageSize"></param>
        /// <param name="validateOnly"></param>
        /// <param name="basepath"></param>
        ///  <param name="writeBackup">Whether a given backup file should be created on exporting.</param>
        /// <param name="exportProperties">Properties about the way the document is exported.</param>
        /// <returns></returns>
        internal DmpExportResult ExportDmpContext(DmpDocumentationContext[] dmpContextArr, PackageSize packageSize, bool validateOnly, string basepath, bool writeBackup, eMDExportProperties exportProperties)
        {
            // Rejects a null context array before the lock is taken.
            Guard.ArgumentNotNull(dmpContextArr, "dmpContextArr");

            // Collects validation results, files, notes and error output as the steps run. Each
            // early return hands back whatever has been filled so far.
            DmpExportResult retVal = new DmpExportResult();
            DmpValidationResultBase[] result;

            // XPM and XKM can't be processed simultaneously a second time because XPM/XKMResult.txt will be overwrite.
            // Sequential writing will also get specific errors of the documents.
            lock (_ExportProcessLock)
            {

                // With no basepath the process objects use their parameterless constructors.
                // ExportDmps always passes null here.
                XpmProcess _XPM =
                    (!String.IsNullOrEmpty(basepath))
                        ? new XpmProcess(basepath)
                        : new XpmProcess();

                //Do validation step for XPM
                result = _XPM.Validate(dmpContextArr);

                // Set the DMP document depending on the validation status, before it will be sended to DA-Stelle
                // WARNING is set only in XPM validation step. In XKM compression have never an error or warning.
                foreach (var validationResult in result)
                {
                    // Results without an error level keep their current status and version.
                    if (validationResult.ErrorLevel != null)
                    {
                        switch (validationResult.ErrorLevel.Value)
                        {
                            case XpmErrorLevel.OK:
                                // Both OK and Warning mark the document OK.
                                validationResult.DmpDocContext.DmpDoc.Status = DmpDocumentStatus.OK;
                                break;
                            case XpmErrorLevel.Warning:
                                // A Warning lowers a positive version by one. For example, a
                                // version raised from 2 to 3 for this run drops back to 2, while a
                                // version of 0 is left alone.
                                validationResult.DmpDocContext.DmpDoc.Status = DmpDocumentStatus.OK;

                                // Dokument zurücksetzen.
                                if (0 < validationResult.DmpDocContext.DmpDoc.DocumentVersion)
                                    validationResult.DmpDocContext.DmpDoc.DocumentVersion--;

                                break;
                            case XpmErrorLevel.Error:
                                // An Error marks the document Incorrect and lowers a positive
                                // version the same way. ExportDmps later stores this status.
                                validationResult.DmpDocContext.DmpDoc.Status = DmpDocumentStatus.Incorrect;

                                // Dokument zurücksetzen.
                                if (0 < validationResult.DmpDocContext.DmpDoc.DocumentVersion)
                                    validationResult.DmpDocContext.DmpDoc.DocumentVersion--;

                                break;
                        }
                    }
                }

                // Get results of ValidationStep
                retVal.ValidationResults.AddRange(result);

                // Stops after validation when the result's ValidationErrorLevel is Warning or
                // Error, or when only validation was requested. Every non-empty error text is
                // joined with CRLF, so "A" and "B" give "A\r\nB". Nothing is zipped, ciphered or
                // archived in this case.
                if ((retVal.ValidationErrorLevel == XpmErrorLevel.Warning) || (retVal.ValidationErrorLevel == XpmErrorLevel.Error) || validateOnly)
                {

                    foreach (var validationResult in retVal.ValidationResults)
                    {
                        if (!String.IsNullOrEmpty(validationResult.ErrorOutput))
                        {
                            if (String.IsNullOrEmpty(retVal.ErrorOutput))
                                retVal.ErrorOutput = validationResult.ErrorOutput;
                            else
                                retVal.ErrorOutput = string.Format("{0}\r\n{1}", retVal.ErrorOutput, validationResult.ErrorOutput);

                        }
                    }

                    return retVal;

                }

                // Do compress step for XKM
                XkmCompression _ZIP = new XkmCompression();
                // All validation results go into the zip package, which then feeds the shipment
                // list, the cipher step and the archive.
                DmpZipPackage dmpZipPackage = _ZIP.Zip(result);

                // Create Shipment file ("Versandliste")
                if (exportProperties.VersandlisteNeeded)
                {
                    // Built only when the export properties ask for a shipment list. Any level
                    // other than OK returns at once with the validation results but without files,
                    // cipher level or conduct notes.
                    EvlProcess _EVL;
                    _EVL = (!String.IsNullOrEmpty(basepath))
                        ? new EvlProcess(basepath)
                        : new EvlProcess();

                    EvlResult evlResult = _EVL.CreateShipmentFile(dmpZipPackage);

                    if (evlResult.ErrorLevel != EvlErrorLevel.OK)
                    {
                        return retVal;
                    }

                    // Keeps the list's file name and its bytes as one serializable pair.
                    retVal.EvlVersandlisteFile = new XmlSerializableKeyValuePair<string, byte[]>(evlResult.VersandlisteFile.VersandlisteFileName, evlResult.VersandlisteFile.VersandlisteFile);
                }

                // Do cipher step for XKM
                XkmProcess _XKM =
                    (!String.IsNullOrEmpty(basepath))
                        ? new XkmProcess(basepath)
                        : new XkmProcess();
                _XKM.PackageSize = packageSize;

                // Cipher files with XKM
                XkmCipherResult xkmCipherResult = _XKM.Cipher(dmpZipPackage);
                // The cipher level and output are copied before the check, so a failed cipher
                // still reports its text. This assignment replaces any earlier error text.
                retVal.XkmErrorLevel = xkmCipherResult.ErrorLevel;
                retVal.ErrorOutput = xkmCipherResult.ErrorOutput;

                if (xkmCipherResult.ErrorLevel != XkmErrorLevel.OK)
                {
                    return retVal;
                }

                // Get sorted XKM cipher files, which are used for export
                var xkmFiles = xkmCipherResult.SortFiles(PackageSize.CD);
                // Sorting uses PackageSize.CD. The sorted result maps an export key to pressing
                // indexes, and each pressing index to file names.
                retVal.Files = xkmFiles;

                //Do prepequisites for ConductNote
                //------------------------------

                foreach (DmpFilesExportKey key in xkmFiles.Dictionary.Keys)
                {
                    // One transport note is made for each export key. Originator and recipient
                    // come from the key, and the number of discs is the count of pressing indexes
                    // under it, so a key with pressing indexes 1 and 2 gives NumberOfDiscs = 2.
                    var transportNote = new TransportConductNote();
                    transportNote.Originator = key.Originator.ToString();
                    transportNote.Recipient = key.Recipient.ToString();
                    transportNote.NumberOfDiscs = xkmFiles.Dictionary[key].Dictionary.Count;
                    // Either HKS identifier marks the note as HKS.
                    if (key.KbvIdentifier == DmpKbvIdentifier.HKSD || key.KbvIdentifier == DmpKbvIdentifier.HKSND)
                    {
                        transportNote.IsHks = true;
                    }

                    foreach (int pressingIndex in xkmFiles.Dictionary[key].Dictionary.Keys)
                    {
                        //Get discBeschriftung
                        foreach (string fn in xkmFiles.Dictionary[key].Dictionary[pressingIndex].Dictionary.Keys)
                        {
                            // Each file name is recorded together with the pressing index it
                            // belongs to.
                            transportNote.Files.Add(fn, pressingIndex);
                        }
                    }
                    //get DiscBeschriftung
                    List<XmlSerializableKeyValuePair<string, string>> discBeschriftung = transportNote.CreateDatentraegerBeschriftung();
                    // Labels from all notes are gathered into one list, created on first use. A
                    // label that Contains already finds is not added again.
                    if (retVal.Datentraegerbeschriftungen == null)
                    {
                        retVal.Datentraegerbeschriftungen = new List<XmlSerializableKeyValuePair<string, string>>();
                    }
                    foreach (XmlSerializableKeyValuePair<string, string> beschriftung in discBeschriftung)
                    {
                        if (!retVal.Datentraegerbeschriftungen.Contains(beschriftung))
                        {
                            retVal.Datentraegerbeschriftungen.Add(beschriftung);
                        }
                    }

                    int pressing;
                    // CreateNote returns the PDF bytes and passes a pressing index back through
                    // its out parameter. The file name joins originator and recipient, so
                    // originator "X" and recipient "Y" give "ConductNote_X_Y.pdf".
                    byte[] file = transportNote.CreateNote(out pressing);
                    string fileName = String.Format("ConductNote_{0}_{1}.pdf", transportNote.Originator, transportNote.Recipient);

                    // The list is created on first use. Each key then adds one entry holding the
                    // key, the file name, the pressing index and the PDF bytes.
                    if (null == retVal.ConductNotes.DictionaryList)
                    {
                        retVal.ConductNotes.DictionaryList = new List<XmlSerializableKeyValuePair<DmpFilesExportKey, XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>>>();
                    }
                    retVal.ConductNotes.DictionaryList.Add(
                        new XmlSerializableKeyValuePair<DmpFilesExportKey, XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>>(key,
                            new XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>(fileName, new XmlSerializableKeyValuePair<int, byte[]>(pressing, file))));

                }

                // Create shipping list PDF's for XDI area users, contained in each ZIP-Package
                int retPressingIndex = 0;

                if (DateTime.Today.CompareTo(new DateTime(2013, 07, 01)) < 0)
                    foreach (var singlePackage in dmpZipPackage.ZipFiles)
                    {
                        DmpShippingListDocument shipDoc;

                        // One shipping-list PDF is built per zip package. Address data comes from
                        // the package's first context, so a package with no contexts fails at
                        // index 0.
                        shipDoc = new DmpShippingListDocument(singlePackage.DmpDocContexts);

                        // Helvetica 8 pt is used throughout, bold only for the table header.
                        shipDoc.DefaultFont = FontFactory.GetFont("Helvetica", 8, Font.NORMAL);
                        shipDoc.TableHeaderFont = FontFactory.GetFont("Helvetica", 8, Font.BOLD);
                        shipDoc.TableContentFont = FontFactory.GetFont("Helvetica", 8, Font.NORMAL);
                        shipDoc.HeaderFooterOnFirstPage = true;

                        shipDoc.CipheredFileName = String.Format("{0}.XKM", singlePackage.ZipFileName); 
                        shipDoc.MedicAreaCode = singlePackage.DmpDocContexts[0].Medic.Zip;
                        shipDoc.MedicCity = singlePackage.DmpDocContexts[0].Medic.City;
                        shipDoc.MedicFirstName = singlePackage.DmpDocContexts[0].Medic.FirstName;
                        shipDoc.MedicName = singlePackage.DmpDocContexts[0].Medic.LastName;
                        // Street and house number are joined with one space.
                        shipDoc.MedicStreet = String.Format("{0} {1}", singlePackage.DmpDocContexts[0].Medic.Street, singlePackage.DmpDocContexts[0].Medic.HouseNo);
                        shipDoc.MedicTitle = singlePackage.DmpDocContexts[0].Medic.Title;

                        // The table has six columns. Their names are the row keys used below,
                        // their captions are the printed headings, and the widths set further down
                        // give one value per column in the same order.
                        DataTable dt = new DataTable();

                        DataColumn dc = new DataColumn("VERSNR");
                        dc.Caption = "Versicherten-Nr.";
                        dt.Columns.Add(dc);

                        dc = new DataColumn("VERSNAME");
                        dc.Caption = "Versicherten-Name";
                        dt.Columns.Add(dc);

                        dc = new DataColumn("KASNR");
                        dc.Caption = "Kassen-Nr. (IK)";
                        dt.Columns.Add(dc);

                        dc = new DataColumn("DMPNR");
                        dc.Caption = "DMP-Fall-Nr.";
                        dt.Columns.Add(dc);

                        dc = new DataColumn("DSATZ");
                        dc.Caption = "Datensatz-ID";
                        dt.Columns.Add(dc);

                        dc = new DataColumn("SIGN");
                        dc.Caption = "Unterschriftsdatum Arzt";
                        dt.Columns.Add(dc);

                        shipDoc.TableColumnWidths = new[] { 16f, 16f, 16f, 16f, 16f, 20f };

                        // Adds one row per documentation in the package, in package order.
                        foreach (DmpDocumentationContext context in singlePackage.DmpDocContexts)
                        {
                            DataRow row = dt.NewRow();
                            row["VERSNR"] = context.Versichertennummer;
                            row["VERSNAME"] = context.PatientName;
                            row["KASNR"] = context.KassenNr;
                            row["DMPNR"] = context.DmpFallNummer;
                            row["DSATZ"] = context.DmpDoc.DmpDocumentationId;
                            // The signature date is printed as day.month.year. Without a signature
                            // date the cell reads "unbekannt".
                            if (context.DmpDoc.SignatureDate.HasValue)
                            {
                                row["SIGN"] = context.DmpDoc.SignatureDate.Value.ToString("dd.MM.yyyy");
                            }
                            else
                            {
                                row["SIGN"] = "unbekannt";
                            }
                            dt.Rows.Add(row);
                        }

                        shipDoc.Table = dt;

                        // Print can change retPressingIndex through the ref parameter. The value
                        // after the call is stored with the PDF, and the same variable carries on
                        // into the next package.
                        byte[] pdfShipDoc = shipDoc.Print(ref retPressingIndex);
                        String pdfShipDocFileName = String.Format("{0}.pdf", shipDoc.CipheredFileName);

                        String senderType = singlePackage.DmpDocContexts[0].Originator;
                        String receiverType = singlePackage.DmpDocContexts[0].Recipient;
                        // The key takes sender, receiver, office id and indication from the first
                        // context. KbvIdentifierDmp.Value throws InvalidOperationException when
                        // that context has no identifier.
                        var key = new DmpShippingListExportKey(senderType, receiverType, pdfShipDocFileName, singlePackage.DmpDocContexts[0].DatenannahmestellenId, (DmpKbvIdentifier)singlePackage.DmpDocContexts[0].DmpDoc.KbvIdentifierDmp.Value);
                        retVal.ShipmentFiles.Add(
                            new XmlSerializableKeyValuePair<DmpShippingListExportKey, XmlSerializableKeyValuePair<int, byte[]>>(key, new XmlSerializableKeyValuePair<int, byte[]>(retPressingIndex, pdfShipDoc))
                            );

                    }


                // Update document status on success
                if (xkmCipherResult.ErrorLevel == XkmErrorLevel.OK)
                {
                    // Every document in every cipher result entry is marked Exported in memory.
                    // ExportDmps writes the status to the database.
                    foreach (var cipherEntry in xkmCipherResult.ResultEntries)
                    {
                        foreach (var dmpDocContext in cipherEntry.DmpDocContexts)
                        {
                            dmpDocContext.DmpDoc.Status = DmpDocumentStatus.Exported;
                        }
                    }
                }

                // The archive goes into a new timestamped folder under the common application data
                // directory.
                if (!validateOnly)
                {
                    // Write document cache from XPM step
                    dmpZipPackage.WriteDmpArchive(GetAppDataSubDir(@"\DORREZO\DMP_Archiv\"));
                }
            }


            // Create XML files and include them in Zip files for backup
            if (writeBackup)
            {
                // The backup runs after the lock has been released. A failure to create the folder
                // is swallowed and the result is returned without a backup, after the export
                // itself is complete.
                string fileDir = GetAppDataSubDir(@"\DORREZO\DMP_Datenexport\");
                if (!Directory.Exists(fileDir))
                {
                    try
                    {
                        Directory.CreateDirectory(fileDir);
                    }
                    catch (Exception)
                    {
                        return retVal;
                    }
                }
                // Writes the collected export result into the new folder.
                DmpExportResult.WriteDmpExport(fileDir, retVal);
            }

            return retVal;
        }


        private string GetAppDataSubDir(string subDir)
        {
            // A null subDir throws. The sub-path is appended to the common data folder by plain
            // string formatting, so it must begin with a path separator, as both callers' values
            // do.
            Guard.ArgumentNotNull(subDir, "subDir");

            // Each call gives a distinct folder down to the millisecond, for example
            // "...\DORREZO\DMP_Archiv\2024_03_05_02_07_09_123". The "hh" format is a 12-hour clock, so
            // 02 and 14 o'clock produce the same text.
            return Path.Combine(String.Format("{0}{1}", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), subDir), DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff"));
        }

        /// <param name="dmpExportArr"></param>
        /// <param name="softwareProduct"></param>
        /// <param name="softwareVersion"></param>
        /// <param name="packageSize"></param>
        /// <param name="validateOnly"></param>
        ///  <param name="exportProperties">Additional properties which are needed for the export somewhere later.</param>
        /// <returns></returns>
        [WebMethod]
        public DmpExportResult ExportDmps(DmpDocumentationExport[] dmpExportArr, string softwareProduct,
                                            string softwareVersion, PackageSize packageSize, bool validateOnly, eMDExportProperties exportProperties)
        {
            // Product and version must be non-empty, because GetDmpDocumentationXml writes them
            // into each rendered header.
            Guard.ArgumentNotNull(dmpExportArr, "dmpExportArr");
            Guard.ArgumentNotNullOrEmptyString(softwareProduct, "softwareProduct");
            Guard.ArgumentNotNullOrEmptyString(softwareVersion, "softwareVersion");

            // Create a sorted list of exports for hyb sorting output
            SortedList<long, DmpDocumentationExport> tmpSortList = new SortedList<long, DmpDocumentationExport>();

            // Get DMP contexts from requested DMP exports
            var tmpDMPContexts = new List<DmpDocumentationContext>();

            // Catch all DMP exceptions
            bool showPrivateInsurantMessage = false;
            // These flags are set while the contexts are built. They only decide which messages
            // are added after the export.
            bool showMissingDA = false;

            // Getting all relevant XML data for XPM export
            foreach (var singleExport in dmpExportArr)
            {
                // Building a context loads the documentation, may raise its version, renders its
                // XML and reads the next sequence number. A private-insurant exception skips the
                // documentation and only sets the flag, while any other exception ends the whole
                // call.
                try
                {
                    // As by 18.08.2010 hks documents will be exported instead m46 and dmp_m46 documents
                    // catch attempts to export dmp_m46 documents
                    //
                    DmpDocumentationContext _dmpDocContext = GetDmpDocumentationContext(singleExport, softwareProduct,
                                                                                        softwareVersion, validateOnly);
                    // Documents under either HKS identifier are exported even without an
                    // organization IK.
                    var isM46Doc = false;
                    if (_dmpDocContext.DmpDoc.KbvIdentifierDmp == (int)DmpKbvIdentifier.HKSD ||
                        _dmpDocContext.DmpDoc.KbvIdentifierDmp == (int)DmpKbvIdentifier.HKSND)
                    {
                        isM46Doc = true;
                    }

                    // prevent export if no DA is selected
                    // silent should simply skip otherwise PDF will fail on post-processing
                    if (!String.IsNullOrEmpty(singleExport.OrganizationIK) || validateOnly || isM46Doc)
                    {
                        // A fresh context is built for the documentation that will be exported,
                        // and its export request is stored under the documentation id. A duplicate
                        // id in dmpExportArr makes SortedList.Add throw ArgumentException.
                        _dmpDocContext = GetDmpDocumentationContext(singleExport, softwareProduct, softwareVersion, validateOnly);

                        tmpDMPContexts.Add(_dmpDocContext);
                        tmpSortList.Add(_dmpDocContext.DmpDoc.DmpDocumentationId, singleExport);
                    }
                    else
                    {
                        // Outside validation, a documentation without an office is left out of the
                        // export and reported afterwards.
                        showMissingDA = true;
                    }
                }
                catch (DmpPrivateInsurantException)
                {
                    showPrivateInsurantMessage = true;
                }
            }

            //Starting XPM validation, compression and cipher
            DmpExportResult retVal = ExportDmpContext(tmpDMPContexts.ToArray(), packageSize, validateOnly, null, true, exportProperties);

            //processing unsuccessful
            if (retVal.XkmErrorLevel == XkmErrorLevel.InternalError)
                return retVal;

            //show error message for DmpPrivateInsurantException
            if (showPrivateInsurantMessage)
            {
                // This message replaces any error text the export returned.
                retVal.ErrorOutput = SR.Msg_DmpPrivateInsurantError;
            }
            //show error message for missing or ambiguous SDDA
            if (showMissingDA && validateOnly==false)
            {
                // The missing-office message is appended only for real exports, after a blank line
                // when text already exists.
                retVal.ErrorOutput = retVal.ErrorOutput + (String.IsNullOrEmpty(retVal.ErrorOutput) ? SR.Msg_DmpAmbiguousOrMissingSDDA : Environment.NewLine + Environment.NewLine + SR.Msg_DmpAmbiguousOrMissingSDDA);
            }

            //User must be informed about failure validation, so update the dmpdocument controll accordingly.
            foreach (DmpValidationResultBase vResult in retVal.ValidationResults)
            {
                // Each validation result is written back in its own context and transaction. A
                // failure for one document therefore leaves the earlier ones committed when the
                // exception propagates.
                using (var dc = new DbContext())
                {
                    var dataAccess = new DmpDataAccess(dc);
                    try
                    {
                        dc.BeginTransaction();

                        //store current status
                        dataAccess.UpdateDmpDocumentationStatus(vResult.DmpDocContext.DmpDoc.DmpDocumentationId, (DmpDocumentStatus)vResult.DmpDocContext.DmpDoc.Status);

                        // Update document version for non-validation exports and on valid documents only
                        if (!validateOnly)
                            if (vResult.ErrorLevel == XpmErrorLevel.OK)
                                dataAccess.UpdateDmpDocumentationVersion(vResult.DmpDocContext.DmpDoc.DmpDocumentationId, vResult.DmpDocContext.DmpDoc.DocumentVersion.HasValue ? vResult.DmpDocContext.DmpDoc.DocumentVersion.Value : 0);

                        // Update patient record entry
                        SavePatientRecordEntry(vResult.DmpDocContext.DmpDoc, null);

                        dc.Commit();
                    }
                    catch (Exception e)
                    {
                        // Logs the failure, rolls back this document's changes and rethrows, which
                        // ends the loop.
                        Log.Error("Unable to update DMP documentation status.", e);
                        if (dc != null)
                            dc.Rollback();

                        throw;
                    }
                }

                // Record the export, on success processing
                if (!validateOnly)
                    if (vResult.ErrorLevel == XpmErrorLevel.OK)
                    {
                        // Export rows are inserted only for real exports of documents that
                        // validated OK. The request is found by documentation id in tmpSortList,
                        // which holds every context that went into the export.
                        DmpDocumentationExport tmpExport = tmpSortList[vResult.DmpDocContext.DmpDoc.DmpDocumentationId];
                        InsertDmpDocumentationExport(tmpExport);
                    }
            }
            return retVal;
        }

        /// <summary>
        /// Check if xpm is installed
        /// </summary>
        /// <param name="dmpDocId"></param>
        /// <param name="dmpQuarter"></param>
        /// <returns></returns>
        [WebMethod]
        public bool IsXpmInstalled(long dmpDocId, out string dmpQuarter)
        {
            // Loaded without export details. An unsigned documentation returns false with an empty
            // quarter, since the quarter is derived from the signature date.
            DmpDocumentation documentation = GetDmpDocumentation(dmpDocId, new DmpQueryContext());
            if (!documentation.SignatureDate.HasValue)
            {
                dmpQuarter = string.Empty;
                return false;
            }
            Quarter quarter = new Quarter(documentation.SignatureDate.Value);
            dmpQuarter = quarter.ToString();
            // The quarter text is Quarter.ToString of the signature date. The install check itself
            // is done by XpmProcess for this documentation.
            return new XpmProcess().IsXpmInstalled(documentation);
        }

        /// <summary>
        /// Verify if xkm bin is installed properly
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public bool IsXkmInstalled()
        {
            return new XkmProcess().IsXkmInstalled();
        }

        /// <summary>
        /// Insert a Dmp documentation exportpoint for given exportpoint instance as new dataset
        /// </summary>
        /// <param name="dmpDocumentationExport"></param>
        /// <returns></returns>
        [WebMethod]
        public void InsertDmpDocumentationExport(DmpDocumentationExport dmpDocumentationExport)
        {

            // Inserts the export row in its own transaction. On failure it logs, rolls back and
            // rethrows.
            using (DbContext dc = new DbContext())
            {
                try
                {
                    dc.BeginTransaction();

                    DmpDataAccess da = new DmpDataAccess(dc);
                    da.InsertDmpDocumentationExport(dmpDocumentationExport);

                    dc.Commit();
                }
                catch (Exception e)
                {
                    Log.Error("Unable to insert DMP documentation export.", e);
                    if (dc != null)
                        dc.Rollback();

                    throw;
                }
            }
        }

        /// <summary>
        /// find costcenter by given careprovider id
        /// </summary>
        /// <param name="careProviderContractId">id of careprovider</param>
        /// <returns>resolved costcenter</returns>
        private CostCenter GetCostCenter(long careProviderContractId)
        {
            ServiceManager.GetService<Services.Legacy.Contract.ContractManagement.IContractManagementService>();
            // Finds the participation by id, converts its CostCenterID to long and looks up the
            // cost center. GetDmpDocumentationXml checks the result for null.
            return CostCenter.FindByID(Convert.ToInt64(CareProvider.getCareProviderParticipation(careProviderContractId).CostCenterID));
        }

        /// <summary>
        /// Get xml string representation of Dmp Documentation.
        /// </summary>
        /// <param name="doc">Documentation instance</param>
        /// <param name="softwareProduct">Software 4name</param>
        /// <param name="softwareVersion">sowtware version</param>
        /// <returns>A string with xml representation of the documentation</returns>
        private string GetDmpDocumentationXml(DmpDocumentation doc, String softwareProduct, String softwareVersion, out DmpTemplateContext templateContext)
        {
            Guard.ArgumentNotNull(doc, "doc");
            Guard.ArgumentNotNull(softwareProduct, "softwareProduct");
            Guard.ArgumentNotNull(softwareVersion, "softwareVersion");

            string retVal = String.Empty;

            // The builder is chosen for the documentation. Of Header and the older
            // HeaderPreQ42014, the first one that is set gets the software and hospital data
            // below. When both are null, nothing is added.
            templateContext =
                DmpTemplateContextBuilderFactory.Instance.GetBuilder(doc).BuildContext();

            CostCenter cc = GetCostCenter(doc.CareProviderContractId);

            if (templateContext.Header != null)
            {
                templateContext.Header.SoftwareProduct = softwareProduct;
                templateContext.Header.SoftwareVersion = softwareVersion;
                // Hospital name and department are set only when the cost center exists and has a
                // hospital IK.
                if (cc != null && !String.IsNullOrEmpty(cc.KrankenhausIK))
                {
                    templateContext.Header.Hospital = cc.Name;
                    templateContext.Header.HospitalDepartment = cc.KrankenhausAbteilung;
                }
            }
            else if (templateContext.HeaderPreQ42014 != null)
            {
                templateContext.HeaderPreQ42014.SoftwareProduct = softwareProduct;
                templateContext.HeaderPreQ42014.SoftwareVersion = softwareVersion;
                if (cc != null && !String.IsNullOrEmpty(cc.KrankenhausIK))
                {
                    templateContext.HeaderPreQ42014.Hospital = cc.Name;
                    templateContext.HeaderPreQ42014.HospitalDepartment = cc.KrankenhausAbteilung;
                }
            }

            try
            {
                // A new Velocity processor is created and initialised on every call, then renders
                // the template context into the XML string.
                ITemplateProcessor _TP = new VelocityTemplateProcessor();
                _TP.Init();
                retVal = _TP.Process(templateContext);

                // Write content to temp folder, if KeepAccountingFiles=true
                // can be used for calling XPM or other outside processors
                if (_KeepAccountingFiles)
                {
                    // The file name carries a timestamp down to ten-thousandths of a second in
                    // 24-hour format. Path.Combine returns its second argument unchanged when that
                    // argument is already rooted, so the full path handed to SaveFileToTempFolder
                    // stays as built. Encoding.Default writes in the system's ANSI code page.
                    String tmpStr = (@"DmpDocumentation_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_ffff") + @".xml");
                    tmpStr = Path.Combine(Path.GetTempPath(), tmpStr);
                    SaveFileToTempFolder(tmpStr, Encoding.Default.GetBytes(retVal));
                }
            }
            catch (Exception e)
            {
                // Any rendering or file error is wrapped with the documentation id, and the
                // original is kept as the inner exception.
                throw new
                    InvalidOperationException(
                    String.Format("Unable to process XML template for documentation by Id: '{0}'.", doc.DmpDocumentationId), e);
            }

            return retVal;
        }

        /// <summary>
        /// Stores an file in the temp dir.
        /// </summary>
        /// <returns></returns>
        private void SaveFileToTempFolder(String filename, byte[] file)
        {
            // Nothing is written for an empty name or for an empty or null byte array. An existing
            // file with the same name is overwritten.
            if ((!String.IsNullOrEmpty(filename)) && (file != null && file.Length != 0))
            {
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), filename), file);
            }
        }

        /// <param name="dmpExport"></param>
        /// <param name="softwareProduct"></param>
        /// <param name="softwareVersion"></param>
        /// <param name="validateOnly"></param>
        /// <returns></returns>
        private DmpDocumentationContext GetDmpDocumentationContext(DmpDocumentationExport dmpExport, string softwareProduct, string softwareVersion, bool validateOnly)
        {
            DmpDocumentationContext context = new DmpDocumentationContext();

            // Loaded with export details. A missing documentation throws InvalidOperationException
            // naming the id.
            DmpDocumentation dmpDoc = GetDmpDocumentation(dmpExport.DmpDocumentationId, new DmpQueryContext() { IncludeExportDetails = true });

            if (dmpDoc == null)
            {
                throw new InvalidOperationException(String.Format("Unable to retrieve DMP documentation by Id: '{0}'.", dmpExport.DmpDocumentationId));
            }

            DmpTemplateContext templateContext;
            // Increase document version
            if ((validateOnly || !dmpDoc.IsAmendment) && dmpDoc.DocumentVersion != 0)
            {
                // Do not increase document version for validation or non-amendments which already have a version
            }
            else
            {
                // The version rises by one when the stored version is 0, or when an amendment is
                // exported for real. An amendment at version 2 exported for real becomes 3. The
                // same amendment validated only, or a non-amendment at version 2, stays at 2. Any
                // documentation at version 0 becomes 1, even during validation.
                dmpDoc.DocumentVersion = (dmpDoc.DocumentVersion + 1);
            }

            context.DmpDoc = dmpDoc;
            // The XML is rendered from the updated instance after the version step.
            // templateContext comes back through the out parameter and supplies the header data
            // below.
            context.XmlDoc = GetDmpDocumentationXml(dmpDoc, softwareProduct, softwareVersion, out templateContext);
            context.DatenannahmestellenId = dmpExport.DatenannahmestellenId;

            // HKS documentations use the request's KV value as organization IK. All others use the
            // organization IK from the request.
            if (dmpDoc is HksDocumentation)
            {
                context.OrganizationIK = dmpExport.KV.ToString();
            }
            else
            {
                context.OrganizationIK = dmpExport.OrganizationIK;
            }

            context.DmpFallNummer = dmpDoc.DmpPatientParticipation.DmpFallNummer;

            if (templateContext.Header != null)
            {
                // A missing insurance or patient section gives empty strings. The patient name is
                // formatted as first name, space, last name.
                context.KassenNr = (templateContext.Header.Gkv != null) ? templateContext.Header.Gkv.KrankenkassennummerIK : string.Empty;
                context.PatientName = (templateContext.Header.Patient != null) ? string.Format("{0} {1}",
                                                                                               templateContext.Header.Patient.FirstName,
                                                                                               templateContext.Header.Patient.LastName) : string.Empty;
                context.Versichertennummer = (templateContext.Header.Gkv != null)
                                                 ? templateContext.Header.Gkv.Versichertennummer
                                                 : string.Empty;
                context.Medic = templateContext.Header.Provider;
                // A hospital IK, when present, is used instead of the BSNR, so only one of the two
                // is set.
                if (!String.IsNullOrEmpty(templateContext.Header.KrankenhausIK))
                {
                    context.KrankenhausIK = templateContext.Header.KrankenhausIK;
                }
                else
                {
                    context.BSNR = templateContext.Header.BSNR;
                }
            }
            else if (templateContext.HeaderPreQ42014 != null)
            {
                context.KassenNr = (templateContext.HeaderPreQ42014.Gkv != null) ? templateContext.HeaderPreQ42014.Gkv.KrankenkassennummerIK : string.Empty;
                context.PatientName = (templateContext.HeaderPreQ42014.Patient != null)
                                          ? string.Format("{0} {1}", templateContext.HeaderPreQ42014.Patient.FirstName,
                                                          templateContext.HeaderPreQ42014.Patient.LastName)
                                          : string.Empty;
                context.Versichertennummer = (templateContext.HeaderPreQ42014.Gkv != null)
                                                 ? templateContext.HeaderPreQ42014.Gkv.Versichertennummer
                                                 : string.Empty;
                // The older header's provider is copied field by field into a
                // HeaderElementPreQ42014.Person, which is then used as Medic. Provider must be
                // non-null here.
                HeaderElementPreQ42014.Person p = new HeaderElementPreQ42014.Person();
                p.FirstName = templateContext.HeaderPreQ42014.Provider.FirstName;
                p.LastName = templateContext.HeaderPreQ42014.Provider.LastName;
                p.Title = templateContext.HeaderPreQ42014.Provider.Title;
                p.NameAffix = templateContext.HeaderPreQ42014.Provider.NameAffix;
                p.Street = templateContext.HeaderPreQ42014.Provider.Street;
                p.HouseNo = templateContext.HeaderPreQ42014.Provider.HouseNo;
                p.Zip = templateContext.HeaderPreQ42014.Provider.Zip;
                p.CountryCode = templateContext.HeaderPreQ42014.Provider.CountryCode;
                p.City = templateContext.HeaderPreQ42014.Provider.City;
                p.Telecom = templateContext.HeaderPreQ42014.Provider.Telecom;
                context.Medic = p;
                if (!String.IsNullOrEmpty(templateContext.HeaderPreQ42014.KrankenhausIK))
                {
                    context.KrankenhausIK = templateContext.HeaderPreQ42014.KrankenhausIK;
                }
                else
                {
                    context.BSNR = templateContext.HeaderPreQ42014.BSNR;
                }
            }
            // The originator is written back onto the export request, which ExportDmps later
            // inserts as the export row.
            dmpExport.Originator = context.Originator;
            int sequenceNumber = this.GetCurrentDmpSequenceNumber(context.DmpDoc.DmpDocumentationId, context.Originator, DateTime.Now.Date);
            // The sequence number is the current number for this documentation, originator and
            // day, plus one. A current value of 4 gives 5.
            context.SequenceNumber = sequenceNumber + 1;

            return context;
        }

        /// <summary>
        /// Gets the data for the PDF documentation
        /// </summary>
        /// <param name="dmpIdArr">Dmp-Documentation ids</param>
        /// <param name="softwareProduct">Name of the software product</param>
        /// <param name="softwareVersion">Version of the software product</param>
        /// <returns>the printable data</returns>
        [WebMethod]
        public DmpPrintDataResult GetDmpPrintData(long[] dmpIdArr, string softwareProduct, String softwareVersion)
        {

            DmpDocumentation[] dmpArr = new DmpDocumentation[dmpIdArr.Length];
            for (int i = 0; i < dmpArr.Length; i++)
            {
                // Each id is loaded with export details, in the order of dmpIdArr.
                DmpDocumentation dmpDoc = GetDmpDocumentation(dmpIdArr[i], new DmpQueryContext() { IncludeExportDetails = true });
                dmpArr[i] = dmpDoc;
            }

            //get XML for all docs
            var xmlFilePairList = new List<XmlSerializableKeyValuePair<long, byte[]>>();
            var result = new DmpPrintDataResult(xmlFilePairList);
            foreach (DmpDocumentation doc in dmpArr)
            {
                // The quarter of the signature date, or of today for unsigned documentations,
                // selects the XSLT folder.
                Quarter quarter = new Quarter(doc.SignatureDate.HasValue ? doc.SignatureDate.Value : DateTime.Now);
                string indDir = XpmProcess.GetXpmIndicationDir(doc);
                string exePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "DMP\\XPM\\");
                // The path is built from the application base, DMP\XPM\, the indication folder,
                // the quarter text and then XSL\eDokumentation.xsl. A missing file throws
                // ArgumentException and ends the whole call, so documentations already converted
                // are not returned.
                string xsltfile = String.Format("{0}\\{1}\\XSL\\eDokumentation.xsl", Path.Combine(exePath, indDir), quarter);

                if (!File.Exists(xsltfile))
                    throw new
                        ArgumentException(String.Format("Unable to locate XSLT: '{0}'", xsltfile), "xsltFile");

                string xsltString = File.ReadAllText(xsltfile);

                DmpTemplateContext templateContext;
                try
                {
                    // The same XML rendering used for export produces the stylesheet's input.
                    string xmlString = GetDmpDocumentationXml(doc, softwareProduct, softwareVersion, out templateContext);

                    XslCompiledTransform xsltrans = new XslCompiledTransform();

                    MemoryStream ms = new MemoryStream();

                    XmlTextReader tr = new XmlTextReader(new StringReader(xsltString));
                    xsltrans.Load(tr);
                    XmlTextReader trTemplate = new XmlTextReader(new StringReader(xmlString));
                    // The writer uses the encoding reported by the XML reader. The stream is
                    // rewound afterwards so the whole HTML output can be read back into one byte
                    // array.
                    XmlTextWriter tw = new XmlTextWriter(ms, trTemplate.Encoding);
                    xsltrans.Transform(trTemplate, tw);
                    ms.Position = 0;

                    byte[] text = new byte[ms.Length];
                    ms.Read(text, 0, text.Length);

                    // The HTML is converted into an A4 PDF with 5-unit margins on all sides,
                    // selectable text and no header or footer.
                    var htmlToPdfConverter = new ExpertPdf.HtmlToPdf.PdfConverter
                    {
                        LicenseKey = "YOUR_EXPERTPDF_LICENSE_KEY",
                        PdfDocumentOptions =
                        {
                            PdfPageSize = ExpertPdf.HtmlToPdf.PdfPageSize.A4,
                            PdfCompressionLevel = ExpertPdf.HtmlToPdf.PdfCompressionLevel.Normal,
                            ShowHeader = false,
                            ShowFooter = false,
                            LeftMargin = 5,
                            RightMargin = 5,
                            TopMargin = 5,
                            BottomMargin = 5,
                            GenerateSelectablePdf = true,
                        },
                        PdfFooterOptions =
                        {
                            DrawFooterLine =
                                false
                        }
                    };
                    // The HTML bytes are decoded as UTF-8 before conversion.
                    byte[] downloadBytes = htmlToPdfConverter.GetPdfBytesFromHtmlString(Encoding.UTF8.GetString(text), string.Empty);

                    // Each PDF is stored under its documentation id.
                    xmlFilePairList.Add(
                        new XmlSerializableKeyValuePair<Int64, byte[]>(doc.DmpDocumentationId, downloadBytes));
                }
                catch (DmpPrivateInsurantException)
                {
                    // A private-insurant documentation is skipped. The first one sets the
                    // single-documentation message, and any further one switches to the message
                    // for several documentations.
                    result.ErrorOutput = string.IsNullOrEmpty(result.ErrorOutput) ? SR.Msg_DmpPrivateInsurantPrintError : SR.Msg_DmpPrivateInsurantMultiplePrintError;
                }
            }
            return result;
        }

        /// <summary>
        /// Get the current used dmp sequence number
        /// </summary>
        /// <param name="dmpDocumentationId"></param>
        /// <param name="originator"></param>
        /// <param name="exportDate"></param>
        /// <returns></returns>
        [WebMethod]
        public int GetCurrentDmpSequenceNumber(long dmpDocumentationId, string originator, DateTime exportDate)
        {
            Guard.ArgumentNotNull(originator, "originator");

            using (DbContext dc = new DbContext())
            {
                try
                {
                    DmpDataAccess da = new DmpDataAccess(dc);
                    return da.GetCurrentDmpSequenceNumber(dmpDocumentationId, originator, exportDate);
                }
                catch (Exception e)
                {
                    // Failures are logged with the documentation id and export date, then
                    // rethrown.
                    Log.Error(String.Format("Unable to retrieve DMP documentation sequence number for documentation id: '{0}' on: '{1}'.", dmpDocumentationId, exportDate), e);
                    throw;
                }
            }

        }

        /// <summary>
        /// Update the state for the dmp documentation
        /// </summary>
        /// <param name="dmpDocumentationId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [WebMethod]
        public void UpdateDmpDocumentationStatus(long dmpDocumentationId, DmpDocumentStatus status)
        {
            using (DbContext dc = new DbContext())
            {
                try
                {
                    dc.BeginTransaction();

                    DmpDataAccess da = new DmpDataAccess(dc);
                    // The status update and the patient record entry share one transaction. The
                    // documentation is reloaded without export details after the status change,
                    // and the record entry is built from that reloaded instance.
                    da.UpdateDmpDocumentationStatus(dmpDocumentationId, status);

                    // Get the record an create a new phr entry for it:
                    DmpDocumentation dmpDoc = da.GetDmpDocumentation(dmpDocumentationId, false);
                    // A returned entry id of 0 counts as failure and throws, which rolls the
                    // status change back.
                    if (this.SavePatientRecordEntry(dmpDoc, null) == 0)
                    {
                        throw new InvalidOperationException("Saving the patient health record entry did not succeed.");
                    }

                    dc.Commit();

                }
                catch (Exception e)
                {
                    if (dc != null)
                        dc.Rollback();

                    Log.Error(String.Format("Unable to update status for DMP documentation Id: '{0}' to: '{1}'.", dmpDocumentationId, status), e);
                    throw;
                }
                finally
                {
                    if (dc.InTransaction)
                        //no exception was thrown, commit any work done:
                        dc.Commit();
                }
            }
        }

        /// <summary>
        /// Create Patient record entry
        /// </summary>
        /// <param name="dmpDoc"></param>
        /// <param name="creationContext">context of the documentation</param>
        /// <returns></returns>
        private long SavePatientRecordEntry(DmpDocumentation dmpDoc, DmpQueryContext creationContext)
        {
            Guard.ArgumentNotNull(dmpDoc, "dmpDoc");

            // An existing record entry for this documentation is reused. Otherwise a new
            // statutory-accounting entry of the DMP entry type is created for the documentation's
            // patient.
            PatientRecordEntry fhrEntry = this.PhrService.GetPatientRecordEntryByIdEntryDetail(dmpDoc.DmpDocumentationId, SystemEntryType.DataDmpDocumentation);
            if (fhrEntry == null)
            {
                fhrEntry = new PatientRecordEntry();
                fhrEntry.AccountingMode = AccountingMode.Gesetzlich;
                fhrEntry.EntryType = this.PhrService.GetEntryTypeBySystemEntryType(SystemEntryType.DataDmpDocumentation);
                fhrEntry.PatientId = dmpDoc.DmpPatientParticipation.PatientId;
            }

            // The entry time is the signature date, or the current time for unsigned
            // documentations.
            fhrEntry.TimeInserted = dmpDoc.SignatureDate.HasValue ? dmpDoc.SignatureDate.Value : DateTime.Now;

            DmpPatientRecordEntryDetail phrDetail = new DmpPatientRecordEntryDetail(dmpDoc);

            fhrEntry.EntryDetail = phrDetail;
            // The detail object and its text are rebuilt on every save and replace whatever an
            // existing entry held.
            fhrEntry.DetailText = phrDetail.ToPatientRecordString();

            //Use the user logged in:
            fhrEntry.UserId = World.Instance.CurrentUser.ID;
            fhrEntry.CareProviderId = dmpDoc.CareProviderId;
            // The cost center is set only when a creation context is given. Otherwise an existing
            // entry keeps its value.
            if (creationContext != null)
                fhrEntry.CostCenterId = creationContext.CostCenterId;
            fhrEntry.ThirdPartyId = string.Empty;

            // SaveEntry returns ids, and the first one is returned. UpdateDmpDocumentationStatus
            // treats 0 as failure.
            return this.PhrService.SaveEntry(fhrEntry)[0];
        }

        /// <summary>
        /// Gets the verification module for the given dmp documentation.
        /// </summary>
        /// <param name="doc">The dmp documentation to get the values for.</param>
        /// <returns>The module infos or null if no date isn't set in doc.</returns>
        [WebMethod]
        public VerificationModuleInfo GetVerificationModuleInfo(DmpDocumentation doc)
        {
            // Unsigned documentations return null, because the cache key needs the signature
            // quarter.
            if (!doc.SignatureDate.HasValue)
            {
                return null;
            }

            DmpIndication indication = DmpIndication.Unknown;
            // Maps the concrete documentation type to an indication. A diabetes documentation with
            // any type other than Type1 counts as DM2.
            if (doc is DmpDocumentationDiabetes)
            {
                if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type1)
                {
                    indication = DmpIndication.DM1;
                }
                else
                {
                    indication = DmpIndication.DM2;
                }
            }
            else if (doc is DmpDocumentationKhk)
            {
                indication = DmpIndication.KHK;
            }
            else if (doc is DmpDocumentationOsteoporose)
            {
                indication = DmpIndication.OST;
            }
            else if (doc is DmpDocumentationAsthma)
            {
                indication = DmpIndication.ASTHMA;
            }
            else if (doc is DmpDocumentationCopd)
            {
                indication = DmpIndication.COPD;
            }
            else if (doc is DmpDocumentationBrustkrebs)
            {
                indication = DmpIndication.BRK;
            }
            else if (doc is HksDocumentation)
            {
                indication = DmpIndication.eHKS;
            }

            // Any other documentation type throws NotImplementedException.
            if (indication == DmpIndication.Unknown)
            {
                throw new NotImplementedException(String.Format("DMP Documentation type: '{0}' isn't implemented yet.", doc.GetType().Name));
            }

            Quarter signatureQuarter = new Quarter(doc.SignatureDate.Value);

            //look for a module for the quarter in list. If present it will be returned
            // if not false will be returned and the program will request the module from
            // xpm structure.
            VerificationModuleKey tmpKey = new VerificationModuleKey(indication, signatureQuarter.ToString());
            // A cache hit returns the stored info without running XPM.
            if (_ModuleInfoList.ContainsKey(tmpKey))
            {
                return _ModuleInfoList[tmpKey];
            }

            // On a miss, XPM reads the module information, and the result is cached under the key
            // even when it is null. A null answer is then also served from the cache on later
            // calls.
            XpmProcess xpmProcessor = new XpmProcess();

            //get the module
            var info = xpmProcessor.GetModuleInformation(doc);

            //Store it if value isn't null
            _ModuleInfoList.Add(new VerificationModuleKey(indication, signatureQuarter.ToString()), info);

            return info;
        }

        /// <summary>
        /// Resolves the PHR service on first access and throws InvalidOperationException when none
        /// is registered. Later calls reuse the stored instance.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>();
                    if (_PhrService == null)
                    {
                        throw new InvalidOperationException("IPhrService isn't available.");
                    }
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// Resolves the contract-management service again only when the field initializer left it
        /// null, and throws InvalidOperationException if it is still unavailable.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService CmService
        {
            get
            {
                if (_ContractMgmtService == null)
                {
                    _ContractMgmtService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>();
                    if (_ContractMgmtService == null)
                    {
                        throw new InvalidOperationException("IContractManagementService isn't available.");
                    }
                }
                return _ContractMgmtService;
            }
        }


        #endregion
    }
}
