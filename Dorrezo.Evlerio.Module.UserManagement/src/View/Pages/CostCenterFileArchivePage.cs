/*
 * Shows and edits the file archive path of a cost center in a single text box. InitializePage
 * takes the CostCenterData from the current business object, or from the bare data when there is
 * no object, and copies its path into the text box with change notifications held back. Edits are
 * reported through HasChangedArchive when it has a subscriber, or through the base ControlChanged
 * otherwise. SetCostCenterChanges later writes the text back into a CostCenterData passed by
 * reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.General;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CostCenterFileArchivePage : ViewPageUMBase
    {
        #region "Fields"

        /// <summary>
        /// Data being edited; set by InitializePage and read to fill the text box.
        /// </summary>
        CostCenterData _CostCenterData;
        string _CurrentKVNr = String.Empty;

        /// <summary>
        /// True while InitializePage fills controls, so programmatic text changes are not reported
        /// as user edits.
        /// </summary>
        bool _initializing;

        private GroupBox _FileArchiveGroupBox;
        private Label _PathLabel;
        private TextBox _PathTextBox;

        #endregion

        internal event EventHandler HasChangedArchive;

        public CostCenterFileArchivePage()
            : base()
        {

            InitializeComponent();

            // Removing before adding keeps exactly one LocalControlChanged subscription on the
            // text box.
            _PathTextBox.TextChanged -= new EventHandler(LocalControlChanged);
            _PathTextBox.TextChanged += new EventHandler(LocalControlChanged);

            Description = SR.CostCenterFileArchivePage_TabDescription;

            Key = PageKeys.CostCenterFileArchivePage;
        }

        protected override void Discard(EventArgs e)
        {
            // With no business object but CostCenterData present, the parent (cast to
            // TreeDocumentBaseView) is told to refresh its selection before the base discard runs.
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CostCenterData)
                ((TreeDocumentBaseView)Parent).RefreshCurrentSelection();

            base.Discard(e);
        }

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            _initializing = true;
            // The page is disabled while the data is copied in and enabled again afterwards, but
            // only when a business object exists.
            if (TripleOfBSOD.SecurityBusinessObject != null)
                Enabled = false;

            if (TripleOfSBOD.SecurityBusinessObject is CostCenter)
            {
                _CostCenterData = ((CostCenter)TripleOfSBOD.SecurityBusinessObject).Data;
            }
            else
            {
                _CostCenterData = (CostCenterData)TripleOfSBOD.SecurityBusinessObjectData;
            }


            _PathTextBox.Text = _CostCenterData.FileArchivePath;

            if (TripleOfBSOD.SecurityBusinessObject != null)
                Enabled = true;

            Select(true, true);
            _PathTextBox.Focus();

            _initializing = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                _PathTextBox.Focus();
                _PathTextBox.Select();

                // PageWasInitialized is set only once the page is nested at least three parents
                // deep.
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                {
                    PageWasInitialized = true;
                }
            }
        }

        protected override void ApplyChanges(CancelEventArgs e)
        {

            base.ApplyChanges(e);

        }

        internal void SetCostCenterChanges(ref Dorrezo.Evlerio.Security.CostCenterData data)
        {

            CancelEventArgs e = new CancelEventArgs(false);
            if (!e.Cancel)
            {
                try
                {
                    // The path is cleared first, so empty text leaves FileArchivePath null;
                    // whitespace-only text such as "  " is not empty and is stored as is.
                    data.FileArchivePath = null;

                    string sPath = _PathTextBox.Text;
                    if (string.IsNullOrEmpty(sPath))
                    {
                        return;
                    }

                    data.FileArchivePath = sPath;
                }
                catch (Exception exception)
                {
                    // Selects the page at index 6 before rethrowing, so the error is shown with
                    // that page in front.
                    SelectPageWithIndex(6);
                    throw exception;
                }
            }
        }


        private void LocalControlChanged(object sender, EventArgs e)
        {
            if (!_initializing)
            {
                // A subscriber to HasChangedArchive replaces the base ControlChanged notification;
                // it does not add to it.
                if (HasChangedArchive != null)
                {
                    HasChangedArchive(sender, e);
                    return;
                }
                ControlChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region "Designer"

        // ReSharper disable FormatStringProblem
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCenterFileArchivePage));
            this._FileArchiveGroupBox = new System.Windows.Forms.GroupBox();
            this._PathLabel = new System.Windows.Forms.Label();
            this._PathTextBox = new System.Windows.Forms.TextBox();
            this._FileArchiveGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FileArchiveGroupBox
            // 
            this._FileArchiveGroupBox.Controls.Add(this._PathLabel);
            this._FileArchiveGroupBox.Controls.Add(this._PathTextBox);          
            resources.ApplyResources(this._FileArchiveGroupBox, "_FileArchiveGroupBox");
            this._FileArchiveGroupBox.Name = "_FileArchiveGroupBox";
            this._FileArchiveGroupBox.TabStop = false;
            // 
            // _PathLabel
            // 
            resources.ApplyResources(this._PathLabel, "_PathLabel");
            this._PathLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PathLabel.Name = "_PathLabel";
            // 
            // _PathTextBox
            // 
            resources.ApplyResources(this._PathTextBox, "_PathTextBox");
            this.mandatoryFieldExtender.SetDescription(this._PathTextBox, resources.GetString("_PathTextBox.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._PathTextBox, this._PathLabel);
            this.mandatoryFieldExtender.SetForceInput(this._PathTextBox, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._PathTextBox, true);
            this._PathTextBox.Name = "_PathTextBox";
            this.mandatoryFieldExtender.SetSortIndex(this._PathTextBox, 0);

            // 
            // CostCenterFileArchivePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._FileArchiveGroupBox);
            this.Name = "CostCenterFileArchivePage";
            this._FileArchiveGroupBox.ResumeLayout(false);
            this._FileArchiveGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        // ReSharper restore FormatStringProblem
        #endregion

    }
}
