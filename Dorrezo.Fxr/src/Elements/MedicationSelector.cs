using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;
using System;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Visually represents a medication selector box to the user of the application.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The medication selector allows a user to enter free texts or medication numbers
    /// sorrounded by parenthesis. Medication numbers could also be selected from
    /// a fly in window by the user.
    /// </para>
    /// <para>
    /// As soon as the user typed in a medication number or selected one with using the
    /// drug finder web application, the binding set to / Patient / Medication 
    /// writes the medication number to the additional properties.
    /// </para>
    /// <para>
    /// The maximum possible length of a medication number is 19 characters - inclusive the left and right parenthesis.
    /// </para>
    /// </remarks>
    public class MedicationSelector : StatefulFormElement<Medication>
    {
        #region Members
        private PartMedicationSelectorManager _Manager;
        private bool _Border;
        private int _MaxChars;
        private MedicationType _SelectorType = MedicationType.Medicament;
        /// <summary>
        /// The key keeps its existing spelling; BindingKey always returns this constant, so
        /// renaming it changes where every medication selector binds.
        /// </summary>
        internal const string _ConstantBindingKey = "/Patient/Mediacation";
        private string _DisplayType = String.Empty;

        /// <summary>
        /// This event will be raised whenever a package prescription asset should be requested
        /// </summary>
        public EventHandler<ValueArgs<string>> PackagePrescriptionRequested;
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationSelector"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public MedicationSelector(string id) : base(id)
        {
            // Sets the effective default to Text; the Medicament initialiser on the field is
            // overwritten here for every instance.
            SelectorType = MedicationType.Text;
        }
        #endregion

        #region Exposed members
        /// <summary>
        /// Gets a value indicating whether this instance has medication.
        /// </summary>
        /// <value><c>true</c> if this instance has medication; otherwise, <c>false</c>.</value>
        public bool HasMedication
        {
            // Null and the Medication.Empty instance both count as "no medication".
            get { return Medication != null && !Medication.Empty.Equals(Medication);}
        }

        /// <summary>
        /// Gets or sets the medication.
        /// </summary>
        /// <value>The medication.</value>
        public Medication Medication
        {
            get {  return State;  }
            set 
            {
                // State is stored first and the selector type is then derived from the same value,
                // so the two stay consistent after each assignment.
                State = value;
                // After Load a Form and decide whether the selected Patient or not
                ChangeSelectorTypeDependingOnMedication(value);
            }
        }

        private void ChangeSelectorTypeDependingOnMedication(Medication medication)
        {
            // A null medication resets the selector to Text mode; otherwise the mode follows the
            // medication's own type.
            SelectorType = (medication == null) ? MedicationType.Text : medication.Type;
        }

        /// <summary>
        /// Gets or sets the type of the selector currently shows.
        /// </summary>
        /// <value>The type of the selector.</value>
        public MedicationType SelectorType
        {
            get {  return _SelectorType;  }
            set {  _SelectorType = value;  }
        }

		/// <summary>
        /// Overridden id for backwards compatibility
        /// </summary>
        public override string BindingKey
        {
            get { return _ConstantBindingKey; }
            // The setter still writes the base key, but the getter ignores it and always returns
            // the constant.
            internal set { base.BindingKey = value; }
        }

        /// <summary>
        /// Tries to add <paramref name="medication"/>.
        /// </summary>
        /// <param name="medication">The medication to add.</param>
        /// <returns>
        /// <c>true</c> if succesfull, otherwise <c>false</c>.
        /// </returns>
        public bool TryToAddMedication(Medication medication)
        {
            // Null throws here; callers can no longer tell a missing medication from a failed add
            // by the return value.
            Guard.ArgumentNotNull(medication, "medication");
            if (medication.Type == MedicationType.DiGA)
            {
                // DiGA entries first try the selector for this element's Id and fall back to the
                // general add only if that fails; the result is true if either succeeded.
                bool diGASelectorFound = _Manager.TryToAddToSpecificSelector(medication, Id);
                if (!diGASelectorFound)
                {
                    diGASelectorFound = _Manager.TryToAddMedication(medication);
                }
                return diGASelectorFound;
            }
            
            // Throws a NullReferenceException when no part manager has been assigned yet, because
            // _Manager is only set through Manager.
            return _Manager.TryToAddMedication(medication);
        }
        /// <summary>
        /// Applies values
        /// </summary>
        /// <exception cref="ArgumentException">
        /// Could not safe value <paramref name="value"/> from Type Medication
        /// </exception>
        public override void Apply<T>(T value)
        {
            // Medication Value applies every time in MedicationSelector
            ThrowExceptionOnValueNotSupported(value);
            // The add runs before the base apply, and its result is ignored, so the base apply
            // happens even when no selector accepted the medication.
            TryToAddMedication(value as Medication);
            base.Apply(value);
        }

        /// <summary>
        /// Determines whether the specified medication can be applied.
        /// </summary>
        /// <param name="medication">The medication.</param>
        /// <returns>
        /// <c>true</c> if the specified medication can be applied; otherwise, <c>false</c>.
        /// </returns>
        public bool CanApplyMedication(Medication medication)
        {
            return _Manager.CanApplyMedication(medication);
        }

        internal PartMedicationSelectorManager Manager
        {
            get { return _Manager; }
            set { _Manager = value; }
        }
        #endregion

        #region New Exposed members
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MedicationSelector"/> has border.
        /// </summary>
        /// <value><c>true</c> if has border; otherwise, <c>false</c>.</value>
        public bool HasBorder
        {
            get
            {
                return _Border;
            }
            set
            {
                // Border and MaxChars go through the modification check; DisplayType does not.
                ThrowExeptionOnInvalidPropertyModification();
                _Border = value;
            }
        }

        /// <summary>
        /// Gets or sets the max chars.
        /// </summary>
        /// <value>The max chars.</value>
        public int MaxChars
        {
            get
            {
                return _MaxChars;
            }
            set
            {
                ThrowExeptionOnInvalidPropertyModification();
                _MaxChars = value;
            }
        }

        /// <summary>
        /// Gets or sets the display type, to determine things like "initial amount of medication number" behaviour.
        /// </summary>
        /// <value>The display type.</value>
        public string DisplayType
        {
            get
            {
                return _DisplayType;
            }
            set
            {
                _DisplayType = value;
            }
        }

        /// <summary>
        /// Requests the package prescription.
        /// </summary>
        /// <param name="value">The value.</param>
        public void RequestPackagePrescription(string value)
        {
            // Null or empty values raise no event.
            if (!String.IsNullOrEmpty(value))
            {
                OnPackagePrescriptionRequested(value);
            }
        }

        /// <summary>
        /// Called when [package prescription requested].
        /// </summary>
        /// <param name="value">The value.</param>
        protected virtual void OnPackagePrescriptionRequested(string value)
        {
            // Copying to a local keeps the null check and the call on the same delegate even if
            // the field changes between them.
            var packagePrescriptionRequested = PackagePrescriptionRequested;
            if (packagePrescriptionRequested != null)
                packagePrescriptionRequested(this, new ValueArgs<string>(this, value));
        }
        #region Overrides of StatefulFormElement<Medication>

        /// <summary>
        /// Returns the state of the FormElement as a string as it should be serialized.
        /// </summary>
        /// <returns>
        /// The <see cref="String"/>.
        /// </returns>
        protected override string GetStateAsString()
        {
            // A missing medication or one without display text serialises as an empty string
            // instead of the base representation.
            if (Medication.IsNull() || Medication.DisplayText.IsNullOrEmpty())
                return "";

            return base.GetStateAsString();
        }

        #endregion

        /// <summary>
        /// Determines whether this <see cref="MedicationSelector"/> is in medication mode.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is in medication mode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInMedicationMode()
        {
            // The four mode checks are exclusive: each compares SelectorType against a single
            // value, and any other type matches none of them.
            return SelectorType == MedicationType.Medicament;
        }

        /// <summary>
        /// Determines whether this <see cref="MedicationSelector"/> is in medication freetext mode.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is in medication freetext mode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInMedicationFreetextMode()
        {
            return SelectorType == MedicationType.Text;
        }

		/// <summary>
        /// Determines whether this <see cref="MedicationSelector"/> is in auxiliaries mode.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is in auxiliaries mode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInAuxiliariesMode()
        {
            return SelectorType == MedicationType.Auxiliary;
        }

        /// <summary>
        /// Determines whether this <see cref="MedicationSelector"/> is in auxiliaries freetext mode.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is in auxiliaries freetext mode; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInAuxiliariesFreetextMode()
        {
            return SelectorType == MedicationType.AuxiliaryFreetext;
        }
        #endregion
    }
}
