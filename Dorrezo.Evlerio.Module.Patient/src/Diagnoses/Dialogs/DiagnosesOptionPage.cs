/*
 * A page of the options dialog that shows the diagnosis settings in DiagnosesOptions as check
 * boxes. InitializePage loads the settings into the boxes and ApplyChanges writes them back. The
 * Morbi group depends on ShowMorbi: it is hidden when ShowMorbi returns false, and its value is
 * then neither loaded nor saved.
 */
using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DiagnosesOptionPage : OptionPage
    {
        public DiagnosesOptionPage()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Hides only the Morbi group; the other boxes are always shown.
            if (!ShowMorbi())
            {
                groupBoxMorbi.Visible = false;
            }
        }

        protected override void InitializePage()
        {
            base.InitializePage();

            // Skipped when the feature is off, so the hidden box keeps its default value.
            if (ShowMorbi())
            {
                checkBoxMorbi.Checked = DiagnosesOptions.Morbi;
            }

            cb_AmbulatoryTreatment.Checked = DiagnosesOptions.AmbulatoryTreatment;
            cb_Transfer.Checked = DiagnosesOptions.Tranfer;
            cb_VoucherMedicalTreatment.Checked = DiagnosesOptions.VoucherMedicalTreatment;
            cb_Emergency.Checked = DiagnosesOptions.Emergency;
            cb_Private.Checked = DiagnosesOptions.Private;
            cb_BG.Checked = DiagnosesOptions.BG;
            cb_ShowDiagnosisTextsOnForms.Checked = DiagnosesOptions.ShowDiagnosisTextsOnForms;
            cb_PreferOwnTexts.Checked = DiagnosesOptions.PreferOwnDiagnosisTextsOnForms;
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // Writing only when shown keeps a hidden, unloaded box from overwriting the stored
            // Morbi value.
            if (ShowMorbi())
            {
                DiagnosesOptions.Morbi = checkBoxMorbi.Checked;
            }

            DiagnosesOptions.AmbulatoryTreatment = cb_AmbulatoryTreatment.Checked;
            DiagnosesOptions.Tranfer = cb_Transfer.Checked;
            DiagnosesOptions.VoucherMedicalTreatment = cb_VoucherMedicalTreatment.Checked;
            DiagnosesOptions.Emergency = cb_Emergency.Checked;
            DiagnosesOptions.Private = cb_Private.Checked;
            DiagnosesOptions.BG = cb_BG.Checked;
            DiagnosesOptions.ShowDiagnosisTextsOnForms = cb_ShowDiagnosisTextsOnForms.Checked; 
            DiagnosesOptions.PreferOwnDiagnosisTextsOnForms = cb_PreferOwnTexts.Checked;
        }

        private bool ShowMorbi()
        {
            // True only when the license grants ShowMorbiRsa and the app setting "ShowMorbiRsa",
            // which defaults to "true", equals "true" in any letter case. It is checked again on
            // each call.
            return (
                       AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.ShowMorbiRsa)
                       &&
                       AppRuntime.GetAppSetting("ShowMorbiRsa", "true").Equals("true",
                                                                               StringComparison.
                                                                                   InvariantCultureIgnoreCase));
        }
    }
}
