using System;
using System.Collections.Generic;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// A schein with what belongs to it: its card, practice fee, contract name, diagnoses, permanent diagnoses, services and the errors the rule check found.
    /// </summary>
    [Serializable]
    public class ScheinData
    {
        public ScheinData()
        {
            Diagnosis = new List<ScheinDiagnosis>();
            PermanentDiagnosis = new List<PermanentScheinDiagnosis>();
            Leistungen = new List<Leistung>();
            ScheinErrors = new List<ErrorMessage>();
            DiagnosisErrors = new List<ErrorMessage>();
            LeistungErrors = new List<ErrorMessage>();
        }

        public Schein Schein { get; set; }

        public KVK Kvk { get; set; }

        public PracticeFee PracticeFee { get; set; }

        public string ContractName { get; set; }

        public List<ScheinDiagnosis> Diagnosis { get; set; }

        public List<PermanentScheinDiagnosis> PermanentDiagnosis { get; set; }

        public List<Leistung> Leistungen { get; set; }

        public List<ErrorMessage> ScheinErrors { get; set; }

        public List<ErrorMessage> DiagnosisErrors { get; set; }

        public List<ErrorMessage> LeistungErrors { get; set; }
    }
}
