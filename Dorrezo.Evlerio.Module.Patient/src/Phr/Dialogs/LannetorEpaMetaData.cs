/*
 * A Windows Forms dialog for editing the metadata of an ePA entry: its text, its container's
 * title, four coded values and an author block built from the current user's care provider. The
 * constructor fills the four combo boxes by reflection over static code catalogs. ShowDialog
 * copies the entry's current values into the controls. Pressing OK runs Save, which writes the
 * controls back onto the same entry object, stamps the provider and cost-center IDs, and closes
 * the dialog with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using System.Reflection;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	public class LannetorEpaMetaData : DialogBase
	{
        #region Member Variables
        #region Components

        private TextBox txtTitle;
        private Label label1;
        private TextBox txtAuthor;
        private Label label2;
        private Label label3;
        private ComboBox cbTypeCode;
        private ComboBox cbClassCode;
        private Label label5;
        private ComboBox cbContentType;
        private Label label6;
        private TextBox txtTitleDocument;
        private Label label4;
        private ComboBox cbAuthorSpeciality;
        private Label label7;
        #endregion
        public ePAContainer Cont
        {
            get { return _Cont; }
        }

        public ePAEntry Entry
        {
            get { return _Entry; }
        }

        private ePAContainer _Cont = null;
        private ePAEntry _Entry = null;

        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Construction/Finalization
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public LannetorEpaMetaData() : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills combo boxes that the designer code
            // creates.
            InitializeUserControls();
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        public LannetorEpaMetaData(ePAContainer cont, ePAEntry entry) : this()
        {
            _Cont = cont;
            _Entry = entry;
        }

        private void InitializeUserControls()
        {
            //type
            this.cbTypeCode.Items.Clear();

            // Uses every public static field of type ePAMetaEntry on the catalog class as an item,
            // sorted by DisplayText. Fields of any other type are skipped by the Where filter.
            this.cbTypeCode.Items.AddRange(
                typeof(SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData.TypeCode).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(ePAMetaEntry))
                .Select(f => (ePAMetaEntry)f.GetValue(null))
                .OrderBy(f => f.DisplayText)
                .ToList().ToArray()
                );

            //class
            this.cbClassCode.Items.Clear();

            this.cbClassCode.Items.AddRange(
                typeof(ClassCode).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(ePAMetaEntry))
                .Select(f => (ePAMetaEntry)f.GetValue(null))
                .OrderBy(f => f.DisplayText)
                .ToList().ToArray()
                );

            //content
            this.cbContentType.Items.Clear();

            this.cbContentType.Items.AddRange(
                typeof(ContentTypeCode).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(ePAMetaEntry))
                .Select(f => (ePAMetaEntry)f.GetValue(null))
                .OrderBy(f => f.DisplayText)
                .ToList().ToArray()
                );

            //speciality
            this.cbAuthorSpeciality.Items.Clear();

            this.cbAuthorSpeciality.Items.AddRange(
                typeof(AuthorSpecialty).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(ePAMetaEntry))
                .Select(f => (ePAMetaEntry)f.GetValue(null))
                .OrderBy(f => f.DisplayText)
                .ToList().ToArray()
                );
        }
        #endregion
        /// <summary>
        /// This hides the base ShowDialog rather than overriding it, so the fields and the author
        /// are only filled in when the call is made through a LannetorEpaMetaData reference.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (_Entry != null)
            {
                this.txtTitle.Text = _Entry.Text;
                // The document title is kept on the entry's Container, not on the entry itself, so
                // Save writes it back there as well.
                this.txtTitleDocument.Text = _Entry.Container.Title;

                // SelectedItem is matched against the items loaded from the static catalog fields.
                // A selection appears only when the entry's stored value equals one of those
                // instances.
                cbTypeCode.SelectedItem = this._Entry.EntryTypeEasyTI;
                cbClassCode.SelectedItem = this._Entry.ClassCodeEasyTI;
                cbContentType.SelectedItem = this._Entry.ContentTypeEasyTI;
                cbAuthorSpeciality.SelectedItem = this._Entry.AuthorSpecialityEasyTI;
            }

            // Runs whether or not an entry was supplied, so the read-only author box always
            // reflects the currently selected care provider.
            this.showAuthor();

            return base.ShowDialog(owner);
        }

        private void showAuthor()
        {
            this.txtAuthor.Text = getAuthor();
        }

        /// <summary>
        /// Returns an empty string when no care provider is selected. Otherwise it builds lines
        /// joined by CRLF. For example, a provider formatted as "A B", with first number "123" and
        /// cost center "Ward 2", gives "A B\r\nLANR 123\r\nWard 2". Without a cost center the
        /// result has two lines.
        /// </summary>
        private string getAuthor()
        {
            string author = string.Empty;

            IUserManagementService uservice = ServiceManager.GetService<IUserManagementService>();

            CareProvider cp = uservice.SelectedCareProvider;

            var cost = uservice.GetSelectedCostCenter();

            if (cp != null)
            {
                string LANR = string.Empty;

                if (cp.CareProviderNumbers != null &&
                    cp.CareProviderNumbers.Items != null &&
                    cp.CareProviderNumbers.Items.Count > 0)
                {
                    // Only the first provider number is shown. If there are none, the line reads
                    // "LANR " with nothing after it.
                    LANR = cp.CareProviderNumbers.Items[0];
                }

                List<string> aList = new List<string>();
                aList.Add(cp.ToString("t F L").Trim());
                aList.Add(string.Format("LANR {0}", LANR));
                if (cost != null)
                {
                    aList.Add(cost.Name);
                }
                author = string.Join("\r\n", aList);
            }

            return author;
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
		{
            // Closing is done inside Save, which sets DialogResult and calls Close itself.
            this.Save();
		}

        private void Save()
        {
            if (_Entry != null)
            {
                this._Entry.Text = this.txtTitle.Text;
                this._Entry.Container.Title = this.txtTitleDocument.Text;

                // An empty combo box leaves the entry's previous code unchanged rather than
                // clearing it.
                if (this.cbTypeCode.SelectedItem != null)
                {
                    this._Entry.EntryTypeEasyTI = (ePAMetaEntry)this.cbTypeCode.SelectedItem;
                }

                if (this.cbClassCode.SelectedItem != null)
                {
                    this._Entry.ClassCodeEasyTI = (ePAMetaEntry)this.cbClassCode.SelectedItem;
                }

                if (this.cbContentType.SelectedItem != null)
                {
                    this._Entry.ContentTypeEasyTI = (ePAMetaEntry)this.cbContentType.SelectedItem;
                }

                if (this.cbAuthorSpeciality.SelectedItem != null)
                {
                    this._Entry.AuthorSpecialityEasyTI = (ePAMetaEntry)this.cbAuthorSpeciality.SelectedItem;
                }

                // The service is queried again at save time, so the IDs and author text come from
                // whichever provider and cost center are selected when OK is pressed.
                IUserManagementService uservice = ServiceManager.GetService<IUserManagementService>();

                Dorrezo.Evlerio.Security.CareProvider cp = uservice.SelectedCareProvider;

                if (cp != null)
                {
                    // The provider ID and author are overwritten only when a provider is selected.
                    // The cost-center ID is handled separately below, so either one can be updated
                    // without the other.
                    this._Entry.CareProviderId = cp.ID;

                    this._Entry.Author = this.getAuthor();
                }

                var cost = uservice.GetSelectedCostCenter();

                if (cost != null)
                {
                    this._Entry.CostCenterId = cost.ID;
                }
            }

            // Set even when there is no entry, so callers always see OK after this button.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated code: layout and captions come from the form's resource file, and the
        /// author box is read-only, so its text only ever comes from getAuthor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorEpaMetaData));
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTypeCode = new System.Windows.Forms.ComboBox();
            this.cbClassCode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbContentType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTitleDocument = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAuthorSpeciality = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.cbAuthorSpeciality);
            this.ContentPanel.Controls.Add(this.label7);
            this.ContentPanel.Controls.Add(this.txtTitleDocument);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.cbContentType);
            this.ContentPanel.Controls.Add(this.label6);
            this.ContentPanel.Controls.Add(this.cbClassCode);
            this.ContentPanel.Controls.Add(this.label5);
            this.ContentPanel.Controls.Add(this.cbTypeCode);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.txtAuthor);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.txtTitle);
            this.ContentPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtAuthor
            // 
            resources.ApplyResources(this.txtAuthor, "txtAuthor");
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbTypeCode
            // 
            this.cbTypeCode.FormattingEnabled = true;
            resources.ApplyResources(this.cbTypeCode, "cbTypeCode");
            this.cbTypeCode.Name = "cbTypeCode";
            // 
            // cbClassCode
            // 
            this.cbClassCode.FormattingEnabled = true;
            resources.ApplyResources(this.cbClassCode, "cbClassCode");
            this.cbClassCode.Name = "cbClassCode";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbContentType
            // 
            this.cbContentType.FormattingEnabled = true;
            resources.ApplyResources(this.cbContentType, "cbContentType");
            this.cbContentType.Name = "cbContentType";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtTitleDocument
            // 
            resources.ApplyResources(this.txtTitleDocument, "txtTitleDocument");
            this.txtTitleDocument.Name = "txtTitleDocument";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbAuthorSpeciality
            // 
            this.cbAuthorSpeciality.FormattingEnabled = true;
            resources.ApplyResources(this.cbAuthorSpeciality, "cbAuthorSpeciality");
            this.cbAuthorSpeciality.Name = "cbAuthorSpeciality";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // LannetorEpaMetaData
            // 
            this.AcceptButton = null;
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "LannetorEpaMetaData";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
