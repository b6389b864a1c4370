using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// Results control for PD search.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchResultsControlCatalog : Dorrezo.Evlerio.Win.SearchResultsControl
    {
        /// <summary>
        /// The container for design time.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PDSearchResultsControlCatalog()
        {
            InitializeComponent();
            // sets style Description instead of Style2
            StyleUltraTreeResults(SearchUltraTreeStyle.List);
        }

        /// <summary>
        /// Clean up all resources.
        /// </summary>
        /// <param name="disposing">True dispose all controls and components.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Misc.

        /// <summary>
        /// Find the parent search window of a certain control.
        /// </summary>
        /// <param name="ctrl">Control from where the search should be started.</param>
        /// <returns>The parent search window.</returns>
        private PDSearchWindow FindParentSearchWindow(Control ctrl)
        {
            if (ctrl.Parent == null) return null;
            if (ctrl.Parent.GetType() == typeof(PDSearchWindow)) return (PDSearchWindow)(ctrl.Parent);
            return FindParentSearchWindow(ctrl.Parent); // recursion
        }
        #endregion

        #region Split the search term into parts

        /// <summary>
        /// AND operation of a filter expression.
        /// </summary>
        private const string _SqlAndOperation = " AND ";

        /// <summary>
        /// OR operation of a filter expression.
        /// </summary>
        private const string _SqlOrOperation = " OR ";

        /// <summary>
        /// Operation for a term that must be contained.
        /// </summary>
        private const string _SqlPlusOperation = " LIKE ";

        /// <summary>
        /// Operation for a term that must not be contained.
        /// </summary>
        private const string _SqlMinusOperation = " NOT LIKE ";

        /// <summary>
        /// Delimiter of a phrase.
        /// </summary>
        private const string _PhraseDelimiter = "\"";

        /// <summary>
        /// Minimum length of the search input.
        /// </summary>
        private const int _SearchInputMinLength = 3;

        /// <summary>
        /// Split string delimiter.
        /// </summary>
        private string[] _SplitStrings = new string[] { " ", Environment.NewLine };

        #endregion

        #region Service members
        /// <summary>
        /// The health doctor service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService _HpService;

        /// <summary>
        /// The patient record service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientRecordService _PhrService;
        /// <summary>
        /// The patient management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PmService;
        /// <summary>
        /// The schedule management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService _SmService;
        /// <summary>
        /// The user management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService;

        /// <summary>
        /// The form factory service to lock/unlock forms.
        /// </summary>
        private Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService _FormService;

        /// <summary>
        /// The health doctor service (requests to the catalog and the favorites).
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null && !this.DesignMode)
                {
                    _HpService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
                    if (_HpService == null)
                    {
                        throw new Exception("P4M HZV service not found.");
                    }
                }
                return _HpService;
            }
        }

        /// <summary>
        /// The patient record service (insert document elements to progress notes).
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null && !this.DesignMode)
                {
                    _PhrService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// The patient management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !this.DesignMode)
                {
                    _PmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }
                return _PmService;
            }
        }

        /// <summary>
        /// The schedule management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !this.DesignMode)
                {
                    _SmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        /// <summary>
        /// The user management service.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !this.DesignMode)
                {
                    _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        /// <summary>
        /// The form factory service to lock/unlock forms.
        /// </summary>
        private Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService FormService
        {
            get
            {
                if (_FormService == null && !this.DesignMode)
                {
                    _FormService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService>();
                    if (_FormService == null)
                    {
                        throw new Exception("form service not found.");
                    }
                }
                return _FormService;
            }
        }
        #endregion

        #region Special search function for users without rights - form based documentation

        /// <summary>
        /// Gets the form information of the form named in the first line of the text data.
        /// </summary>
        /// <param name="td">The text data whose first line holds the unique name of the form.</param>
        /// <returns>Returns the form information of the catalog form if is valid.</returns>
        private Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo GetFormInfo(Dorrezo.Evlerio.Beo.Text.TextData td)
        {
            Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo formInfo = null;
            if (td != null)
            {
                // lines of the text data
                List<string> lines = new List<string>(td.Data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                if (lines.Count > 0)
                {
                    // unique name and further part of the first line
                    string[] parts = lines[0].Split(new string[] { "#####" }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts != null && parts.Length == 2)
                    {
                        formInfo = GetValidFormInfo(parts[0]);
                    }
                }
            }
            return formInfo;
        }

        /// <summary>
        /// Tries to find a form for the validity for the validity range today. This form can start as form based documentation.
        /// </summary>
        /// <param name="uniqueName">Unique name of the form.</param>
        /// <returns>Returns the form information of the catalog form if is valid.</returns>
        private Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo GetValidFormInfo(string uniqueName)
        {
            Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo formInfo = null;
            Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormInfoService formInfoService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormInfoService>();
            if (formInfoService != null)
            {
                formInfo = formInfoService.GetValidFormInfo(uniqueName, DateTime.Today); // form must be valid for today
            }
            return formInfo;
        }
        #endregion

        #region Double clicks in the result tree

        #region Special search function for users with editing rights - gate

        /// <summary>
        /// Double click function to open a formular.
        /// </summary>
        /// <param name="td">The text data with the GUIDs of the forms in progress notes in possible.</param>
        private void OpenFormular(Dorrezo.Evlerio.Beo.Text.TextData td)
        {
            // set cursor to "in progress"
            this.Cursor = Cursors.WaitCursor;

            // search for form with the service
            PhrService.OpenFormular(td);
            
            // set back to normal
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Interface to start programmable documentation.
        /// </summary>
        /// <param name="td">The text data with the GUIDs of the forms in progress notes in possible.</param>
        private void StartProgrammableDocumentation(Dorrezo.Evlerio.Beo.Text.TextData td)
        {
            // set cursor to "in progress"
            this.Cursor = Cursors.WaitCursor;
            try
            {

            // get PD requested by form
            if (td != null)
            {
                // PD object
                Dorrezo.Evlerio.Beo.Text.TextData tdPD = null;
                // create request
                Dorrezo.Evlerio.Beo.Text.TextDataRequest tdReq = new Dorrezo.Evlerio.Beo.Text.TextDataRequest();
                tdReq.TextDataId = new long?(td.TextDataId);
                tdReq.TextRegion = td.TextRegion;
                tdReq.TextType = td.TextType;
                tdReq.CostCenterId = td.CostCenterId;
                // with data
                tdReq.WithData = true;

                // get catalog element
                List<Dorrezo.Evlerio.Beo.Text.TextData> foundTextData = new List<Dorrezo.Evlerio.Beo.Text.TextData>(HpService.GetTextDataList(tdReq));
                if (foundTextData != null && foundTextData.Count > 0)
                {
                    tdPD = foundTextData[0];
                }

                // do something if a PD is available
                if (tdPD != null && !string.IsNullOrEmpty(tdPD.Data))
                {
                    PDSearchWindow pssWindow = FindParentSearchWindow(this);
                    if (pssWindow != null) PhrService.InsertPD(tdPD.Data, pssWindow.Date);
                }
            }
            }
            finally
            {
                // set back to normal
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion        

        #region Override event functions

        /// <summary>
        /// New input was transferred to the control.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The new input in a search term changed event argument.</param>
        protected internal override void OnSearchTermChanged(object sender, Dorrezo.Evlerio.Win.SearchTermChangedEventArgs e)
        {
            // sets the results control to "in progress" state (switches on the progress panel)
            base.InProgress = true;

            // do the operation
            try
            {
                base.OnSearchTermChanged(sender, e);

                PDSearchWindow pssWindow = FindParentSearchWindow(this);
                if (pssWindow == null) return;

                // PD 
                Dorrezo.Evlerio.Beo.Text.TextDataRequest tdReq = new Dorrezo.Evlerio.Beo.Text.TextDataRequest(UmService.GetSelectedCostCenter().ID);
                tdReq.Exact = false;
                // search for the expression
                tdReq.SearchFor = e.SearchTerm;
                // progress notes
                tdReq.TextType = Dorrezo.Evlerio.Beo.Text.TextType.PatientText;
                // catalog patient-based documentation
                tdReq.TextRegion = Dorrezo.Evlerio.Beo.Text.TextRegion.Catalog;

                // get PD
                List<Dorrezo.Evlerio.Beo.Text.TextData> foundTextData = HpService.GetTextDataList(tdReq);

                // Search provides data
                searchDataSet = new System.Data.DataSet();

                // Get recently changed data
                System.Data.DataTable searchTable = new System.Data.DataTable(); 

                // Setup columns
                searchTable.Columns.Add(SR.PDSearchResultsControlCatalog_Header_Container, typeof(Dorrezo.Evlerio.Beo.Text.TextData)); // the text data element
                searchTable.Columns.Add(SR.PDSearchResultsControlCatalog_Header_Short, typeof(string)); // "Short" column
                searchTable.Columns.Add(SR.PDSearchResultsControlCatalog_Header_Description, typeof(string)); // "Description" column

                // Setup rows
                if (foundTextData != null)
                {
                    foreach (Dorrezo.Evlerio.Beo.Text.TextData td in foundTextData)
                    {
                        System.Data.DataRow row = searchTable.NewRow();

                        row[SR.PDSearchResultsControlCatalog_Header_Container] = td;
                        row[SR.PDSearchResultsControlCatalog_Header_Short] = td.Short;
                        row[SR.PDSearchResultsControlCatalog_Header_Description] = td.Description;

                        searchTable.Rows.Add(row);
                    }
                }

                // Add table to dataset
                searchDataSet.Tables.Add(searchTable);

                // Populate the UltraTree with the data from the dataset, so need no own handling of the resource data, this is done with the control
                this.ultraTreeResults.SetDataBinding(searchDataSet, searchTable.TableName);

                // define header alignment and hide the container column
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn column in this.ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    if (column.Key.Equals(SR.PDSearchResultsControlCatalog_Header_Container)) // hide the container
                        column.Visible = false;
                    else
                    {
                        column.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                        if (this.ultraTreeResults.Nodes.Count > 0)
                            column.PerformAutoResize();
                    }
                }

                // results style normal
                StyleUltraTreeResults(SearchUltraTreeStyle.Undefined);
                // set style of the resulting nodes (mouse over, background color)
                StyleUltraTreeNodes(null);

                // sort type of the second column of the Ultra tree
                this.ultraTreeResults.Nodes.ColumnSetResolved.Columns[1].SortType = Infragistics.Win.UltraWinTree.SortType.None;
                // only one PD can be selected at once
                this.ultraTreeResults.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            }
            finally
            {
                // sets the results control to "not in progress" state (switches off the progress panel)
                base.InProgress = false;
            }
        }

        #region Double Click

        /// <summary>
        /// Helper to start an operation is a node in ultra tree is double clicked. Is used from several sub-classes
        /// to preprocess the double click event (test if an count node or other special node is selected...).
        /// </summary>
        /// <param name="sender">The sender of the event, which will be cast to a member of UltraTreeResults or its nodes (or its cells).</param>
        /// <param name="e">An event arguments structure, which will be cast an EventArgs or a MouseEventArgs.</param>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);

            if (!(e is System.Windows.Forms.MouseEventArgs)) return;
            if (((System.Windows.Forms.MouseEventArgs)e).Button != System.Windows.Forms.MouseButtons.Left) return;

            // Get the node via help function            
            Infragistics.Win.UltraWinTree.UltraTreeNode utn = base.GetNodeToProcessAfterDoubleClick(e);
            if (utn == null) return;

            // Get values
            Dorrezo.Evlerio.Beo.Text.TextData td = utn.Cells[SR.PDSearchResultsControlCatalog_Header_Container].Value as Dorrezo.Evlerio.Beo.Text.TextData;

            if (td != null && PhrService.CurrentPatient != null)
            {
                // Open PD for editing
                StartProgrammableDocumentation(td);
            }
            else return;
        }

        #endregion

        #region MouseDown

        /// <summary>
        /// Function for right mouse click events.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments for mouse clicks.</param>
        private void ultraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            // right button clicked
            if (e.Button == MouseButtons.Right)
            {
                // node clicked on?
                if (ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    // don't clear if control key is pressed
                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        // clear selection
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    // select node that is clicked on
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }
                // check at least one node is selected
                if (ultraTreeResults.SelectedNodes.Count == 0) return;
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDSearchResultsControlCatalog));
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
            // PDSearchResultsControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PDSearchResultsControlCatalog";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
