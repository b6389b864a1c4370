/*
 * Builds the WinForms form for a green prescription: a surgery stamp, a patient header with its
 * border panel, and a medication area with three selection boxes, all placed from embedded
 * resources. Both constructors run the same steps; the internal one first stores the Vaendg and
 * private-header flags so that InitializeComponent can pass them to the patient header. When the
 * control is placed in a Formular that has instance data, OnParentChanged sends the stored
 * creation date through the same handler as the creation-date event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Forms.UI;


namespace Dorrezo.Evlerio.Module.Forms
{
    /// <summary>
    /// Formularkomponente für das grüne Rezept.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class GruenRezeptControl : FormularControl
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public GruenRezeptControl()
        {
            Initiate();
            this.IsZoomable = true;
            InitializeComponent();
            this.CreationDateChanged += new EventHandler<PatientHeader.CreationDateChangedEventArgs>(this.GruenRezeptControl_CreationDateChanged);
            // medicamentSelections is only created inside InitializeComponent, so this call must
            // come after it or it would hit a null field.
            medicamentSelections.InitMedicationSearch();
        }


        internal GruenRezeptControl(Boolean fulfillsVaendg, Boolean usePrivateHeader)
        {
            // These flags must be set before InitializeComponent, which copies them into the new
            // patient header; setting them later would leave the header with its defaults.
            this.FulfillsVaendg = fulfillsVaendg;
            this.UsePrivateHeader = usePrivateHeader;
            Initiate();
            this.IsZoomable = true;
            InitializeComponent();
            this.CreationDateChanged += new EventHandler<PatientHeader.CreationDateChangedEventArgs>(this.GruenRezeptControl_CreationDateChanged);
            medicamentSelections.InitMedicationSearch();
        }


        private void GruenRezeptControl_CreationDateChanged(Object sender, PatientHeader.CreationDateChangedEventArgs e)
        {
            // Without a patient there is nothing to check, so the date is ignored.
            if (this.patient == null)
            {
                return;
            }

            // If the event carries no date, the current time is used; otherwise the stored date
            // wins, e.g. a reopened form keeps its original creation date.
            DateTime date = DateTime.Now;
            if (e.CreationDate.HasValue)
            {
                date = e.CreationDate.Value;
            }

            if (this.kvk != null)
                if (this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil.HasValue)
                {
                    DateTime da = (DateTime)this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil;
                }
                else
                {
                    DateTime endExemption = DateTime.MinValue;
                }
            else
            {
                DateTime endExemption = DateTime.MinValue;
            }
        }


        /// <summary>
        /// Überschreibt die Methode OnParentChanged des Elternelements (Panel), damit bei dem Befüllen des 
        /// Formulars das grüne Rezept die ENV_CREATION_DATE nimmt anstatt die aktuelle Zeit
        /// </summary>
        /// <param name="e">Daten dieses Aufrufes</param>
        protected override void OnParentChanged(EventArgs e)
        { 
            // The base call runs first, so the base class handles the new parent even when this
            // method returns early.
            base.OnParentChanged(e);
            if (this.patient == null)
            {
                return;
            }

            // Only a Formular parent with instance data can supply a stored date; any other
            // parent, or none after removal, ends here.
            Formular f = this.Parent as Formular;
            if (f == null || f.FormularInstanceData == null)
            {
                return;
            }

            this.GruenRezeptControl_CreationDateChanged(this, new PatientHeader.CreationDateChangedEventArgs(f.FormularInstanceData.CreationDate));
        }


        /// <summary>
        /// Erzeugt eine Beschreibung für die Formularinstanz, die der Anwender dann in der Formulardokumentenverwaltung
        /// sieht
        /// </summary>
        internal override string CreateFormularInstanceDescription()
        {
            // Example: with selections "A" and "B" the loop builds "Name: A, B," and TrimEnd gives
            // "Name: A, B"; with no selections the result is "Name:", because TrimEnd does not
            // remove the colon.
            string res = string.Format("{0}:", FormularTemplateName.GreenPrescription);
            for (int i = 0; i < this.medicamentSelections.Count; i++)
            {
                MedicamentSelection m = this.medicamentSelections[i];
                res = string.Format("{0} {1},", res, m.GetPhamaceuticalVisualizationString());
            }

            return res.TrimEnd(',', ' ');
        }


        /// <summary>
        /// Lässt das Formular ggf. das VÄndG Hintergrundbild zeigen.
        /// </summary>
        /// <param name="fc">Formularhüllenobjekt</param>
        protected internal override void AllocateVandgBack(FormularContainer fc)
        {
            base.AllocateVandgBack(fc);
            // Without a container, or when it does not fulfil Vaendg, the background is left as
            // the base call and InitializeComponent set it.
            if (fc == null || !fc.FulfilsVaendg)
            {
                return;
            }
            this.BackgroundImage = SR.VANDG_Gruenes_Rezept;
        }


        #region System-Komponenten von GruenRezeptControl
        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        ///<summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GruenRezeptControl));
            this.surgeryStamp = new Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp();
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.medicamentSelections = new Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelections();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // surgeryStamp
            // 
            resources.ApplyResources(this.surgeryStamp, "surgeryStamp");
            this.surgeryStamp.Name = "surgeryStamp";
            this.toolTip.SetToolTip(this.surgeryStamp, resources.GetString("surgeryStamp.ToolTip"));
            // 
            // patientHeader
            // 
            this.patientHeader.BackColor = System.Drawing.Color.Transparent;
            this.patientHeader.BorderSetterControl = this.panelPatientHeaderBorderSetter;
            this.patientHeader.DeviationDownPx = 0;
            this.patientHeader.DeviationRightPx = 0;
            resources.ApplyResources(this.patientHeader, "patientHeader");
            this.patientHeader.Name = "patientHeader";
            this.toolTip.SetToolTip(this.patientHeader, resources.GetString("patientHeader.ToolTip"));
            this.patientHeader.UseAlternativePatientData = true;
            // 
            // panelPatientHeaderBorderSetter
            // 
            this.panelPatientHeaderBorderSetter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelPatientHeaderBorderSetter, "panelPatientHeaderBorderSetter");
            this.panelPatientHeaderBorderSetter.Name = "panelPatientHeaderBorderSetter";
            // 
            // medicamentSelections
            // 
            this.medicamentSelections.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.medicamentSelections, "medicamentSelections");
            this.medicamentSelections.Name = "medicamentSelections";
            this.medicamentSelections.SelectionBoxCount = 3;
            this.medicamentSelections.ShowAmountInput = true;
            this.medicamentSelections.ShowAutIdems = false;
            this.toolTip.SetToolTip(this.medicamentSelections, resources.GetString("medicamentSelections.ToolTip"));
            // 
            // GruenRezeptControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.Forms.Properties.Resources.m016_592x420Green;
            this.Controls.Add(this.surgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Controls.Add(this.medicamentSelections);
            this.Name = "GruenRezeptControl";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the tool tip, so Dispose releases it through this container; the child controls are
        /// released through the Controls collection by the base Dispose.
        /// </summary>
        private IContainer components;
        private SurgeryStamp surgeryStamp;
        private PatientHeader patientHeader;
        private MedicamentSelections medicamentSelections;
        private ToolTip toolTip;
        private Panel panelPatientHeaderBorderSetter;
        #endregion
    }
}
