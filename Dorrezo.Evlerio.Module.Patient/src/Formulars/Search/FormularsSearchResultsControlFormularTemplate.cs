/*
 * Runs the formular template search, lists the hits as flat rows and opens a template for the
 * current patient on double-click. When the search term changes, it asks HpService for matching
 * form-plus text data and loads each hit again with its data. It reads the form's unique name from
 * the first data line and keeps only hits whose form resolves to a valid FormInfo and matches an
 * entry type. The kept rows are bound to the results tree through a DataSet, tinted with the entry
 * type's color and styled. Service properties look up their service lazily and throw when it is
 * missing outside design mode.
 */
#region using directives
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Infragistics.Win;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common.Resources;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Security;
#endregion using directives

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>
    /// Specialization of the search results control for formulars
    /// </summary>
    [ToolboxItem(false)]
    public class FormularsSearchResultsControlFormularTemplate : SearchResultsControl
    {
        #region _Operation_

        private const string _SqlAndOperation = " AND ";
        private const string _SqlOrOperation = " OR ";
        private const string _SqlPlusOperation = " LIKE ";
        private const string _SqlMinusOperation = " NOT LIKE ";
        private const string _PhraseDelimiter = "\"";
        private const int _SearchInputMinLength = 3;
        private string[] _SplitStrings = new string[] { " ", Environment.NewLine };

        #endregion _Operation_

        #region _Services_

        private IHausarztPlusService _HpService;

        /// <summary>
        /// Service prepared to the class
        /// </summary>
        private IHausarztPlusService HpService
        {
            get
            {
                // Six service properties share this pattern: the first access outside design mode
                // fetches and caches the service, and a missing service throws. In design mode the
                // field stays null and null is returned.
                if (_HpService == null && !DesignMode)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HpService == null)
                    {
                        throw new Exception("P4M HZV service not found.");
                    }
                }
                return _HpService;
            }
        }

        private IPatientRecordService _PhrService;

        /// <summary>
        /// Service preparent to the class 
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null && !DesignMode)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }
                }
                return _PhrService;
            }
        }

        private IPatientManagementService _PmService;

        /// <summary>
        /// Service prepared to the class
        /// </summary>
        private IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }
                return _PmService;
            }
        }

        private IScheinManagementService _SmService;

        /// <summary>
        /// Service preparent to the class 
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        private IUserManagementService _UmService;
        /// <summary>
        /// Service preparent to the class 
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !DesignMode)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        private IFormFactoryService _FormService;

        /// <summary>
        /// Service preparent to the class 
        /// </summary>
        private IFormFactoryService FormService
        {
            get
            {
                if (_FormService == null && !DesignMode)
                {
                    _FormService = ServiceManager.GetService<IFormFactoryService>();
                    if (_FormService == null)
                    {
                        throw new Exception("form service not found.");
                    }
                }
                return _FormService;
            }
        }

        /// <summary>
        /// All entry types, keyed by a long. Only the values are used here, as the pool searched
        /// for an entry type that matches each hit's form.
        /// </summary>
        private Dictionary<long, EntryType> _EntryTypes;

        #endregion _Services_

        private System.ComponentModel.IContainer components = null;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormularsSearchResultsControlFormularTemplate"/> class.
        /// </summary>
        public FormularsSearchResultsControlFormularTemplate()
            : base()
        {
            InitializeComponent();

            base.StyleUltraTreeResults(SearchUltraTreeStyle.List);
            // Entry types are loaded once here; OnSearchTermChanged reloads them only if this left
            // the field null.
            _EntryTypes = PhrService.GetAllEntryTypes();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens the formular.
        /// </summary>
        /// <param name="td">The textdata to open.</param>
        private void OpenFormular(TextData td)
        {
            Cursor = Cursors.WaitCursor;
            // The template is requested again by type, region and ID with WithData set, under the
            // selected cost center. The first returned item is opened; when nothing comes back,
            // nothing is opened.
            TextDataRequest tR = new TextDataRequest(UmService.GetSelectedCostCenter().ID);
            tR.TextType = td.TextType;
            tR.TextRegion = td.TextRegion;
            tR.TextDataId = td.TextDataId;
            tR.WithData = true;

            List<TextData> tdl = HpService.GetTextDataList(tR);
            if (tdl != null && tdl.Count > 0)
            {
                PhrService.OpenFormular(tdl[0]);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Get the form info to th ecorresponding textdata
        /// </summary>
        /// <param name="td">The textdata</param>
        /// <returns>The form info</returns>
        private FormInfo GetFormInfo(TextData td)
        {
            FormInfo info = null;
            // Returns null for a null text data, for data without lines, or for a first line that
            // does not split into exactly two parts on "#####". A first line "ABC#####xyz" gives
            // ABC and xyz and looks up ABC; "ABC" alone, or "#####xyz" with its empty part
            // dropped, gives one part and returns null.
            if (td == null) return info;
            
            List<string> sData = new List<string>(td.Data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            if (sData.Count > 0)
            {
                string[] data = sData[0].Split(new string[] { "#####" }, StringSplitOptions.RemoveEmptyEntries);
                if (data != null && data.Length == 2)
                {
                    info = GetValidFormInfo(data[0]);
                }
            }

            return info;
        }

        /// <summary>
        /// Findet das übergeordnete FormularsSearchWindow Element und liefert dieses zurück falls vorhanden.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        private FormularsSearchWindow FindParentSearchWindow(Control ctrl)
        {
            // Walks up the parent chain recursively and matches only the exact
            // FormularsSearchWindow type, so a subclass of it is passed over; returns null when no
            // ancestor matches.
            if (ctrl.Parent == null)
                return null;
            else if (ctrl.Parent.GetType() == typeof(FormularsSearchWindow))
                return (FormularsSearchWindow)ctrl.Parent;
            else return FindParentSearchWindow(ctrl.Parent);
        }

        /// <summary>
        /// Get the valid form info to the corresponding unique name
        /// </summary>
        /// <param name="uniqueName"></param>
        /// <returns></returns>
        private FormInfo GetValidFormInfo(string uniqueName)
        {
            FormInfo fi = null;
            // The form info service is looked up on every call, and without it null is returned;
            // validity is checked against today's date.
            IFormInfoService fs = ServiceManager.GetService<IFormInfoService>();
            if (fs != null)
            {
                fi = fs.GetValidFormInfo(uniqueName, DateTime.Today);
            }
            return fi;
        }

        #endregion Private Methods

        #region Event Handlers for Search Controls

        /// <summary>
        /// Diese Methode wird aufgerufen, wenn eine Suche gestartet wird (der Suchstring hat sich in der übergeordneten End-Combobox geändert)
        /// Hier wird anhand des SearchText eine Anfrage nach Formularvorlagen konstruiert
        /// </summary>
        /// <param name="sender">SearchControl</param>
        /// <param name="e">SearchTermChangedEventArgs</param>
        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            // InProgress is reset in finally, so it also clears when the method returns early
            // without a window or when a service call throws.
            base.InProgress = true;
            try
            {
                
                base.OnSearchTermChanged(sender, e);

                FormularsSearchWindow window = FindParentSearchWindow(this);
                // Without an enclosing FormularsSearchWindow, nothing is searched and the current
                // binding is left unchanged.
                if (window == null)
                    return;

                // The first query is a non-exact search for the term among form-plus texts under
                // the selected cost center. It does not set WithData, so each hit is requested
                // again below with WithData set, because GetFormInfo parses the data.
                TextDataRequest tR = new TextDataRequest(UmService.GetSelectedCostCenter().ID);
                tR.Exact = false;
                tR.SearchFor = e.SearchTerm;
                tR.TextType = TextType.FormPlus;
                tR.TextRegion = TextRegion.FormularPlus;


                List<TextData> tdl = HpService.GetTextDataList(tR);

                if (_EntryTypes == null) _EntryTypes = PhrService.GetAllEntryTypes();
                // Each search builds a new DataSet and table. The container column holds the
                // TextData itself so the double-click handler can open it, and the back-color
                // column holds the entry color as an int.
                searchDataSet = new DataSet();
                DataTable table = new DataTable();
                table.Columns.Add(SR.FormularsSearchResultsControlFormularTemplate_Header_Container, typeof(TextData));
                table.Columns.Add(SR.FormularsSearchResultsControlFormularTemplate_Header_Type, typeof(string));
                table.Columns.Add(SR.FormularsSearchResultsControlFormularTemplate_Header_Short, typeof(string));
                table.Columns.Add(SR.FormularsSearchResultsControlFormularTemplate_Header_Description, typeof(string));
                table.Columns.Add(SR.FormularsSearchResultsControlFormularTemplate_Header_BackColor, typeof(int));
                if (tdl != null)
                {
                    foreach (TextData td in tdl)
                    {
                        // The reload uses the hit's own cost center rather than the selected one.
                        tR = new TextDataRequest();
                        tR.TextRegion = td.TextRegion;
                        tR.TextType = td.TextType;
                        tR.CostCenterId = td.CostCenterId;
                        tR.WithData = true;
                        tR.TextDataId = td.TextDataId;

                        List<TextData> tdl2 = new List<TextData>(HpService.GetTextDataList(tR));

                        if (tdl2 != null && tdl2.Count > 0)
                        {
                            DataRow row = table.NewRow();
                            row[SR.FormularsSearchResultsControlFormularTemplate_Header_Container] = tdl2[0];
                            row[SR.FormularsSearchResultsControlFormularTemplate_Header_Short] = tdl2[0].Short;
                            row[SR.FormularsSearchResultsControlFormularTemplate_Header_Description] = tdl2[0].Description;
                            // The form info comes from the reloaded data's first line; a hit whose
                            // data names no valid form is dropped.
                            FormInfo fi = GetFormInfo(tdl2[0]);
                            EntryType et = null;
                            if (fi != null)
                            {
                                // An entry type matches if its long name equals the form's display
                                // name, ignoring case. The PAT_CONDUCT system type also matches
                                // the form with unique name "DORREZO_DE_RezeptKV". The first match
                                // in dictionary value order wins.
                                et = new List<EntryType>(_EntryTypes.Values).Find(p => (p.TypeLong.Equals(fi.DisplayName, StringComparison.InvariantCultureIgnoreCase))
                                    || (p.SystemEntryType == SystemEntryType.PAT_CONDUCT && fi.UniqueName.Equals("DORREZO_DE_RezeptKV")));
                                if (et != null)
                                {
                                    row[SR.FormularsSearchResultsControlFormularTemplate_Header_Type] = et.TypeLong;
                                    row[SR.FormularsSearchResultsControlFormularTemplate_Header_BackColor] = et.EntryColorWrapper;
                                }
                            }
                            // A row is kept only when both the form info and a matching entry type
                            // were found, so the type and back-color cells are filled in every
                            // bound row.
                            if (fi != null && et != null)
                                table.Rows.Add(row);
                        }
                    }
                }
                searchDataSet.Tables.Add(table);
                // Binding creates one node per kept row.
                ultraTreeResults.SetDataBinding(searchDataSet, table.TableName);

                // Set backcolor of the nodes
                foreach (UltraTreeNode node in ultraTreeResults.Nodes)
                {
                    // Each node's type cell is tinted with the int color read from its cell keyed
                    // SR.FormularsView_BackColor and turned into a Color by FromArgb.
                    node.Cells[SR.FormularsSearchResultsControlFormularTemplate_Header_Type].Appearance.BackColor =
                    Color.FromArgb(Convert.ToInt32(node.Cells[SR.FormularsView_BackColor].Value));
                }

                foreach (UltraTreeNodeColumn column in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    // The container and back-color columns stay bound but are hidden. The other
                    // columns get left-aligned headers and are auto-sized only when there are
                    // nodes to measure.
                    if (column.Key.Equals(SR.FormularsSearchResultsControlFormularTemplate_Header_Container)
                        || column.Key.Equals(SR.FormularsSearchResultsControlFormularTemplate_Header_BackColor))
                    {
                        column.Visible = false;
                    }
                    else
                    {
                        column.HeaderAppearance.TextHAlign = HAlign.Left;
                        if (ultraTreeResults.Nodes.Count > 0)
                            column.PerformAutoResize();
                    }
                }

                StyleUltraTreeResults(SearchUltraTreeStyle.Undefined);
                StyleUltraTreeNodes(null);

                // Sorting is switched off for the column at index 1, and only one node can be
                // selected at a time.
                ultraTreeResults.Nodes.ColumnSetResolved.Columns[1].SortType = Infragistics.Win.UltraWinTree.SortType.None;
                ultraTreeResults.Override.SelectionType = SelectType.Single;
            }
            finally
            {
                base.InProgress = false;
            }
        }

        protected override void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);

            // The base handler runs first; only a left-button mouse double-click goes on, so an
            // event carrying plain EventArgs is ignored.
            if ((!(e is MouseEventArgs))
                || (((MouseEventArgs)e).Button != MouseButtons.Left))
                return;

            UltraTreeNode foundNode = base.GetNodeToProcessAfterDoubleClick(e);

            if (foundNode == null)
                return;
           
            TextData data = foundNode.Cells[SR.FormularsSearchResultsControlFormularTemplate_Header_Container].Value as TextData;

            // A template opens only when the row holds a TextData and a current patient exists;
            // otherwise the double-click does nothing.
            if (data != null && PhrService.CurrentPatient != null)
            {
                  OpenFormular(data);
            }
        }

        #endregion Event Handlers for Search Controls

        #region IDisposable

         /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing and only if it was created;
            // base cleanup always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularsSearchResultsControlFormularTemplate));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeResults_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormularsSearchResultsControlFormularTemplate";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void ultraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click on a node selects it. Without Ctrl the previous selection is cleared
            // first; with Ctrl the node is added to it.
            if (e.Button == MouseButtons.Right)
            {
                if (ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }

                if (ultraTreeResults.SelectedNodes.Count == 0)
                {
                    return;
                }
            }
        }
    }
}
