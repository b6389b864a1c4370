namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Diagnoses
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Elements;
    using Diagnosis = Dorrezo.Fxr.Elements.Diagnosis;

    /// <summary>
    /// Marshals form diagnoses 
    /// </summary>
    internal class FormDiagnosesMarshaller
    {
        // Prevent instantiation of this class as all methods are static.
        private FormDiagnosesMarshaller()
        {
        }

        /// <summary>
        /// Creates a list of fxr diagnoses for the given form diagnoses  
        /// </summary>
        /// <param name="beoDiagnoses">The form diagnoses.</param>
        /// <returns>The now created list of fxr diagnoses</returns>
        public static ReadOnlyCollection<Diagnosis> MarshallFormDiagnoses(ICollection<FormDiagnosis> beoDiagnoses)
        {
            // Null is rejected, but an empty collection is valid and yields an empty read-only
            // list, so callers never get null back.
            Guard.ArgumentNotNull(beoDiagnoses, "beoDiagnoses");

            List<Diagnosis> fxrDiagnoses = new List<Diagnosis>();
            if (beoDiagnoses.Count > 0)
            {
                foreach (FormDiagnosis beoDiagnosesItem in beoDiagnoses)
                {
                    // Output order follows the enumeration order of the input collection, one fxr
                    // diagnosis per form diagnosis.
                    fxrDiagnoses.Add(MarshallFormDiagnosis(beoDiagnosesItem));
                }
            }

            // Wrapping in ReadOnlyCollection keeps callers from adding or removing entries in the
            // returned list.
            return new ReadOnlyCollection<Diagnosis>(fxrDiagnoses);
        }

        /// <summary>
        /// Creates a fxr diagnosis for the given form diagnosis  
        /// </summary>
        /// <param name="beoDiagnosis">The form diagnoses.</param>
        /// <returns>The now created fxr diagnosis</returns>
        public static Diagnosis MarshallFormDiagnosis(FormDiagnosis beoDiagnosis)
        {
            Guard.ArgumentNotNull(beoDiagnosis, "beoDiagnosis");

            // The form diagnosis id is carried over as ScheinDiagnosisId, and Accountable becomes
            // IsAccountable; the other fields copy across by name.
            return new Diagnosis
            {
                ScheinDiagnosisId = beoDiagnosis.DiagnosisId,
                SideLocalization = beoDiagnosis.SideLocalization,
                IcdCode = beoDiagnosis.IcdCode,
                DiagnosisText = beoDiagnosis.DiagnosisText,
                DiagnosisSureness = beoDiagnosis.DiagnosisSureness,
                Date = beoDiagnosis.Date,
                IsPrimary = beoDiagnosis.IsPrimary,
                IsAccountable = beoDiagnosis.Accountable,
                IsContinuous = beoDiagnosis.IsContinuous
            };
        }
    }
}
