/*
 * Shows central print jobs in a grid beside a filter panel and raises events so a host can print,
 * preview, show, inspect or remove the selected jobs. The constructor loads every job from the
 * central print service, builds the columns, fills the grid with the jobs of the filter's selected
 * cost center and seeds the filter. Later reloads from the timer, the search button, a cost-center
 * change or a comment edit replace _AllCentralPrintObjects. When any filter value is set, they
 * also rebuild the grid from that array. Rows are linked to jobs only through the long ID stored
 * in each row's Tag, and every lookup goes back through _AllCentralPrintObjects. Context-menu
 * commands arrive through the toolbar manager's ToolClick handler, and comment changes are written
 * back through the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.Globalization;
using Dorrezo.Evlerio.Client.DocumentView;
using PopupMenuTool = Infragistics.Win.UltraWinToolbars.PopupMenuTool;
using ButtonTool = Infragistics.Win.UltraWinToolbars.ButtonTool;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
	/// <summary>
	/// ToolboxItem(false) keeps the control out of the designer toolbox, since it needs a
	/// CentralPrintService to load any data.
	/// </summary>
	[ToolboxItem(false)]
	public class CentralPrintControl : System.Windows.Forms.UserControl
	{
		#region Member
		/// <summary>
		/// Full, unfiltered job list from the last service load. GetSelectedItem4ID,
		/// SortResults4FilterOptions and CheckForOtherUserCCs all search this array, and each
		/// reload replaces it as a whole.
		/// </summary>
		private CentralPrintItem[]				_AllCentralPrintObjects;
		/// <summary>
		/// Refresh interval in seconds; it is multiplied by 1000 for the timer, so the default 30
		/// becomes 30000 ms.
		/// </summary>
		private int								_RefreshRate		= 30;	//Sek
		private CentralPrintService				_CentralPrintService;
		/// <summary>
		/// Every column built by InitDataGridColumns, at fixed positions 0 to 11; the array has 14
		/// slots, so slots 12 and 13 stay null.
		/// </summary>
		private DataGridViewColumn[]			_DataGridColumns;
		/// <summary>
		/// The nine columns actually added to the grid, in display order; they are the same objects
		/// held in _DataGridColumns.
		/// </summary>
		private DataGridViewColumn[]			_SelectedDataGridColumns;
       
		/// <summary>
		/// Culture captured at construction and reused when OnChangeColumnsFilter rebuilds the
		/// list.
		/// </summary>
		private CultureInfo						_CultureInfo;
		
					
		
		#region Event Declaration
		#region delegates event
		/// <summary>
		/// Each of these events is raised with this control as sender and EventArgs.Empty, so
		/// handlers read the selection back through GetSelectedItems or GetSelectedItemsCount.
		/// </summary>
		public event EventHandler CentralPrint_Print;
		public event EventHandler CentralPrint_Print_Settings;
		public event EventHandler CentralPrint_ViewPatient;
		public event EventHandler CentralPrint_ShowDocument;
		public event EventHandler CentralPrint_PrintPreview;
		public event EventHandler CentralPrint_RemoveDocument;
		public event EventHandler CentralPrint_ListView_SelectItem;

		#endregion delegates event
		#endregion Event Declaration
		#region Aufruf-Events
		/// <summary>
		/// The raisers below forward to a host event only when someone has subscribed, so an
		/// unsubscribed action does nothing.
		/// </summary>
		private void OnCentralPrintShowDocument(object sender, EventArgs e)
		{
			if (CentralPrint_ShowDocument != null) CentralPrint_ShowDocument(sender, e);
		}

		private void OnCentralPrintRemoveDocument(object sender, EventArgs e)
		{
			if (CentralPrint_RemoveDocument != null) CentralPrint_RemoveDocument(sender, e);
		}
		#endregion

		#region  Print Job Action
		/// <summary>
		/// Writes the same comment into every given job and persists them all in one service call;
		/// a null or empty array does nothing, and the grid is left for the caller to refresh.
		/// </summary>
		private void OnSaveCentralPrintComments(CentralPrintItem[] selObjs, string comment)
		{
			if (selObjs == null || selObjs.Length == 0)
				return;

			foreach(CentralPrintItem selObj in selObjs)
			{
				selObj.PrintProperties.Comment =comment;
			}

			_CentralPrintService.SaveCentralPrintObjects(selObjs);
		}

		/// <summary>
		/// Reopens the selected jobs: state back to INIT, printed flag cleared, print date reset to
		/// DateTime.MinValue, then saved and reloaded so the grid shows the open status.
		/// </summary>
		private void OnSetSelectedItemsStateOpen()
		{
			CentralPrintItem[] selObjs = this.GetSelectedItems();
			if (selObjs == null || selObjs.Length == 0)
				return;

			foreach(CentralPrintItem selObj in selObjs)
			{
				selObj.CentralPrintState	= CentralPrintStatus.INIT;
				selObj.SuccessfulPrinted	= false;
				selObj.PrintProperties.PrintDate		= DateTime.MinValue;
			}
			selObjs = _CentralPrintService.SaveCentralPrintObjects(selObjs);
			// Reloads through the same path as the timer, which rebuilds the grid only when a
			// filter value is set.
			this.OnRefreshPrintJobs(this,EventArgs.Empty);
		}
		#endregion
	

		private void OnCentralPrintPrint(object sender, EventArgs e)
		{
			if (CentralPrint_Print != null) CentralPrint_Print(this, e);
		}

		private void OnCentralPrintSettings(object sender, EventArgs e)
		{
			if (CentralPrint_Print_Settings != null) CentralPrint_Print_Settings(this, e);
		}
		

		private void OnSelectItem(object sender, EventArgs e)
		{
			if (CentralPrint_ListView_SelectItem != null) CentralPrint_ListView_SelectItem(this,e);
		}

		private void OnCentralPrintViewPatient(object sender, EventArgs e)
		{
			if (CentralPrint_ViewPatient != null) CentralPrint_ViewPatient(sender, e);
		}

		private void OnCentralPrintPreview(object sender, EventArgs e)
		{
			if (CentralPrint_PrintPreview != null) CentralPrint_PrintPreview(sender, e);
		}
		#endregion

		# region Variable
		
		#region Designer
		private System.Windows.Forms.SplitContainer	_SplitContainer;
		private CentralPrintFilter					_CentralPrintFilter;
		#endregion Designer
		/// <summary>
		/// Holds the popup menu "PopupMenuListView" and its button tools; MouseClick enables or
		/// disables those tools before showing the menu.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _Utm_ListView;
		#endregion Member
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CentralPrintControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CentralPrintControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CentralPrintControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CentralPrintControl_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Each row's Tag holds its job's ID as a boxed long; GetDataGridRowByID casts every Tag,
		/// so every row added must carry one.
		/// </summary>
		private System.Windows.Forms.DataGridView _DataGridPrintJobs;
        private System.ComponentModel.IContainer components;

		# region Constructor
		/// <summary>
		/// Builds only the designer controls; with no service set, any later load through
		/// GetCentralPrintObjectsFromDB throws CentralPrintException.
		/// </summary>
		public CentralPrintControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Order matters here: the columns must exist before they are added to the grid, and the
		/// grid must have its columns before rows are filled, because AssignItem2Columns builds one
		/// cell per grid column.
		/// </summary>
		public CentralPrintControl(CentralPrintService centralPrintService) : this()
		{
			_CentralPrintService	= centralPrintService;
			_CultureInfo			= CultureInfo.CurrentUICulture;

            InitDataGridColumns			(_CultureInfo);
			SetDefaultVisibleColumns4DataGrid(_CultureInfo);
            InitSortedListView				(_CultureInfo);

            // Subscribes to cost-center changes; Dispose removes this handler again.
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            if (umService != null)
            {
                umService.CostCenterSelectionChanged += new EventHandler(umService_CostCenterSelectionChanged);
            }
		}

        /// <summary>
        /// Re-seeds the filter from the list held before the reload, then reloads from the service.
        /// </summary>
        void umService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            _CentralPrintFilter.InitCentralPrintFilter(_AllCentralPrintObjects);
            RefreshAndSort(true);
        }

        /// <summary>
        /// Erstellt die DataGridColumns für den CentralPrintDialogRefresh. 
        /// Es werden folgende Spalten erstellt:
        /// Drucken nach,Kommentar, Drucken(Anzahl),KST,Datum/Zeit, Formulartpye, Nachname, Vorname,
        /// StatePrinted, Username
        /// </summary>
		private void InitDataGridColumns(CultureInfo cultureInfo)
		{
			// Each column's Name is the key passed to GetItemValue4ColumnName and matched in
			// AssignItem2Columns. The header comes from the resource of the same name, and if no
			// resource exists the default header text is kept. SortCompare recognises the date and
			// status columns by HeaderText, so those two headers also drive sorting.
			_DataGridColumns	= new DataGridViewColumn[14];

			//CareProviderName
			DataGridViewColumn dgvc		= new DataGridViewTextBoxColumn();
			dgvc.Name					= "CareProviderName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[0]			= dgvc;

			//Comment
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "Comment";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[1]			= dgvc;

			//Copies
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "Copies";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[2]			= dgvc;

			//CostCenter
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "CostCenterName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[3]			= dgvc;

			//DateOfOrder
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "DateOfOrder";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[4]			= dgvc;
			//DocumentName
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "DocumentName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
            dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[5]			= dgvc;
			//FormType
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "DocumentTypeCaption";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[6]			= dgvc;

			//PatientFirstName
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "PatientFirstName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
            dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[7]			= dgvc;

			//PatientLastName
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "PatientName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[8]			= dgvc;

			//StatePrinted
			dgvc						= new DataGridViewImageColumn();
			dgvc.Name					= "StatePrinted";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText	= SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[9]			= dgvc;

			//UserName
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "UserName";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText	= SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[10]		= dgvc;

			//NumberOfPages
			dgvc						= new DataGridViewTextBoxColumn();
			dgvc.Name					= "NumberOfPages";
            if (SR.ResourceManager.GetString(dgvc.Name, cultureInfo) != null)
			    dgvc.HeaderText = SR.ResourceManager.GetString(dgvc.Name, cultureInfo);
			_DataGridColumns[11]		= dgvc;
		}

		/// <summary>
		/// Default sind folgende Spalten angezeigt.
		/// Drucken, Kostenstelle, Datum/Zeit,Drucken nach, Nachname, Vorname ,Status
		/// </summary>
		private void SetDefaultVisibleColumns4DataGrid(CultureInfo cultureInfo)
		{
			// Shows nine of the twelve columns: Copies, DocumentName and UserName, at positions 2,
			// 5 and 10, are built but never added.
			_SelectedDataGridColumns	= new DataGridViewColumn[9];
			//StatePrinted
			_SelectedDataGridColumns[0]	= _DataGridColumns[9];
			// With the grid in Fill mode, spare width is shared by FillWeight, so a column sized
			// 150 gets five times the share of one sized 30.
			SetColumnSize				(_SelectedDataGridColumns[0],30);
			//DateOfOrder
			_SelectedDataGridColumns[1]	= _DataGridColumns[4];
			SetColumnSize				(_SelectedDataGridColumns[1],100);
			//PatientLastName
			_SelectedDataGridColumns[2]	= _DataGridColumns[8];
			SetColumnSize				(_SelectedDataGridColumns[2],100);
			//PatientFirstName
			_SelectedDataGridColumns[3]	= _DataGridColumns[7];
			SetColumnSize				(_SelectedDataGridColumns[3],100);
			//CostCenter
			_SelectedDataGridColumns[4]	= _DataGridColumns[3];
			SetColumnSize				(_SelectedDataGridColumns[4],150);
			//CareProviderName
			_SelectedDataGridColumns[5]	= _DataGridColumns[0];
			SetColumnSize				(_SelectedDataGridColumns[5],150);
			//FormType
			_SelectedDataGridColumns[6]	= _DataGridColumns[6];
			SetColumnSize				(_SelectedDataGridColumns[6],160);
			//NumberOfPages
			_SelectedDataGridColumns[7]	= _DataGridColumns[11];
			SetColumnSize				(_SelectedDataGridColumns[7],30);
			//Comment
            _SelectedDataGridColumns[8] = _DataGridColumns[1];
			SetColumnSize				(_SelectedDataGridColumns[8],160);

			// Index 1 of the selected set is DateOfOrder, so the grid starts sorted by order date,
			// newest first.
			SetColumns2SortedDataGrid(_SelectedDataGridColumns);
		}
		/// <summary>
		/// Legt die Mindestbreite für die Spalte fest.
		/// </summary>
		private void SetColumnSize(DataGridViewColumn col,int minZize)
		{
			// The same number serves as both minimum width and fill weight, so wider minimums also
			// get a larger share of leftover space.
			col.MinimumWidth	= minZize;
			col.FillWeight		= minZize;
		}

		/// <summary>
		/// Fügt die angegebenen Spalten der DataGridView hinzu.
		/// </summary>
		private void SetColumns2SortedDataGrid(DataGridViewColumn[] columns)
		{
			// Needs at least two columns because columns[1] becomes the initial sort column.
			if (columns == null || columns.Length == 0)
				return;

			_DataGridPrintJobs.Columns.AddRange(columns);

			// Enable default style.
			_DataGridPrintJobs.EnableHeadersVisualStyles = true;
			// Sorting the still-empty grid sets SortedColumn and SortOrder, which
			// InitSortedListView and FillTable read back to re-sort after rows arrive.
			_DataGridPrintJobs.Sort(columns[1], System.ComponentModel.ListSortDirection.Descending);
		}

		/// <summary>
		/// Full rebuild: load all jobs, show those of the selected cost center, seed the filter
		/// choices, then reapply the recorded sort.
		/// </summary>
		private void InitSortedListView(CultureInfo cultureInfo)
		{
			_AllCentralPrintObjects	= this.GetCentralPrintObjectsFromDB();//Alle anzeigen	
			this.InsertListItems(_AllCentralPrintObjects, cultureInfo);
			_CentralPrintFilter.InitCentralPrintFilter(_AllCentralPrintObjects);
			SortColumns(_DataGridPrintJobs.SortedColumn, _DataGridPrintJobs.SortOrder);
            
		}

		/// <summary>
		/// Maps the grid's SortOrder onto a sort direction; a null column or SortOrder.None leaves
		/// the row order unchanged.
		/// </summary>
		private void SortColumns(DataGridViewColumn sortCol, SortOrder sortOrder)
		{
			if (sortCol != null)
			{
				if (sortOrder == System.Windows.Forms.SortOrder.Ascending)
				{
					_DataGridPrintJobs.Sort(sortCol, System.ComponentModel.ListSortDirection.Ascending);
				}
				else if (sortOrder == System.Windows.Forms.SortOrder.Descending)
				{
					_DataGridPrintJobs.Sort(sortCol, System.ComponentModel.ListSortDirection.Descending);
				}
			}
		}

        /// <summary>
        /// Fails with CentralPrintException when the control was built without a service.
        /// </summary>
        private CentralPrintItem[] GetCentralPrintObjectsFromDB()
        {
            if (_CentralPrintService == null)
                throw new CentralPrintException(SR.Service_Not_Initialise);

		    return _CentralPrintService.GetAllCentralPrintObjects4TableView();
        }

		/// <summary>
		/// Reconciles the grid with the given jobs instead of clearing it. Rows already present
		/// (found by Tag ID) get fresh cells, missing jobs get new rows, and rows whose job is
		/// absent are removed. The selection is saved by ID first and restored afterwards. A
		/// re-sort happens only when a row was added, because updating cells in place does not move
		/// rows.
		/// </summary>
		private void FillTable(CentralPrintItem[] centralPrintItems)
		{
			if (centralPrintItems == null || centralPrintItems.Length == 0)
			{
				// An empty or null result empties the grid entirely.
				_DataGridPrintJobs.Rows.Clear();
				return;
			}

			// Selection is captured before any row is removed, because removing rows changes
			// SelectedRows.
			long[] selIDs							= this.GetSelectedItemsIDs();

			DataGridViewColumn sortCol				= _DataGridPrintJobs.SortedColumn;
			SortOrder sortOrder						= _DataGridPrintJobs.SortOrder;

			bool sort								= false;
			List<DataGridViewRow> rows				= new List<DataGridViewRow>();
			foreach(CentralPrintItem item in centralPrintItems)
			{
				DataGridViewRow dataRow				= this.GetDataGridRowByID(item.ID);
				if (dataRow == null)
				{
					dataRow							= new DataGridViewRow();
					sort							= true;
				}
				AssignItem2Columns(item,dataRow);
				rows.Add(dataRow);
			}

			List<DataGridViewRow> deletedRows		= new List<DataGridViewRow>();
			// Rows to delete are collected first and removed afterwards, since removing from Rows
			// while enumerating it would change the collection mid-loop.
			foreach(DataGridViewRow row in _DataGridPrintJobs.Rows)
			{
				if (!rows.Contains(row))
				{
					deletedRows.Add(row);
				}
			}

			RemoveEntries(deletedRows);
			
			// Reselects by ID; an ID no longer found in _AllCentralPrintObjects yields null and is
			// skipped, and a removed row cannot be selected again.
			if (selIDs != null && selIDs.Length > 0)
			{
				foreach(long id in selIDs)
				{
					CentralPrintItem cpdObj	= this.GetSelectedItem4ID(id);
					this.ReselectSelectedItem(cpdObj);
				}
			}
			
			if (sort)
			{
				SortColumns(sortCol, sortOrder);
			}
		}

		/// <summary>
		/// Removes the given row objects from the grid; null or empty input does nothing.
		/// </summary>
		private void RemoveEntries(List<DataGridViewRow> deletedRows)
		{
			if (deletedRows == null || deletedRows.Count <= 0)
				return;
		    
			foreach(DataGridViewRow row in deletedRows)
			{
				_DataGridPrintJobs.Rows.Remove(row);
			}
		}

        /// <summary>
        /// Clears the grid and adds one row per job whose CostCenterID equals the filter's selected
        /// cost center. For example, with cost center 7 selected, only jobs of cost center 7 are
        /// listed. It also refreshes the hint about other cost centers and ends with nothing
        /// selected.
        /// </summary>
        private void InsertListItems(CentralPrintItem[] cpdObjects, CultureInfo cultureInfo)
        {
            if (cpdObjects == null || cpdObjects.Length == 0) return;

            List<CentralPrintItem> testList = new List<CentralPrintItem>(cpdObjects);
            List<CentralPrintItem> cpdObjectList = testList.FindAll(delegate(CentralPrintItem p) { return p.CostCenterID.Equals(_CentralPrintFilter.GetSelectedCostCenter().ID); });

            CheckForOtherUserCCs();

			this._DataGridPrintJobs.Rows.Clear();
			foreach (CentralPrintItem item in cpdObjectList.ToArray())
			{
				DataGridViewRow rowItem	= new DataGridViewRow();
				// A new row has a null Tag, so AssignItem2Columns tags it and appends it to the
				// grid itself.
				this.AssignItem2Columns(item,rowItem);
			}

			// Clears whatever selection the grid made while the rows were added, so the list
			// starts with nothing selected.
			if (_DataGridPrintJobs.SelectedRows.Count > 0)
			{
				foreach(DataGridViewRow row in _DataGridPrintJobs.SelectedRows)
				{
					row.Selected	= false;
				}
			}
        }

		/// <summary>
		/// Builds one cell per grid column from the job's text value for that column's Name,
		/// walking the grid columns in index order. A fresh row gets its cells appended, while an
		/// existing row has each cell replaced at the column's index. New rows, recognised by a
		/// null Tag, are tagged with the job ID and appended to the grid.
		/// </summary>
		private void AssignItem2Columns(CentralPrintItem centralPrintItem, DataGridViewRow rowItem)
		{
			string tmpDate		= "";
			string tmpTime		= "";

			//Neu anlegen?
			if (rowItem == null)
				rowItem		= new DataGridViewRow();

			DataGridViewCell cell	= null;
			foreach (DataGridViewColumn col in _DataGridPrintJobs.Columns)
			{
				string itemVisualText	= centralPrintItem.GetItemValue4ColumnName(col.Name);
				string strColumnName    = col.Name;
                
                switch (strColumnName)
				{
					case "StatePrinted":
						cell						= new DataGridViewImageCell();
							
						// The status text must be a member name of CentralPrintStatus, otherwise
						// Enum.Parse throws. Only INIT and PRINTED get an icon, tooltip and
						// Description; any other status leaves an empty image cell.
						CentralPrintStatus status   = (CentralPrintStatus) Enum.Parse(typeof(CentralPrintStatus), itemVisualText);
	                    
						if (status == CentralPrintStatus.INIT)
						{
							cell.Value				= SR.Drucken_16_open;
							cell.ToolTipText		= SR.StatusOpen;
							((DataGridViewImageCell)cell).Description	= SR.StatusOpen;
						}
						else if (status == CentralPrintStatus.PRINTED)
						{
							cell.Value				= SR.Drucken_16_finished;
							cell.ToolTipText		= SR.StatusFinished;
							((DataGridViewImageCell)cell).Description	= SR.StatusFinished;
						}
						break;
					case "DateOfOrder":
						// The value is split at '|' into date and time, so text without a '|'
						// throws. A job ordered today shows only its time, and any other job shows
						// date, " - ", then time. SortCompare later parses those two shapes back
						// as "HH:mm" and "dd.MM.yyyy - HH:mm".
						string[] dateTime			= itemVisualText.Split('|');
						tmpDate						= dateTime[0];
						tmpTime						= dateTime[1];

						if (DateTime.Now.ToShortDateString().Equals(tmpDate))
						{
							itemVisualText			= tmpTime;
						}
						else
						{
							itemVisualText			= tmpDate + " - "+tmpTime;
						}

						cell						= new DataGridViewTextBoxCell();
						cell.Value					=  itemVisualText;
						break;
					case "Comment":
						cell						= new DataGridViewTextBoxCell();
						cell.Value					= itemVisualText;
						// The tooltip carries the full comment, which may be cut off in the
						// column.
						cell.ToolTipText			= itemVisualText;
						break;
					default:
						cell						= new DataGridViewTextBoxCell();
						cell.Value					= itemVisualText;
						break;
				}


				// A fresh row has fewer cells than the grid has columns, so cells are appended;
				// because columns are walked in index order, the nth appended cell lands under the
				// nth column.
				if (rowItem.Cells == null || rowItem.Cells.Count != _DataGridPrintJobs.Columns.Count)
				{
					rowItem.Cells.Add(cell);
				}
				else
				{
					rowItem.Cells[col.Index]	= cell;
					// Mono's cell indexer inserts instead of replacing; the displaced old cell goes.
					if (rowItem.Cells.Count > _DataGridPrintJobs.Columns.Count)
						rowItem.Cells.RemoveAt(col.Index + 1);
				}
				// Cells are read-only, and the grid itself is set ReadOnly in InitializeComponent.
				cell.ReadOnly					= true;
			}

			// Rows passed in by FillTable already carry their Tag, so they are updated in place
			// and not added a second time.
			if (rowItem.Tag == null)
			{
				rowItem.Tag		= centralPrintItem.ID;
				_DataGridPrintJobs.Rows.Add(rowItem);
			}
		}
       
		/// <summary>
		/// True when any of the four text filters (care provider, form type, patient name, document
		/// type) is non-empty; the cost center is not checked here. A selection equal to
		/// SR.StatusAll still counts as set, because it is non-empty.
		/// </summary>
		private bool IsFilterApplied()
		{
			string fValue		= _CentralPrintFilter.GetSelectedCareProvider();
			if (!String.IsNullOrEmpty(fValue))
				return true;

			fValue	= _CentralPrintFilter.GetSelectedFormType();
			if (!String.IsNullOrEmpty(fValue))
				return true;

			fValue	= _CentralPrintFilter.GetPatientName();
			if (!String.IsNullOrEmpty(fValue))
				return true;

			fValue	= _CentralPrintFilter.GetSelectedDocType();
			if (!String.IsNullOrEmpty(fValue))
				return true;
            
			return false;
		}

		/// <summary>
		/// Narrows _AllCentralPrintObjects to the selected cost center and then applies each filter
		/// in turn. A job that fails any test has its row removed and is skipped, and the survivors
		/// go to FillTable, which adds or updates their rows. If nothing survives, the grid is
		/// cleared.
		/// </summary>
		private void SortResults4FilterOptions()
		{
			if (_AllCentralPrintObjects == null)
				return;

			CentralPrintItem[] results		= null;
			List<CentralPrintItem> res		= new List<CentralPrintItem>();

			string selCareProvider			= _CentralPrintFilter.GetSelectedCareProvider();
			string selFormType				= _CentralPrintFilter.GetSelectedFormType();			
			string patientName				= _CentralPrintFilter.GetPatientName();
			string selDocType				= _CentralPrintFilter.GetSelectedDocType();

			Client.UI.UIComboBox ccCombo	= Client.UI.UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");

            List<CentralPrintItem> testList = new List<CentralPrintItem>(_AllCentralPrintObjects);
            List<CentralPrintItem> cpdObjectsFiltered = testList.FindAll(delegate(CentralPrintItem p) { return p.CostCenterID.Equals(_CentralPrintFilter.GetSelectedCostCenter().ID); });

            CheckForOtherUserCCs();

            foreach (CentralPrintItem cpdObject in cpdObjectsFiltered.ToArray())
			{
				//CareProviderName
				if (!String.IsNullOrEmpty(selCareProvider) && 
					!selCareProvider.Equals(SR.StatusAll))
				{
					// Care provider must match exactly, unless the selection is empty or
					// SR.StatusAll.
					string itemCareProvider		= cpdObject.GetItemValue4ColumnName("CareProviderName");
					if (!string.Equals(selCareProvider, itemCareProvider))
					{
						this.RemoveRowByID(cpdObject.ID);
						continue;
					}
				}

				//FormType
				if (!String.IsNullOrEmpty(selFormType) && 
					!selFormType.Equals(SR.StatusAll))
				{
					// This filter value carries a status rather than a form: SR.StatusFinished
					// keeps only PRINTED jobs and SR.StatusOpen keeps only INIT jobs; any other
					// value applies no restriction.
					if (selFormType.Equals(SR.StatusFinished))
					{
						if (CentralPrintStatus.PRINTED !=
							(CentralPrintStatus)Enum.Parse(typeof(CentralPrintStatus),cpdObject.GetItemValue4ColumnName("StatePrinted")))
						{
							this.RemoveRowByID(cpdObject.ID);
							continue;
						}
					}
					else if (selFormType.Equals(SR.StatusOpen) &&
								CentralPrintStatus.INIT !=
								(CentralPrintStatus)Enum.Parse(typeof(CentralPrintStatus),cpdObject.GetItemValue4ColumnName("StatePrinted")))
					{
						this.RemoveRowByID(cpdObject.ID);			
						continue;
					}
				}

				//CostCenter
				//Name und CC ist 1:1
				string itemCostCenter			= cpdObject.GetItemValue4ColumnName("CostCenterName");

				// A job without a cost center name is dropped, because the else branch that adds
				// it is skipped.
				if (itemCostCenter == null)
				{
					this.RemoveRowByID(cpdObject.ID);	
				}
				else if (!itemCostCenter.Contains(_CentralPrintFilter.GetSelectedCostCenter().Name))
				{
					this.RemoveRowByID(cpdObject.ID);						
				}
				else
				{
					//Patient[Name,First Name]
					if (!String.IsNullOrEmpty(patientName))
					{
						string nameLast		= cpdObject.GetItemValue4ColumnName("PatientName");
						string nameFirst	= cpdObject.GetItemValue4ColumnName("PatientFirstName");
						if (nameLast == null || nameFirst == null)
						{
							this.RemoveRowByID(cpdObject.ID);
							continue;
						}
						else if (!nameLast.ToLower().Contains(patientName.ToLower()) &&
							!nameFirst.ToLower().Contains(patientName.ToLower()))
						{
							this.RemoveRowByID(cpdObject.ID);
							continue;
						}
					}

					//FormTypeCaption
					if (!String.IsNullOrEmpty(selDocType) && !selDocType.Equals(SR.StatusAll))
					{
						// Document type is also a case-insensitive substring match, unless the
						// selection is empty or SR.StatusAll.
						string itemDocType	= cpdObject.GetItemValue4ColumnName("DocumentTypeCaption");
						if (itemDocType == null)
						{
							this.RemoveRowByID(cpdObject.ID);
							continue;
						}
						else if (!itemDocType.ToLower().Contains(selDocType.ToLower()))
						{
							this.RemoveRowByID(cpdObject.ID);
							continue;
						}
					}

					res.Add(cpdObject);
				}
			}

			// Only jobs that passed every test reach FillTable, which also removes rows whose job
			// is not in this result.
			if (res.Count > 0)
			{
				results	= new CentralPrintItem[res.Count];
				results	= res.ToArray();
				this.FillTable(results);
			}
			else
			{
				this._DataGridPrintJobs.Rows.Clear();
			}
		}

		/// <summary>
		/// Removes the row tagged with this ID, if any; IDs of zero or less and an empty grid are
		/// ignored.
		/// </summary>
		private void RemoveRowByID(long id)
		{
			if (id <= 0)
				return;

			if (_DataGridPrintJobs.Rows == null || _DataGridPrintJobs.Rows.Count <= 0)
				return;

			DataGridViewRow dataRow		= this.GetDataGridRowByID(id);
			if (dataRow != null)
				_DataGridPrintJobs.Rows.Remove(dataRow);
		}
        #endregion

        # region Internal Method

        /// <summary>
        /// Liefert alle selektierten CentralPrintObjecte.
        /// </summary>
        internal CentralPrintItem[] GetSelectedItems()
        {
            // Returns null, not an empty array, when nothing is selected. An entry is null when
            // its row's ID is no longer in _AllCentralPrintObjects, which MouseClick checks for on
            // the first entry.
            CentralPrintItem[] selectedObjects	= null;
            long[] selIDs						= GetSelectedItemsIDs();

            if (selIDs == null || selIDs.Length == 0)
                return selectedObjects;

            selectedObjects						= new CentralPrintItem[selIDs.Length];

            for(int i=0; i < selIDs.Length; i++)
            {
                selectedObjects[i]				= this.GetSelectedItem4ID(selIDs[i]);
            }

            return selectedObjects;
        }

        /// <summary>
        /// Linear search of the loaded list, returning null when the ID is absent; the list must
        /// already be loaded, since a null array cannot be enumerated.
        /// </summary>
        private CentralPrintItem GetSelectedItem4ID(long itemID)
        {
            CentralPrintItem selItem			= null;
            foreach(CentralPrintItem cpdObject in _AllCentralPrintObjects)
            {

                if (cpdObject.ID == itemID)
                {
                    selItem						= cpdObject;
                    break;
                }
            }
            return selItem;
        }

        /// <summary>
        /// Returns null when nothing is selected. Rows without a Tag are skipped, so the array can
        /// be shorter than the selected row count, and its order follows SelectedRows.
        /// </summary>
        private long[] GetSelectedItemsIDs()
        {
            DataGridViewSelectedRowCollection selDataGridRows = _DataGridPrintJobs.SelectedRows;
            if (selDataGridRows == null || selDataGridRows.Count <= 0)
                return null;

            List<long> idList	= new List<long>();
            for (int i = 0; i < selDataGridRows.Count; i++)
            {
                DataGridViewRow dataGridRow = selDataGridRows[i];
                if (dataGridRow.Tag != null)
                    idList.Add((long)dataGridRow.Tag);
            }
            return idList.ToArray();
        }

        /// <summary>
        /// ID of the first selected row, or -1 when nothing is selected or that row has no Tag.
        /// </summary>
        private long GetSelectedItemID()
        {
            long id								= -1;
            DataGridViewSelectedRowCollection selDataGridRows = _DataGridPrintJobs.SelectedRows;
            if (selDataGridRows == null || selDataGridRows.Count <= 0 ||
                selDataGridRows[0].Tag == null)
                return id;

            id									= (long)selDataGridRows[0].Tag;
            return id;
        }

        /// <summary>
        /// Linear search for the row whose Tag equals the ID; it returns null for IDs of zero or
        /// less or an empty grid.
        /// </summary>
        private DataGridViewRow GetDataGridRowByID(long id)
        {
            if (id <= 0)
                return null;

            if (_DataGridPrintJobs.Rows == null || _DataGridPrintJobs.Rows.Count <= 0)
                return null;

            DataGridViewRow dataRow			= null;

            foreach(DataGridViewRow row in _DataGridPrintJobs.Rows)
            {
                if ((long)row.Tag == id)
                {
                    dataRow					= row;
                    break;
                }
            }
            return dataRow;
        }

        /// <summary>
        /// Counts selected rows, including any without a Tag, so it can differ from the length of
        /// GetSelectedItems.
        /// </summary>
        internal int GetSelectedItemsCount()
        {
            return _DataGridPrintJobs.SelectedRows.Count;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter reports the live timer, so it reads false until Load has created the timer.
        /// The setter also stores the value in _RefreshEnable, so a value set before Load is
        /// applied when the timer is created.
        /// </summary>
        internal bool RefreshEnable
		{
			get
			{
				return (_RefreshTimer != null && _RefreshTimer.Enabled);
			}
			set
			{
				if (_RefreshTimer != null)
					_RefreshTimer.Enabled		= value;
				_RefreshEnable					= value;
			}
		}

		/// <summary>
		/// In seconds. Zero or negative values are stored, but they do not change a running timer;
		/// before Load, the value is only stored and used when the timer is created.
		/// </summary>
		internal int RefreshRate
		{
			get
			{
				return _RefreshRate;
			}
			set
			{
				if (_RefreshTimer != null && value > 0)
					_RefreshTimer.Interval		= value * 1000;
				_RefreshRate					= value;
			}
		}
		#endregion

		#region Handle Events

		/// <summary>
		/// Requested refresh state kept until Load creates the timer.
		/// </summary>
		private bool							_RefreshEnable;
		private System.Windows.Forms.Timer		_RefreshTimer;

		/// <summary>
		/// Creates the refresh timer once the control loads; for example, 30 seconds gives an
		/// interval of 30000 ms, and it starts only if refresh was requested.
		/// </summary>
		private void CentralPrintDialogRefresh_Load(object sender, EventArgs e)
		{
			_RefreshTimer						= new System.Windows.Forms.Timer();

			_RefreshTimer.Interval				= _RefreshRate * 1000; 

			_RefreshTimer.Tick					+= new System.EventHandler(OnAutomaticRefreshPrintJobs);

			_RefreshTimer.Enabled				= _RefreshEnable;
		}

		/// <summary>
		/// Wird regelmaessig ausgeloest und ruft OnRefreshPrintJobs auf.
		/// </summary>
		public void OnAutomaticRefreshPrintJobs(object sender,EventArgs e)
		{
			// A tick arriving while refresh is off (for example during comment editing) is
			// ignored.
			if (_RefreshTimer == null || !_RefreshTimer.Enabled)
				return;

			// Turning the timer off and on again restarts its countdown, so the next tick comes a
			// full interval after this refresh ends.
			_RefreshTimer.Enabled				= false;
			this.OnRefreshPrintJobs(sender, e);
			_RefreshTimer.Enabled				= true;
			
		}
		/// <summary>
		/// Wird manuell und regelmäßig ausgelöst und baut das
		/// DataGridView neu auf.
		/// </summary>
		public void OnRefreshPrintJobs(object sender, EventArgs e)
		{
			// Manual and timed refreshes share RefreshAndSort, so they behave the same.
			RefreshAndSort(false);
		}

		internal void ClearItems()
		{
			_DataGridPrintJobs.Rows.Clear();
		}

		internal long ItemsCount
		{
			get
			{
				// Counts every loaded job, not only the rows shown after filtering.
				return _AllCentralPrintObjects.Length ;
			}
		}

		/// <summary>
		/// Always reloads the job array from the service, but rebuilds the grid only when
		/// IsFilterApplied is true; otherwise the visible rows stay as they were.
		/// </summary>
		private void RefreshAndSort(bool filter)
		{
			_AllCentralPrintObjects			= this.GetCentralPrintObjectsFromDB();
			if (this.IsFilterApplied())
			{
				SortResults4FilterOptions();
			}
		}

		internal void OnChangeColumnsFilter(object sender, EventArgs e)
		{
			// Acts only on CommandEventArgs. It rebuilds the whole list, and any exception is
			// written as a trace warning instead of reaching the caller.
			if (e == null || !(e is CommandEventArgs))
				return;

			try
			{
				this.InitSortedListView(_CultureInfo);			
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.TraceWarning(ex.Message);
			}
		}

		/// <summary>
		/// Selects every row tagged with the job's ID; a null job is ignored, and each selection
		/// change raises CentralPrint_ListView_SelectItem through SelectionChanged.
		/// </summary>
		private void ReselectSelectedItem(CentralPrintItem cpdObject)
		{
			if (cpdObject == null)
				return;

			foreach(DataGridViewRow item in _DataGridPrintJobs.Rows)
			{
				if (item.Tag != null && (long)item.Tag == cpdObject.ID)
				{
					item.Selected			= true;
				}
			}
		}


		#endregion
		#region ListView Events
		/// <summary>
		/// Enter druckt die selektierten Items, Entf entfernt sie.
		/// </summary>
		private void _DataGridPrintJobs_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter prints and Delete removes. Marking the key handled keeps the grid's own
			// processing of that key from also running.
			switch(e.KeyCode)
			{
				case Keys.Enter:
					e.Handled = true;
					this.OnCentralPrintPrint(sender, EventArgs.Empty);
					break;
				case Keys.Delete:
					e.Handled = true;
					this.OnCentralPrintRemoveDocument(this,EventArgs.Empty);
					break;
			}
		} 

		private void _DataGridPrintJobs_SelectionChanged(object sender, EventArgs e)
		{
			this.OnSelectItem(sender, EventArgs.Empty);
		}
		/// <summary>
		/// Double click on List Item.
		/// </summary>
		private void _DataGridPrintJobs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a left double-click on a cell prints the current selection, so double-clicking
			// a header or empty area does nothing.
			if (e.Button != MouseButtons.Left)
				return;
		   	
			if (_DataGridPrintJobs.SelectedRows == null)
				return;
		    
			DataGridView.HitTestInfo hti	= _DataGridPrintJobs.HitTest(e.X, e.Y);
			if (hti.Type != DataGridViewHitTestType.Cell)
				return;
		    
			this.OnCentralPrintPrint(sender, EventArgs.Empty);
		}

		private void _DataGridPrintJobs_MouseClick(object sender, MouseEventArgs e)
		{
			// A click on a row that is not selected replaces the selection with that row, so a
			// right-click acts on the row under the mouse. A click on an already selected row
			// keeps a multi-selection, and clicks outside cells are ignored.
			DataGridView.HitTestInfo hti		= _DataGridPrintJobs.HitTest(e.X, e.Y);
			//wegen context menue
			if (hti.Type == DataGridViewHitTestType.Cell)
			{
				if (!_DataGridPrintJobs.Rows[hti.RowIndex].Selected)
				{
					_DataGridPrintJobs.ClearSelection();
					_DataGridPrintJobs.Rows[hti.RowIndex].Selected	= true;
				}
			}
			else
			{
				return;
			}

			CentralPrintItem[] selObjs		= this.GetSelectedItems();

			if (selObjs != null && e.Button == MouseButtons.Right)
			{
				bool stateFinish			= false;
				PopupMenuTool menu			= _Utm_ListView.Tools["PopupMenuListView"] as PopupMenuTool;

				//Abfrage, nachdem dem Löschen von CCD alle geselektiert sind
				if (menu == null || (selObjs.Length != 0 && selObjs[0] == null))
					return;

				ButtonTool viewPatient			= (ButtonTool)menu.Tools["ViewPatient"];
				ButtonTool showDoc				= (ButtonTool)menu.Tools["ShowDocument"];
				ButtonTool previewPrint			= (ButtonTool)menu.Tools["PrintPreview"];
				ButtonTool propPrint			= (ButtonTool)menu.Tools["PrintProperties"];

				viewPatient.SharedProps.Enabled	= true;
				showDoc.SharedProps.Enabled		= true;
				previewPrint.SharedProps.Enabled= true;
				propPrint.SharedProps.Enabled	= true;
				// A single job without a patient ID above zero cannot show a patient.
				if (selObjs.Length == 1)
				{
					//Fuer diese Aktionen noetig.
					if (selObjs[0].PatientID <= 0)
						viewPatient.SharedProps.Enabled	= false;
				}
                
				// With several jobs selected, the four single-job actions are turned off;
				// EditComment, RemoveDocument and Print keep their state.
				if (selObjs.Length > 1)
				{
					viewPatient.SharedProps.Enabled	= false;
					showDoc.SharedProps.Enabled		= false;
					previewPrint.SharedProps.Enabled= false;
					propPrint.SharedProps.Enabled	= false;
				}
		        
				// SetStateOpen is offered only when at least one selected job is already PRINTED.
				foreach(CentralPrintItem item in selObjs)
				{
					if (item != null && item.CentralPrintState == CentralPrintStatus.PRINTED)
					{
						stateFinish					= true;
						break;
					}
				}
				((ButtonTool)menu.Tools["SetStateOpen"]).SharedProps.Enabled	= stateFinish;
				// The menu opens only on a right click that reached this point.
				_Utm_ListView.ShowPopup("PopupMenuListView",this._DataGridPrintJobs);
			}
		}

		private void _DataGridPrintJobs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Saves the edited cell's text as the comment of that row's job, then resumes the auto
			// refresh paused in CellBeginEdit.
			DataGridViewRow row	= this._DataGridPrintJobs.Rows[e.RowIndex];
			DataGridViewCell cell	= row.Cells[e.ColumnIndex];

			if (row.Tag != null)
			{
				CentralPrintItem[] editCommentar	= new CentralPrintItem[1] {((CentralPrintItem)this.GetSelectedItem4ID((long)row.Tag))};
				string text							= (string)cell.Value;
				this.OnSaveCentralPrintComments(editCommentar,text);
			}

			this.RefreshEnable					= true;
		}

		private void _DataGridPrintJobs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// A row without a Tag just has its cell made editable. For a job row, the clipboard is
			// cleared and auto refresh is paused, so no reload rebuilds the row's cells during
			// editing.
			DataGridViewRow row					= this._DataGridPrintJobs.Rows[e.RowIndex];
			DataGridViewCell cell				= row.Cells[e.ColumnIndex];
			if (row.Tag == null)
			{
				cell.ReadOnly					= false;
				return;
			}
				
			Clipboard.Clear();
			RefreshEnable						= false;
		}

		private void _DataGridPrintJobs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridViewCellStyle style		 = e.CellStyle;

			// The editor is cast to a text box, which suits the text columns. It copies the
			// editor's selected text to the clipboard, then turns on word wrap and both scroll
			// bars for long comments.
			DataGridViewTextBoxEditingControl control	= (DataGridViewTextBoxEditingControl)e.Control;
			control.Copy();

			control.WordWrap				= true;
			control.ScrollBars				= ScrollBars.Both;
		}
		private void Utm_ListView_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Dispatches on the tool key; the keys match the button tools created in
			// InitializeComponent.
			switch(e.Tool.Key)
			{
				case "Print":
					this.OnCentralPrintPrint(this, EventArgs.Empty);
					break;
				case "PrintProperties":
					this.OnCentralPrintSettings(this, EventArgs.Empty);
					break;
				case "PrintPreview":
					this.OnCentralPrintPreview(this,EventArgs.Empty);
					break;
				case "ViewPatient":
					this.OnCentralPrintViewPatient(this,EventArgs.Empty);
					break;
				case "EditComment":
					// Preset text for the comment editor: with one job, its comment; with several,
					// their shared comment only if every one is non-empty and equal, otherwise
					// empty. For example, comments "a", "a", "b" give "". The service edits a
					// fresh item carrying that preset. Only if the returned comment differs is it
					// saved to all selected jobs and the list reloaded.
					CentralPrintItem[] items= GetSelectedItems();
					if (items == null)
						break;

					string text = "";
					CentralPrintItem ccd = new CentralPrintItem();

					if (items.Length == 1 && 
                        !String.IsNullOrEmpty(items[0].PrintProperties.Comment))
						text = items[0].PrintProperties.Comment;
					else if (items.Length > 1)
					{
						if (!String.IsNullOrEmpty(items[0].PrintProperties.Comment))
							text = items[0].PrintProperties.Comment;
                        
						for(int i=1; i< items.Length; i++)
						{
							if (String.IsNullOrEmpty(items[i].PrintProperties.Comment) ||
								items[i].PrintProperties.Comment != text)
							{
								text = String.Empty;
								break;
							}
						}
					}
                    
					ccd.PrintProperties.Comment = text;
					ccd	= _CentralPrintService.CentralPrintEditCommentar(ccd);
					if (!text.Equals(ccd.PrintProperties.Comment))
					{
						text	= ccd.PrintProperties.Comment;
						this.OnSaveCentralPrintComments(items,text);
						RefreshAndSort(true);
					}	
					break;
				case "ShowDocument":
					this.OnCentralPrintShowDocument(this,EventArgs.Empty);
					break;


				case "RemoveDocument":
					// After the host has handled removal, the list is reloaded only when exactly
					// one job was loaded before.
					this.OnCentralPrintRemoveDocument(this,EventArgs.Empty);
					if (_AllCentralPrintObjects.Length == 1)
					{
						RefreshAndSort(true);
						_DataGridColumns.Initialize();
					}
					break;
				case "SetStateOpen":
					// Reopens the selected jobs and reloads them.
					OnSetSelectedItemsStateOpen();
					break;
				default:
						break;
			}
		}
		#endregion
        
		#region Row Resize
		private void _DataGridPrintJobs_ClientSizeChanged(object sender, EventArgs e)
		{
		}

		private void _DataGridPrintJobs_RowHeightInfoPushed(object sender, DataGridViewRowHeightInfoPushedEventArgs e)
		{
		}

		private void _DataGridPrintJobs_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
		{
		}

		private void _DataGridPrintJobs_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
		{
		}
		#endregion

		#region handle RefreshButton Events
		/// <summary>
		/// Runs from the filter's FilterStartClick. After reloading, the not-found message appears
		/// only when the grid is empty and the refresh timer is enabled.
		/// </summary>
		private void btnStartSearch_Click(object sender, EventArgs e)
		{
			RefreshAndSort(true);
        
			if (_DataGridPrintJobs.Rows == null || _DataGridPrintJobs.Rows.Count <= 0)
			{
				if (_RefreshTimer.Enabled)
				{
					MessageDialog.Show(this, SR.SearchResultNotFound);
				}
			}
		}
		#endregion

		#region Extra Infoliste (anderen KST mit Prints vorhanden)
		/// <summary>
		/// For users with more than one cost center, collects the names of the other cost centers
		/// that have at least one INIT job in the loaded list, joined with ", " in the user's
		/// cost-center order. For example, with A selected and open jobs in B and C, the hint reads
		/// "B, C". The filter receives an empty string when there are none.
		/// </summary>
		public void CheckForOtherUserCCs()
		{
			string ccNames				= string.Empty;

			if (Security.World.Instance.CurrentUser.CostCenters != null && Security.World.Instance.CurrentUser.CostCenters.Length > 1 && _AllCentralPrintObjects != null)
			{
                List<CentralPrintItem> itemListAll = new List<CentralPrintItem>(_AllCentralPrintObjects);
				foreach (Security.CostCenter costCenter in Security.World.Instance.CurrentUser.CostCenters)
				{
					if (costCenter.ID != _CentralPrintFilter.GetSelectedCostCenter().ID && itemListAll.Exists(delegate (CentralPrintItem p) { return (p.CostCenterID == costCenter.ID && p.CentralPrintState == CentralPrintStatus.INIT); }))
					        ccNames		+= (!string.IsNullOrEmpty(ccNames) ? ", " : string.Empty) + costCenter.Name;
				}
			}

			_CentralPrintFilter.ShowDataInOtherCCs(ccNames);
		}
		#endregion	

		#region Can Ignore
		private void _DataGridPrintJobs_AutoSizeColumnModeChanged(object sender, DataGridViewAutoSizeColumnModeEventArgs e)
		{
		}
		private void _DataGridPrintJobs_AutoSizeRowsModeChanged(object sender, DataGridViewAutoSizeModeEventArgs e)
		{
		}
		#endregion

		#region Sortierung
		private void _DataGridPrintJobs_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			// Tie result first: row Tag IDs compared as strings, so equal cells order by ID text,
			// where "10" sorts before "9". Equal cell texts stop there. Date cells are parsed in
			// the two display shapes; a time-only value parses to today's date, so it still
			// compares correctly against full dates. Other columns compare the second value to the
			// first, inverting the plain text order. Status cells fall back to their icon
			// Description when that comparison ties.
			DataGridViewColumn col			= e.Column;

			string cellValue1				= "";
			string cellValue2				= "";

			if (e.CellValue1 != null)
				cellValue1					= e.CellValue1.ToString();
			if (e.CellValue2 != null)
				cellValue2					= e.CellValue2.ToString();
            
			string value1					= _DataGridPrintJobs.Rows[e.RowIndex1].Tag.ToString();
			string value2					= _DataGridPrintJobs.Rows[e.RowIndex2].Tag.ToString();

			e.SortResult					= String.Compare(value1, value2);

			if (cellValue1.Equals(cellValue2))
			{
				e.Handled					= true;
				return;
			}

			if (col.HeaderText.Equals(SR.DateOfOrder))
			{
				string formatValue1			= (cellValue1.Contains("-")) ? "dd.MM.yyyy - HH:mm" : "HH:mm";
				string formatValue2			= (cellValue2.Contains("-")) ? "dd.MM.yyyy - HH:mm" : "HH:mm";
				
                // ParseExact throws for text in any other shape, so DateOfOrder cells must keep
                // the format AssignItem2Columns writes.
                DateTime sortDateTime1		= DateTime.ParseExact(cellValue1, formatValue1, System.Globalization.DateTimeFormatInfo.InvariantInfo);
				DateTime sortDateTime2		= DateTime.ParseExact(cellValue2, formatValue2, System.Globalization.DateTimeFormatInfo.InvariantInfo);

				if (sortDateTime1 > DateTime.MinValue && sortDateTime2 > DateTime.MinValue && !sortDateTime1.Equals(sortDateTime2))
				{
					e.SortResult			= DateTime.Compare(sortDateTime1, sortDateTime2);
				}
			}
			else
			{
				e.SortResult				= String.Compare(cellValue2, cellValue1);

				//zweiter Sortierfaktor
				if (e.SortResult == 0 && col.HeaderText.Equals(SR.StatePrinted))
				{
					cellValue1				= "";
					cellValue2				= "";

					if (_DataGridPrintJobs.Rows[e.RowIndex1].Cells[col.Name].Value != null)
						cellValue1			= ((DataGridViewImageCell)_DataGridPrintJobs.Rows[e.RowIndex1].Cells[col.Name]).Description;
					if (_DataGridPrintJobs.Rows[e.RowIndex2].Cells[col.Name].Value != null)
						cellValue2			= ((DataGridViewImageCell)_DataGridPrintJobs.Rows[e.RowIndex2].Cells[col.Name]).Description;

					e.SortResult			= String.Compare(cellValue2, cellValue1);
				}
			}
			e.Handled						= true;
		}





		#endregion
		#region Component Designer Methoden
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Before the designer components are disposed, the timer is stopped and unhooked and
			// the cost-center subscription made in the constructor is removed.
			if (disposing && (components != null))
			{
				if (_RefreshTimer != null)
				{
					_RefreshTimer.Stop();
					_RefreshTimer.Tick -= new System.EventHandler(OnAutomaticRefreshPrintJobs);
					_RefreshTimer				= null;
				}
                IUserManagementService umService	= ServiceManager.GetService<IUserManagementService>();
                if (umService != null)
                {
                    umService.CostCenterSelectionChanged -= new EventHandler(umService_CostCenterSelectionChanged);
                }
                
                components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CentralPrintControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuListView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuListView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditComment = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditComment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolViewPatient = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewPatient");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShowDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveDocument = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintProperties");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSetStateOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetStateOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewPatient");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveDocument");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditComment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetStateOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintProperties");
            this._SplitContainer = new System.Windows.Forms.SplitContainer();
            this._CentralPrintFilter = new Dorrezo.Evlerio.Module.General.Print.CentralPrint.CentralPrintFilter();
            this._DataGridPrintJobs = new System.Windows.Forms.DataGridView();
            this._Utm_ListView = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CentralPrintControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CentralPrintControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CentralPrintControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SplitContainer.Panel1.SuspendLayout();
            this._SplitContainer.Panel2.SuspendLayout();
            this._SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DataGridPrintJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Utm_ListView)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitContainer
            // 
            resources.ApplyResources(this._SplitContainer, "_SplitContainer");
            this._SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._SplitContainer.Name = "_SplitContainer";
            // 
            // SplitContainer.Panel1
            // 
            this._SplitContainer.Panel1.Controls.Add(this._CentralPrintFilter);
            // 
            // SplitContainer.Panel2
            // 
            this._SplitContainer.Panel2.Controls.Add(this._DataGridPrintJobs);
            // 
            // CentralPrintFilter
            // 
            resources.ApplyResources(this._CentralPrintFilter, "_CentralPrintFilter");
            this._CentralPrintFilter.Name = "_CentralPrintFilter";
            this._CentralPrintFilter.FilterStartClick += new System.EventHandler(this.btnStartSearch_Click);
            // 
            // _DataGridPrintJobs
            // 
            this._DataGridPrintJobs.AllowUserToAddRows = false;
            this._DataGridPrintJobs.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._DataGridPrintJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._DataGridPrintJobs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._DataGridPrintJobs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this._DataGridPrintJobs.BackgroundColor = System.Drawing.Color.White;
            this._DataGridPrintJobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DataGridPrintJobs.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this._DataGridPrintJobs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            resources.ApplyResources(this._DataGridPrintJobs, "_DataGridPrintJobs");
            this._DataGridPrintJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._Utm_ListView.SetContextMenuUltra(this._DataGridPrintJobs, "PopupMenuListView");
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._DataGridPrintJobs.DefaultCellStyle = dataGridViewCellStyle2;
            this._DataGridPrintJobs.GridColor = System.Drawing.Color.DarkGray;
            this._DataGridPrintJobs.Name = "_DataGridPrintJobs";
            this._DataGridPrintJobs.ReadOnly = true;
            this._DataGridPrintJobs.RowHeadersVisible = false;
            this._DataGridPrintJobs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._DataGridPrintJobs.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this._DataGridPrintJobs.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._DataGridPrintJobs.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._DataGridPrintJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DataGridPrintJobs.StandardTab = true;
            this._DataGridPrintJobs.AutoSizeRowsModeChanged += new System.Windows.Forms.DataGridViewAutoSizeModeEventHandler(this._DataGridPrintJobs_AutoSizeRowsModeChanged);
            this._DataGridPrintJobs.AutoSizeColumnModeChanged += new System.Windows.Forms.DataGridViewAutoSizeColumnModeEventHandler(this._DataGridPrintJobs_AutoSizeColumnModeChanged);
            this._DataGridPrintJobs.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._DataGridPrintJobs_EditingControlShowing);
            this._DataGridPrintJobs.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this._DataGridPrintJobs_RowHeightChanged);
            this._DataGridPrintJobs.RowHeightInfoNeeded += new System.Windows.Forms.DataGridViewRowHeightInfoNeededEventHandler(this._DataGridPrintJobs_RowHeightInfoNeeded);
            this._DataGridPrintJobs.RowHeightInfoPushed += new System.Windows.Forms.DataGridViewRowHeightInfoPushedEventHandler(this._DataGridPrintJobs_RowHeightInfoPushed);
            this._DataGridPrintJobs.SelectionChanged += new System.EventHandler(this._DataGridPrintJobs_SelectionChanged);
            this._DataGridPrintJobs.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this._DataGridPrintJobs_SortCompare);
            this._DataGridPrintJobs.ClientSizeChanged += new System.EventHandler(this._DataGridPrintJobs_ClientSizeChanged);
            this._DataGridPrintJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this._DataGridPrintJobs_KeyDown);
            this._DataGridPrintJobs.MouseClick += new System.Windows.Forms.MouseEventHandler(this._DataGridPrintJobs_MouseClick);
            this._DataGridPrintJobs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._DataGridPrintJobs_MouseDoubleClick);
            // 
            // _Utm_ListView
            // 
            this._Utm_ListView.DesignerFlags = 1;
            this._Utm_ListView.DockWithinContainer = this._SplitContainer.Panel2;
            this._Utm_ListView.HideToolbars = true;
            this._Utm_ListView.ShowFullMenusDelay = 500;
            resources.ApplyResources(popupMenuListView.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuListView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEditComment,
            buttonToolViewPatient,
            buttonToolShowDocument,
            buttonToolRemoveDocument,
            buttonToolPrint,
            buttonToolPrintProperties,
            buttonToolPrintPreview,
            buttonToolSetStateOpen});
            popupMenuListView.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool27.SharedPropsInternal.Visible = false;
            buttonTool27.ForceApplyResources = "SharedPropsInternal";
            this._Utm_ListView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuListView,
            buttonTool9,
            buttonTool10,
            buttonTool18,
            buttonTool22,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27});
            this._Utm_ListView.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.Utm_ListView_ToolClick);
            // 
            // _CentralPrintControl_Toolbars_Dock_Area_Left
            // 
            this._CentralPrintControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CentralPrintControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CentralPrintControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CentralPrintControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._CentralPrintControl_Toolbars_Dock_Area_Left, "_CentralPrintControl_Toolbars_Dock_Area_Left");
            this._CentralPrintControl_Toolbars_Dock_Area_Left.Name = "_CentralPrintControl_Toolbars_Dock_Area_Left";
            this._CentralPrintControl_Toolbars_Dock_Area_Left.ToolbarsManager = this._Utm_ListView;
            // 
            // _CentralPrintControl_Toolbars_Dock_Area_Right
            // 
            this._CentralPrintControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CentralPrintControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CentralPrintControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CentralPrintControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._CentralPrintControl_Toolbars_Dock_Area_Right, "_CentralPrintControl_Toolbars_Dock_Area_Right");
            this._CentralPrintControl_Toolbars_Dock_Area_Right.Name = "_CentralPrintControl_Toolbars_Dock_Area_Right";
            this._CentralPrintControl_Toolbars_Dock_Area_Right.ToolbarsManager = this._Utm_ListView;
            // 
            // _CentralPrintControl_Toolbars_Dock_Area_Top
            // 
            this._CentralPrintControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CentralPrintControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CentralPrintControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CentralPrintControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._CentralPrintControl_Toolbars_Dock_Area_Top, "_CentralPrintControl_Toolbars_Dock_Area_Top");
            this._CentralPrintControl_Toolbars_Dock_Area_Top.Name = "_CentralPrintControl_Toolbars_Dock_Area_Top";
            this._CentralPrintControl_Toolbars_Dock_Area_Top.ToolbarsManager = this._Utm_ListView;
            // 
            // _CentralPrintControl_Toolbars_Dock_Area_Bottom
            // 
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._CentralPrintControl_Toolbars_Dock_Area_Bottom, "_CentralPrintControl_Toolbars_Dock_Area_Bottom");
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.Name = "_CentralPrintControl_Toolbars_Dock_Area_Bottom";
            this._CentralPrintControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._Utm_ListView;
            // 
            // CentralPrintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._SplitContainer);
            this.Controls.Add(this._CentralPrintControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CentralPrintControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CentralPrintControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CentralPrintControl_Toolbars_Dock_Area_Bottom);
            this.Name = "CentralPrintControl";
            this.Load += new System.EventHandler(this.CentralPrintDialogRefresh_Load);
            this._SplitContainer.Panel1.ResumeLayout(false);
            this._SplitContainer.Panel1.PerformLayout();
            this._SplitContainer.Panel2.ResumeLayout(false);
            this._SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DataGridPrintJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Utm_ListView)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
		#endregion
	}
}
