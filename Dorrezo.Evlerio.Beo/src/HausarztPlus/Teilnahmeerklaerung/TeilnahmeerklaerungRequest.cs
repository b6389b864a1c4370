using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung
{
    /// <summary>
    /// Participation declarations to send to the contract core, one package per contract partner.
    /// </summary>
    [Serializable]
    public class TeilnahmeerklaerungRequest
    {
        public Teilnahmeerklaerung[] Teilnahmeerklaerungen { get; set; }
    }

    /// <summary>
    /// Outcome of sending participation declarations: the result of each package, or the message
    /// that stopped the sending.
    /// </summary>
    [Serializable]
    public class TeilnahmeerklaerungResult
    {
        public TeilnahmeerklaerungRequestResult[] RequestResults { get; set; }
        public bool Successful { get; set; }
        public string Exception { get; set; }
    }
}

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung
{
    using System.Collections.Generic;

    /// <summary>
    /// One package of declarations: the contract, the partner (VPID, BSNR, LANR) and its patients.
    /// </summary>
    [Serializable]
    public class Teilnahmeerklaerung
    {
        public Vertragsidentifikator VertragsIdentifikator { get; set; }
        public string VPID { get; set; }
        public string BSNR { get; set; }
        public string LANR { get; set; }
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public bool Testuebermittlung { get; set; }
        public List<TeilnahmeerklaerungPatient> Teilnahmeerklaerungen { get; set; } = new List<TeilnahmeerklaerungPatient>();
    }

    /// <summary>
    /// The declaration of one patient: personal and insurance data, a change of physician, the
    /// therapy (0 prescription, 1 therapy, 2 emergency, 3 prevention, 4 acute; negative for none),
    /// diagnoses and signed documents.
    /// </summary>
    [Serializable]
    public class TeilnahmeerklaerungPatient
    {
        public long PatientenId { get; set; }
        public long PatientRecordEntryId { get; set; }
        public long PatientParticipationId { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Geburtsdatum { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Geschlecht { get; set; }
        public string Strasse { get; set; }
        public string Hausnummer { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string KassenIk { get; set; }
        public string Versichertennummer { get; set; }
        public DateTime KopfDatum { get; set; }
        public string BSNR { get; set; }
        public string LANR { get; set; }
        public bool IstArztwechsel { get; set; }
        public string Arztwechselgrund { get; set; }
        public bool IstEinwilligungTelefonkontaktVorhanden { get; set; }
        /// <summary>The identifier of the participation statement form (read from the form's TE-ID field).</summary>
        public string TeilnahmeerklaerungIdentifikator { get; set; }
        public bool CheckForVERE { get; set; }
        public int TherapieVerfahren { get; set; } = -1;
        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis[] Diagnoses { get; set; }
        public TeilnahmeerklaerungDokument[] TEDocs { get; set; }
    }

    /// <summary>
    /// Result of one package: the errors of the check and of the participation, and the
    /// declaration id (TEID) the core gave each patient.
    /// </summary>
    [Serializable]
    public class TeilnahmeerklaerungRequestResult
    {
        public TeilnahmeerklaerungsFehler[] PruefungsFehler { get; set; }
        public TeilnahmeerklaerungsFehler[] TeilnahmeFehler { get; set; }
        public TeilnahmeErklaerungRequestResultPatient[] TeilnahmeTEID { get; set; }
    }

    /// <summary>An error the core reported for one patient.</summary>
    [Serializable]
    public class TeilnahmeerklaerungsFehler
    {
        public long? PatientId { get; set; }
        public long? PatientRecordEntryId { get; set; }
        public string FehlerText { get; set; }
    }

    /// <summary>The declaration id the core gave one patient's record entry.</summary>
    [Serializable]
    public class TeilnahmeErklaerungRequestResultPatient
    {
        public long PatientId { get; set; }
        public long PatientRecordId { get; set; }
        public string TEID { get; set; }
    }
}
