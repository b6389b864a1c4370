/*
 * Builds a scanned-form control with a patient header, a stamp, free-text boxes, two radio
 * buttons, two check boxes and five diagnosis pickers grouped in one container. Construction runs
 * Initiate, turns on zoom and then lays out the controls. CreateFormularInstanceDescription reads
 * the ticked options and the diagnoses selected in that container and joins them into a one-line
 * summary. AllocateVandgBack swaps the designer background for another image when the given
 * container fulfils Vaendg.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Forms.UI;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms
{
    [ToolboxItem(false)]
    public class KHEinweisungControl : FormularControl
    {
        /// <summary>
        /// This constructor leaves FulfillsVaendg and UsePrivateHeader at their defaults, so the
        /// patient header gets those defaults when InitializeComponent copies them.
        /// </summary>
        public KHEinweisungControl()
        {
            Initiate();
            IsZoomable = true;
            InitializeComponent();
        }

        /// <summary>
        /// The two flags are set before InitializeComponent because that method copies them into
        /// patientHeader once; setting them later would not reach the header.
        /// </summary>
        internal KHEinweisungControl(bool fulfillsVaendg, bool usePrivateHeader)
        {
            FulfillsVaendg = fulfillsVaendg;
            UsePrivateHeader = usePrivateHeader;

            Initiate();
            IsZoomable = true;
            InitializeComponent();
        }

        #region FormularControl methods
        /// <summary>
        /// The summary starts with "KH:", adds one fragment per ticked option and then "Dia:" with
        /// each selected diagnosis text, each followed by a comma. For example, with Notfall and
        /// Unfall ticked and one diagnosis "X", the builder holds "KH: Notfall, Unfall /
        /// Unfallfolgen, Dia: X," and the trim returns "KH: Notfall, Unfall / Unfallfolgen, Dia:
        /// X".
        /// </summary>
        internal override string CreateFormularInstanceDescription()
        {
            StringBuilder fiTextBuilder = new StringBuilder();

            fiTextBuilder.Append("KH");
            fiTextBuilder.Append(":");

            if (customRadioButtonBelegarzt.Checked)
            {
                fiTextBuilder.Append(" Belegarztbehandlung,");
            }
            if (customRadioButtonNotfall.Checked)
            {
                fiTextBuilder.Append(" Notfall,");
            }
            if (customCheckBoxUnfall.Checked)
            {
                fiTextBuilder.Append(" Unfall / Unfallfolgen,");
            }
            if (customCheckBoxBVG.Checked)
            {
                fiTextBuilder.Append(" Versorgungsleiden (BVG),");
            }

            // The "Dia:" label is written only when the collection is non-null and has at least
            // one entry.
            if (diagnosisSelections.SelectedDiagnoses != null && diagnosisSelections.SelectedDiagnoses.Count > 0)
            {
                fiTextBuilder.Append(" Dia");
                fiTextBuilder.Append(":");

                foreach (FormDiagnosis fd in diagnosisSelections.SelectedDiagnoses.Values)
                {
                    fiTextBuilder.AppendFormat(" {0},", fd.DiagnosisText);
                }
            }

            // Trim removes the trailing comma and spaces; with nothing selected the result is just
            // "KH:", because the colon is not a trimmed character.
            return fiTextBuilder.ToString().Trim(new char[] { ',', ' ' });
        }

        /// <summary>
        /// The base handling runs first, and the background is replaced only for a non-null
        /// container that fulfils Vaendg; otherwise it stays as set by the base or the designer.
        /// </summary>
        protected internal override void AllocateVandgBack(Beo.Forms.FormularContainer fc)
        {
            base.AllocateVandgBack(fc);
            if (fc == null || !fc.FulfilsVaendg) return;

            BackgroundImage = SR.VANDG_KHEinweisung;
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltip, which was created with that
            // container.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KHEinweisungControl));
            this.labelSurgeryStamp = new Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp();
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.customTextBoxFinding1 = new System.Windows.Forms.TextBox();
            this.customTextBoxFinding2 = new System.Windows.Forms.TextBox();
            this.customTextBoxFinding3 = new System.Windows.Forms.TextBox();
            this.customTextBoxFinding4 = new System.Windows.Forms.TextBox();
            this.customTextBoxMeasure1 = new System.Windows.Forms.TextBox();
            this.customTextBoxMeasure2 = new System.Windows.Forms.TextBox();
            this.customTextBoxMeasure3 = new System.Windows.Forms.TextBox();
            this.customTextBoxAdvice2 = new System.Windows.Forms.TextBox();
            this.customTextBoxGivenStatement2 = new System.Windows.Forms.TextBox();
            this.customTextBoxAdvice1 = new System.Windows.Forms.TextBox();
            this.customTextBoxGivenStatement1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customRadioButtonNotfall = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customRadioButtonBelegarzt = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customCheckBoxBVG = new Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox();
            this.customCheckBoxUnfall = new Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox();
            this.diagnosisSelection1 = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection();
            this.diagnosisSelection2 = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection();
            this.diagnosisSelection3 = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection();
            this.diagnosisSelection4 = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection();
            this.diagnosisSelection5 = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection();
            this.customTextBoxHospitals = new System.Windows.Forms.TextBox();
            this.diagnosisSelections = new Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelections();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.diagnosisSelections.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSurgeryStamp
            // 
            resources.ApplyResources(this.labelSurgeryStamp, "labelSurgeryStamp");
            this.labelSurgeryStamp.Name = "labelSurgeryStamp";
            this.toolTip.SetToolTip(this.labelSurgeryStamp, resources.GetString("labelSurgeryStamp.ToolTip"));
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
            // customTextBoxFinding1
            // 
            resources.ApplyResources(this.customTextBoxFinding1, "customTextBoxFinding1");
            this.customTextBoxFinding1.Name = "customTextBoxFinding1";
            this.toolTip.SetToolTip(this.customTextBoxFinding1, resources.GetString("customTextBoxFinding1.ToolTip"));
            // 
            // customTextBoxFinding2
            // 
            resources.ApplyResources(this.customTextBoxFinding2, "customTextBoxFinding2");
            this.customTextBoxFinding2.Name = "customTextBoxFinding2";
            this.toolTip.SetToolTip(this.customTextBoxFinding2, resources.GetString("customTextBoxFinding2.ToolTip"));
            // 
            // customTextBoxFinding3
            // 
            resources.ApplyResources(this.customTextBoxFinding3, "customTextBoxFinding3");
            this.customTextBoxFinding3.Name = "customTextBoxFinding3";
            this.toolTip.SetToolTip(this.customTextBoxFinding3, resources.GetString("customTextBoxFinding3.ToolTip"));
            // 
            // customTextBoxFinding4
            // 
            resources.ApplyResources(this.customTextBoxFinding4, "customTextBoxFinding4");
            this.customTextBoxFinding4.Name = "customTextBoxFinding4";
            this.toolTip.SetToolTip(this.customTextBoxFinding4, resources.GetString("customTextBoxFinding4.ToolTip"));
            // 
            // customTextBoxMeasure1
            // 
            resources.ApplyResources(this.customTextBoxMeasure1, "customTextBoxMeasure1");
            this.customTextBoxMeasure1.Name = "customTextBoxMeasure1";
            this.toolTip.SetToolTip(this.customTextBoxMeasure1, resources.GetString("customTextBoxMeasure1.ToolTip"));
            // 
            // customTextBoxMeasure2
            // 
            resources.ApplyResources(this.customTextBoxMeasure2, "customTextBoxMeasure2");
            this.customTextBoxMeasure2.Name = "customTextBoxMeasure2";
            this.toolTip.SetToolTip(this.customTextBoxMeasure2, resources.GetString("customTextBoxMeasure2.ToolTip"));
            // 
            // customTextBoxMeasure3
            // 
            resources.ApplyResources(this.customTextBoxMeasure3, "customTextBoxMeasure3");
            this.customTextBoxMeasure3.Name = "customTextBoxMeasure3";
            this.toolTip.SetToolTip(this.customTextBoxMeasure3, resources.GetString("customTextBoxMeasure3.ToolTip"));
            // 
            // customTextBoxAdvice2
            // 
            resources.ApplyResources(this.customTextBoxAdvice2, "customTextBoxAdvice2");
            this.customTextBoxAdvice2.Name = "customTextBoxAdvice2";
            this.toolTip.SetToolTip(this.customTextBoxAdvice2, resources.GetString("customTextBoxAdvice2.ToolTip"));
            // 
            // customTextBoxGivenStatement2
            // 
            resources.ApplyResources(this.customTextBoxGivenStatement2, "customTextBoxGivenStatement2");
            this.customTextBoxGivenStatement2.Name = "customTextBoxGivenStatement2";
            this.toolTip.SetToolTip(this.customTextBoxGivenStatement2, resources.GetString("customTextBoxGivenStatement2.ToolTip"));
            // 
            // customTextBoxAdvice1
            // 
            resources.ApplyResources(this.customTextBoxAdvice1, "customTextBoxAdvice1");
            this.customTextBoxAdvice1.Name = "customTextBoxAdvice1";
            this.toolTip.SetToolTip(this.customTextBoxAdvice1, resources.GetString("customTextBoxAdvice1.ToolTip"));
            // 
            // customTextBoxGivenStatement1
            // 
            resources.ApplyResources(this.customTextBoxGivenStatement1, "customTextBoxGivenStatement1");
            this.customTextBoxGivenStatement1.Name = "customTextBoxGivenStatement1";
            this.toolTip.SetToolTip(this.customTextBoxGivenStatement1, resources.GetString("customTextBoxGivenStatement1.ToolTip"));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.customRadioButtonNotfall);
            this.panel1.Controls.Add(this.customRadioButtonBelegarzt);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // customRadioButtonNotfall
            // 
            this.customRadioButtonNotfall.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonNotfall, "customRadioButtonNotfall");
            this.customRadioButtonNotfall.IsStandard = false;
            this.customRadioButtonNotfall.Name = "customRadioButtonNotfall";
            this.customRadioButtonNotfall.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonNotfall, resources.GetString("customRadioButtonNotfall.ToolTip"));
            this.customRadioButtonNotfall.ToolTipText = "";
            this.customRadioButtonNotfall.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonBelegarzt
            // 
            this.customRadioButtonBelegarzt.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonBelegarzt, "customRadioButtonBelegarzt");
            this.customRadioButtonBelegarzt.IsStandard = false;
            this.customRadioButtonBelegarzt.Name = "customRadioButtonBelegarzt";
            this.customRadioButtonBelegarzt.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonBelegarzt, resources.GetString("customRadioButtonBelegarzt.ToolTip"));
            this.customRadioButtonBelegarzt.ToolTipText = "";
            this.customRadioButtonBelegarzt.UseVisualStyleBackColor = true;
            // 
            // customCheckBoxBVG
            // 
            this.customCheckBoxBVG.CheckedStateText = "X";
            resources.ApplyResources(this.customCheckBoxBVG, "customCheckBoxBVG");
            this.customCheckBoxBVG.Name = "customCheckBoxBVG";
            this.toolTip.SetToolTip(this.customCheckBoxBVG, resources.GetString("customCheckBoxBVG.ToolTip"));
            this.customCheckBoxBVG.ToolTipText = "";
            this.customCheckBoxBVG.UseVisualStyleBackColor = true;
            // 
            // customCheckBoxUnfall
            // 
            this.customCheckBoxUnfall.CheckedStateText = "X";
            resources.ApplyResources(this.customCheckBoxUnfall, "customCheckBoxUnfall");
            this.customCheckBoxUnfall.Name = "customCheckBoxUnfall";
            this.toolTip.SetToolTip(this.customCheckBoxUnfall, resources.GetString("customCheckBoxUnfall.ToolTip"));
            this.customCheckBoxUnfall.ToolTipText = "";
            this.customCheckBoxUnfall.UseVisualStyleBackColor = true;
            // 
            // diagnosisSelection1
            // 
            resources.ApplyResources(this.diagnosisSelection1, "diagnosisSelection1");
            this.diagnosisSelection1.Name = "diagnosisSelection1";
            this.diagnosisSelection1.SelectedDiagnosis = null;
            this.diagnosisSelection1.ToolTipText = "Diagnosenauswahl";
            // 
            // diagnosisSelection2
            // 
            resources.ApplyResources(this.diagnosisSelection2, "diagnosisSelection2");
            this.diagnosisSelection2.Name = "diagnosisSelection2";
            this.diagnosisSelection2.SelectedDiagnosis = null;
            this.diagnosisSelection2.ToolTipText = "Diagnosenauswahl";
            // 
            // diagnosisSelection3
            // 
            resources.ApplyResources(this.diagnosisSelection3, "diagnosisSelection3");
            this.diagnosisSelection3.Name = "diagnosisSelection3";
            this.diagnosisSelection3.SelectedDiagnosis = null;
            this.diagnosisSelection3.ToolTipText = "Diagnosenauswahl";
            // 
            // diagnosisSelection4
            // 
            resources.ApplyResources(this.diagnosisSelection4, "diagnosisSelection4");
            this.diagnosisSelection4.Name = "diagnosisSelection4";
            this.diagnosisSelection4.SelectedDiagnosis = null;
            this.diagnosisSelection4.ToolTipText = "Diagnosenauswahl";
            // 
            // diagnosisSelection5
            // 
            resources.ApplyResources(this.diagnosisSelection5, "diagnosisSelection5");
            this.diagnosisSelection5.Name = "diagnosisSelection5";
            this.diagnosisSelection5.SelectedDiagnosis = null;
            this.diagnosisSelection5.ToolTipText = "Diagnosenauswahl";
            // 
            // customTextBoxHospitals
            // 
            resources.ApplyResources(this.customTextBoxHospitals, "customTextBoxHospitals");
            this.customTextBoxHospitals.Name = "customTextBoxHospitals";
            this.toolTip.SetToolTip(this.customTextBoxHospitals, resources.GetString("customTextBoxHospitals.ToolTip"));
            // 
            // diagnosisSelections
            // 
            this.diagnosisSelections.BackColor = System.Drawing.Color.Transparent;
            this.diagnosisSelections.Controls.Add(this.diagnosisSelection4);
            this.diagnosisSelections.Controls.Add(this.diagnosisSelection1);
            this.diagnosisSelections.Controls.Add(this.diagnosisSelection2);
            this.diagnosisSelections.Controls.Add(this.diagnosisSelection5);
            this.diagnosisSelections.Controls.Add(this.diagnosisSelection3);
            resources.ApplyResources(this.diagnosisSelections, "diagnosisSelections");
            this.diagnosisSelections.Name = "diagnosisSelections";
            // 
            // KHEinweisungControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.Forms.Properties.Resources.m002_scanExtern_592x840;
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Controls.Add(this.diagnosisSelections);
            this.Controls.Add(this.customTextBoxHospitals);
            this.Controls.Add(this.customCheckBoxBVG);
            this.Controls.Add(this.customCheckBoxUnfall);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.customTextBoxGivenStatement1);
            this.Controls.Add(this.customTextBoxAdvice1);
            this.Controls.Add(this.customTextBoxGivenStatement2);
            this.Controls.Add(this.customTextBoxAdvice2);
            this.Controls.Add(this.customTextBoxMeasure3);
            this.Controls.Add(this.customTextBoxMeasure2);
            this.Controls.Add(this.customTextBoxMeasure1);
            this.Controls.Add(this.customTextBoxFinding4);
            this.Controls.Add(this.customTextBoxFinding3);
            this.Controls.Add(this.customTextBoxFinding2);
            this.Controls.Add(this.customTextBoxFinding1);
            this.Controls.Add(this.labelSurgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Name = "KHEinweisungControl";
            this.panel1.ResumeLayout(false);
            this.diagnosisSelections.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// This container owns the tooltip, so its lifetime is tied to this control's Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp labelSurgeryStamp;
        private Dorrezo.Evlerio.Module.Forms.UI.PatientHeader patientHeader;
        private System.Windows.Forms.TextBox customTextBoxFinding1;
        private System.Windows.Forms.TextBox customTextBoxFinding2;
        private System.Windows.Forms.TextBox customTextBoxFinding3;
        private System.Windows.Forms.TextBox customTextBoxFinding4;
        private System.Windows.Forms.TextBox customTextBoxMeasure1;
        private System.Windows.Forms.TextBox customTextBoxMeasure2;
        private System.Windows.Forms.TextBox customTextBoxMeasure3;
        private System.Windows.Forms.TextBox customTextBoxAdvice2;
        private System.Windows.Forms.TextBox customTextBoxGivenStatement2;
        private System.Windows.Forms.TextBox customTextBoxAdvice1;
        private System.Windows.Forms.TextBox customTextBoxGivenStatement1;
        private System.Windows.Forms.Panel panel1;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox customCheckBoxBVG;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox customCheckBoxUnfall;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonNotfall;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonBelegarzt;
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection diagnosisSelection1;
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection diagnosisSelection2;
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection diagnosisSelection3;
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection diagnosisSelection4;
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelection diagnosisSelection5;
        private System.Windows.Forms.TextBox customTextBoxHospitals;
        /// <summary>
        /// This is the parent of the five diagnosis pickers; its SelectedDiagnoses feed the
        /// description text.
        /// </summary>
        private Dorrezo.Evlerio.Module.Forms.UI.DiagnosisSelections diagnosisSelections;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// This panel is handed to patientHeader as its BorderSetterControl.
        /// </summary>
        private System.Windows.Forms.Panel panelPatientHeaderBorderSetter;
    }
}
