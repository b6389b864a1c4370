using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class PermanentScheinDiagnosis : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public PermanentScheinDiagnosis() { }

        /// <summary>A continuous diagnosis taken into a schein on a date, with the schein's own sureness, side and texts.</summary>
        public PermanentScheinDiagnosis(long permanentScheinDiagnosisId, PermanentDiagnosis permanentDiagnosis, long scheinId, DateTime date,
            DiagnosticSureness fk3674, SideLocalization fk3675, List<string> fk3676, List<string> fk3677, bool isAbrechnungsrelevant = true)
        {
            PermanentScheinDiagnosisId = permanentScheinDiagnosisId;
            PermanentDiagnosis = permanentDiagnosis;
            ScheinId = scheinId;
            Date = date;
            FK3674 = fk3674;
            FK3675 = fk3675;
            FK3676 = fk3676;
            FK3677 = fk3677;
            IsAbrechnungsrelevant = isAbrechnungsrelevant;
        }

        /// <summary>
        /// Checks the diagnosis rules of the permanent diagnosis's custom diagnosis (as CustomBase) with the
        /// schein's sureness (FK3674), as a permanent diagnosis; an empty list without one.
        /// </summary>
        public List<Dorrezo.Common.DataContainer.ErrorMessage> CheckDiagnosisRules(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
            DateTime date, long costCenterId, string identifyingName, bool useAkr)
        {
            if (PermanentDiagnosis == null || PermanentDiagnosis.CustomDiagnosis == null)
                return new List<Dorrezo.Common.DataContainer.ErrorMessage>();
            List<Dorrezo.Common.DataContainer.ErrorMessage> messages = PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase().CheckDiagnosisRules(FK3674, patient, date, costCenterId, identifyingName, useAkr, null, true);
            // Each message names the diagnosis it is about (025's Schein check).
            foreach (Dorrezo.Common.DataContainer.ErrorMessage message in messages)
                message.AdditionalInfos.Add(PermanentScheinDiagnosisId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return messages;
        }
        public System.DateTime Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness FK3674 { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK3675 { get; set; }
        public System.Collections.Generic.List<string> FK3676 { get; set; }
        public System.Collections.Generic.List<string> FK3677 { get; set; }
        public bool IsAbrechnungsrelevant { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis PermanentDiagnosis { get; set; }
        public long PermanentScheinDiagnosisId { get; set; }
        public long ScheinId { get; set; }

        /// <summary>
        /// The record-level detail ID is the PermanentScheinDiagnosisId.
        /// </summary>
        public override long IdDetail
        {
            get { return PermanentScheinDiagnosisId; }
            set { PermanentScheinDiagnosisId = value; }
        }

        // Always the ConstantScheinDiagnosis entry type; the setter ignores assigned values.
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get { return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.ConstantScheinDiagnosis; }
            set { }
        }

        /// <summary>
        /// ICD code of the permanent diagnosis with sureness and side letters, then its text.
        /// </summary>
        public override string ToPatientRecordString()
        {
            string text = PermanentDiagnosis == null || PermanentDiagnosis.CustomDiagnosis == null ? string.Empty : PermanentDiagnosis.CustomDiagnosis.CustomText;
            return (ToPatientRecordStringShort() + " " + text).Trim();
        }

        public override string ToPatientRecordStringShort()
        {
            string code = PermanentDiagnosis == null ? string.Empty : PermanentDiagnosis.FK3673;
            return (code + " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(FK3674) + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(FK3675)).Trim();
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
