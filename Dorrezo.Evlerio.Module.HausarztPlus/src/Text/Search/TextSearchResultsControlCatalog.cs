/*
 * Shows the text entries of one selected catalog category as a flat, data-bound tree, and lets the
 * user create, edit or delete entries or turn letter templates into patient documents. When the
 * catalog selection changes, OnSelectedCatalogItemChanged stores the category in
 * _SelectedCatalogItem, and FillTextResultTree rebuilds a DataSet from either its TextData or its
 * TextChain entries, binds it, and then puts the matching entity object into each node's Tag. The
 * mouse, keyboard and toolbar handlers read those Tags from the selected nodes to decide which
 * tools are shown and which of CreateDocument, CreateText, EditText or DeleteText runs. Those
 * actions open a TextEditorController, subscribe TextEditor_EditorSaved and refresh the parent
 * window. Services are fetched lazily from ServiceManager on first use and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.FormDesigner.FormElements;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Summary description for TextSearchResultsControlCatalog.
    /// </summary>
    [ToolboxItem(false)]
    public class TextSearchResultsControlCatalog : SearchResultsControl
    {

        #region private members

        /// <summary>
        /// Copied from the hosting TextSearchWindow when the control loads.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Current patient of the record service at load time; stays null if no patient was open
        /// then. The action methods query PhrService.CurrentPatient directly rather than reading
        /// this field.
        /// </summary>
        private Patient _Patient;
        /// <summary>
        /// Category whose entries the result tree shows. It is set on every catalog selection
        /// change and is null when the selected node's Tag is not a TextCategory.
        /// FillTextResultTree, CreateText and the double-click handler read it.
        /// </summary>
        private TextCategory _SelectedCatalogItem;

        private IScheinManagementService _SmService;
        private IPatientRecordService _PhrService;
        private IPatientManagementService _PmService;
        private IHausarztPlusService _HpService;
        private IMedicationService _MedService;

        /// <summary>
        /// Guard flag that is true while OnSelectedCatalogItemChanged asks the input control to
        /// reload its category. If that reload leads to a nested call of the handler, the nested
        /// call skips the reload and only fills the tree.
        /// </summary>
        private bool _startByPrg;

        private IContainer components;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Bottom;

        #endregion

        /// <summary>
        /// Resolves the service on first access and caches it in the field. Outside design mode a
        /// missing registration throws; in design mode the getter returns null without looking
        /// anything up.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if(_SmService == null
                    && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if(_SmService == null) throw new Exception("sm service not found.");
                }

                return _SmService;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as SmService. Its CurrentPatient decides whether document
        /// creation is offered and which path a double click takes.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if(_PhrService == null
                    && !DesignMode)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if(_PhrService == null) throw new Exception("phr service not found.");
                }

                return _PhrService;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as SmService.
        /// </summary>
        private IPatientManagementService PmService
        {
            get
            {
                if(_PmService == null
                    && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if(_PmService == null) throw new Exception("pm service not found.");
                }

                return _PmService;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as SmService. It loads full text entries and the form data
        /// that medications are read from.
        /// </summary>
        private IHausarztPlusService HpService
        {
            get
            {
                if(_HpService == null
                    && !DesignMode)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    if(_HpService == null) throw new Exception("pm service not found.");
                }

                return _HpService;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as SmService.
        /// </summary>
        private IMedicationService MedService
        {
            get
            {
                if(_MedService == null
                    && !DesignMode)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                    if(_MedService == null) throw new Exception("pm service not found.");
                }

                return _MedService;
            }
        }

        /// <summary>
        /// Form field names that GetMedications looks up in each diagnosis's form data, giving at
        /// most one medication name per field, in this order.
        /// </summary>
        private readonly string[] _MedicationSelectorIdentifier = new string[]
        {
            "medSel1", "medSel2", "medSel3"
        };

        public TextSearchResultsControlCatalog()
        {
            InitializeComponent();
        }
        #region *** overrides ***

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The search window behind the child window is cast without a type check, so this
            // control must be hosted in a TextSearchWindow or the cast throws.
            var tsw = (TextSearchWindow)(base.SearchChildWindow.SearchWindow);
            _UserId = tsw.UserId;

            // PhrService's getter throws outside design mode when the service is missing, so this
            // null check only takes effect in design mode.
            if(PhrService != null
                && PhrService.CurrentPatient != null)
            {
                _Patient = PhrService.CurrentPatient;
            }
        }

        protected override void Dispose(bool disposing)
        {

            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reacts to a new catalog selection. It clears the details pane and remembers the
        /// category. For text-type nodes it empties the tree; otherwise it reloads the category
        /// through the input control, refills the tree and selects its first row.
        /// </summary>
        protected internal override void OnSelectedCatalogItemChanged(
            object sender, SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);

            if(base.SearchChildWindow.SearchResultDetailsControl
                is TextSearchResultDetailsControlCatalog)
            {
                (base.SearchChildWindow.SearchResultDetailsControl
                    as TextSearchResultDetailsControlCatalog).ClearResults();
            }

            // TextCategory
            _SelectedCatalogItem = e.SelectedUltraTreeNode.Tag as TextCategory;

            // #25
            // check for text type nodes
            bool nodeIsTextType = false;
            // A node whose key equals the name of any TextType value is a type grouping, not a
            // category. For example, a node keyed with TextType.Diagnose.ToString() matches here.
            foreach(TextType tt in Enum.GetValues(typeof(TextType)))
            {
                if(e.SelectedUltraTreeNode.Key.Equals(tt.ToString()))
                {
                    nodeIsTextType = true;
                    break;
                }
            }

            // suppress search between node change by user request
            if(nodeIsTextType == true)
            {
                // Unbinding and clearing the column sets leaves an empty tree. The method then
                // returns before the reload and fill steps.
                ultraTreeResults.SetDataBinding(null, null);
                ultraTreeResults.ColumnSettings.ColumnSets.Clear();
                return;
            }


            // Only the outermost call triggers the reload. The flag is reset right after it, so
            // the next user selection reloads again.
            if(_startByPrg == false)
            {
                _startByPrg = true;

                // set the current (or last selected) category.
                ((TextSearchCatalogInputControlCatalog)
                    base.SearchChildWindow.SearchInputControl.
                    GetCurrentSearchInputControl()).ReloadSelectedTextCategory();

                _startByPrg = false;
            }

            // The tree is filled from _SelectedCatalogItem as set above, even if it is null; in
            // that case the tree gets only empty columns.
            FillTextResultTree();
            if(ultraTreeResults.Nodes.Count > 0)
            {
                // Selecting the first row and focusing the tree lets the keyboard Delete and Enter
                // handlers act on it immediately.
                ultraTreeResults.Nodes[0].Selected = true;
                ultraTreeResults.Select();
            }
        }


        #endregion *** overrides ***

        // #29
        private void FillTextResultTree()
        {
            // Rebuilds the result tree from _SelectedCatalogItem. The old binding and column sets
            // are dropped first, so the columns are generated fresh from the new table.
            this.Cursor = Cursors.WaitCursor;

            ultraTreeResults.SetDataBinding(null, null);
            ultraTreeResults.ColumnSettings.ColumnSets.Clear();

            // A new DataSet is built on each fill. Its single table is what the tree binds to.
            searchDataSet = new DataSet();

            // search results data table
            // pregenerate search results columns
            DataTable table_SearchResults = new DataTable("TextData");
            // DataColumnCollection.Add with only a name creates string columns, so the values are
            // stored as text. This is why the Created column gets a date comparer further down.
            table_SearchResults.Columns.Add(SR.TextView_TextDataId);
            table_SearchResults.Columns.Add(SR.TextView_TextCategoryId);
            table_SearchResults.Columns.Add(SR.TextView_CostCenterId);
            table_SearchResults.Columns.Add(SR.TextView_TextType);
            table_SearchResults.Columns.Add(SR.TextView_Description);
            table_SearchResults.Columns.Add(SR.TextView_Created);

            // search results data
            if(_SelectedCatalogItem != null)
            {
                // #1173 add textdata entries
                if(_SelectedCatalogItem.TextDataEntries.Count > 0)
                {
                    // A category with any TextData entries lists only those. TextChain entries are
                    // listed only when there are no TextData entries. Rows follow the order of the
                    // sorted collection's values.
                    foreach(TextData textdata in _SelectedCatalogItem.SortedTextDataEntries.Values)
                    {
                        DataRow dataRow = table_SearchResults.NewRow();

                        dataRow[SR.TextView_TextDataId] = textdata.TextDataId;
                        dataRow[SR.TextView_TextCategoryId] = textdata.TextCategory.TextCategoryId;
                        dataRow[SR.TextView_CostCenterId] = textdata.CostCenterId;
                        dataRow[SR.TextView_TextType] = textdata.TextType;
                        dataRow[SR.TextView_Description] = textdata.Description;
                        dataRow[SR.TextView_Created] = textdata.Created;
                        table_SearchResults.Rows.Add(dataRow);
                    }
                    // #1173 add textchain entries
                }
                else if(_SelectedCatalogItem.TextChainEntries.Count > 0)
                {
                    foreach(TextChain textchain in _SelectedCatalogItem.SortedTextChainEntries.Values)
                    {
                        DataRow dataRow = table_SearchResults.NewRow();

                        // Chain ids go into the same id column as text data ids, so the Tag lookup
                        // below reads one column for both kinds.
                        dataRow[SR.TextView_TextDataId] = textchain.TextChainId;
                        dataRow[SR.TextView_TextCategoryId] = textchain.TextCategory.TextCategoryId;
                        dataRow[SR.TextView_CostCenterId] = textchain.CostCenterId;
                        dataRow[SR.TextView_TextType] = textchain.TextType;
                        dataRow[SR.TextView_Description] = textchain.Description;
                        dataRow[SR.TextView_Created] = textchain.Created;
                        table_SearchResults.Rows.Add(dataRow);
                    }
                }
            }

            // change search results data to result data set
            searchDataSet.Tables.Add(table_SearchResults);

            // bind search results data set to ultra tree
            ultraTreeResults.SetDataBinding(searchDataSet, table_SearchResults.TableName);

            // set text associated objects to result nodes
            foreach(UltraTreeNode node in ultraTreeResults.Nodes)
            {
                // #1173 add textdata entries
                if(_SelectedCatalogItem != null)
                {
                    // The same TextData-first rule as the row loop picks which list to search, so
                    // each node's Tag is the kind of entity its row came from.
                    if(_SelectedCatalogItem.TextDataEntries.Count > 0)
                    {
                        node.Tag = _SelectedCatalogItem.TextDataEntries.Find(
                            delegate(TextData p)
                            {
                                // The node's Text is converted to a long and compared with each
                                // id. Find yields null when no entry has that id, which leaves the
                                // Tag null; a Text that is not numeric makes Convert throw.
                                return p.TextDataId.Equals(Convert.ToInt64(node.Text));
                            });
                        // #1173 add textchain entries
                    }
                    else if(_SelectedCatalogItem.TextChainEntries.Count > 0)
                    {
                        node.Tag = _SelectedCatalogItem.TextChainEntries.Find(
                            delegate(TextChain p)
                            {
                                return p.TextChainId.Equals(Convert.ToInt64(node.Text));
                            });
                    }
                }

                // #323
                node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            }

            // #30 hide unwanted columns, activate auto resize and apply language resource bundle
            // activate automatic column sizing
            foreach(UltraTreeNodeColumn column in
                ultraTreeResults.Nodes.ColumnSetResolved.Columns)
            {
                // columns not to display
                if(column.Key.Equals(SR.TextView_TextDataId)
                    || column.Key.Equals(SR.TextView_TextCategoryId)
                    || column.Key.Equals(SR.TextView_CostCenterId)
                    || column.Key.Equals(SR.TextView_TextType))
                {
                    // The id and type columns stay in the bound data but are hidden, so only
                    // Description and Created are shown.
                    column.Visible = false;
                }

                // #313 patch comparer for created date
                if(column.Key.Equals(SR.TextView_Created))
                {
                    // The date comparer sorts Created by date instead of by the string order of
                    // the stored text.
                    column.SortComparer = new UltraTreeNodeCellDateComparer();
                }

                // #315 align column header caption
                column.HeaderAppearance.TextHAlign = HAlign.Left;

                // Auto-resizing is skipped when the tree has no rows.
                if(ultraTreeResults.Nodes.Count > 0)
                {
                    column.PerformAutoResize();
                }
            }

            // apply common search style!
            StyleUltraTreeResults(SearchUltraTreeStyle.Document);
            // The common style is applied after binding and column setup, so it acts on the
            // freshly generated columns and nodes.
            StyleUltraTreeNodes(null);

            // #39
            ultraTreeResults.Nodes.ColumnSetResolved.Columns[
                SR.TextView_Description].SortType = SortType.Ascending;

            // #100 search result tree selection type
            ultraTreeResults.Override.SelectionType = SelectType.Extended;

            // Restores the default cursor that was replaced by the wait cursor at the start of the
            // fill.
            this.Cursor = Cursors.Default;
        }


        // #43

        protected override void UltraTreeResults_DoubleClick(
            object sender, EventArgs e)
        {
            // Only a left-button double click with mouse arguments is handled; other buttons and
            // non-mouse invocations are ignored.
            if(!(e is MouseEventArgs)
                || ((MouseEventArgs)e).Button != MouseButtons.Left)
            {
                return;
            }

            // The base class picks the node under the double click; when there is none, nothing
            // happens.
            UltraTreeNode node = GetNodeToProcessAfterDoubleClick(e);
            if(node == null) return;

            node.Selected = true;

            // editor
            if(PhrService.CurrentPatient != null
                && _SelectedCatalogItem != null)
            {
                // With a patient open and a letter category selected, a double click creates a
                // document for the patient. Every other case falls through to EditText, which
                // first asks for the password.
                if(_SelectedCatalogItem.TextType == TextType.LetterDoctor
                    || _SelectedCatalogItem.TextType == TextType.LetterKV)
                {
                    CreateDocument();
                    return;
                }
            }

            // open the editor as editable object to edit
            EditText();
        }
        protected override void UltraTreeResults_MouseDown(
            object sender, MouseEventArgs e)
        {
            // Prepares the context menu on a right click. Tool visibility and enabled state are
            // recomputed each time from the current selection and patient.
            if(e.Button == MouseButtons.Right)
            {
                if(ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    // Without Ctrl, a right click on a node replaces the selection with that node;
                    // with Ctrl it adds the node to the selection.
                    if((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }

                // All tools are first made visible and then adjusted. CreateDocument stays visible
                // only while a patient is open.
                foreach(ToolBase tool in ultraToolbarsManager.Tools)
                {
                    tool.SharedProps.Visible = true;
                }

                // #280
                ultraToolbarsManager.Tools["TextEdit"].SharedProps.Visible = true;
                ultraToolbarsManager.Tools["TextDelete"].SharedProps.Visible = true;
                ultraToolbarsManager.Tools["CreateDocument"].SharedProps.
                    Visible = PhrService.CurrentPatient != null;
                ultraToolbarsManager.Tools["TextCreate"].SharedProps.Visible = true;

                // With nothing selected, every tool is disabled except creating a new text and the
                // menu itself, and the document tool is hidden.
                if(ultraTreeResults.SelectedNodes.Count == 0)
                {
                    foreach(ToolBase tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = false;
                    }

                    // #37.2 leave the 'create' tool enabled.
                    ultraToolbarsManager.Tools["TextCreate"].SharedProps.Enabled = true;
                    ultraToolbarsManager.Tools["popupMenu_Patient"].SharedProps.Enabled = true;

                    // #51 hide document button, since no entry is selected!
                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.Visible = false;
                }
                else
                {
                    // Editing requires exactly one selected node, while delete and create remain
                    // enabled for any non-empty selection.
                    ultraToolbarsManager.Tools["TextEdit"].SharedProps.
                        Enabled = ultraTreeResults.SelectedNodes.Count == 1;
                    ultraToolbarsManager.Tools["TextDelete"].SharedProps.Enabled = true;
                    ultraToolbarsManager.Tools["TextCreate"].SharedProps.Enabled = true;

                    // #51
                    if(ultraTreeResults.SelectedNodes[0].Tag is TextData)
                    {
                        TextData td = ultraTreeResults.SelectedNodes[0].Tag as TextData;
                        bool creator = false;
                        if(td != null)
                        {
                            // The caption follows the text type. Only the two letter types can
                            // enable the tool, and only while a patient is open. Diagnose and
                            // Activity change the caption but leave the tool disabled,
                            // SelfTestPsycho hides it, and any other type keeps the previous
                            // caption with the tool disabled.
                            switch(td.TextType)
                            {
                                case TextType.LetterKV:
                                    creator = PhrService.CurrentPatient != null;
                                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.
                                        Caption = "Bescheinigung erstellen";
                                    break;
                                case TextType.Diagnose:
                                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.
                                        Caption = "Diagnose erstellen";
                                    break;
                                case TextType.Activity:
                                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.
                                        Caption = "Leistung erstellen";
                                    break;
                                case TextType.LetterDoctor:
                                    creator = PhrService.CurrentPatient != null;
                                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.
                                        Caption = "Arztbrief erstellen";
                                    break;
                                case TextType.SelfTestPsycho:
                                    ultraToolbarsManager.Tools["CreateDocument"].SharedProps.Visible = false;
                                    break;
                            }
                        }
                        ultraToolbarsManager.Tools["CreateDocument"].SharedProps.Enabled = creator;
                    }
                    else if(ultraTreeResults.SelectedNodes[0].Tag is TextChain)
                    {
                        // #1173 show add psychological report result in pse results too
                        ultraToolbarsManager.Tools["CreateDocument"].SharedProps.Visible = false;
                    }
                }
            }
        }
        #region UltraTooldbarManager Event Handler


        protected override void UltraToolbarsManager_ToolClick(object sender,
            ToolClickEventArgs e)
        {
            // The base handling runs first; then the clicked tool's key selects one of the four
            // text actions. Any other key, such as the popup menu, does nothing more here.
            base.UltraToolbarsManager_ToolClick(sender, e);

            if(e.Tool.Key.Equals(ultraToolbarsManager.Tools["TextEdit"].Key))
            {
                EditText();
            }
            else if(e.Tool.Key.Equals(ultraToolbarsManager.Tools["TextDelete"].Key))
            {
                DeleteText();
            }
            else if(e.Tool.Key.Equals(ultraToolbarsManager.Tools["CreateDocument"].Key))
            {
                CreateDocument();
            }
            else if(e.Tool.Key.Equals(ultraToolbarsManager.Tools["TextCreate"].Key))
            {
                CreateText();
            }
        }


        #endregion  UltraTooldbarManager Event Handler

        #region *** corporate design ***


        /// <summary>
        /// Creates a patient document from the first selected letter template by reloading the full
        /// template with its data and opening it in the editor in create mode. Other text types and
        /// TextChain selections do nothing. It expects at least one selected node.
        /// </summary>
        private void CreateDocument()
        {
            // #51 PhrService is created in control events! Don't use other!

            // set blank text
            bool textOpen = false;

            if(ultraTreeResults.SelectedNodes[0].Tag is TextData)
            {
                TextData td = ultraTreeResults.SelectedNodes[0].Tag as TextData;

                // #1773
                if(td.TextType == TextType.LetterDoctor
                    || td.TextType == TextType.LetterKV)
                {
                    TextEditorController tuc = new TextEditorController();
                    if(tuc != null)
                    {
                        // The request is built from the list entry's ids with WithData set. If the
                        // service returns entries, the first one replaces the list entry so the
                        // editor gets the entry as loaded with its data; if nothing comes back,
                        // the list entry is used as it is.
                        TextDataRequest tdr = new TextDataRequest(td.CostCenterId);
                        tdr.Exact = false;
                        tdr.TextType = td.TextType;
                        tdr.TextRegion = td.TextRegion;
                        tdr.TextDataId = td.TextDataId;
                        tdr.WithData = true;
                        List<TextData> liItems = HpService.GetTextDataList(tdr);
                        if(liItems != null && liItems.Count > 0)
                        {
                            td = liItems[0];
                        }

                        if(td.TextType.Equals(TextType.LetterDoctor))
                        {
                            // For doctor's letters, the editor also receives all of the patient's
                            // health record entries and, for each diagnosis entry, the medication
                            // names from its form. KV letters open with the template only.
                            List<PatientRecordEntry> phrList =
                                new List<PatientRecordEntry>(PhrService.RetrieveHealthRecordEntries(true, true));

                            SortedList<long, List<string>> medList =
                                GetMedications(phrList.FindAll(p => p.EntryType.SystemEntryType == SystemEntryType.Diagnosis));

                            textOpen = tuc.OpenTextEditorView(td, TextMode.Create, phrList, medList);
                        }
                        else if(td.TextType.Equals(TextType.LetterKV))
                        {
                            textOpen = tuc.OpenTextEditorView(td, TextMode.Create);
                        }
                    }

                    // Only an editor that actually opened is wired to the save event and marked
                    // changed, so a new document counts as unsaved until the user saves it.
                    if(textOpen)
                    {
                        tuc.EditorSaved += TextEditor_EditorSaved;
                        tuc.Changed = true;

                        // #957, bring focus on text
                        tuc.SetFocusOnText();
                    }

                    // The parent window is refreshed whether or not the editor opened.
                    RefreshParentChildWindow(false);
                }
            }
        }

        /// <summary>
        /// Starts a new, unsaved entry in the selected category; without a selected category
        /// nothing happens.
        /// </summary>
        private void CreateText()
        {
            if(_SelectedCatalogItem != null)
            {
                bool textOpen = false;
                TextEditorController tuc = new TextEditorController();
                if(tuc != null)
                {
                    tuc.ClearData();

                    // TextChain
                    if(_SelectedCatalogItem.TextType == TextType.SelfTestPsychoArray
                        || _SelectedCatalogItem.TextType == TextType.TextChain)
                    {
                        TextChain tdChain = new TextChain();
                        tdChain.CostCenterId = _SelectedCatalogItem.CostCenterId;
                        tdChain.Description = SR.TextView_NewTextDataDescription;
                        tdChain.TextCategory = _SelectedCatalogItem.Clone();
                        tdChain.TextType = _SelectedCatalogItem.TextType;

                        textOpen = tuc.OpenTextEditorView(tdChain);
                    }
                    // TextData
                    else
                    {
                        TextData td = new TextData();
                        td.CostCenterId = _SelectedCatalogItem.CostCenterId;
                        td.Data = string.Empty;
                        td.Description = SR.TextView_NewTextDataDescription;
                        td.TextCategory = _SelectedCatalogItem.Clone();
                        td.TextType = _SelectedCatalogItem.TextType;

                        textOpen = tuc.OpenTextEditorView(td, TextMode.Edit);
                    }
                }
                // The refresh runs before the editor's save handler is attached.
                RefreshParentChildWindow(false);

                if(textOpen && tuc != null)
                {
                    tuc.EditorSaved += TextEditor_EditorSaved;
                    tuc.Changed = true;

                    // #957, bring focus on text
                    tuc.SetFocusOnText();
                }
            }
        }

        /// <summary>
        /// Asks for the letter password before opening the first selected entry for editing.
        /// Cancelling the dialog or failing the check returns without opening anything.
        /// </summary>
        private void EditText()
        {
            using (var passwdLannetor = new ChangeLetterPasswordDialog())
            {
                // The dialog is given a limit of three failed attempts.
                passwdLannetor.MaxFailCount = 3;
                if (passwdLannetor.ShowDialog(this) == DialogResult.Cancel 
                    || passwdLannetor.PwdChecked == false)
                {
                    return;
                }                   
            }
            // set blank text
            bool textOpen = false;

            TextEditorController tuc = new TextEditorController();
            // #51 PhrService is created in control events! Don't use other!

            if(tuc != null)
            {
                // A TextData entry is reloaded with its data before editing, as in CreateDocument.
                // A TextChain is opened as the Clone() of the tree's Tag. A node with any other
                // Tag opens nothing.
                if(ultraTreeResults.SelectedNodes[0].Tag is TextData)
                {
                    TextData td = ultraTreeResults.SelectedNodes[0].Tag as TextData;
                    TextDataRequest tdr = new TextDataRequest(td.CostCenterId);
                    tdr.Exact = false;
                    tdr.TextType = td.TextType;
                    tdr.TextRegion = td.TextRegion;
                    tdr.TextDataId = td.TextDataId;
                    tdr.WithData = true;
                    List<TextData> liItems = HpService.GetTextDataList(tdr);
                    if(liItems != null && liItems.Count > 0)
                    {
                        td = liItems[0];
                    }

                    tuc.ClearData();
                    textOpen = tuc.OpenTextEditorView(td, TextMode.Edit);
                    RefreshParentChildWindow(false);
                }
                else if(ultraTreeResults.SelectedNodes[0].Tag is TextChain)
                {
                    TextChain tc = ultraTreeResults.SelectedNodes[0].Tag as TextChain;
                    textOpen = tuc.OpenTextEditorView(tc.Clone());
                    RefreshParentChildWindow(false);
                }
            }

            // Unlike the create paths, Changed starts false, so an existing entry that has not
            // been modified counts as saved.
            if(textOpen)
            {
                tuc.EditorSaved += TextEditor_EditorSaved;
                tuc.Changed = false;

                // #957, bring focus on text
                tuc.SetFocusOnText();
            }
        }

        /// <summary>
        /// Deletes every selected TextData or TextChain entry through the service and then rebuilds
        /// the view. Nodes with any other Tag, including null, are skipped, and no confirmation is
        /// asked.
        /// </summary>
        private void DeleteText()
        {
            // list handling from collected information
            List<UltraTreeNode> nodes = new List<UltraTreeNode>();
            // The selection is copied into a plain list before any service call or tree rebuild.
            foreach(UltraTreeNode node in ultraTreeResults.SelectedNodes)
            {
                nodes.Add(node);
            }

            // build delete entries
            List<KeyValuePair<long, UltraTreeNode>> lstDelEntries = new List<KeyValuePair<long, UltraTreeNode>>();
            foreach(UltraTreeNode mynode in nodes)
            {
                if(mynode.Tag is TextData)
                {
                    lstDelEntries.Add(new KeyValuePair<long, UltraTreeNode>((mynode.Tag as TextData).TextDataId, mynode));
                }
                else if(mynode.Tag is TextChain)
                {
                    lstDelEntries.Add(new KeyValuePair<long, UltraTreeNode>((mynode.Tag as TextChain).TextChainId, mynode));
                }
            }

            // delete text entries
            if(lstDelEntries.Count > 0)
            {
                foreach(KeyValuePair<long, UltraTreeNode> mynode in lstDelEntries)
                {
                    // seperate TextData to TextChain
                    if(mynode.Value.Tag is TextData)
                    {
                        // TextData and TextChain deletions use two different service lookups. When
                        // a lookup yields null, that entry's deletion is skipped without notice.
                        IHausarztPlusService axxService = ServiceManager.GetService<IHausarztPlusService>();
                        if(axxService != null)
                        {
                            axxService.TextDataDelete(mynode.Key);
                        }
                    }
                    else if(mynode.Value.Tag is TextChain)
                    {
                        var axxService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>();
                        if(axxService != null)
                        {
                            axxService.TextChainDelete(mynode.Key);
                        }
                    }
                }
            }

            // refresh view
            ((TextSearchChildWindowCatalog)ParentSearchChildWindow).ShowUI();

            // After ShowUI, the tree is rebuilt from _SelectedCatalogItem's entry lists and the
            // parent window is refreshed.
            FillTextResultTree();
            RefreshParentChildWindow(false);
        }

        /// <summary>
        /// Maps each diagnosis entry's id to the non-empty medication names found in its form data.
        /// For example, diagnosis 42 whose form has medSel1 = "A", medSel2 empty and medSel3 = "B"
        /// yields 42 -&gt; [A, B]. SortedList.Add throws if two entries share an IdEntry.
        /// </summary>
        private SortedList<long, List<string>> GetMedications(List<PatientRecordEntry> list)
        {
            SortedList<long, List<string>> diagMedList =
                           new SortedList<long, List<string>>();

            foreach(PatientRecordEntry phrEntry in list)
            {
                // One form lookup is made per diagnosis entry, using the entry's detail id.
                FormSet fs = HpService.GetFormData(phrEntry.EntryDetail.IdDetail);

                diagMedList.Add(phrEntry.IdEntry, new List<string>());

                foreach(string medId in _MedicationSelectorIdentifier)
                {
                    string medName = GetFormDataValue(fs, medId);
                    if(!string.IsNullOrEmpty(medName))
                    {
                        diagMedList[phrEntry.IdEntry].Add(medName);
                    }
                }
            }

            return diagMedList;
        }

        /// <summary>
        /// Returns the text value of the first form data row whose name column equals key. It
        /// returns an empty string when fs is null, key is empty or no row matches; a null key
        /// throws on Length.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string value = string.Empty;

            if(fs != null && key.Length > 0)
            {
                foreach(DataRow dataRow in fs.FormData)
                {
                    if(dataRow[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        value = dataRow[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }

            return value;
        }

        #endregion *** corporate design ***

        #region UltraTreeNode Event Handler

        /// <summary>
        /// Keyboard actions require a selection: Delete removes all selected entries, and Enter
        /// edits only when exactly one entry is selected.
        /// </summary>
        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            if(ultraTreeResults.SelectedNodes.Count == 0)
            {
                return;
            }

            if(e.KeyCode == Keys.Delete)
            {
                DeleteText();
            }
            else if(e.KeyCode == Keys.Enter
                && ultraTreeResults.SelectedNodes.Count == 1)
            {
                EditText();
            }
        }

        protected override void UltraTreeResults_AfterSortChange(
            object sender, AfterSortChangeEventArgs e)
        {
            base.UltraTreeResults_AfterSortChange(sender, e);

            // #779
            if(ultraTreeResults == null)
            {
                return;
            }

            // #1710 remember top and current scrolled nodes
            UltraTreeNode treNoteToScroll =
                   ultraTreeResults.SelectedNodes != null
                       && ultraTreeResults.SelectedNodes.Count > 0
                       ? ultraTreeResults.SelectedNodes[0] : null;
            UltraTreeNode treNoteTop =
                   ultraTreeResults.Nodes != null
                       && ultraTreeResults.Nodes.Count > 0
                       ? ultraTreeResults.Nodes[0] : null;

            // Suspending updates keeps the intermediate scroll position from being painted.
            ultraTreeResults.BeginUpdate();
            if(treNoteTop != null)
            {
                treNoteTop.BringIntoView(true);
            }
            if(treNoteToScroll != null)
            {
                treNoteToScroll.BringIntoView(true);
            }
            ultraTreeResults.EndUpdate(true);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // When the tree has a selection, it is refocused on each visibility change so the
            // keyboard handlers work without an extra click.
            if(ultraTreeResults.SelectedNodes.Count > 0)
            {
                ultraTreeResults.Select();
            }
        }

        #endregion UltraTreeNode Event Handler

        // #1140
        void TextEditor_EditorSaved(object sender, TextEditorSavedEventArgs e)
        {
            // Any save in an editor opened by this control refreshes the parent window. The
            // handler stays attached to that controller.
            RefreshParentChildWindow(false);
        }

        // #1820
        internal void SelectUltraTree()
        {
            // Gives keyboard focus to the result tree for callers within the assembly.
            ultraTreeResults.Select();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The popup menu popupMenu_Patient holds CreateDocument, TextCreate,
        /// TextEdit and TextDelete and serves as the tree's context menu. The handlers look these
        /// tools up by these string keys, so a renamed key makes those lookups fail. The
        /// double-click and mouse-down handlers are attached to the tree here.
        /// </summary>
        private void InitializeComponent()
        {
            UltraToolbar ultraToolbar1 = new UltraToolbar("ultraToolBar_Patient");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextSearchResultsControlCatalog));
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("popupMenu_Patient");
            PopupMenuTool popupMenuTool2 = new PopupMenuTool("popupMenu_Patient");
            ButtonTool buttonTool1 = new ButtonTool("CreateDocument");
            ButtonTool buttonTool3 = new ButtonTool("TextCreate");
            ButtonTool buttonTool4 = new ButtonTool("TextEdit");
            ButtonTool buttonTool5 = new ButtonTool("TextDelete");
            ButtonTool buttonTool10 = new ButtonTool("TextEdit");
            ButtonTool buttonTool11 = new ButtonTool("TextDelete");
            ButtonTool buttonTool14 = new ButtonTool("CreateDocument");
            ButtonTool buttonTool2 = new ButtonTool("TextCreate");
            this._SearchResultsControl_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            ((ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowAll;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "popupMenu_Patient");
            this.ultraTreeResults.DoubleClick += new EventHandler(this.UltraTreeResults_DoubleClick);
            this.ultraTreeResults.MouseDown += new MouseEventHandler(this.UltraTreeResults_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            popupMenuTool1});
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new ToolBase[] {
            popupMenuTool2,
            buttonTool10,
            buttonTool11,
            buttonTool14,
            buttonTool2});
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Left
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Left, "_SearchResultsControl_Toolbars_Dock_Area_Left");
            this._SearchResultsControl_Toolbars_Dock_Area_Left.Name = "_SearchResultsControl_Toolbars_Dock_Area_Left";
            this._SearchResultsControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Right
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Right, "_SearchResultsControl_Toolbars_Dock_Area_Right");
            this._SearchResultsControl_Toolbars_Dock_Area_Right.Name = "_SearchResultsControl_Toolbars_Dock_Area_Right";
            this._SearchResultsControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Top
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Top, "_SearchResultsControl_Toolbars_Dock_Area_Top");
            this._SearchResultsControl_Toolbars_Dock_Area_Top.Name = "_SearchResultsControl_Toolbars_Dock_Area_Top";
            this._SearchResultsControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Bottom
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Bottom, "_SearchResultsControl_Toolbars_Dock_Area_Bottom");
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.Name = "_SearchResultsControl_Toolbars_Dock_Area_Bottom";
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // TextSearchResultsControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Bottom);
            this.Name = "TextSearchResultsControlCatalog";
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.ultraTreeResults, 0);
            ((ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
