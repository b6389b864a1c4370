/*
 * Shows and edits a care provider's BG data: an IK number that must have nine digits, and a choice
 * between two doctor flags shown as radio buttons in one group box. InitializePage loads the data
 * from a saved CareProvider or from the bare data record of a new one, fills the controls and then
 * resets the change state. ApplyChanges stops a save when the IK length is anything other than 0
 * or 9. SetCareProviderChanges checks the controls and writes them into a caller's
 * CareProviderData. Edits go through LocalControlChanged, which raises HasChangedBG only after
 * OnVisibleChanged has marked the page initialized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Summary description for CareProviderBGPage.
    /// </summary>
    [ToolboxItem(false)]
    public class CareProviderBGPage : ViewPageUMBase
    {
        /// <summary>
        /// Record the controls are filled from, taken either from the CareProvider's Data or, for a
        /// new provider, from the triple's data object.
        /// </summary>
        private CareProviderData _CareProviderData;
        /// <summary>
        /// Stays null for a provider that has not been saved yet, and OnVisibleChanged enables the
        /// page in that case.
        /// </summary>
        private CareProvider _CareProvider = null;
        private GroupBox grpBG;
        private Label lblIK;
        private TextBox tbIK;
        private RadioButton rbH_Doctor;
        private RadioButton rbD_Doctor;

        internal event EventHandler HasChangedBG;

        public CareProviderBGPage()
        {
            InitializeComponent();
            this.Description = SR.CareProviderSelection_BG;
            this.Key = PageKeys.CareProviderBGPage;
        }

        protected override void Discard(EventArgs e)
        {

            // Wird nur bei neuen Leistungserbringern aufgerufen.
            // Wenn hier mit Page.ValidateFields() ein Fehler behoben wird, kommt der 
            // Knoten im Star trotzdem nicht mehr.
            // Die Anzeige wird deshalb für den neuen Leistungserbringer hier einmal aufgefrischt
            if (TripleOfSBOD.SecurityBusinessObject == null &&
                TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
                ((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();

            base.Discard(e);
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);
            // Cleared so that setting the controls below does not raise HasChangedBG through
            // LocalControlChanged.
            this.PageWasInitialized = false;

            this._CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;

            // For a new provider the data object must be a CareProviderData, or the cast below
            // throws InvalidCastException.
            if (this.TripleOfSBOD.SecurityBusinessObject is CareProvider)
                this._CareProviderData = ((CareProvider)this.TripleOfSBOD.SecurityBusinessObject).Data;
            else
                this._CareProviderData = (CareProviderData)this.TripleOfSBOD.SecurityBusinessObjectData;

            // Both buttons are cleared first so that a provider with neither flag shows no
            // selection; if both flags are set, D_Doctor wins.
            rbD_Doctor.Checked = false;
            rbH_Doctor.Checked = false;
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                this.Enabled = true; // Fix for populating CareProvider's info on new visit
                tbIK.Text = _CareProviderData.BG_IkNr;

                if (_CareProviderData.D_Doctor)
                    rbD_Doctor.Checked = true;
                else if (_CareProviderData.H_Doctor)
                    rbH_Doctor.Checked = true;

            }
            else
            {
                // A new provider gets an empty IK, and the radio buttons stay unchecked from the
                // lines above.
                tbIK.Text = String.Empty;
            }
            // Reset after the controls are filled, so that loading is not counted as an edit.
            hasChanged = false;
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.BG))
            {
                this.mandatoryFieldExtender.SetForceInput(tbIK, false);
                this.mandatoryFieldExtender.SetIsMandatoryField(tbIK, false);
            }
            else
            {
                this.mandatoryFieldExtender.SetIsMandatoryField(tbIK, false);
                this.mandatoryFieldExtender.SetForceInput(tbIK, false);
            }

            this.Select(true, true);
        }

        protected override void ApplyChanges(CancelEventArgs e)
        {
            // Wenn die IK's nicht valide sind canceln, ansonsten normal eine Änderung durchführen (bzw. sinnlos aber harmlos, falls nichts geändert wurde)
            if (HasErrorIKs(this.tbIK, lblIK, true))
            {
                e.Cancel = true;
                return;
            }

            // The base save runs only when the IK length is 0 or 9.
            base.ApplyChanges(e);

            // Auf jeden Fall, wenn auch beim Speichern ein Changed-Event in diese Page ausgelöst wurde,
            // muss der SelectionProvider den Knoten updaten, damit der Star wieder verschwindet
            e.Cancel = false;
        }

        /// <summary>
        /// Rejects null, so once this is called _CareProvider stays non-null.
        /// </summary>
        internal void SetCareProvider(CareProvider cp)
        {
            if (cp == null)
                throw new Exception("CareProvider can not be Null");

            _CareProvider = cp;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Fix for populating CareProvider's info on new visit
                if (_CareProvider == null)
                    this.Enabled = true;

                // The page is marked initialized only when it sits at least three levels deep in
                // the control tree.
                if (this.Parent != null
                    && this.Parent.Parent != null
                    && this.Parent.Parent.Parent != null)
                    this.PageWasInitialized = true;
            }
        }

        /// <summary>
        /// The IK and flags are written to data only when validation passes. For example, with
        /// D_Doctor checked, "12345" throws the nine-digit message and an empty IK throws
        /// UM_Ik_Needed. With no button checked, any length such as "123" is written unchanged.
        /// </summary>
        internal void SetCareProviderChanges(ref CareProviderData data)
        {
            try
            {
                this.tbIK.Focus();
                this.mandatoryFieldExtender.ValidateFields();

                if (this.rbD_Doctor.Checked || this.rbH_Doctor.Checked)
                {
                    if (this.tbIK.Text.Length > 0)
                    {
                        if (this.tbIK.Text.Length != 9)
                            throw new Exception(string.Format(SR.UM_Nummer_Need9Digits, GetCleanLabelText(lblIK)));
                    }
                    else
                        throw new Exception(SR.UM_Ik_Needed);
                }

                data.BG_IkNr = this.tbIK.Text;
                data.D_Doctor = this.rbD_Doctor.Checked;
                data.H_Doctor = this.rbH_Doctor.Checked;
            }
            catch (Exception ex)
            {
                // Before the exception goes back to the caller, page index 4 is selected and the
                // IK box is focused so the user lands on the bad field.
                this.SelectPageWithIndex(4);
                this.tbIK.Focus();
                throw ex;
            }
        }

        private void LocalControlChanged(object sender, EventArgs e)
        {
            this.ControlChanged(sender, e);

            if (HasChangedBG != null && PageWasInitialized)
                HasChangedBG(sender, e);
        }

        /// <summary>
        /// Returns false for lengths 0 and 9. Any other length, such as 8 for "12345678", returns
        /// true and, when outputError is set, shows the error and selects the box.
        /// </summary>
        private bool HasErrorIKs(TextBox txtIK, Label lblIK, bool outputError)
        {
            switch (txtIK.Text.Length)
            {
                case 0:
                case 9:
                    return false;
                default:
                    if (outputError)
                    {
                        Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this,
                            string.Format(SR.UM_Nummer_Need9Digits, GetCleanLabelText(lblIK)));
                        txtIK.Select();
                    }
                    return true;
            }
        }

        /// <summary>
        /// Only digits and backspace (character code 8) reach the text box; every other typed key
        /// is swallowed.
        /// </summary>
        private void KeyPressOnlyDigits(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        #region Component Designer generiert

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio buttons and the IK text box report to LocalControlChanged, and the text box
        /// also gets the digit-only key filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderBGPage));
            this.grpBG = new System.Windows.Forms.GroupBox();
            this.rbH_Doctor = new System.Windows.Forms.RadioButton();
            this.rbD_Doctor = new System.Windows.Forms.RadioButton();
            this.lblIK = new System.Windows.Forms.Label();
            this.tbIK = new System.Windows.Forms.TextBox();
            this.grpBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBG
            // 
            this.grpBG.Controls.Add(this.rbH_Doctor);
            this.grpBG.Controls.Add(this.rbD_Doctor);
            this.grpBG.Controls.Add(this.lblIK);
            this.grpBG.Controls.Add(this.tbIK);
            resources.ApplyResources(this.grpBG, "grpBG");
            this.grpBG.Name = "grpBG";
            this.grpBG.TabStop = false;
            // 
            // rbH_Doctor
            // 
            resources.ApplyResources(this.rbH_Doctor, "rbH_Doctor");
            this.rbH_Doctor.Name = "rbH_Doctor";
            this.rbH_Doctor.TabStop = true;
            this.rbH_Doctor.UseVisualStyleBackColor = true;
            this.rbH_Doctor.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // rbD_Doctor
            // 
            resources.ApplyResources(this.rbD_Doctor, "rbD_Doctor");
            this.rbD_Doctor.Name = "rbD_Doctor";
            this.rbD_Doctor.TabStop = true;
            this.rbD_Doctor.UseVisualStyleBackColor = true;
            this.rbD_Doctor.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblIK
            // 
            resources.ApplyResources(this.lblIK, "lblIK");
            this.lblIK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIK.Name = "lblIK";
            this.lblIK.Tag = "";
            // 
            // tbIK
            // 
            resources.ApplyResources(this.tbIK, "tbIK");
            this.tbIK.Name = "tbIK";
            this.tbIK.Tag = "";
            this.tbIK.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this.tbIK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // CareProviderBGPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpBG);
            this.Name = "CareProviderBGPage";
            this.grpBG.ResumeLayout(false);
            this.grpBG.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
