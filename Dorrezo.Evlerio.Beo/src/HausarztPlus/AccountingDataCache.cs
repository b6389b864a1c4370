using System;
using System.Collections.Generic;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// What an accounting run (selective contract or private liquidation) is to cover: the cost
    /// center and care provider, the period, and the filters of the private liquidation.
    /// </summary>
    [Serializable]
    public class AccountingDataCacheRequest
    {
        public AccountingDataCacheRequest()
        {
        }

        public AccountingDataCacheRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        /// <summary>The contract the run is restricted to (its identifying name).</summary>
        public string IdentifyingName { get; set; }
        public long? PatientId { get; set; }
        public DateTime From { get; set; }
        public DateTime Until { get; set; }
        public bool IsPreAccount { get; set; }
        public bool LaboratoryAccounting { get; set; }
        public bool SearchForPEDVNumber { get; set; }
        public string PatientName { get; set; }
        public string PatientNumber { get; set; }
        public float MinimumAmount { get; set; }
        public InvoiceType? InvoiceType { get; set; }
        public InvoiceAccountingType InvoiceAccountingType { get; set; }
        public VertragsartPrivat VertragsArt { get; set; }
        public List<long> ScheinIds { get; set; } = new List<long>();
        public List<long> LeistungIds { get; set; } = new List<long>();
        public List<Leistung> Leistungen { get; set; } = new List<Leistung>();

        /// <summary>
        /// The contract whose diagnoses the run loads, as the XML list the accounting procedure
        /// takes (&lt;IdentifyingNames&gt;&lt;IdentifyingName&gt;..); null when the run covers all contracts.
        /// </summary>
        public string GetDiagnoseIdentifyingNames()
        {
            if (string.IsNullOrEmpty(IdentifyingName))
                return null;
            return "<IdentifyingNames><IdentifyingName>" + System.Security.SecurityElement.Escape(IdentifyingName) + "</IdentifyingName></IdentifyingNames>";
        }
    }

    /// <summary>
    /// The data an accounting run works on, loaded once: patients, cards, Scheine, services,
    /// diagnoses and participations, and what the run found (services and Scheine with errors or
    /// advices).
    /// </summary>
    [Serializable]
    public class AccountingDataCacheResponse : IDisposable
    {
        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        public List<long> CareProviderIDs { get; set; } = new List<long>();
        public DateTime AccountingDate { get; set; }

        public List<Patient> Patients { get; set; } = new List<Patient>();
        public List<KVK> KVKs { get; set; } = new List<KVK>();
        public List<Schein> Scheine { get; set; } = new List<Schein>();
        public List<Leistung> Leistungen { get; set; } = new List<Leistung>();
        public List<Leistung> HistoricLeistungen { get; set; } = new List<Leistung>();
        public List<ScheinDiagnosis> ScheinDiagnosis { get; set; } = new List<ScheinDiagnosis>();
        public List<PermanentScheinDiagnosis> PermanentDiagnosisData { get; set; } = new List<PermanentScheinDiagnosis>();
        public List<PatientParticipation> PatientParticipations { get; set; } = new List<PatientParticipation>();
        public List<CareProviderParticipation> CareProviderParticipations { get; set; } = new List<CareProviderParticipation>();

        public List<LeistungWithError> ErrorLeistungen { get; set; } = new List<LeistungWithError>();
        public List<ScheinWithError> ScheineWithErrors { get; set; } = new List<ScheinWithError>();
        public List<ScheinWithAdvice> ScheineWithAdvices { get; set; } = new List<ScheinWithAdvice>();
        public List<ErrorMessage> ErrorMessages { get; set; } = new List<ErrorMessage>();
        public List<DiagnosisCareProvider> DiagnosisCareProvider { get; set; } = new List<DiagnosisCareProvider>();
        /// <summary>Suspected and acute diagnoses of the Scheine (private pre-accounting).</summary>
        public List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis> ScheinDiagnoses { get; set; } = new List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis>();
        /// <summary>Continuous diagnoses of the Scheine (private pre-accounting).</summary>
        public List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis> ScheinContinuousDiagnoses { get; set; } = new List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis>();

        /// <summary>True when the run found any Schein.</summary>
        public bool hasData
        {
            get { return Scheine != null && Scheine.Count > 0; }
        }

        /// <summary>True when a service or a Schein has an error.</summary>
        public bool hasErrors
        {
            get { return (ErrorLeistungen != null && ErrorLeistungen.Count > 0) || (ScheineWithErrors != null && ScheineWithErrors.Count > 0); }
        }

        /// <summary>True when some service can be accounted: one that has no error.</summary>
        public bool hasAccountableLeistungen
        {
            get
            {
                if (Leistungen == null)
                    return false;
                foreach (Leistung leistung in Leistungen)
                {
                    if (ErrorLeistungen == null || !ErrorLeistungen.Exists(p => p.leistung != null && p.leistung.LeistungId == leistung.LeistungId))
                        return true;
                }
                return false;
            }
        }

        /// <summary>The services that can be accounted: those without an error.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<Leistung> AccountableLeistungen
        {
            get
            {
                if (Leistungen == null)
                    return new List<Leistung>();
                return Leistungen.FindAll(leistung => ErrorLeistungen == null || !ErrorLeistungen.Exists(p => p.leistung != null && p.leistung.LeistungId == leistung.LeistungId));
            }
        }

        /// <summary>True when services are chosen for the invoices: the accountable services the shipping list shows (017).</summary>
        public bool hasSelectedLeistungen
        {
            get { return hasAccountableLeistungen; }
        }

        /// <summary>The accountable services by patient and Schein, in the order of the services.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<AccountingDataCachePatient> SelectedLeistungenByPatient
        {
            get
            {
                List<AccountingDataCachePatient> patients = new List<AccountingDataCachePatient>();
                foreach (Leistung leistung in AccountableLeistungen)
                {
                    Schein schein = getSchein(leistung);
                    Patient patient = getPatient(leistung);
                    if (schein == null || patient == null)
                        continue;
                    AccountingDataCachePatient entry = patients.Find(p => p.Patient.PatientID == patient.PatientID);
                    if (entry == null)
                        patients.Add(entry = new AccountingDataCachePatient { Patient = patient });
                    AccountingDataCacheSchein scheinEntry = entry.Scheine.Find(p => p.Schein.ScheinId == schein.ScheinId);
                    if (scheinEntry == null)
                        entry.Scheine.Add(scheinEntry = new AccountingDataCacheSchein { Schein = schein });
                    scheinEntry.Leistungen.Add(leistung);
                }
                return patients;
            }
        }

        public Schein getSchein(long scheinId)
        {
            return Scheine == null ? null : Scheine.Find(p => p.ScheinId == scheinId);
        }

        public Schein getSchein(Leistung leistung)
        {
            return leistung == null ? null : getSchein(leistung.ScheinId);
        }

        /// <summary>The patient of the service's Schein, or null.</summary>
        public Patient getPatient(Leistung leistung)
        {
            Schein schein = getSchein(leistung);
            return schein == null || Patients == null ? null : Patients.Find(p => p.PatientID == schein.PatientId);
        }

        /// <summary>The patient of that id, or null.</summary>
        public Patient getPatient(long patientId)
        {
            return Patients == null ? null : Patients.Find(p => p.PatientID == patientId);
        }

        /// <summary>Drops the loaded data.</summary>
        public void Dispose()
        {
            Patients?.Clear();
            KVKs?.Clear();
            Scheine?.Clear();
            Leistungen?.Clear();
            HistoricLeistungen?.Clear();
            ScheinDiagnosis?.Clear();
            PermanentDiagnosisData?.Clear();
            PatientParticipations?.Clear();
            CareProviderParticipations?.Clear();
        }
    }

    /// <summary>A patient with the Scheine of the services chosen for the invoices.</summary>
    public class AccountingDataCachePatient
    {
        public Patient Patient { get; set; }
        public List<AccountingDataCacheSchein> Scheine { get; } = new List<AccountingDataCacheSchein>();
    }

    /// <summary>A Schein with the services chosen for its invoice.</summary>
    public class AccountingDataCacheSchein
    {
        public Schein Schein { get; set; }
        public List<Leistung> Leistungen { get; } = new List<Leistung>();
        public List<long> LeistungIds { get { return Leistungen.ConvertAll(p => p.LeistungId); } }
        /// <summary>How the Schein's invoice is made (a private, IGeL or BG Schein's setting; else an invoice).</summary>
        public RechnungsStellung RechnungsStellung
        {
            get
            {
                if (Schein is PrivatSchein) return ((PrivatSchein)Schein).RechnungsStellung;
                if (Schein is IGELSchein) return ((IGELSchein)Schein).RechnungsStellung;
                if (Schein is BGSchein) return ((BGSchein)Schein).RechnungsStellung;
                return RechnungsStellung.Rechnung;
            }
        }
    }

    /// <summary>A Schein the run found an error on.</summary>
    [Serializable]
    public class ScheinWithError
    {
        public ScheinWithError()
        {
        }

        public ScheinWithError(Schein schein, AccountingScheinErrorType errorType)
        {
            Schein = schein;
            ErrorType = errorType;
        }

        public Schein Schein { get; set; }
        public ErrorMessage Error { get; set; }
        public AccountingScheinErrorType ErrorType { get; set; }
    }

    /// <summary>What the private accounting check found wrong with a Schein (stored as an int).</summary>
    public enum AccountingScheinErrorType
    {
        None = 0
    }

    /// <summary>A Schein the run has an advice for.</summary>
    [Serializable]
    public class ScheinWithAdvice
    {
        public ScheinWithAdvice()
        {
        }

        public ScheinWithAdvice(Schein schein, string adviceMessage)
        {
            Schein = schein;
            AdviceMessage = adviceMessage;
        }

        public Schein Schein { get; set; }
        public ErrorMessage Error { get; set; }
        public string AdviceMessage { get; set; }
    }
}
