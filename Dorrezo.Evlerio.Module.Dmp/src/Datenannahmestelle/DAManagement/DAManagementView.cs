/*
 * Provides a management screen that searches records, lists the hits in a grid, and shows the
 * activated row's contact data and a three-level detail tree. The search button or the Return key
 * passes the search text and the selected radio-button type to the presenter. OnSearchResult
 * appends one grid row per DAData. Each row keeps the DAData in its Tag and the record's Guid in
 * the hidden DatenstellenGUID cell, which SelectedDA reads and writes. OnShowUI must run before
 * ToggleUIButtons or deletion, because it binds the shared application commands that those methods
 * enable, disable and check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using System.Text;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
	/// <summary>
	/// Hidden from the designer toolbox. Every search, save and delete goes through the presenter
	/// that the constructor creates with this view.
	/// </summary>
	[ToolboxItem( false )]
	public class DAManagementView : SubView, IDAManagementView
	{
		#region constructor/destructor
		/// <summary>
		/// Builds the controls first, then adjusts the splitters, and only then creates the
		/// presenter, so the presenter receives a view whose controls already exist.
		/// </summary>
		public DAManagementView()
		{
            InitializeComponent();

            // fix layout issues at DPI settings >96 
            if (Common.Util.ScreenSettings.IsSystemDpiGreater96())
            {
                // At high DPI the top search panel grows from 71 to 86 pixels, and the grid panel
                // shrinks from 323 to 273 pixels, leaving more room for the details panel.
                MainSplitContainer.SplitterDistance += 15;
                SubSplitContainer.SplitterDistance -= 50;
            }

            this._Presenter = new DAManagementPresenter(this);
		}

		#endregion

		#region properties and data members

        /// <summary>
        /// Assigned once in the constructor and used by every handler that reads or changes data.
        /// </summary>
        private DAManagementPresenter _Presenter = null;

        /// <summary>
        /// Resolved during field initialization, which runs before the constructor body.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// These stay null until OnShowUI assigns them from the UI service. ToggleUIButtons and the
        /// delete handler dereference them.
        /// </summary>
        private ApplicationCommand _NewDACommand;
        private ApplicationCommand _EditDACommand;
        private ApplicationCommand _DeleteDACommand;

        public static string DefaultSubViewKey
        {
            get
            {
                return "DMP.Datenstelle.Management";
            }
        }

        public static string DefaultSubViewCaption
        {
            get
            {
                return SR.DMP_DA_Management_Title;
            }
        }

        /// <summary>
        /// Checks the radio buttons in a fixed order, and the first checked one decides the type.
        /// It returns None only if none is checked. The designer checks DaRadioButton, so the
        /// default is Datenannahmestelle.
        /// </summary>
        public DaSearchAttributes.SearchType SearchType
        {
            get
            {
                DaSearchAttributes.SearchType searchType = DaSearchAttributes.SearchType.None;

                if (this.DaRadioButton.Checked)
                    searchType = DaSearchAttributes.SearchType.Datenannahmestelle;
                else if (this.DmpRadioButton.Checked)
                    searchType = DaSearchAttributes.SearchType.DMP;
                else if (this.KvRadioButton.Checked)
                    searchType = DaSearchAttributes.SearchType.KV;
                else if (this.KtRadioButton.Checked)
                    searchType = DaSearchAttributes.SearchType.KTGroup;

                return searchType;
            }

        }

		#endregion
        #region event handler implementations
        /// <summary>
        /// Passes the raw text box content to the presenter without trimming.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            _Presenter.OnSearchDA(this.SearchTextBox.Text, this.SearchType);
        }

        /// <summary>
        /// Edit is always enabled. Delete is enabled only for a non-null record flagged as manually
        /// arranged, so a null argument leaves Edit enabled and Delete disabled.
        /// </summary>
        private void ToggleUIButtons(DAData data)
        {
            this._EditDACommand.Enabled = true;

            this._DeleteDACommand.Enabled = data != null && data.DA.IsManuallyArranged;
        }

        /// <summary>
        /// Fills the detail labels and rebuilds the tree from the row's Tag. OnSearchResult and the
        /// SelectedDA setter also call this directly, outside of grid activation. Rows without a
        /// DAData tag leave the details unchanged.
        /// </summary>
        private void SummaryUltraGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (e.Row != null)
            {
                DAData dataFullView = e.Row.Tag as DAData;

                if (dataFullView != null)
                {
                    this.ToggleUIButtons(dataFullView);
                    this.DescriptionLabel.Text = dataFullView.DA.Name;
                    StringBuilder sb = new StringBuilder();
                    // The second address line is added only when ZIP or City is non-empty. For
                    // example, street S, number N, ZIP Z and city C give "S N\nZ C".
                    sb.AppendFormat("{0} {1}", dataFullView.DA.Street, dataFullView.DA.HouseNumber);

                    if (sb.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(dataFullView.DA.ZIP) || !string.IsNullOrEmpty(dataFullView.DA.City))
                        {
                            sb.AppendFormat("\n{0} {1}", dataFullView.DA.ZIP, dataFullView.DA.City);
                        }
                    }

                    this.AddressLabel.Text = sb.ToString();
                    this.PartnerLabel.Text = string.Format(
                        "{0} {1}", dataFullView.DA.Firstname, dataFullView.DA.Lastname);

                    this.PhoneLabel.Text = dataFullView.DA.Phone;
                    this.EMailLabel.Text = dataFullView.DA.Email;

                    // Cleared first so that nodes from the previously shown row do not remain.
                    this.DetailsTree.Nodes.Clear();

                    foreach (DmpKvArea kv in dataFullView.KvAreas)
                    {
                        string kvNodeText = string.Empty;

                        // When the KV text equals SR.All, every KV node shows that text. Nodes are
                        // still keyed by KvCode, so each distinct code still gets its own node.
                        if (dataFullView.KVDisplayText != SR.All)
                            kvNodeText = string.Format("KV {0} ({1})", kv.Name, kv.KvCode);
                        else
                            kvNodeText = dataFullView.KVDisplayText;

                        UltraTreeNode kvNode = new UltraTreeNode(kv.KvCode.ToString(), kvNodeText);
                        // Looking the node up by key merges repeated KV codes into one node. A new
                        // node is added only when the key is not found.
                        int kvNodeIndex = this.DetailsTree.Nodes.IndexOf(kv.KvCode.ToString());

                        if (kvNodeIndex == -1)
                            kvNodeIndex = this.DetailsTree.Nodes.Add(kvNode).Index;

                        foreach (DmpKtIdentifier dmpId in kv.KTs)
                        {
                            string dmpIdText = string.Empty;

                            // The DMP key joins the KV code and the display text. For example,
                            // code 17 and text X give "17|X". In the SR.All case, every DMP entry
                            // under one KV therefore collapses into a single node.
                            if (kv.DMPDisplayText != SR.All)
                                dmpIdText = DAManagementPresenter.LocalizeIndication(dmpId.DmpIdentifier);
                            else
                                dmpIdText = kv.DMPDisplayText;

                            string dmpIdNodeKey = string.Format("{0}|{1}", kv.KvCode, dmpIdText);
                            UltraTreeNode dmpIdNode = new UltraTreeNode(dmpIdNodeKey, dmpIdText);
                            int dmpIdNodeIndex = this.DetailsTree.Nodes[kvNodeIndex].Nodes.IndexOf(dmpIdNodeKey);

                            if (dmpIdNodeIndex == -1)
                                dmpIdNodeIndex = this.DetailsTree.Nodes[kvNodeIndex].Nodes.Add(dmpIdNode).Index;

                            foreach (DmpKtGroup ktGroup in dmpId.KtGroups)
                            {
                                string ktGroupNodeText = string.Empty;

                                if (dmpId.KTDisplayText != SR.All)
                                    ktGroupNodeText = ktGroup.Name;
                                else
                                    ktGroupNodeText = dmpId.KTDisplayText;

                                // This key uses the KV display text rather than the code, for
                                // example "KV A (17)|X|G". Repeated group names under the same DMP
                                // node are skipped.
                                string ktGroupNodeKey = string.Format("{0}|{1}|{2}", kvNodeText, dmpIdText, ktGroupNodeText);
                                UltraTreeNode ktGroupNode = new UltraTreeNode(ktGroupNodeKey, ktGroupNodeText);

                                if (this.DetailsTree.Nodes[kvNodeIndex].Nodes[dmpIdNodeIndex].Nodes.IndexOf(ktGroupNodeKey) == -1)
                                    this.DetailsTree.Nodes[kvNodeIndex].Nodes[dmpIdNodeIndex].Nodes.Add(ktGroupNode);
                            }
                        }
                    }

                    // Expanded so that all three levels are visible without clicking.
                    this.DetailsTree.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Reuses the button's click path, so Return and the button run the same search.
        /// </summary>
        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.SearchButton.PerformClick();
        }

        /// <summary>
        /// Opens the wizard modally and inserts the record only on OK. The using block disposes the
        /// form either way.
        /// </summary>
        private void NewDA_Click(object sender, CommandEventArgs e)
        {
            using (DAWizardForm wizardForm = new DAWizardForm(this._Presenter))
            {
                if (wizardForm.ShowDialog(this) == DialogResult.OK)
                {
                    DAData data = wizardForm.GetDA();
                    this.InsertDA(data);
                }
            }
        }

        /// <summary>
        /// Edits the first selected row and prefills the wizard from its Tag. Nothing happens
        /// without a selection or a DAData tag.
        /// </summary>
        private void EditDa_Click(object sender, CommandEventArgs e)
        {
            UltraGridRow row = this.SummaryUltraGrid.Selected.Rows.Count > 0 ?
                this.SummaryUltraGrid.Selected.Rows[0] : null;

            if (row != null)
            {
                DAData dataFullView = row.Tag as DAData;

                if (dataFullView != null)
                {
                    using (DAWizardForm wizardForm = new DAWizardForm(this._Presenter))
                    {
                        wizardForm.PopulateDA(dataFullView);

                        if (wizardForm.ShowDialog(this) == DialogResult.OK)
                        {
                            DAData data = wizardForm.GetDA();
                            this.UpdateDA(data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The presenter saves the record with the current time and returns its Guid, which is
        /// written back into the record. The record is then appended to the existing grid rows as a
        /// one-item result and selected.
        /// </summary>
        private void InsertDA(DAData data)
        {
            Guid datenannahmestelleGuid = this._Presenter.OnUpdateDA(data, DateTime.Now);

            if (data.DA.DatenannahmestellenGUID != datenannahmestelleGuid)
                data.DA.DatenannahmestellenGUID = datenannahmestelleGuid;

            List<DAData> results = new List<DAData>();
            results.Add(data);

            this.OnSearchResult(results);
            this.SelectedDA = datenannahmestelleGuid;
        }

        /// <summary>
        /// Saves the record, reruns the current search, and then selects by Guid. If the saved
        /// record is not among the grid rows afterwards, the selection stays unchanged.
        /// </summary>
        private void UpdateDA(DAData data)
        {
            Guid datenamestelleGuid = this._Presenter.OnUpdateDA(data, DateTime.Now);
            this._Presenter.OnSearchDA(this.SearchTextBox.Text, this.SearchType);

            this.SelectedDA = datenamestelleGuid;
        }

        /// <summary>
        /// Deleting the grid row raises BeforeRowsDeleted, where the confirmation and the presenter
        /// call happen, and then AfterRowsDeleted.
        /// </summary>
        private void Delete_Click(object sender, CommandEventArgs e)
        {
            if (this.SummaryUltraGrid.Selected.Rows.Count > 0)
                this.SummaryUltraGrid.Selected.Rows[0].Delete();
        }

        /// <summary>
        /// Reads the hidden Guid cell of the first selected row, returning Guid.Empty when nothing
        /// is selected or the cell holds no Guid.
        /// </summary>
        public Guid SelectedDA
        {
            get
            {
                if (this.SummaryUltraGrid.Selected.Rows.Count > 0)
                {
                    UltraGridRow row = this.SummaryUltraGrid.Selected.Rows[0];

                    if (row.Cells["DatenstellenGUID"].Value is Guid)
                        return (Guid)row.Cells["DatenstellenGUID"].Value;
                }

                return Guid.Empty;
            }
            // Scans the rows in order and selects the first matching Guid. It calls the activation
            // handler directly so the details follow. With no match, nothing changes.
            set
            {
                foreach (UltraGridRow row in this.SummaryUltraGrid.Rows)
                {
                    if (row.Cells["DatenstellenGUID"].Value is Guid && (Guid)row.Cells["DatenstellenGUID"].Value == value)
                    {
                        row.Selected = true;
                        SummaryUltraGrid_BeforeRowActivate(this, new RowEventArgs(row));
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Closes the hosting document only when it is a DAManagementDocument.
        /// </summary>
        private void Cancel_Click(object sender, CommandEventArgs e)
        {
            if (this.Document is DAManagementDocument)
                ((DAManagementDocument)this.Document).CloseDocument(sender, e);
        }

        /// <summary>
        /// Replaces the grid's own prompt with a yes/no dialog. The grid deletion proceeds only
        /// when the Delete command is enabled, the user confirms, and the presenter call does not
        /// throw. Every other path sets Cancel, which keeps the row.
        /// </summary>
        private void SummaryUltraGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;

            if (e.Rows.Length > 0 && this._DeleteDACommand.Enabled)
            {
                if (MessageDialog.YesNo(this, SR.DMP_DA_Delete_Question) == DialogResult.Yes)
                {
                    // This is the first selected row, the same row that Delete_Click asked the
                    // grid to delete.
                    Guid datenstelleGuid = this.SelectedDA;

                    try
                    {
                        this._Presenter.OnDeleteDA(datenstelleGuid);
                        // Disabled because the record it applied to is gone.
                        this._DeleteDACommand.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Unable to delete Datenannahmestelle.", ex);
                        // Cancelling keeps the grid row in step with the data that failed to
                        // delete.
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Reruns the current search after a successful deletion.
        /// </summary>
        private void SummaryUltraGrid_AfterRowsDeleted(object sender, EventArgs e)
        {
            this._Presenter.OnSearchDA(this.SearchTextBox.Text, this.SearchType);
        }

        private void DAManagementView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                this.SearchTextBox.Focus();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Appends rows without clearing existing ones, and an empty list leaves the grid and
        /// details untouched. The name cell shows "Name, City", for example "A, B", or only the
        /// city when the name is empty.
        /// </summary>
        public void OnSearchResult(List<DAData> results)
        {
            if (results.Count > 0)
            {
                foreach (DAData data in results)
                {
                    UltraGridRow row = this.SummaryUltraGrid.DisplayLayout.Bands[0].AddNew();

                    row.Tag = data;

                    row.Cells["DatenstellenGUID"].Value = data.DA.DatenannahmestellenGUID;
                    row.Cells["ManuallyArranged"].Value = data.DA.IsManuallyArranged ? SR.Yes : SR.No;
                    string name = string.Format("{0}{1}{2}", data.DA.Name, string.IsNullOrEmpty(data.DA.Name) ? String.Empty : ", ", data.DA.City);
                    row.Cells["DatenStelle"].Value = name;
                    row.Cells["KVBezirk"].Value = data.KVDisplayText;
                    row.Cells["KVBezirk"].ToolTipText = data.KVToolTipText;
                    row.Cells["DMP"].Value = data.DMPDisplayText;
                    row.Cells["DMP"].ToolTipText = data.DMPToolTipText;
                    row.Cells["KTGroup"].Value = data.KTDisplayText;
                    row.Cells["KTGroup"].ToolTipText = data.KTToolTipText;
                }

                // Reapplies the designer's ascending sort on the Datenstelle column so that the
                // added rows are ordered with the existing ones.
                this.SummaryUltraGrid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

                // Fills the details from Rows[0] without selecting it. InsertDA then overrides
                // this by setting SelectedDA.
                this.SummaryUltraGrid_BeforeRowActivate(this.SummaryUltraGrid,
                    new RowEventArgs(this.SummaryUltraGrid.Rows[0]));
            }
        }

        /// <summary>
        /// Empties the data source and resets every label to the designer's "-" placeholder.
        /// </summary>
        public void Clear()
        {
            this.SummaryDataSource.Rows.Clear();
            this.DetailsTree.Nodes.Clear();
            this.DescriptionLabel.Text = "-";
            this.AddressLabel.Text = "-";
            this.PartnerLabel.Text = "-";
            this.PhoneLabel.Text = "-";
            this.EMailLabel.Text = "-";
        }
        #endregion

        #region virtual methods

        /// <summary>
        /// Rebinds the shared application commands each time the view is shown, replacing their
        /// handlers with this view's. Edit's enabled state comes from ToggleUIButtons.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            this._NewDACommand = this._UIService["CPV.Edit.New"];
            this._NewDACommand.CommandHandler = new CommandEventHandler(NewDA_Click);
            this._NewDACommand.Visible = true;
            this._NewDACommand.Enabled = true;

            this._EditDACommand = this._UIService["CPV.Edit.ShowDocument"];
            this._EditDACommand.CommandHandler = new CommandEventHandler(EditDa_Click);
            this._EditDACommand.Visible = true;

            this._DeleteDACommand = this._UIService["CPV.Edit.Delete"];
            this._DeleteDACommand.CommandHandler = new CommandEventHandler(Delete_Click);
            this._DeleteDACommand.Visible = true;

            // A null record here leaves Delete disabled until a row is activated.
            DAData dataFullView = null;
            if (this.SummaryUltraGrid.Selected.Rows.Count > 0)
            {
                dataFullView = this.SummaryUltraGrid.Selected.Rows[0].Tag as DAData;
            }

            this.ToggleUIButtons(dataFullView);

            ApplicationCommand closeCommand = _UIService["Patient.RootData.Cancel"];
            closeCommand.CommandHandler = new CommandEventHandler(Cancel_Click);
            closeCommand.Visible = true;
            closeCommand.Enabled = true;

            // Hides the document-checking command while this view is active.
            ApplicationCommand docsBtn = _UIService["dmp.docchecking"];
            docsBtn.Visible = false;

            base.OnShowUI(e);

            // The search box gets focus after the base class finishes showing the UI.
            this.SearchTextBox.Select();
            this.SearchTextBox.Focus();
        }

        /// <summary>
        /// Only defers to the base class. The command handlers assigned in OnShowUI stay in place.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
        }

        #endregion

        #region dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns SummaryDataSource, so disposing it releases the data
            // source as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label SearchLabel;
        private System.Windows.Forms.TextBox SearchTextBox;
        private System.Windows.Forms.GroupBox PropertiesGroupBox;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.RadioButton KtRadioButton;
        private System.Windows.Forms.RadioButton KvRadioButton;
        private System.Windows.Forms.RadioButton DmpRadioButton;
        private System.Windows.Forms.RadioButton DaRadioButton;
        /// <summary>
        /// Bound to the SummaryBand band of SummaryDataSource. Its hidden DatenstellenGUID column
        /// is typed as Guid in the data source.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid SummaryUltraGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource SummaryDataSource;
        private System.Windows.Forms.GroupBox DetailsGroupBox;
        private System.Windows.Forms.GroupBox GeneralGroupBox;
        private System.Windows.Forms.Label DescriptionDescLabel;
        private System.Windows.Forms.Label EMailDescLabel;
        private System.Windows.Forms.Label AddressDescLabel;
        private System.Windows.Forms.Label PhoneDescLabel;
        private System.Windows.Forms.Label PartnerDescLabel;
        private System.Windows.Forms.Label EMailLabel;
        private System.Windows.Forms.Label PhoneLabel;
        private System.Windows.Forms.Label PartnerLabel;
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.SplitContainer SubSplitContainer;
        /// <summary>
        /// Rebuilt from the activated row by the activation handler. Clear empties it.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree DetailsTree;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SummaryBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenstellenGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ManuallyArranged");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datenstelle", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVBezirk");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGroup");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DatenstellenGUID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ManuallyArranged");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Datenstelle");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KVBezirk");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DMP");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KTGroup");
            this.SearchLabel = new System.Windows.Forms.Label();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.PropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.KtRadioButton = new System.Windows.Forms.RadioButton();
            this.SearchButton = new System.Windows.Forms.Button();
            this.KvRadioButton = new System.Windows.Forms.RadioButton();
            this.DmpRadioButton = new System.Windows.Forms.RadioButton();
            this.DaRadioButton = new System.Windows.Forms.RadioButton();
            this.SummaryUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SummaryDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.DetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.GeneralGroupBox = new System.Windows.Forms.GroupBox();
            this.DetailsTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.EMailLabel = new System.Windows.Forms.Label();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.PartnerLabel = new System.Windows.Forms.Label();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.DescriptionDescLabel = new System.Windows.Forms.Label();
            this.EMailDescLabel = new System.Windows.Forms.Label();
            this.AddressDescLabel = new System.Windows.Forms.Label();
            this.PhoneDescLabel = new System.Windows.Forms.Label();
            this.PartnerDescLabel = new System.Windows.Forms.Label();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.SubSplitContainer = new System.Windows.Forms.SplitContainer();
            this.PropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryUltraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryDataSource)).BeginInit();
            this.DetailsGroupBox.SuspendLayout();
            this.GeneralGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsTree)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.SubSplitContainer.Panel1.SuspendLayout();
            this.SubSplitContainer.Panel2.SuspendLayout();
            this.SubSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchLabel
            // 
            this.SearchLabel.AutoSize = true;
            this.SearchLabel.Location = new System.Drawing.Point(17, 22);
            this.SearchLabel.Name = "SearchLabel";
            this.SearchLabel.Size = new System.Drawing.Size(41, 13);
            this.SearchLabel.TabIndex = 0;
            this.SearchLabel.Text = "Suche:";
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Location = new System.Drawing.Point(64, 19);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(196, 20);
            this.SearchTextBox.TabIndex = 1;
            this.SearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyUp);
            // 
            // PropertiesGroupBox
            // 
            this.PropertiesGroupBox.Controls.Add(this.KtRadioButton);
            this.PropertiesGroupBox.Controls.Add(this.SearchButton);
            this.PropertiesGroupBox.Controls.Add(this.KvRadioButton);
            this.PropertiesGroupBox.Controls.Add(this.SearchLabel);
            this.PropertiesGroupBox.Controls.Add(this.DmpRadioButton);
            this.PropertiesGroupBox.Controls.Add(this.SearchTextBox);
            this.PropertiesGroupBox.Controls.Add(this.DaRadioButton);
            this.PropertiesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertiesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PropertiesGroupBox.Name = "PropertiesGroupBox";
            this.PropertiesGroupBox.Size = new System.Drawing.Size(789, 71);
            this.PropertiesGroupBox.TabIndex = 2;
            this.PropertiesGroupBox.TabStop = false;
            this.PropertiesGroupBox.Text = "Einstellungen";
            // 
            // KtRadioButton
            // 
            this.KtRadioButton.AutoSize = true;
            this.KtRadioButton.Location = new System.Drawing.Point(280, 46);
            this.KtRadioButton.Name = "KtRadioButton";
            this.KtRadioButton.Size = new System.Drawing.Size(118, 17);
            this.KtRadioButton.TabIndex = 6;
            this.KtRadioButton.Text = "Kostenträgergruppe";
            this.KtRadioButton.UseVisualStyleBackColor = true;
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(266, 17);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(67, 23);
            this.SearchButton.TabIndex = 2;
            this.SearchButton.Text = "Suche...";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // KvRadioButton
            // 
            this.KvRadioButton.AutoSize = true;
            this.KvRadioButton.Location = new System.Drawing.Point(203, 46);
            this.KvRadioButton.Name = "KvRadioButton";
            this.KvRadioButton.Size = new System.Drawing.Size(71, 17);
            this.KvRadioButton.TabIndex = 5;
            this.KvRadioButton.Text = "KV-Bezirk";
            this.KvRadioButton.UseVisualStyleBackColor = true;
            // 
            // DmpRadioButton
            // 
            this.DmpRadioButton.AutoSize = true;
            this.DmpRadioButton.Location = new System.Drawing.Point(148, 45);
            this.DmpRadioButton.Name = "DmpRadioButton";
            this.DmpRadioButton.Size = new System.Drawing.Size(49, 17);
            this.DmpRadioButton.TabIndex = 4;
            this.DmpRadioButton.Text = "DMP";
            this.DmpRadioButton.UseVisualStyleBackColor = true;
            // 
            // DaRadioButton
            // 
            this.DaRadioButton.AutoSize = true;
            this.DaRadioButton.Checked = true;
            this.DaRadioButton.Location = new System.Drawing.Point(64, 45);
            this.DaRadioButton.Name = "DaRadioButton";
            this.DaRadioButton.Size = new System.Drawing.Size(78, 17);
            this.DaRadioButton.TabIndex = 3;
            this.DaRadioButton.TabStop = true;
            this.DaRadioButton.Text = "Datenstelle";
            this.DaRadioButton.UseVisualStyleBackColor = true;
            // 
            // SummaryUltraGrid
            // 
            this.SummaryUltraGrid.DataMember = "SummaryBand";
            this.SummaryUltraGrid.DataSource = this.SummaryDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.SummaryUltraGrid.DisplayLayout.Appearance = appearance1;
            this.SummaryUltraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 169;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Temp. Datenstelle";
            ultraGridColumn2.Header.ToolTipText = "Temporäre Datenstelle";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 96;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 189;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "KV-Bezirk";
            ultraGridColumn4.Header.ToolTipText = "Zeigt die ersten beiden zugeordneten KV-Bezirke an.";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 159;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.ToolTipText = "Zeigt die ersten beiden zugeordneten Disease Management Programme an.";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 151;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "KT-Gruppe";
            ultraGridColumn6.Header.ToolTipText = "Zeigt die ersten beiden zugeordneten Kostenträger-Gruppen an.";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 192;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.SummaryUltraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.SummaryUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.SummaryUltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.SummaryUltraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.SummaryUltraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.SummaryUltraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.SummaryUltraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.SummaryUltraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummaryUltraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SummaryUltraGrid.Location = new System.Drawing.Point(0, 0);
            this.SummaryUltraGrid.Name = "SummaryUltraGrid";
            this.SummaryUltraGrid.Size = new System.Drawing.Size(789, 323);
            this.SummaryUltraGrid.TabIndex = 3;
            this.SummaryUltraGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.SummaryUltraGrid_BeforeRowsDeleted);
            this.SummaryUltraGrid.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.SummaryUltraGrid_BeforeRowActivate);
            this.SummaryUltraGrid.AfterRowsDeleted += new System.EventHandler(this.SummaryUltraGrid_AfterRowsDeleted);
            // 
            // SummaryDataSource
            // 
            ultraDataColumn1.DataType = typeof(System.Guid);
            this.SummaryDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            this.SummaryDataSource.Band.Key = "SummaryBand";
            // 
            // DetailsGroupBox
            // 
            this.DetailsGroupBox.Controls.Add(this.GeneralGroupBox);
            this.DetailsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DetailsGroupBox.Name = "DetailsGroupBox";
            this.DetailsGroupBox.Size = new System.Drawing.Size(789, 159);
            this.DetailsGroupBox.TabIndex = 4;
            this.DetailsGroupBox.TabStop = false;
            this.DetailsGroupBox.Text = "Details der gefundenen Daten";
            // 
            // GeneralGroupBox
            // 
            this.GeneralGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GeneralGroupBox.Controls.Add(this.DetailsTree);
            this.GeneralGroupBox.Controls.Add(this.EMailLabel);
            this.GeneralGroupBox.Controls.Add(this.PhoneLabel);
            this.GeneralGroupBox.Controls.Add(this.PartnerLabel);
            this.GeneralGroupBox.Controls.Add(this.AddressLabel);
            this.GeneralGroupBox.Controls.Add(this.DescriptionLabel);
            this.GeneralGroupBox.Controls.Add(this.DescriptionDescLabel);
            this.GeneralGroupBox.Controls.Add(this.EMailDescLabel);
            this.GeneralGroupBox.Controls.Add(this.AddressDescLabel);
            this.GeneralGroupBox.Controls.Add(this.PhoneDescLabel);
            this.GeneralGroupBox.Controls.Add(this.PartnerDescLabel);
            this.GeneralGroupBox.Location = new System.Drawing.Point(6, 19);
            this.GeneralGroupBox.Name = "GeneralGroupBox";
            this.GeneralGroupBox.Size = new System.Drawing.Size(777, 134);
            this.GeneralGroupBox.TabIndex = 1;
            this.GeneralGroupBox.TabStop = false;
            this.GeneralGroupBox.Text = "Allgemeine Angaben";
            // 
            // DetailsTree
            // 
            this.DetailsTree.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.DetailsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsTree.Location = new System.Drawing.Point(443, 12);
            this.DetailsTree.Name = "DetailsTree";
            this.DetailsTree.Size = new System.Drawing.Size(328, 116);
            this.DetailsTree.TabIndex = 2;
            // 
            // EMailLabel
            // 
            this.EMailLabel.AutoSize = true;
            this.EMailLabel.Location = new System.Drawing.Point(100, 110);
            this.EMailLabel.Name = "EMailLabel";
            this.EMailLabel.Size = new System.Drawing.Size(10, 13);
            this.EMailLabel.TabIndex = 1;
            this.EMailLabel.Text = "-";
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.Location = new System.Drawing.Point(100, 91);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(10, 13);
            this.PhoneLabel.TabIndex = 1;
            this.PhoneLabel.Text = "-";
            // 
            // PartnerLabel
            // 
            this.PartnerLabel.AutoSize = true;
            this.PartnerLabel.Location = new System.Drawing.Point(100, 72);
            this.PartnerLabel.Name = "PartnerLabel";
            this.PartnerLabel.Size = new System.Drawing.Size(10, 13);
            this.PartnerLabel.TabIndex = 1;
            this.PartnerLabel.Text = "-";
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Location = new System.Drawing.Point(100, 35);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.Size = new System.Drawing.Size(10, 13);
            this.AddressLabel.TabIndex = 1;
            this.AddressLabel.Text = "-";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Location = new System.Drawing.Point(100, 16);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(10, 13);
            this.DescriptionLabel.TabIndex = 1;
            this.DescriptionLabel.Text = "-";
            // 
            // DescriptionDescLabel
            // 
            this.DescriptionDescLabel.AutoSize = true;
            this.DescriptionDescLabel.Location = new System.Drawing.Point(6, 16);
            this.DescriptionDescLabel.Name = "DescriptionDescLabel";
            this.DescriptionDescLabel.Size = new System.Drawing.Size(72, 13);
            this.DescriptionDescLabel.TabIndex = 0;
            this.DescriptionDescLabel.Text = "Bezeichnung:";
            // 
            // EMailDescLabel
            // 
            this.EMailDescLabel.AutoSize = true;
            this.EMailDescLabel.Location = new System.Drawing.Point(6, 110);
            this.EMailDescLabel.Name = "EMailDescLabel";
            this.EMailDescLabel.Size = new System.Drawing.Size(39, 13);
            this.EMailDescLabel.TabIndex = 0;
            this.EMailDescLabel.Text = "E-Mail:";
            // 
            // AddressDescLabel
            // 
            this.AddressDescLabel.AutoSize = true;
            this.AddressDescLabel.Location = new System.Drawing.Point(6, 35);
            this.AddressDescLabel.Name = "AddressDescLabel";
            this.AddressDescLabel.Size = new System.Drawing.Size(48, 13);
            this.AddressDescLabel.TabIndex = 0;
            this.AddressDescLabel.Text = "Adresse:";
            // 
            // PhoneDescLabel
            // 
            this.PhoneDescLabel.AutoSize = true;
            this.PhoneDescLabel.Location = new System.Drawing.Point(6, 91);
            this.PhoneDescLabel.Name = "PhoneDescLabel";
            this.PhoneDescLabel.Size = new System.Drawing.Size(46, 13);
            this.PhoneDescLabel.TabIndex = 0;
            this.PhoneDescLabel.Text = "Telefon:";
            // 
            // PartnerDescLabel
            // 
            this.PartnerDescLabel.AutoSize = true;
            this.PartnerDescLabel.Location = new System.Drawing.Point(6, 72);
            this.PartnerDescLabel.Name = "PartnerDescLabel";
            this.PartnerDescLabel.Size = new System.Drawing.Size(88, 13);
            this.PartnerDescLabel.TabIndex = 0;
            this.PartnerDescLabel.Text = "Ansprechpartner:";
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Name = "MainSplitContainer";
            this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.PropertiesGroupBox);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.SubSplitContainer);
            this.MainSplitContainer.Size = new System.Drawing.Size(789, 561);
            this.MainSplitContainer.SplitterDistance = 71;
            this.MainSplitContainer.TabIndex = 5;
            // 
            // SubSplitContainer
            // 
            this.SubSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SubSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SubSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SubSplitContainer.Name = "SubSplitContainer";
            this.SubSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SubSplitContainer.Panel1
            // 
            this.SubSplitContainer.Panel1.Controls.Add(this.SummaryUltraGrid);
            // 
            // SubSplitContainer.Panel2
            // 
            this.SubSplitContainer.Panel2.Controls.Add(this.DetailsGroupBox);
            this.SubSplitContainer.Size = new System.Drawing.Size(789, 486);
            this.SubSplitContainer.SplitterDistance = 323;
            this.SubSplitContainer.TabIndex = 0;
            // 
            // DAManagementView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.MainSplitContainer);
            this.Name = "DAManagementView";
            this.Size = new System.Drawing.Size(789, 561);
            this.VisibleChanged += new System.EventHandler(this.DAManagementView_VisibleChanged);
            this.PropertiesGroupBox.ResumeLayout(false);
            this.PropertiesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryUltraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryDataSource)).EndInit();
            this.DetailsGroupBox.ResumeLayout(false);
            this.GeneralGroupBox.ResumeLayout(false);
            this.GeneralGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsTree)).EndInit();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            this.SubSplitContainer.Panel1.ResumeLayout(false);
            this.SubSplitContainer.Panel2.ResumeLayout(false);
            this.SubSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
