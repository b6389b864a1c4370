/*
 * Handles service calls for dynamic forms, coding-assistance diagnoses, patient medication flags,
 * text categories and text data, and builds printable PDFs. Each database method opens its own
 * DbContext and hands the work to a data access class. The form, coding-assistance,
 * suspected-diagnosis, illness-time and high-prescription queries turn exceptions into a
 * SoapException carrying the message and the exception's type name, while the aut-idem,
 * high-prescription insert/remove and text methods let exceptions pass unchanged. For PDFs,
 * PatientWritingCreatePDF renders HTML, or takes given PDF bytes, with margins read from an XML
 * file, then MergePDFWithTemplateByType derives template names and calls MergePDFwithTemplatePDF
 * to lay template pages under the content. Template and margin files share one naming scheme built
 * by GetBaseTemplateName.
 */
using System;
using System.Web.Services;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Drawing.Printing;
using System.Resources;
using ExpertPdf.HtmlToPdf;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Common.Diagnostics;
using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Dal.Text;
using Dorrezo.FormDesigner.FormElements;
using DynFormsDataAccess = Dorrezo.Evlerio.Dal.DynForms.DynFormsDataAccess;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region IHausarztPlusService members

        #region GetFormData

        /// <summary>
        /// Get a form by an given formID
        /// </summary>
        /// <param name="phrRecordId"> </param>
        /// <returns></returns>
        /// 
        public FormSet GetFormData(long phrRecordId)
        {
            // Ids that are zero or negative skip the database and return an empty FormSet. Any
            // failure inside, including the exception rethrown after rollback, becomes a
            // SoapException whose code is the exception's type name. For example, a SqlException
            // arrives with code 'SqlException' and its original message.
            try
            {
                if (phrRecordId > 0)
                {
                    using (DbContext dbContext = new DbContext())
                    {
                        // The read runs in an explicit transaction that is committed before
                        // returning. On failure the transaction is rolled back and the exception
                        // is rethrown to the outer handler.
                        dbContext.BeginTransaction();
                        try
                        {
                            DynFormsDataAccess dal = new DynFormsDataAccess(dbContext);
                            FormSet formSet = dal.GetForm(phrRecordId);
                            dbContext.Commit();
                            return formSet;
                        }
                        catch (Exception ex)
                        {
                            dbContext.Rollback();
                            throw ex;
                        }
                    }
                }
                return new FormSet();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }
        #endregion

        /// <summary>
        /// Sets flag for a given row Entry. If set true then the entry will be shown on usual PHR requests. 
        /// Otherwise not.
        /// </summary>
        /// <param name="rowId"></param>
        /// <param name="printed"></param>
        /// <returns></returns>
        /// 
        public bool UpdateDynformRowEntry(long rowId, bool printed)
        {
            // success is never set to true. The method returns true from inside the transaction
            // after commit, so false comes back only when rowId is zero or negative. Failures
            // surface as a SoapException, not as false.
            bool success = false;
            try
            {
                if(rowId > 0)
                {
                    using (DbContext dbContext = new DbContext())
                    {
                        dbContext.BeginTransaction();
                        try
                        {
                            DynFormsDataAccess dal = new DynFormsDataAccess(dbContext);
                            // Writes the printed flag for the row. Commit must run before
                            // returning so the change is kept, and any error rolls it back.
                            dal.UpdateFormDataMeta(rowId, printed);
                            dbContext.Commit();
                            return true;
                        }
                        catch (Exception ex)
                        {
                            dbContext.Rollback();
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
            return success;
        }

        #region GetSearchCodingAssistanceWithSearchInput

        /// <summary>
        /// Checks a position number against five accepted layouts and splits it into a two-digit
        /// group, two-digit location, two-digit subgroup and one-digit type. The extra three digits
        /// of the longer layouts must be present to match but are not returned. If nothing matches,
        /// all four out values stay 0 and false is returned.
        /// </summary>
        private bool IsValidPositionNumber(string positionNumber, out int groupNumber, out int locationNumber,
                        out int subGroupNumber, out int typeNumber)
        {
            // Empty Out Covariables so compiler won't bark when it's not explicitly assigned...
            groupNumber = 0;
            locationNumber = 0;
            subGroupNumber = 0;
            typeNumber = 0;

            // Plain seven-digit form: '1234567' yields group 12, location 34, subgroup 56, type 7.
            if (new System.Text.RegularExpressions.Regex(@"^\d{7}$").IsMatch(positionNumber))
            {
                groupNumber = System.Convert.ToInt32(positionNumber.Substring(0, 2));
                locationNumber = System.Convert.ToInt32(positionNumber.Substring(2, 2));
                subGroupNumber = System.Convert.ToInt32(positionNumber.Substring(4, 2));
                typeNumber = System.Convert.ToInt32(positionNumber.Substring(6, 1));
                return true;
            }
            // The ten-digit form uses the same offsets as the seven-digit one, so '1234567890'
            // also yields 12, 34, 56, 7 and its last three digits are dropped.
            if (new System.Text.RegularExpressions.Regex(@"^\d{10}$").IsMatch(positionNumber))
            {
                groupNumber = System.Convert.ToInt32(positionNumber.Substring(0, 2));
                locationNumber = System.Convert.ToInt32(positionNumber.Substring(2, 2));
                subGroupNumber = System.Convert.ToInt32(positionNumber.Substring(4, 2));
                typeNumber = System.Convert.ToInt32(positionNumber.Substring(6, 1));
                return true;
            }
            else if (new System.Text.RegularExpressions.Regex(@"^\d{2}\.\d{2}\.\d{2}\.\d{1}\.\d{3}$").IsMatch(positionNumber))
            {
                // Dotted form such as '12.34.56.7.890': the offsets 0, 3, 6 and 9 skip the
                // separators, giving 12, 34, 56, 7.
                groupNumber = System.Convert.ToInt32(positionNumber.Substring(0, 2));
                locationNumber = System.Convert.ToInt32(positionNumber.Substring(3, 2));
                subGroupNumber = System.Convert.ToInt32(positionNumber.Substring(6, 2));
                typeNumber = System.Convert.ToInt32(positionNumber.Substring(9, 1));
                return true;
            }
            else if (new System.Text.RegularExpressions.Regex(@"^\d{2}\.\d{2}\.\d{2}\.\d{1}$").IsMatch(positionNumber))
            {
                groupNumber = System.Convert.ToInt32(positionNumber.Substring(0, 2));
                locationNumber = System.Convert.ToInt32(positionNumber.Substring(3, 2));
                subGroupNumber = System.Convert.ToInt32(positionNumber.Substring(6, 2));
                typeNumber = System.Convert.ToInt32(positionNumber.Substring(9, 1));
                return true;
            }
            else if (new System.Text.RegularExpressions.Regex(@"^\d{2}.\d{2}.\d{2}.\d{1}\s\d{3}$").IsMatch(positionNumber))
            {
                // In this pattern the separators between the first four parts may be any single
                // character, and whitespace comes before the final three digits. The offsets are
                // the same as in the dotted forms.
                groupNumber = System.Convert.ToInt32(positionNumber.Substring(0, 2));
                locationNumber = System.Convert.ToInt32(positionNumber.Substring(3, 2));
                subGroupNumber = System.Convert.ToInt32(positionNumber.Substring(6, 2));
                typeNumber = System.Convert.ToInt32(positionNumber.Substring(9, 1));
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Opens a context without a transaction and passes the query straight on. The data access
        /// method takes region first, so the two arguments are handed over in the reverse of this
        /// method's order. Failures become a SoapException.
        /// </summary>
        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string baseDiagnosisCode, string region)
        {
            try
            {
                using (DbContext con = new DbContext())
                {
                    HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                    return das.GetCodingAssistanceDiagnosis(region, baseDiagnosisCode);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }


        /// <summary>
        /// Follows the same pattern as GetCodingAssistanceDiagnosis: region goes first to the data
        /// access call, the diagnosis second, and any exception is wrapped in a SoapException.
        /// </summary>
        public Dorrezo.Evlerio.Beo.HausarztPlus.CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string Diagnosis, string region)
        {
            try
            {
                using (DbContext con = new DbContext())
                {
                    HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                    return das.GetCodingAssistanceUrgentDiagnosis(region, Diagnosis);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }

        #endregion


        /// <summary>
        /// Hands the check for patient, code and date to the data access class inside a short-lived
        /// context. Errors are rethrown as a SoapException.
        /// </summary>
        public bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, DateTime date)
        {
            bool retVal = false;
            try
            {
                using (DbContext con = new DbContext())
                {
                    HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                    retVal = das.CheckSuspectedDiagnosis(patientId, diagnosisCode, date);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }


        /// <summary>
        /// Return true when the passed PCN has an autIdem relation to the given PCN. 
        /// Otherwise false.
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="pcn">PCN of a medicine</param>
        /// <returns></returns>
        public bool GetPatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            // Unlike the diagnosis queries, this method and the following aut-idem and
            // high-prescription insert/remove methods have no try/catch, so data access exceptions
            // reach the caller unwrapped. The context is disposed before the flag is returned.
            bool retVal = false;
            using (DbContext con = new DbContext())
            {
                HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                retVal = das.GetPatientPcnAutIdem(identifyingName, patientId, pcn);
            }
            return retVal;
        }


        /// <summary>
        /// Stores the aut-idem link for the contract name, patient and PCN through the data access
        /// class. No transaction is begun here.
        /// </summary>
        public void InsertPatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            using (DbContext con = new DbContext())
            {
                HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                das.InsertPatientPcnAutIdem(identifyingName, patientId, pcn);
            }
        }


        /// <summary>
        /// Counterpart of InsertPatientPcnAutIdem: deletes the link for the same three keys.
        /// </summary>
        public void RemovePatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            using (DbContext con = new DbContext())
            {
                HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                das.RemovePatientPcnAutIdem(identifyingName, patientId, pcn);
            }
        }

        /// <summary>
        /// Persists one dosage entry as given; the caller must fill in all its keys.
        /// </summary>
        public void InsertPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionDosage entry)
        {
            using (DbContext con = new DbContext())
            {
                HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                das.InsertPatientPcnAtcForHighPrescription(entry);
            }
        }

        /// <summary>
        /// Deletes the entry identified by cost center, contract name, patient and PCN.
        /// </summary>
        public void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName, long patientId, string pcn)
        {
            using (DbContext con = new DbContext())
            {
                HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                das.RemovePatientPcnAtcForHighPrescription(costCenterId, identifyingName, patientId, pcn);
            }
        }

        /// <summary>
        /// Returns an empty result unless an integrated care contract exists for the cost center,
        /// name and date and that contract enables the software function 'VSST923'. When it does,
        /// the method asks the remote medication service for the contract's PCN/ATC
        /// high-prescription list and keeps entries whose PCN equals r.PCN. For each kept entry it
        /// loads the patient's stored dosages by that entry's ATC code and appends them to
        /// result.List.
        /// </summary>
        public PcnAtcForHighPrescriptionResult GetPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionRequest r)
        {
            PcnAtcForHighPrescriptionResult result = new PcnAtcForHighPrescriptionResult();

            IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(r.CostCenterId, r.IdentifyingName, r.Date);
            if (icc != null && icc.hasSoftwareFunction(r.CostCenterId, "VSST923"))
            {
                #region query Rest HPM
                try
                {
                    // The medication endpoint URI is split into scheme, host and port for the REST
                    // request.
                    Uri uri = GetHPMHttpAddress(HPMConfigurationName.medication);
                    MedicationInformationRequest m = new MedicationInformationRequest();
                    m.Contract = r.IdentifyingName;
                    m.Scheme = uri.Scheme;
                    m.Host = uri.Host;
                    m.Port = uri.Port;
                    // The VPID comes from the care provider. With an unknown provider or an empty
                    // VPID the remote service is not called and the empty result is returned.
                    CareProvider cp = CareProvider.FindByID(r.CareProviderId);
                    if (cp != null)
                    {
                        m.VPID = cp.GetVPIDorOtherOneInCC(r.CostCenterId, r.IdentifyingName);
                    }
                    if (!String.IsNullOrEmpty(m.VPID))
                    {
                        Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.HochverordnungenResult hvResult = LieferePznAtcFuerHochverordnungRest(m);
                        if (hvResult != null && hvResult.OK && hvResult.pznAtcFuerHochverordnungListe != null)
                        {
                            List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Pznatcfuerhochverordnungliste> hochverordnungen =
                                new List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Pznatcfuerhochverordnungliste>(hvResult.pznAtcFuerHochverordnungListe);
                            if (hochverordnungen != null)
                            {
                                using (DbContext con = new DbContext())
                                {
                                    // One context serves every matching entry.
                                    // FoundInHighPrescriptionList becomes true as soon as one list
                                    // entry matches r.PCN, even if the database holds no dosages
                                    // for its ATC code. If the same PCN appears with two ATC
                                    // codes, the dosages of both are appended.
                                    foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Pznatcfuerhochverordnungliste hv in
                                        hochverordnungen.FindAll(p => p.pzn.Equals(r.PCN)))
                                    {
                                        // The database query is keyed by ATC code, not by PCN;
                                        // rq.PCN is never set.
                                        PcnAtcForHighPrescriptionRequest rq = new PcnAtcForHighPrescriptionRequest();
                                        rq.CostCenterId = r.CostCenterId;
                                        rq.ATC = hv.atcCode;
                                        rq.IdentifyingName = r.IdentifyingName;
                                        rq.PatientId = r.PatientId;
                                        rq.Date = r.Date;
                                        HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                                        List<PcnAtcForHighPrescriptionDosage> list = das.GetPatientPcnAtcForHighPrescription(rq);
                                        result.List.AddRange(list);
                                        result.FoundInHighPrescriptionList = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlex)
                {
                    // A SQL error is only logged, so the method returns whatever was collected
                    // before it. Any other error, including one from the remote call, is wrapped
                    // in a SoapException.
                    Log.Error(sqlex.Message); 
                }
                catch (Exception ex)
                {
                    throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
                }
                #endregion
            }
            return result;
        }


        /// <summary>
        /// Hands the patient and start time to the data access class and returns its value. Errors
        /// become a SoapException.
        /// </summary>
        public long GetPatientIllnessTime(long patientId, DateTime startAt)
        {
            long retVal = 0;
            try
            {
                using (DbContext con = new DbContext())
                {
                    HausarztPlusDataAccess das = new HausarztPlusDataAccess(con);
                    retVal = das.GetPatientIllnessTime(patientId, startAt);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().Name));
            }
        }
    
        #region TextCategory

        /// <summary>
        /// The text category and text data methods below are thin pass-throughs. Each opens its own
        /// context, calls the matching DataAccessText method and returns its result, with no
        /// transaction and no exception wrapping. ToDB returns the object the data access layer
        /// hands back, not the argument passed in.
        /// </summary>
        public TextCategory TextCategoryToDB(TextCategory tc)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                return das.TextCategoryToDB(tc);
            }
        }

        public TextCategory TextCategoryFromDB(long textCategoryId, bool withTextData)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                return das.TextCategoryFromDB(textCategoryId, withTextData);
            }
        }


        public void TextCategoryDelete(long textCategoryId)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                das.TextCategoryDelete(textCategoryId);
            }
        }

        /// <summary>
        /// The list from the data access layer is copied to an array; an empty list yields an empty
        /// array.
        /// </summary>
        public TextCategory[] GetTextCategoryList(TextCategoryRequest tcr)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                List<TextCategory> list = das.GetTextCategoryList(tcr);
                return list.ToArray();
            }
        }

        #endregion


        #region TextData

        /// <summary>
        /// Returns the object produced by DataAccessText.TextDataToDB.
        /// </summary>
        public TextData TextDataToDB(TextData td)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                return das.TextDataToDB(td);
            }
        }

        public TextData TextDataFromDB(long textDataId)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                return das.TextDataFromDB(textDataId);
            }
        }


        public void TextDataDelete(long textDataId)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                das.TextDataDelete(textDataId);
            }
        }

        /// <summary>
        /// Same list-to-array copy as GetTextCategoryList; an empty list gives an empty array.
        /// </summary>
        public TextData[] GetTextDataList(TextDataRequest tdr)
        {
            using (DbContext con = new DbContext())
            {
                DataAccessText das = new DataAccessText(con);
                List<TextData> list = das.GetTextDataList(tdr);
                return list.ToArray();
            }
        }

        #endregion

        #region PrintUtil_FormularMitWordAusfuellen

        /// <summary>
        /// Lays template pages under each page of the input PDF and returns the merged bytes. The
        /// input bytes come back unchanged when no template name can be formed or the merge fails.
        /// If defaultTemplateName is set, it is the first-page template; otherwise both names are
        /// derived from tt, cost center and care provider.
        /// </summary>
        public byte[] MergePDFWithTemplateByType(byte[] input, TemplateType tt, long costCenterId, long careProviderId, String defaultTemplateName)
        {
            string templateName = string.Empty;
            string templateName2 = string.Empty;
            byte[] outData = new byte[0];
            MemoryStream msInput = new MemoryStream(input);
            MemoryStream msOutput = new MemoryStream();

            string sRet = string.Empty;
            if (defaultTemplateName.Length > 0)
            {
                templateName = defaultTemplateName;
                // Damit die weiteren Seiten auch mit einer anderen Schablone befüllt werden können (falls das modulspezifsch anders Möglich macht),  wird hier
                // mit der ersten PDF-Schablone (zweiklassig) die Zweite erzeugt, indem 1 gegen eine 2 im Namen versehen wird.
                if (defaultTemplateName.Contains("-"))
                {//Suche "-" in String
                    // The dash search is repeated on the file name alone. If the only dash is in
                    // the directory part, IndexOf returns -1 and no second template name is built.
                    // A dash at position 0 is also skipped.
                    string fileName = System.IO.Path.GetFileName(defaultTemplateName);
                    int dashIndex = fileName.IndexOf("-", 0);
                    if (dashIndex > 0)
                    {
                        // Keeps the file name up to the character before the first dash, appends
                        // '2-', then adds the rest from the dash onward. The result is placed in
                        // the same directory, joined with a backslash.
                        templateName2 =
                            System.IO.Path.GetDirectoryName(defaultTemplateName) + @"\" +
                            fileName.Substring(0, dashIndex - 1) + @"2-" +
                            fileName.Substring(dashIndex);
                    }
                }

            }
            else
            {
                // Derived names take the form base-costCenter-careProvider.pdf. For example, cost
                // center 12 and care provider 34 give base + '-12-34.pdf', and care provider 0
                // gives base + '-12-.pdf'. The second name uses the following-pages base.
                sRet = GetBaseTemplateName(tt, false);
                if (sRet.Length > 0)
                {
                    templateName = sRet + "-" + costCenterId.ToString() + "-" + (careProviderId > 0 ? careProviderId.ToString() : "") + ".pdf";
                }
                sRet = GetBaseTemplateName(tt, true);
                if (sRet.Length > 0)
                {
                    templateName2 = sRet + "-" + costCenterId.ToString() + "-" + (careProviderId > 0 ? careProviderId.ToString() : "") + ".pdf";
                }
            }
            // Without a first template there is nothing to merge, so the input goes back
            // unchanged.
            if (templateName.Length > 0)  // Wir haben ein Template
            {
                // A missing or empty second name falls back to the first template, so every page
                // gets the same background.
                if (!File.Exists(templateName2))
                {
                    templateName2 = templateName;
                }
                // If the merge fails, for example because a template file is missing, the partly
                // written output is ignored and the original input bytes are returned.
                if (MergePDFwithTemplatePDF(msInput, templateName, templateName2, msOutput))
                {
                    outData = msOutput.ToArray();
                }
                else
                {
                    outData = msInput.ToArray();
                }
            }
            else
            {
                outData = msInput.ToArray();
            }

            return outData;
        }

        /// <summary>
        /// Legt Seite 1 des Template-PDFs unter jede Seite des Eingabe-PDFs.
        /// </summary>
        /// <param name="inputPDF">das Eingabe-PDF als Stream</param>
        /// <param name="templatePDFFilename">das Template-PDF als Dateiname</param>
        /// <param name="outputPDF">das Ausgabe-PDF als Stream</param>
        /// <returns></returns>
        public bool MergePDFwithTemplatePDF(System.IO.Stream inputPDF, string templatePDFFilename, System.IO.Stream outputPDF)
        {
            // Uses one template for the first and all following pages by passing the same file
            // name twice.
            return MergePDFwithTemplatePDF(inputPDF, templatePDFFilename, templatePDFFilename, outputPDF);
        }

        /// <summary>
        /// Legt Seite 1 des Template-PDFs unter die erste Seite des Eingabe-PDFs und Seite 1 von Template 2 unter alle weiteren Seiten.
        /// </summary>
        /// <param name="inputPDF">das Eingabe-PDF als Stream</param>
        /// <param name="templatePDFFilename">das Template-PDF als Dateiname</param>
        /// <param name="templatePDFFilename2">das Template-PDF für Seite 2 als Dateiname</param>
        /// <param name="outputPDF">das Ausgabe-PDF als Stream</param>
        /// <returns></returns>
        public bool MergePDFwithTemplatePDF(System.IO.Stream inputPDF, string templatePDFFilename, string templatePDFFilename2, System.IO.Stream outputPDF)
        {
            // Both template names must be non-empty and exist on disk; otherwise nothing is
            // written and false is returned. Page 1 of the first template goes under input page 1,
            // and page 1 of the second template goes under every later page. Any exception during
            // the merge is swallowed and reported as false.
            bool successful = false;
            PdfReader inputPDFReader = null;
            PdfReader templatePDFReader1 = null;
            PdfReader templatePDFReader2 = null;
            PdfContentByte cb = null;
            iTextSharp.text.Document document = null;
            PdfImportedPage page = null;
            int n = 0;

            if (!String.IsNullOrEmpty(templatePDFFilename) && !String.IsNullOrEmpty(templatePDFFilename2) &&
                File.Exists(templatePDFFilename) && File.Exists(templatePDFFilename2))
            {
                try
                {
                    templatePDFReader1 = new PdfReader(templatePDFFilename);
                    // Equal names share one reader so the template file is opened once. The close
                    // logic below checks for this so the shared reader is not closed twice.
                    if (templatePDFFilename.Equals(templatePDFFilename2))
                    {
                        templatePDFReader2 = templatePDFReader1;
                    }
                    else
                    {
                        templatePDFReader2 = new PdfReader(templatePDFFilename2);
                    }

                    inputPDFReader = new PdfReader(inputPDF);
                    // The output document takes the size and rotation of the first input page, and
                    // later pages use that same size.
                    document = new iTextSharp.text.Document(inputPDFReader.GetPageSizeWithRotation(1));
                    PdfWriter writer = PdfWriter.GetInstance(document, outputPDF);
                    writer.ViewerPreferences = 2097152;
                    document.Open();
                    cb = writer.DirectContent;
                    n = inputPDFReader.NumberOfPages;
                    for (int i = 1; i <= n; i++)
                    {
                        // Order matters: the template page is added first so it lies underneath,
                        // then the input page is drawn over it. Both are placed at the origin
                        // without scaling.
                        document.NewPage();
                        if (i == 1)
                        {
                            page = writer.GetImportedPage(templatePDFReader1, 1);
                        }
                        else
                        {
                            page = writer.GetImportedPage(templatePDFReader2, 1);
                        }
                        cb.AddTemplate(page, 0, 0);
                        page = writer.GetImportedPage(inputPDFReader, i);
                        cb.AddTemplate(page, 0, 0);
                    }
                    writer.Flush();
                    document.Close();
                    if (templatePDFReader2 != templatePDFReader1)
                    {
                        templatePDFReader2.Close();
                    }
                    // Readers are set to null after closing so the finally block does not close
                    // them a second time.
                    templatePDFReader2 = null;
                    templatePDFReader1.Close();
                    templatePDFReader1 = null;
                    inputPDFReader.Close();
                    inputPDFReader = null;
                    successful = true;
                }
                catch (Exception ex)
                {
                    successful = false;
                }
                finally
                {
                    // On failure, the document and any still-open readers are closed here. Errors
                    // while closing the document are ignored.
                    if (document != null && document.IsOpen())
                    {
                        try
                        {
                            document.Close();
                        }
                        catch
                        {
                        }
                    }
                    if (templatePDFReader2 != null && templatePDFReader2 != templatePDFReader1)
                    {
                        templatePDFReader2.Close();
                    }
                    if (templatePDFReader1 != null)
                    {
                        templatePDFReader1.Close();
                    }
                    if (inputPDFReader != null)
                    {
                        inputPDFReader.Close();
                    }
                }
            }

            return successful;
        }

        #region Helper / PrintPatientWring

        /// <summary>
        /// Erstellt den Standardtemplatepfad aus einem CareProviderId, CostCenterId.
        /// </summary>
        /// <param name="tt"></param>
        /// <param name="costCenterId"></param>
        /// <param name="careProviderId"></param>
        /// <param name="followingPages"></param>
        /// <returns></returns>
        private string GetBaseTemplateName(TemplateType tt, long costCenterId, long careProviderId, bool followingPages)
        {
            // Appends cost center and care provider to the base path, for example base + '-12-34'.
            // A care provider of 0 or less leaves the last part empty ('base-12-'), and an empty
            // base stays empty. No extension is added; callers append '.pdf' or '.xml'.
            string sRet = GetBaseTemplateName(tt, followingPages);
            if (sRet.Length > 0)
            {
                sRet = sRet + "-" + costCenterId.ToString() + "-" + (careProviderId > 0 ? careProviderId.ToString() : "");
            }
            return sRet;
        }

        /// <summary>
        /// Erstellt den Standardtemplatepfad aus einem Templatetyp
        /// </summary>
        /// <param name="tt"></param>
        /// <param name="followingPages"></param>
        /// <returns></returns>
        private string GetBaseTemplateName(TemplateType tt, bool followingPages)
        {
            // Paths are rooted in a fixed folder. The default TemplateType gives an empty path,
            // which callers treat as no template. TherapyPlan gives the folder alone and ignores
            // followingPages. Every other type appends its display text, plus '2' for following
            // pages.
            string defaultPath = @"c:\rg-form\";
            string path = string.Empty;
            switch (tt)
            {
                case default(TemplateType):
                    path = string.Empty;
                    break;
                case TemplateType.TherapyPlan:
                    path = defaultPath;
                    break;
                default:
                    path = defaultPath + ContainerTools.GetDisplayText(tt, null);
                    if (followingPages)
                    {
                        path += "2";
                    }

                    break;
            }
            return path;
        }

        public Margins GetMarginsFromType(TemplateType tt, long costCenterId, long careProviderId, bool followingPages, bool asPoint)
        {
            // The margin file sits beside the template under the same derived name with '.xml'. An
            // empty base yields an empty path, for which GetMarginsFromFile returns the defaults.
            string sPath = GetBaseTemplateName(tt, costCenterId, careProviderId, followingPages);
            if (sPath.Length > 0)
            {
                sPath = sPath + ".xml";
            }
            return GetMarginsFromFile(sPath, asPoint);
        }

        public Margins GetMarginsFromFile(string fileName, bool asPoint)
        {
            // Margins default to 15 on each side. These defaults are not multiplied by MM, even
            // when asPoint is true.
            double MM = 2.834645;
            Margins rV = new Margins(15, 15, 15, 15);
            if (File.Exists(fileName))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(fileName);
                    XmlElement xmlRoot = xmlDoc.DocumentElement;
                    if (xmlRoot != null)
                    {
                        // Each child of the root element names one margin, matched
                        // case-insensitively. Unknown names are ignored, and a later duplicate
                        // overwrites an earlier one.
                        foreach (XmlElement xmlEl in xmlRoot.ChildNodes)
                        {
                            string sAttr = xmlEl.Name;
                            XmlText xmlCE = null;
                            if (xmlEl.HasChildNodes)
                            {
                                xmlCE = xmlEl.ChildNodes[0] as XmlText;
                            }

                            if (xmlCE != null && xmlCE.Value != null)
                            {
                                // Values are parsed with the invariant culture and rounded to an
                                // int, then, if asPoint is set, multiplied by MM and rounded
                                // again. For example, '10.6' becomes 11, and with asPoint 11 *
                                // 2.834645 = 31.18 gives 31.
                                int val = Convert.ToInt32(double.Parse(xmlCE.Value, System.Globalization.CultureInfo.InvariantCulture));
                                if (asPoint)
                                {
                                    val = Convert.ToInt32(val * MM);
                                }
                                switch (sAttr.ToLower())
                                {
                                    case "leftmargin":
                                        rV.Left = val;
                                        break;
                                    case "rightmargin":
                                        rV.Right = val;
                                        break;
                                    case "topmargin":
                                        rV.Top = val;
                                        break;
                                    case "bottommargin":
                                        rV.Bottom = val;
                                        break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure resets all four margins to the defaults and discards values
                    // already read. Causes include unreadable XML, a value that is not a number,
                    // or a non-element child such as a comment breaking the XmlElement cast in the
                    // loop.
                    rV = new Margins(15, 15, 15, 15);
                }
            }
            return rV;
        }


        /// <summary>
        /// Produces a patient document PDF. EvaluationSheet maps to StudyResult and Bescheinigung
        /// to Attestation; any other text type keeps the default template type, which yields no
        /// derived template. Margins come from the XML beside the given template file, or from the
        /// derived cost-center name with care provider 0 when no file is given.
        /// </summary>
        private byte[] PatientWritingCreatePDF(long CostCenterId, TextType TextType, TemplateFile TemplateFile, byte[] Pdf, string Data)
        {
            byte[] outData;
            String typePath = String.Empty;
            String templatePath = String.Empty;

            TemplateType tt = default(TemplateType);
            switch (TextType)
            {
                case TextType.EvaluationSheet:
                    tt = TemplateType.StudyResult;
                    break;
                case TextType.Bescheinigung:
                    tt = TemplateType.Attestation;
                    break;
            }

            templatePath = GetBaseTemplateName(tt, CostCenterId, 0, false);
            if (TemplateFile != null)
            {
                // Replace is case-sensitive, so only a lower-case '.pdf' in the full name is
                // changed to '.xml'.
                typePath = TemplateFile.FullName.Replace(".pdf", ".xml");
            }
            else
            {
                typePath = templatePath + ".xml";
            }

            // Margins are read with asPoint true because the width calculation below converts them
            // from points to pixels.
            var asp = GetMarginsFromFile(typePath, true);

            PdfConverter tmpPdfConverter = new PdfConverter();
            tmpPdfConverter.PdfDocumentOptions.PdfPageSize = PdfPageSize.A4;
            tmpPdfConverter.PdfDocumentOptions.PdfCompressionLevel = PdfCompressionLevel.Normal;
            tmpPdfConverter.PdfDocumentOptions.ShowHeader = false;
            tmpPdfConverter.PdfDocumentOptions.ShowFooter = false;
            tmpPdfConverter.PdfDocumentOptions.GenerateSelectablePdf = true;
            tmpPdfConverter.PdfDocumentOptions.EmbedFonts = true;
            tmpPdfConverter.PdfDocumentOptions.FitWidth = false;
            tmpPdfConverter.PdfStandardSubset = PdfStandardSubset.Pdf_A;
            tmpPdfConverter.PdfDocumentOptions.LeftMargin = asp.Left;
            tmpPdfConverter.PdfDocumentOptions.RightMargin = asp.Right;
            tmpPdfConverter.PdfDocumentOptions.TopMargin = asp.Top;
            tmpPdfConverter.PdfDocumentOptions.BottomMargin = asp.Bottom;
            tmpPdfConverter.PdfDocumentOptions.ShowHeader = false;
            tmpPdfConverter.PdfDocumentOptions.ShowFooter = false;
            tmpPdfConverter.PdfFooterOptions.DrawFooterLine = false;
            tmpPdfConverter.PdfFooterOptions.ShowPageNumber = false;
            // The content width is 793 pixels minus both margins converted from points to pixels,
            // so wider margins narrow the rendered HTML.
            tmpPdfConverter.PageWidth = 793 - (int)UnitsConverter.PointsToPixels(asp.Left) - (int)UnitsConverter.PointsToPixels(asp.Right);
            tmpPdfConverter.LicenseKey = "<EXPERTPDF_LICENSE_KEY>";

            // Given PDF bytes are copied and used as they are, skipping the HTML conversion.
            // Otherwise Data is rendered as HTML with the settings above.
            if (Pdf != null && Pdf.Length > 0)
            {
                outData = new byte[Pdf.Length];
                Array.Copy(Pdf, outData, Pdf.Length);
            }
            else
            {
                outData = tmpPdfConverter.GetPdfBytesFromHtmlString(Data);
            }
            // The result is then laid over a template: the given template file's full name if
            // there is one, otherwise the name derived from tt with care provider 0. Without a
            // usable template the bytes come back unmerged.
            outData = MergePDFWithTemplateByType(outData, tt, CostCenterId, 0, TemplateFile != null ? TemplateFile.FullName : string.Empty);

            return outData;
        }
        #endregion
        #endregion PrintUtils_FormularMitWordAusfüllen

        #endregion
    }
}
