/*
 * Event data carrying the FormDiagnosis that became selected; the constructor stores it without a
 * null check, so Diagnosis may be null.
 */
using System;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    public class SelectedDiagnosisChangedEventArgs : EventArgs
    {
        private FormDiagnosis _Diagnosis;

        public SelectedDiagnosisChangedEventArgs(FormDiagnosis selectedDiagnosis)
        {
            _Diagnosis = selectedDiagnosis;
        }

        public FormDiagnosis Diagnosis
        {
            get
            {
                return _Diagnosis;
            }
        }
    }
}
