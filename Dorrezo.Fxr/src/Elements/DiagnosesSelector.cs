using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Lets the operator pick one diagnosis out of the patient's diagnoses. The selected diagnosis
    /// is the element's state; the diagnoses offered are its items. Selectors of one part share a
    /// part manager, which prints them and knows the selection of all of them.
    /// </summary>
    public class DiagnosesSelector : StatefulFormElement<Diagnosis>
    {
        private const string _ItemsPropertyName = "Items";

        private readonly List<Diagnosis> _Items = new List<Diagnosis>();
        private string _SelectorType = string.Empty;
        private bool _ShowDiagnosisTexts;

        /// <summary>
        /// Raised when the operator types a code that is not among the items and asks for it to be
        /// assigned to the patient.
        /// </summary>
        public event EventHandler<ValueArgs<string>> DiagnosisAssignmentRequested;

        public DiagnosesSelector(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Gets or sets the kind of selector (for example "AU…", "MultiUse…", "…WithoutDelimiter").
        /// </summary>
        public string SelectorType
        {
            get { return _SelectorType; }
            set { _SelectorType = value ?? string.Empty; }
        }

        public Diagnosis SelectedDiagnosis
        {
            get { return State; }
            set { State = value; }
        }

        public bool HasSelectedDiagnosis => !Diagnosis.IsEmptyDiagnosis(SelectedDiagnosis);

        /// <summary>
        /// Gets the diagnoses offered; the list is changed through AddDiagnosis and InitializeDiagnoses.
        /// </summary>
        public IList<Diagnosis> Items => _Items;

        public bool ShowDiagnosisTexts
        {
            get { return _ShowDiagnosisTexts; }
            set { _ShowDiagnosisTexts = value; }
        }

        internal PartDiagnosesSelectorManager Manager { get; set; }

        public void AddDiagnosis(Diagnosis diagnosis)
        {
            Guard.ArgumentNotNull(diagnosis, nameof(diagnosis));

            if (!_Items.Contains(diagnosis))
            {
                _Items.Add(diagnosis);
                OnPropertyChanged(_ItemsPropertyName);
            }
        }

        /// <summary>
        /// Offers the diagnoses with one of the given ICD codes (the codes to be given priority)
        /// first, each group in its former order.
        /// </summary>
        public void ApplyVorrangigeDiagnosenListe(IList<string> icdCodes)
        {
            Guard.ArgumentNotNull(icdCodes, nameof(icdCodes));

            List<Diagnosis> first = _Items.FindAll(d => d != null && icdCodes.Contains(d.IcdCode));
            if (first.Count == 0)
            {
                return;
            }
            List<Diagnosis> rest = _Items.FindAll(d => !first.Contains(d));
            _Items.Clear();
            _Items.AddRange(first);
            _Items.AddRange(rest);
            OnPropertyChanged(_ItemsPropertyName);
        }

        /// <summary>
        /// Replaces the offered diagnoses.
        /// </summary>
        public void InitializeDiagnoses(IList<Diagnosis> diagnoses)
        {
            Guard.ArgumentNotNull(diagnoses, nameof(diagnoses));

            _Items.Clear();
            _Items.AddRange(diagnoses);
            OnPropertyChanged(_ItemsPropertyName);
        }

        /// <summary>
        /// Gets the diagnoses selected in all selectors of this selector's part.
        /// </summary>
        public ICollection<Diagnosis> GetGlobalSelection()
        {
            if (Manager != null)
                return Manager.GetGlobalSelection();

            var selection = new List<Diagnosis>();
            if (SelectedDiagnosis != null)
                selection.Add(SelectedDiagnosis);
            return selection;
        }

        public void RequestDiagnosisAssignment(string icdCode)
        {
            if (!string.IsNullOrEmpty(icdCode))
                DiagnosisAssignmentRequested?.Invoke(this, new ValueArgs<string>(this, icdCode));
        }

        public override void Apply<T>(T value)
        {
            // A binding hands over the patient's diagnoses one by one.
            if (value is Diagnosis diagnosis)
                AddDiagnosis(diagnosis);
        }

        protected override string GetStateAsString()
        {
            return HasSelectedDiagnosis ? SelectedDiagnosis.IcdCode : string.Empty;
        }
    }
}
