using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Xml.Serialization;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;

namespace Dorrezo.Evlerio.ServerModule.ScheinManagement
{
    /// <summary>
    /// The Scheine (treatment cases) of the patients, their insurance holders and variant invoice
    /// recipients, over 103's ScheinDataAccess (served as "ScheinManagement"). The web methods take
    /// and give each kind of Schein as a Schein.
    /// </summary>
    [WebService(Name = "ScheinManagementService", Namespace = "http://dorrezo.de/p4m")]
    [XmlInclude(typeof(AmbulanteBehandlung))]
    [XmlInclude(typeof(Ueberweisung))]
    [XmlInclude(typeof(BelegaerztlicheBehandlung))]
    [XmlInclude(typeof(NotfallSchein))]
    [XmlInclude(typeof(PrivatSchein))]
    [XmlInclude(typeof(IGELSchein))]
    [XmlInclude(typeof(BGSchein))]
    [XmlInclude(typeof(CommunicationSchein))]
    [XmlInclude(typeof(DmpKostenerstattung))]
    [XmlInclude(typeof(IvSchein))]
    [Policy("ServerPolicy")]
    public class ScheinManagementService : IScheinManagementService
    {
        /// <summary>A job on the Schein data access, in one transaction (ServiceCall).</summary>
        private static T Run<T>(Func<ScheinDataAccess, DbContext, T> job)
        {
            return ServiceCall.Run(db =>
            {
                using (ScheinDataAccess dataAccess = new ScheinDataAccess(db))
                {
                    return job(dataAccess, db);
                }
            });
        }

        private static void Run(Action<ScheinDataAccess> job)
        {
            Run<object>((dataAccess, db) => { job(dataAccess); return null; });
        }

        private static T Run<T>(Func<ScheinDataAccess, T> job)
        {
            return Run((dataAccess, db) => job(dataAccess));
        }

        /// <summary>
        /// A list job that reads each Schein's details while the list's reader is open: outside a
        /// transaction each reader has a connection of its own (one MariaDB connection holds one
        /// open reader; SQL Server's MARS held them all).
        /// </summary>
        private static T Read<T>(Func<ScheinDataAccess, T> job)
        {
            return ServiceCall.Read(db =>
            {
                using (ScheinDataAccess dataAccess = new ScheinDataAccess(db))
                    return job(dataAccess);
            });
        }

        public long CreateSchein(Schein schein, out long scheinDetailId)
        {
            long detailId = 0;
            long id = Run(dataAccess => dataAccess.CreateSchein(schein, out detailId));
            scheinDetailId = detailId;
            return id;
        }

        public void DeleteSchein(long scheinId)
        {
            Run(dataAccess => dataAccess.DeleteSchein(scheinId));
        }

        public void SetScheinPostponed(long scheinId)
        {
            Run(dataAccess => dataAccess.SetScheinPostponed(scheinId));
        }

        public Schein[] GetAllScheineOfPatient(long patientId, bool deleted, ScheinDataToLoad sdtl)
        {
            return Read(dataAccess => dataAccess.GetAllScheineByPatient(patientId, deleted, sdtl).ToArray());
        }

        public Schein GetScheinDetails(Schein schein)
        {
            return Run(dataAccess => dataAccess.GetScheinDetails(schein, null));
        }

        public void UpdateSchein(Schein schein)
        {
            Run(dataAccess => dataAccess.UpdateSchein(schein));
        }

        public Schein[] GetNonAccountedScheineByPatient(long patientId)
        {
            return Run(dataAccess => dataAccess.GetNonAccountedScheineByPatient(patientId).ToArray());
        }

        public Schein GetScheinById(long scheinId)
        {
            return Run(dataAccess => dataAccess.GetScheinById(scheinId));
        }

        public Schein GetScheinByIdPatientVisit(long patientVisitId)
        {
            return Run(dataAccess => dataAccess.GetScheinByIdPatientVisit(patientVisitId));
        }

        public Schein[] GetScheineByPatientID(long patientID, int scheinType, DateTime date)
        {
            return Read(dataAccess => dataAccess.GetScheineByPatientID(patientID, scheinType, date).ToArray());
        }

        public bool GetPatientHasScheinOf(long patientID, DateTime date, ScheinType st)
        {
            return Run(dataAccess => dataAccess.GetPatientHasScheinOf(patientID, date, st));
        }

        public void ReactivateSchein(long scheinId)
        {
            Run(dataAccess => dataAccess.ReactivateSchein(scheinId));
        }

        public void MoveScheinContentToSchein(long patientId, long sourceScheinID, long destinationScheinID)
        {
            Run(dataAccess => dataAccess.MoveScheinContentToSchein(patientId, sourceScheinID, destinationScheinID));
        }

        public ErrorMessage[] CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk)
        {
            return Run(dataAccess => dataAccess.CheckRuleComplianceOfSchein(scheinToCheck, kvk).ToArray());
        }

        /// <summary>The rules of a complete Schein, checked against the insurance card it names.</summary>
        public ErrorMessage[] CheckCompleteScheinRules(Schein scheinToCheck, out long scheinId)
        {
            long id = 0;
            ErrorMessage[] messages = Run((dataAccess, db) =>
                dataAccess.CheckCompleteScheinRules(scheinToCheck, new DataAccessKvk(db).GetKvkByID(scheinToCheck.KvkId), out id).ToArray());
            scheinId = id;
            return messages;
        }

        public InsuranceHolder[] GetAllActivInsuranceHolderOfPatient(long patientId)
        {
            return Run(dataAccess => dataAccess.GetAllActivInsuranceHolderOfPatient(patientId).ToArray());
        }

        public VariantInvoiceRecipient GetDefaultVariantInvoiceRecipientByPatientID(long patientID)
        {
            return Run(dataAccess => dataAccess.GetVariantInvoiceRecipientByFilter(new VariantInvoiceRecipientSearchFilter { PatientID = patientID, Usage = VariantInvoiceRecipientUsageType.MailToPatient })
                .FirstOrDefault());
        }

        public VariantInvoiceRecipient GetVariantInvoiceReceipientByScheinID(long scheinID)
        {
            return Run(dataAccess => dataAccess.GetVariantInvoiceRecipientByFilter(new VariantInvoiceRecipientSearchFilter { ScheinID = scheinID }).FirstOrDefault());
        }

        public void UpdateVariantInvoiceRecipient(VariantInvoiceRecipient recipient)
        {
            Run(dataAccess => dataAccess.UpdateVariantInvoiceRecipient(recipient));
        }

        public void DeleteVariantInvoiveRecipient(long recipientID)
        {
            Run(dataAccess => dataAccess.DeleteVariantInvoiceRecipient(recipientID));
        }

        public long InsertVariantInvoiceRecipient(VariantInvoiceRecipient recipient)
        {
            return Run(dataAccess => dataAccess.InsertVariantInvoiceRecipient(recipient));
        }

        public VariantInvoiceRecipient GetVariantInvoiceRecipientByID(long recipientID)
        {
            return Run(dataAccess => dataAccess.GetVariantInvoiceRecipientByFilter(new VariantInvoiceRecipientSearchFilter { VariantInvoiceRecipientID = recipientID }).FirstOrDefault());
        }

        public IvSchein[] GetIvScheineOfPatientAndQuarter(long patientId, DateTime dateInQuarter, bool withAccounted, ScheinDataToLoad sdtl)
        {
            return Read(dataAccess => dataAccess.GetAllIvScheineOfPatient(patientId, withAccounted, dateInQuarter, sdtl).ToArray());
        }

        /// <summary>The IV Scheine of the patient that belong to the participation.</summary>
        public IvSchein[] GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation, bool withAccounted, ScheinDataToLoad sdtl)
        {
            return Read(dataAccess => dataAccess.GetAllIvScheineOfPatient(patientParticipation.PatientId, withAccounted, null, sdtl)
                .Where(s => s.PatientParticipation != null && s.PatientParticipation.PatientParticipationId == patientParticipation.PatientParticipationId)
                .ToArray());
        }

        public InsuranceHolder GetInsuranceHolder(long scheinId)
        {
            return Run(dataAccess => dataAccess.GetInsuranceHolder(scheinId));
        }

        public ErrorMessage[] CheckCompleteRulesOfIvSchein(IvSchein schein, out long scheinId)
        {
            return CheckCompleteScheinRules(schein, out scheinId);
        }

        public ScheinData GetCompleteScheinData(Schein schein, AuditResultLog[] auditResultLogs)
        {
            return Run((dataAccess, db) => AddErrors(dataAccess.GetCompleteScheinData(schein), auditResultLogs, dataAccess, db));
        }

        public ScheinData[] GetCompleteScheinDatas(Schein[] scheine)
        {
            return Run((dataAccess, db) => dataAccess.GetCompleteScheinDatas(scheine).Select(data => AddErrors(data, null, dataAccess, db)).ToArray());
        }

        public ScheinData[] GetFilteredScheinDataList(long patientId, long costCenterId, int filterMode, int accountingMode, int? quarter, DateTime? minDate, DateTime? maxDate)
        {
            return Run((dataAccess, db) => dataAccess.GetFilteredScheine(patientId, costCenterId, filterMode, accountingMode, quarter, minDate, maxDate)
                .Select(data => AddErrors(data, null, dataAccess, db)).ToArray());
        }

        /// <summary>
        /// The errors 025's Scheinverwaltung shows with a Schein: those of 103's rule checks of the
        /// Schein against its card, of its diagnoses and of its services; for an IV Schein the fatal
        /// results the given audit logs hold for it. A DMP Schein and one without card are not checked.
        /// </summary>
        private static ScheinData AddErrors(ScheinData data, AuditResultLog[] auditResultLogs, ScheinDataAccess dataAccess, DbContext db)
        {
            Schein schein = data.Schein;
            if (schein is IvSchein)
                data.ScheinErrors.AddRange((auditResultLogs ?? new AuditResultLog[0]).SelectMany(log => log.AuditResults)
                    .Where(result => result.ScheinID == schein.ScheinId && result.ErrorType == AuditErrorType.Fatal)
                    .Select(result => new ErrorMessage(0, ErrorSeverity.Error, 0, result.ErrorText)));
            else if (data.Kvk != null && !(schein is DmpKostenerstattung))
            {
                data.ScheinErrors.AddRange(dataAccess.CheckRuleComplianceOfSchein(schein, data.Kvk));
                data.DiagnosisErrors.AddRange(new ScheinDiagnosisData(db).CheckDiagnosisRulesOfSchein(schein.ScheinId));
                data.LeistungErrors.AddRange(new DataAccessBezifferung(db).DoRuleCheckForSchein(new[] { schein.ScheinId }, RuleChecks.Alle, schein.FK4121));
            }
            return data;
        }

        public bool SetScheinAccounted(long scheinId)
        {
            return Run(dataAccess => dataAccess.SetScheinAccounted(scheinId));
        }

        public void Dispose()
        {
        }
    }
}
