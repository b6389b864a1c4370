using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class ScheinDiagnosis : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public ScheinDiagnosis() { }

        /// <summary>A diagnosis of a schein visit; permanent marks a continuous diagnosis taken into the schein.</summary>
        public ScheinDiagnosis(long scheinDiagnosisId, DateTime? date, long patientVisitId, long userId, DiagnosticSureness fk6003,
            SideLocalization fk6004, List<string> fk6006, List<string> fk6008, bool permanent, CustomBase customDiagnosis,
            bool isAbrechnungsrelevant = true)
        {
            ScheinDiagnosisId = scheinDiagnosisId;
            Date = date;
            PatientVisitId = patientVisitId;
            UserId = userId;
            FK6003 = fk6003;
            FK6004 = fk6004;
            FK6006 = fk6006;
            FK6008 = fk6008;
            Permanent = permanent;
            CustomDiagnosis = customDiagnosis;
            IsAbrechnungsrelevant = isAbrechnungsrelevant;
        }

        /// <summary>
        /// Checks the diagnosis rules of the custom diagnosis (CustomBase.CheckDiagnosisRules) for
        /// the sureness, patient, treatment date, cost center and contract; an empty list without
        /// a custom diagnosis.
        /// </summary>
        public List<Dorrezo.Common.DataContainer.ErrorMessage> CheckDiagnosisRules(DiagnosticSureness sureness, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
            DateTime date, long costCenterId, string identifyingName, bool useAkr)
        {
            if (CustomDiagnosis == null)
                return new List<Dorrezo.Common.DataContainer.ErrorMessage>();
            List<Dorrezo.Common.DataContainer.ErrorMessage> messages = CustomDiagnosis.CheckDiagnosisRules(sureness, patient, date, costCenterId, identifyingName, useAkr);
            // Each message names the diagnosis it is about (025's Schein check, 017's error list).
            foreach (Dorrezo.Common.DataContainer.ErrorMessage message in messages)
                message.AdditionalInfos.Add(ScheinDiagnosisId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return messages;
        }
        public Dorrezo.Evlerio.Beo.Diagnoses.CustomBase CustomDiagnosis { get; set; }
        public System.DateTime? Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness FK6003 { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK6004 { get; set; }
        public System.Collections.Generic.List<string> FK6006 { get; set; }
        public System.Collections.Generic.List<string> FK6008 { get; set; }
        public bool IsAbrechnungsrelevant { get; set; }
        public long PatientVisitId { get; set; }
        public bool Permanent { get; set; }
        public long ScheinDiagnosisId { get; set; }
        public long UserId { get; set; }

        /// <summary>
        /// The record-level detail ID is the ScheinDiagnosisId.
        /// </summary>
        public override long IdDetail
        {
            get { return ScheinDiagnosisId; }
            set { ScheinDiagnosisId = value; }
        }

        // Always the Diagnosis entry type; the setter ignores assigned values.
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get { return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Diagnosis; }
            set { }
        }

        /// <summary>
        /// ICD code with sureness and side letters, then the diagnosis text.
        /// </summary>
        public override string ToPatientRecordString()
        {
            string text = CustomDiagnosis == null ? string.Empty : CustomDiagnosis.CustomText;
            return (ToPatientRecordStringShort() + " " + text).Trim();
        }

        public override string ToPatientRecordStringShort()
        {
            string code = CustomDiagnosis == null || CustomDiagnosis.Diagnosis == null ? string.Empty : CustomDiagnosis.Diagnosis.FK6001;
            return (code + " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(FK6003) + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(FK6004)).Trim();
        }

        public override bool IsModified { get { return false; } }

        public override bool Editable { get { return true; } }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
