namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.Reflection;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.Forms;
    using Dorrezo.Evlerio.Beo.Medication;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Security;
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Base of the controls that show one page of a formular (prescriptions, referrals, receipts).
    /// It is built from the page's control class name, takes the page's stored element values,
    /// hands patient, card and schein to its context sensitive subcontrols and forwards their
    /// events to the <see cref="Formular"/> view.
    /// </summary>
    [ToolboxItem(false)]
    public class FormularControl : ZoomableControl, IContextSensitiveControl
    {
        /// <summary>The patient the formular is written for; null until Initiate.</summary>
        protected Patient patient;
        /// <summary>The insurance card the formular uses; may stay null.</summary>
        protected KVK kvk;
        /// <summary>The schein (case) the formular belongs to; may stay null.</summary>
        protected Schein schein;

        private IUserManagementService _UserManagementService;

        /// <summary>Raised when the control asks to show its data on another formular template.</summary>
        public event EventHandler MappingRequested;

        /// <summary>Raised when the creation date of the formular's patient header changes.</summary>
        public event EventHandler<PatientHeader.CreationDateChangedEventArgs> CreationDateChanged;

        /// <summary>Raised when a medication selection of this page adds its search flyout.</summary>
        public event EventHandler<ControlEventArgs> MedicationSearchFlyoutAdded;

        /// <summary>Whether the formular follows the VAendg layout; set before InitializeComponent.</summary>
        public bool FulfillsVaendg { get; set; }

        /// <summary>Whether the patient header is the private one; set before InitializeComponent.</summary>
        public bool UsePrivateHeader { get; set; }

        /// <summary>The number of the sheet this page belongs to (front and back share it).</summary>
        public int SheetNumber { get; set; }

        /// <summary>The template name of the formular this page was built for.</summary>
        public string TemplateName { get; set; }

        /// <summary>The cost center selected in the client, or null.</summary>
        protected CostCenterBase CurrentCostCenter => this._UserManagementService?.GetSelectedCostCenter();

        /// <summary>
        /// Builds the control of a formular page: the type named by the page's control class name
        /// is created (with the VAendg and private header flags where it takes them), gets the
        /// page's size and stored element values and is initiated with patient, card and schein.
        /// </summary>
        public static FormularControl CreateFromPage(FormularPage page, bool fulfilsVaendg, Patient patient, KVK kvk, Schein schein, string formularTemplateName)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));

            Type controlType = GetControlType(page.ControlClassName);
            if (controlType == null || !typeof(FormularControl).IsAssignableFrom(controlType))
                throw new TypeLoadException(string.Format("The formular page control '{0}' is unknown.", page.ControlClassName));

            bool usePrivateHeader = string.Equals(formularTemplateName, FormularTemplateName.PrivatePrescription, StringComparison.Ordinal);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            ConstructorInfo flaggedCtor = controlType.GetConstructor(flags, null, new[] { typeof(bool), typeof(bool) }, null);

            FormularControl control = flaggedCtor != null
                ? (FormularControl)flaggedCtor.Invoke(new object[] { fulfilsVaendg, usePrivateHeader })
                : (FormularControl)Activator.CreateInstance(controlType, true);

            control.FulfillsVaendg = fulfilsVaendg;
            control.UsePrivateHeader = usePrivateHeader;
            control.TemplateName = formularTemplateName;
            if (!page.Size.IsEmpty)
                control.Size = page.Size;

            control.HookSubcontrolEvents(control);
            if (page.Elements != null)
                ApplyElements(page.Elements, control);

            // A page without an instance id has not been saved yet.
            control.Initiate(patient, kvk, schein, page.FormularInstancePageID == 0);
            return control;
        }

        /// <summary>
        /// Returns the paper kind the formular size is printed on.
        /// </summary>
        public static PaperKind GetPaperKindFromFormularSize(FormularSize formularSize)
        {
            switch (formularSize)
            {
                case FormularSize.A6:
                    return PaperKind.A6;
                case FormularSize.A5:
                    return PaperKind.A5;
                case FormularSize.A4:
                    return PaperKind.A4;
                default:
                    throw new FormularSizeNotFoundException();
            }
        }

        /// <summary>
        /// Sets the default values of the formular: keeps patient, card and schein and hands them on
        /// to every context sensitive subcontrol.
        /// </summary>
        public virtual void Initiate(Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            this.patient = patient;
            this.kvk = kvk;
            this.schein = schein;

            if (this._UserManagementService == null)
            {
                this._UserManagementService = ServiceManager.GetService<IUserManagementService>();
                if (this._UserManagementService != null)
                    this._UserManagementService.CostCenterSelectionChanged += this.OnCostCenterSelectionChanged;
            }

            InitiateSubcontrols(this, patient, kvk, schein, isNewFormular);
        }

        /// <summary>
        /// Hands a changed patient to the subcontrols of a formular that has not been saved yet.
        /// </summary>
        internal void InitiateContextSensitiveControls(Patient patient)
        {
            this.patient = patient;
            InitiateSubcontrols(this, patient, this.kvk, this.schein, true);
        }

        /// <summary>
        /// The short text describing the filled formular in lists; the base gives the template name.
        /// </summary>
        internal virtual string CreateFormularInstanceDescription()
        {
            return this.TemplateName ?? string.Empty;
        }

        /// <summary>
        /// Sets the VAendg background of the page; the controls with such a background override it.
        /// The base keeps the designer's background.
        /// </summary>
        protected internal virtual void AllocateVandgBack(FormularContainer fc)
        {
        }

        /// <summary>
        /// Raises <see cref="MappingRequested"/>.
        /// </summary>
        protected virtual void OnMappingRequested(object sender, MappingRequestedEventArgs e)
        {
            this.MappingRequested?.Invoke(sender, e);
        }

        /// <summary>
        /// Called when another cost center is selected: the patient headers read the user data
        /// (practice and doctor numbers) again.
        /// </summary>
        protected virtual void OnCostCenterSelectionChanged(object sender, EventArgs e)
        {
            foreach (Control found in this.Controls.Find("patientHeader", true))
                (found as PatientHeader)?.InitUserData();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && this._UserManagementService != null)
            {
                this._UserManagementService.CostCenterSelectionChanged -= this.OnCostCenterSelectionChanged;
                this._UserManagementService = null;
            }
            base.Dispose(disposing);
        }

        private static Type GetControlType(string controlClassName)
        {
            if (string.IsNullOrEmpty(controlClassName)) return null;
            Assembly assembly = typeof(FormularControl).Assembly;
            return assembly.GetType(controlClassName)
                ?? assembly.GetType(typeof(FormularControl).Namespace.Substring(0, typeof(FormularControl).Namespace.LastIndexOf('.')) + "." + controlClassName)
                ?? assembly.GetType(typeof(FormularControl).Namespace + "." + controlClassName);
        }

        private static void InitiateSubcontrols(Control parent, Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            foreach (Control child in parent.Controls)
            {
                IContextSensitiveControl sensitive = child as IContextSensitiveControl;
                if (sensitive != null)
                    sensitive.Initiate(patient, kvk, schein, isNewFormular);
                // A context sensitive control hands the values on to its own children.
                else
                    InitiateSubcontrols(child, patient, kvk, schein, isNewFormular);
            }
        }

        private void HookSubcontrolEvents(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is PatientHeader header)
                    header.CreationDateChanged += (s, e) => this.CreationDateChanged?.Invoke(this, e);
                if (child is MedicamentSelections selections)
                    selections.MedicationSearchFlyoutAdded += (s, e) => this.MedicationSearchFlyoutAdded?.Invoke(this, e);
                this.HookSubcontrolEvents(child);
            }
        }

        /// <summary>
        /// Shows the stored element values in the controls of the same name (the reverse of what
        /// the formular view reads back before saving).
        /// </summary>
        private static void ApplyElements(System.Collections.Generic.ICollection<FormularElement> elements, Control parent)
        {
            foreach (FormularElement element in elements)
            {
                Control[] found = parent.Controls.Find(element.Name, false);
                if (found.Length != 1) continue;
                Control control = found[0];
                try
                {
                    if (control is DiagnosisSelection diagnosisSelection)
                    {
                        if (!string.IsNullOrEmpty(element.SerializedData))
                            diagnosisSelection.SelectedDiagnosis = ContainerTools.DeserializeObjectFromXml<FormDiagnosis>(element.SerializedData);
                    }
                    else if (control is MedicamentSelection medicamentSelection)
                    {
                        if (!string.IsNullOrEmpty(element.SerializedData))
                            medicamentSelection.SelectedPharmaceuticalOccurence = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(element.SerializedData);
                    }
                    else if (control is DateTimePicker picker)
                    {
                        if (!string.IsNullOrEmpty(element.SerializedData))
                            picker.Value = ContainerTools.DeserializeObjectFromXml<DateTime>(element.SerializedData);
                    }
                    else if (control is CheckBox checkBox)
                        checkBox.Checked = !string.IsNullOrEmpty(element.Text);
                    else if (control is RadioButton radioButton)
                        radioButton.Checked = !string.IsNullOrEmpty(element.Text);
                    else if (element.Text != null && (control is TextBoxBase || control is Label || control is ComboBox))
                        control.Text = element.Text;
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning(string.Format("Restoring formular element '{0}' failed: '{1}'", element.Name, ex.Message));
                }

                if (element.ChildElements != null)
                    ApplyElements(element.ChildElements, control);
            }
        }
    }
}
