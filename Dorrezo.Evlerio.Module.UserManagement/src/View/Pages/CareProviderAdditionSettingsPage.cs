/*
 * Shows a care provider's four practice-structure flags as checkboxes and its physician-letter and
 * attestation templates as combo boxes, and writes them back into a CareProviderData.
 * InitializePage picks the data object from the selected business object, copies the flags into
 * the checkboxes, and asks the HausarztPlus service to fill both combos with the stored names
 * preselected. SetCareProviderChanges later copies the checkbox states and selected template
 * Shorts into the data the caller passes by ref. Control changes reach the CareProviderEditPage
 * through LocalControlChanged, but only after OnVisibleChanged has set PageWasInitialized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Summary description for CareProviderAdditionSettingsPage.
    /// </summary>
    [ToolboxItem(false)]
    public class CareProviderAdditionSettingsPage : ViewPageUMBase
    {
        /// <summary>
        /// Source of the values shown by InitializePage. It is either the provider's Data or the
        /// raw data object, and SetCareProviderChanges never writes to it.
        /// </summary>
        private CareProviderData _CareProviderData;
        private CareProvider _CareProvider = null;
        private GroupBox _GroupBoxPraxisStructs;
        private Label _LabelStructInfo;
        private CheckBox _CheckBoxHasSupportForVERAH;
        private CheckBox _CheckBoxHasQualificationPsychoSomatik;
        private CheckBox _CheckBoxHasQualificationKleinChirurgie;
        private CheckBox _CheckBoxHasQualificationSonografie;
        private GroupBox groupBox1;
        private ComboBox _cmbPhysicianLetterTemplateFile;
        private Label label1;
        private ComboBox _cmbAttestationTemplateFile;
        private Label label2;

        public CareProviderAdditionSettingsPage()
        {
            InitializeComponent();
            // Key is the value under which pages are found in Pages, the same lookup
            // LocalControlChanged uses to reach the edit page.
            this.Description = SR.CareProviderSelection_AdditionSettings;
            this.Key = PageKeys.CareProviderAdditionSettingsPage;
        }


        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            // Null when the selected object is not a CareProvider, as for a provider that is not
            // yet saved. Template loading below is skipped then.
            this._CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;


            // An existing provider supplies its Data. Otherwise the data object must be a
            // CareProviderData, or the cast throws InvalidCastException.
            if (this.TripleOfSBOD.SecurityBusinessObject is CareProvider)
                this._CareProviderData = ((CareProvider)this.TripleOfSBOD.SecurityBusinessObject).Data;
            else
                this._CareProviderData = (CareProviderData)this.TripleOfSBOD.SecurityBusinessObjectData;

            // Each checkbox is paired with the same flag that SetCareProviderChanges writes back,
            // so a load followed by a save keeps the values unchanged.
            _CheckBoxHasQualificationKleinChirurgie.Checked = _CareProviderData.HasQualificationKleinChirurgie;
            _CheckBoxHasQualificationPsychoSomatik.Checked = _CareProviderData.HasQualificationPsychoSomatik;
            _CheckBoxHasQualificationSonografie.Checked = _CareProviderData.HasQualificationSonografie;
            _CheckBoxHasSupportForVERAH.Checked = _CareProviderData.HasSupportForVERAH;

            // Either service may be absent, so both are null-checked below before any template
            // lookup.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService hfpService = ServiceManager.GetService<IHausarztPlusService>();
            // The template combos are filled only when both services are present and the provider
            // exists. Otherwise they stay empty.
            if (ums != null && hfpService != null && _CareProvider != null)
            {
                // A null stored template becomes an empty string before it is passed as the
                // preselection.
                string selectedValue = string.Empty;
                if (_CareProviderData.PhysicianLetterTemplateFile != null)
                {
                    selectedValue = _CareProviderData.PhysicianLetterTemplateFile;
                }
                // Passes the combo, the letter text type, the provider's ID and the preselection
                // to the service, which fills the combo itself.
                hfpService.GetCareProviderHFTemplate(_cmbPhysicianLetterTemplateFile, Dorrezo.Evlerio.Beo.Text.TextType.Arztbrief, 0, _CareProvider.ID, selectedValue);

                // Reset before the second lookup. Without it, a provider with a stored letter
                // template and a null attestation template would get the letter's name as the
                // attestation preselection.
                selectedValue = string.Empty;
                if (_CareProviderData.AttestationTemplateFile != null)
                {
                    selectedValue = _CareProviderData.AttestationTemplateFile;
                }
                hfpService.GetCareProviderHFTemplate(_cmbAttestationTemplateFile, Dorrezo.Evlerio.Beo.Text.TextType.Bescheinigung, 0, _CareProvider.ID, selectedValue);

            }

        }

        /// <summary>
        /// Reads only the controls, so it reflects whatever the user last chose, whether or not
        /// InitializePage filled the combos. The caller's data object receives the values directly.
        /// </summary>
        internal void SetCareProviderChanges(ref CareProviderData data)
        {
            try
            {
                data.HasQualificationKleinChirurgie = _CheckBoxHasQualificationKleinChirurgie.Checked;
                data.HasQualificationPsychoSomatik = _CheckBoxHasQualificationPsychoSomatik.Checked;
                data.HasQualificationSonografie = _CheckBoxHasQualificationSonografie.Checked;
                // Assigned unconditionally, so unchecked boxes clear the flags. The templates
                // below, by contrast, are only ever overwritten.
                data.HasSupportForVERAH = _CheckBoxHasSupportForVERAH.Checked;
                // With no selection, the stored template is left as it was. So empty combos never
                // clear a saved value.
                if (_cmbPhysicianLetterTemplateFile.SelectedValue != null)
                {
                    // The combo items are expected to be HeaderFooterTemplate objects. Only their
                    // Short value is stored.
                    data.PhysicianLetterTemplateFile = ((HeaderFooterTemplate)_cmbPhysicianLetterTemplateFile.SelectedValue).Short;
                }
                if (_cmbAttestationTemplateFile.SelectedValue != null)
                {
                    data.AttestationTemplateFile = ((HeaderFooterTemplate)_cmbAttestationTemplateFile.SelectedValue).Short;
                }
            }
            catch (Exception ex)
            {
                // Switches to page index 6 so the user sees where the failure occurred, then
                // rethrows to the caller.
                this.SelectPageWithIndex(6);
                throw ex;
            }
        }

        /// <summary>
        /// Relays checkbox and combo changes to the edit page found under its key. The cast fails
        /// if a different page type is stored there.
        /// </summary>
        private void LocalControlChanged(object sender, EventArgs e)
        {
            // PageWasInitialized is false until the page is first shown. So CheckedChanged events
            // raised by the assignments in InitializePage on the first load are not forwarded to
            // the edit page.
            if (this.PageWasInitialized)
            {
                ((CareProviderEditPage)Pages[PageKeys.CareProviderEditPage]).LocalControlChanged(sender, e);
            }
        }

        /// <summary>
        /// This is the only place PageWasInitialized becomes true, so no change is relayed until
        /// the page has been visible once.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Set on first display and never reset in this class.
                this.PageWasInitialized = true;
            }
        }

        /// <summary>
        /// Releases the designer's component container when it exists, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each checkbox's CheckedChanged and each combo's SelectedIndexChanged is wired to
        /// LocalControlChanged. The combos use DropDownList, so only items supplied by the template
        /// service can be selected, and neither combo is marked mandatory.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderAdditionSettingsPage));
            this._GroupBoxPraxisStructs = new System.Windows.Forms.GroupBox();
            this._CheckBoxHasSupportForVERAH = new System.Windows.Forms.CheckBox();
            this._CheckBoxHasQualificationPsychoSomatik = new System.Windows.Forms.CheckBox();
            this._CheckBoxHasQualificationKleinChirurgie = new System.Windows.Forms.CheckBox();
            this._CheckBoxHasQualificationSonografie = new System.Windows.Forms.CheckBox();
            this._LabelStructInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cmbAttestationTemplateFile = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cmbPhysicianLetterTemplateFile = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._GroupBoxPraxisStructs.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupBoxPraxisStructs
            // 
            this._GroupBoxPraxisStructs.Controls.Add(this._CheckBoxHasSupportForVERAH);
            this._GroupBoxPraxisStructs.Controls.Add(this._CheckBoxHasQualificationPsychoSomatik);
            this._GroupBoxPraxisStructs.Controls.Add(this._CheckBoxHasQualificationKleinChirurgie);
            this._GroupBoxPraxisStructs.Controls.Add(this._CheckBoxHasQualificationSonografie);
            this._GroupBoxPraxisStructs.Controls.Add(this._LabelStructInfo);
            this._GroupBoxPraxisStructs.Location = new System.Drawing.Point(15, 13);
            this._GroupBoxPraxisStructs.Name = "_GroupBoxPraxisStructs";
            this._GroupBoxPraxisStructs.Size = new System.Drawing.Size(504, 219);
            this._GroupBoxPraxisStructs.TabIndex = 0;
            this._GroupBoxPraxisStructs.TabStop = false;
            this._GroupBoxPraxisStructs.Text = "Praxisstrukturmerkmale";
            // 
            // _CheckBoxHasSupportForVERAH
            // 
            this._CheckBoxHasSupportForVERAH.Location = new System.Drawing.Point(9, 174);
            this._CheckBoxHasSupportForVERAH.Name = "_CheckBoxHasSupportForVERAH";
            this._CheckBoxHasSupportForVERAH.Size = new System.Drawing.Size(433, 34);
            this._CheckBoxHasSupportForVERAH.TabIndex = 4;
            this._CheckBoxHasSupportForVERAH.Text = "Betreuung chronisch kranker Patienten durch eine Versorgungsassistentin in der hau" +
                "särztlichen Praxis (VERAH)";
            this._CheckBoxHasSupportForVERAH.UseVisualStyleBackColor = true;
            this._CheckBoxHasSupportForVERAH.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _CheckBoxHasQualificationPsychoSomatik
            // 
            this._CheckBoxHasQualificationPsychoSomatik.AutoSize = true;
            this._CheckBoxHasQualificationPsychoSomatik.Location = new System.Drawing.Point(9, 128);
            this._CheckBoxHasQualificationPsychoSomatik.Name = "_CheckBoxHasQualificationPsychoSomatik";
            this._CheckBoxHasQualificationPsychoSomatik.Size = new System.Drawing.Size(303, 17);
            this._CheckBoxHasQualificationPsychoSomatik.TabIndex = 3;
            this._CheckBoxHasQualificationPsychoSomatik.Text = "Qualifikation zur Erbringung der Leistung \"Psychosomatik\" ";
            this._CheckBoxHasQualificationPsychoSomatik.UseVisualStyleBackColor = true;
            this._CheckBoxHasQualificationPsychoSomatik.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _CheckBoxHasQualificationKleinChirurgie
            // 
            this._CheckBoxHasQualificationKleinChirurgie.AutoSize = true;
            this._CheckBoxHasQualificationKleinChirurgie.Location = new System.Drawing.Point(9, 105);
            this._CheckBoxHasQualificationKleinChirurgie.Name = "_CheckBoxHasQualificationKleinChirurgie";
            this._CheckBoxHasQualificationKleinChirurgie.Size = new System.Drawing.Size(301, 17);
            this._CheckBoxHasQualificationKleinChirurgie.TabIndex = 2;
            this._CheckBoxHasQualificationKleinChirurgie.Text = "Qualifikation zur Erbringung der Leistung \"kleine Chirurgie\"";
            this._CheckBoxHasQualificationKleinChirurgie.UseVisualStyleBackColor = true;
            this._CheckBoxHasQualificationKleinChirurgie.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _CheckBoxHasQualificationSonografie
            // 
            this._CheckBoxHasQualificationSonografie.AutoSize = true;
            this._CheckBoxHasQualificationSonografie.Location = new System.Drawing.Point(9, 82);
            this._CheckBoxHasQualificationSonografie.Name = "_CheckBoxHasQualificationSonografie";
            this._CheckBoxHasQualificationSonografie.Size = new System.Drawing.Size(433, 17);
            this._CheckBoxHasQualificationSonografie.TabIndex = 1;
            this._CheckBoxHasQualificationSonografie.Text = "Qualifikation zur Erbringung der Leistung \"Sonografie\" bei entsprechender Ausstattu" +
                "ng";
            this._CheckBoxHasQualificationSonografie.UseVisualStyleBackColor = true;
            this._CheckBoxHasQualificationSonografie.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // _LabelStructInfo
            // 
            this._LabelStructInfo.CausesValidation = false;
            this._LabelStructInfo.Location = new System.Drawing.Point(6, 16);
            this._LabelStructInfo.Name = "_LabelStructInfo";
            this._LabelStructInfo.Size = new System.Drawing.Size(478, 50);
            this._LabelStructInfo.TabIndex = 0;
            this._LabelStructInfo.Text = resources.GetString("_LabelStructInfo.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._cmbAttestationTemplateFile);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._cmbPhysicianLetterTemplateFile);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(15, 239);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Privatabrechnung - Standardbriefkopf";
            // 
            // _cmbAttestationTemplateFile
            // 
            this.mandatoryFieldExtender.SetDescription(this._cmbAttestationTemplateFile, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this._cmbAttestationTemplateFile, null);
            this._cmbAttestationTemplateFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this._cmbAttestationTemplateFile, false);
            this._cmbAttestationTemplateFile.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._cmbAttestationTemplateFile, false);
            this._cmbAttestationTemplateFile.Location = new System.Drawing.Point(155, 46);
            this._cmbAttestationTemplateFile.Name = "_cmbAttestationTemplateFile";
            this._cmbAttestationTemplateFile.Size = new System.Drawing.Size(180, 21);
            this.mandatoryFieldExtender.SetSortIndex(this._cmbAttestationTemplateFile, -1);
            this._cmbAttestationTemplateFile.TabIndex = 3;
            this._cmbAttestationTemplateFile.SelectedIndexChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Vorlage Bescheinigung";
            // 
            // _cmbPhysicianLetterTemplateFile
            // 
            this.mandatoryFieldExtender.SetDescription(this._cmbPhysicianLetterTemplateFile, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this._cmbPhysicianLetterTemplateFile, null);
            this._cmbPhysicianLetterTemplateFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this._cmbPhysicianLetterTemplateFile, false);
            this._cmbPhysicianLetterTemplateFile.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._cmbPhysicianLetterTemplateFile, false);
            this._cmbPhysicianLetterTemplateFile.Location = new System.Drawing.Point(155, 19);
            this._cmbPhysicianLetterTemplateFile.Name = "_cmbPhysicianLetterTemplateFile";
            this._cmbPhysicianLetterTemplateFile.Size = new System.Drawing.Size(180, 21);
            this.mandatoryFieldExtender.SetSortIndex(this._cmbPhysicianLetterTemplateFile, -1);
            this._cmbPhysicianLetterTemplateFile.TabIndex = 1;
            this._cmbPhysicianLetterTemplateFile.SelectedIndexChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vorlage Arztbrief";
            // 
            // CareProviderAdditionSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._GroupBoxPraxisStructs);
            this.Name = "CareProviderAdditionSettingsPage";
            this.Size = new System.Drawing.Size(538, 480);
            this._GroupBoxPraxisStructs.ResumeLayout(false);
            this._GroupBoxPraxisStructs.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
