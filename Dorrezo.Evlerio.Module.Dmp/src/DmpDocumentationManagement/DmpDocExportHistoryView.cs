/*
 * Searches DMP documentations in Exported status and shows them one page at a time in a grid, with
 * a detail panel for the active row and commands to preview, print or queue checked documents for
 * central printing. When the criteria control loads or its search button is clicked, SearchData
 * queries the DMP service and hands the full list to the grid navigator. The navigator raises
 * DataRefreshed with the page to show, and that page becomes the binding source's data and so the
 * grid's rows. The page size is stored per user in a property container: it is read before the
 * first search and written back on every refresh. OnShowUI binds the ribbon commands and
 * subscribes the fly-window handler, and OnHideUI unsubscribes it again; print buttons are
 * synchronised with the grid unless the export type is Expected.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
#endregion

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
	#region Class DmpDocExportHistoryView
	/// <summary>
	/// Class DmpDocExportHistoryView.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class DmpDocExportHistoryView : SubView
	{
		#region Private Fields
		/// <summary>
		/// The dmp service instance
		/// </summary>
		private readonly IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();

		/// <summary>
		/// The _ printer profile service
		/// </summary>
		private readonly IPrintingSettingsService _PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>();

		/// <summary>
		/// The _ UI service
		/// </summary>
		private readonly IUIService _UIService = ServiceManager.GetService<IUIService>();

		/// <summary>
		/// The _ PDF service
		/// </summary>
		private readonly IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

		/// <summary>
		/// Sibling view that receives indication changes; the indication handler uses it without a
		/// null check, so it must be assigned through ExportView before the criteria control raises
		/// IndicationChanged.
		/// </summary>
		private DmpDocExportView _ExportView;

		/// <summary>
		/// Second sibling view fed by the same indication handler, with the same precondition as
		/// _ExportView.
		/// </summary>
		private DmpDocExpectedView _ExpectedView;

		/// <summary>
		/// The _ search results
		/// </summary>
		private List<DmpExportSearchResult> _SearchResults = new List<DmpExportSearchResult>();
		/// <summary>
		/// The _ dmp client service
		/// </summary>
		private readonly IDmpClientService _DmpClientService = ServiceManager.GetService<IDmpClientService>();
		/// <summary>
		/// The _ print service
		/// </summary>
		private readonly IPrintService _PrintService = ServiceManager.GetService<IPrintService>();
		/// <summary>
		/// The _ um service
		/// </summary>
		private readonly IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
		/// <summary>
		/// The _ patient MGMT service
		/// </summary>
		private readonly IPatientManagementService _PatientMgmtService = ServiceManager.GetService<IPatientManagementService>();

		/// <summary>
		/// The _ export type: import, export, expected
		/// </summary>
		private eMDExportType _ExportType = eMDExportType.Export;
		/// <summary>
		/// The key
		/// </summary>
		private readonly string _Key = "/System/DmpDocExportHistoryView/";
		/// <summary>
		/// The _ paging key
		/// </summary>
		private readonly string _PagingKey = "PagingRowCount";

		/// <summary>
		/// The _ paging row count
		/// </summary>
		private int _PagingMaxRowCount;

		#endregion

		#region Designer Fields
		/// <summary>
		/// Holds non-visual components such as the binding source and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Bound to _bsExportHistoryResult, so it only ever shows the page that the navigator last
		/// handed out, never the whole result list.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid _ugSearchResult;
		/// <summary>
		/// Receives the full search result, cuts it into pages of RowCountPerPage rows and exposes
		/// the current page through ShownSearchResults.
		/// </summary>
		private GridNavigatorControl gridNavigatorControl;
		private DataExportResultDetailControl dataExportResultDetailControl;
		private DataExportSearchCriteriaControl dataExportSearchCriteriaControl;
		/// <summary>
		/// Its DataSource starts as the type DmpExportSearchResult and is replaced by the current
		/// page on each refresh; the print handlers cast it to List&lt;DmpExportSearchResult&gt;.
		/// </summary>
		private System.Windows.Forms.BindingSource _bsExportHistoryResult;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="DmpDocExportHistoryView"/> class. 
		/// </summary>
		public DmpDocExportHistoryView(eMDExportType ExportType)
		{
			// Must run first, because the following lines call into the child controls that it
			// creates.
			InitializeComponent();

			// Set export type
			this._ExportType = ExportType;

			// Initialize the search criteria control
			dataExportSearchCriteriaControl.InitializeData(this._ExportType);

			// The detail panel gets the same export type as the search criteria, so both controls
			// are set up for the same mode.
			dataExportResultDetailControl.InitializeData(this._ExportType);

			// The delegate is stored once so that OnShowUI adds and OnHideUI removes the same
			// instance; a new delegate on each call would never be unsubscribed.
			dataExportSearchCriteriaControl.Handler = dataExportSearchCriteriaControl.Service_SearchFlyWindowResultValidated;
			// Lets an indication picked here be copied into the sibling views.
			dataExportSearchCriteriaControl.IndicationChanged += new SearchCriteriaEventHandler(dataExportSearchCriteriaControl_IndicationChanged);
		}
		#endregion

		#region "Properties"
		public static string DefaultSubViewKey
		{
			get
			{
				return "DMP.Export.History";
			}
		}


		public static string DefaultSubViewCaption
		{
			get
			{
				return SR.DmpDocExportHistoryView_Caption;
			}
		}

		public DmpDocExportView ExportView
		{
			get { return _ExportView; }
			set { _ExportView = value; }
		}

		public DmpDocExpectedView ExpectedView
		{
			get { return _ExpectedView; }
			set { _ExpectedView = value; }
		}

		#endregion

		#region Event handler
		/// <summary>
		/// Passes the selected indication index to both sibling views so they use the same
		/// indication as this view's search criteria.
		/// </summary>
		void dataExportSearchCriteriaControl_IndicationChanged(object sender, DmpSearchCriteriaEventArgs e)
		{
			this._ExportView.SetIndication(e.SelectedIndicationIndex);
			this._ExpectedView.SetIndication(e.SelectedIndicationIndex);
		}

		/// <summary>
		/// Performs additional actions after showing the view's GUI.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnShowUI(EventArgs e)
		{
			// Register command handler process when FlyWindows is closed with OK
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += dataExportSearchCriteriaControl.Handler;

			// While this view is shown, the shared Print command prints this grid's documents;
			// OnHideUI disables the command again.
			_UIService["CPV.Print"].CommandHandler = new CommandEventHandler(PrintDmpDocumentation);

			_UIService["CPV.Preview"].Visible = true;
			// Preview is also made visible, because it is a shared command that another view may
			// have hidden.
			_UIService["CPV.Preview"].CommandHandler = new CommandEventHandler(PreviewDmpDocumentation);

			// Routes the ribbon's central print command to CentralPrint for this view.
			_UIService.BindCommand("ribbon.print.centralprint", "dmp.centralprint", CentralPrint);

			// Cancel closes the hosting document through CloseDocument.
			_UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
			// In Expected mode the print buttons are never synchronised with the grid, here or in
			// the other handlers.
			if (_ExportType != eMDExportType.Expected)
			{
				DmpUtilities.SynchronizePrintButtons(_ugSearchResult, _UIService);
			}
			// The base call runs after the commands are bound.
			base.OnShowUI (e);
		}

		/// <summary>
		/// Performs additional actions when hiding the view's GUI.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnHideUI(EventArgs e)
		{
			// Unregister command handler process when FlyWindows is closed with OK
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= dataExportSearchCriteriaControl.Handler;

			// Set enabled to false
			_UIService["CPV.Print"].Enabled = false;
			base.OnHideUI(e);
		}

		/// <summary>
		/// Raises the <see cref="UserControl.Closing"/> event.
		/// </summary>
		/// <param name="e">A <see cref="FormClosingEventArgs"/> describing the event.</param>
		protected override void OnClosing(FormClosingEventArgs e)
		{
			base.OnClosing(e);
		}

		/// <summary>
		/// Closes the document.
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">The  <see cref="T:Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
		/// <remarks></remarks>
		public void CloseDocument(object sender, CommandEventArgs e)
		{
			// Only a DataExportDocument host is closed; with any other Document type the cancel
			// command does nothing.
			if (Document is DataExportDocument)
				((DataExportDocument)Document).CloseDocument(sender, e);
		}

		/// <summary>
		/// Handles the DataRefreshed event of the GridNavigatorControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void GridNavigatorControl_DataRefreshed(object sender, EventArgs e)
		{
			// Replacing DataSource rebuilds the grid rows, and InitializeRow then runs for each
			// row of the new page.
			_bsExportHistoryResult.DataSource = gridNavigatorControl.ShownSearchResults;
			// The navigator may have changed its page size, so every refresh writes the current
			// size back to the user's settings.
			SavePagingMaxRowCount();
			if (_ExportType != eMDExportType.Expected)
			{
				// Checked states belong to rows of the old page, so the print buttons are
				// recomputed for the new rows.
				DmpUtilities.SynchronizePrintButtons(_ugSearchResult, _UIService);
			}
		}

		/// <summary>
		/// Handles the SearchButtonClicked event of the DataExportSearchCriteriaControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void DataExportSearchCriteriaControl_SearchButtonClicked(object sender, EventArgs e)
		{
			SearchData();
		}

		/// <summary>
		/// Handles the Load event of the DataExportSearchCriteriaControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void DataExportSearchCriteriaControl_Load(object sender, EventArgs e)
		{
			// The stored page size has to be in place before SearchData, so that the first result
			// is already paged with the user's size.
			LoadPagingMaxRowCount();
			SearchData();
		}

		/// <summary>
		/// Handles the AfterRowActivate event of the _ugSearchResult control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void _ugSearchResult_AfterRowActivate(object sender, EventArgs e)
		{
			// Current is null when the page is empty, and the detail panel keeps its previous
			// record in that case.
			if (_bsExportHistoryResult.Current != null)
			{
				dataExportResultDetailControl.SearchResult = ((DmpExportSearchResult)_bsExportHistoryResult.Current);
			}
		}

		/// <summary>
		/// Handles the Resize event of the DmpDocExportHistoryView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void DmpDocExportHistoryViewResize(object sender, EventArgs e)
		{
			// SearchData switches autofit off; a resize switches it back on, so the columns
			// stretch to the new width.
			_ugSearchResult.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		/// <summary>
		/// Handles the Load event of the DmpDocExportHistoryView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void DmpDocExportHistoryViewLoad(object sender, EventArgs e)
		{
			// The header check box filter is installed on Load, after InitializeComponent has
			// built the grid and its bands.
			InitCheckBoxIntoGrid();
		}

		/// <summary>
		/// Handles the DoubleClickRow event of the _ugSearchResult control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void _ugSearchResultDoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			if (_bsExportHistoryResult.Current != null)
			{
				DmpExportSearchResult resultElement = (DmpExportSearchResult)_bsExportHistoryResult.Current;

				// Rows with PatientId 0 or less are ignored, for example the designer default
				// record whose PatientId is 0, because there is no patient to open.
				if (resultElement != null && resultElement.PatientId > 0)
				{
					// Opens the patient and shows the documentation of the double-clicked row.
					DmpDocumentationDocument.OpenPatientAndCreateDocumentationView(resultElement.PatientId, resultElement.DmpDocumentationId);
				}
			}
		}

		/// <summary>
		/// Handles the InitializeRow event of the _ugSearchResult control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeRowEventArgs"/> instance containing the event data.</param>
		/// <remarks></remarks>
		private void _ugSearchResultInitializeRow(object sender, InitializeRowEventArgs e)
		{
			// A row that is only re-initialised keeps its tooltip and handler, and skipping it
			// avoids subscribing AfterCheckStateChanged a second time.
			if (e.ReInitialize)
			{
				return;
			}

			// ListObject is the bound DmpExportSearchResult of this row; a null object gets
			// neither the tooltip nor the handler.
			DmpExportSearchResult resultElement = (DmpExportSearchResult)e.Row.ListObject;

			if (resultElement != null)
			{
				// show indication short name, so insert  indication full name into tooltip of short name control
				e.Row.Cells["IndicationShort"].ToolTipText = resultElement.Indication;

				// events from cell editors must registered by each row initialize
				//   because renewed instance of cell editor is created for each row initialize
				((CheckEditor)e.Row.Cells["Checked"].EditorResolved).AfterCheckStateChanged += DmpDocExportView_AfterCheckStateChanged;
			}
		}

		/// <summary>
		/// EventHandler for CheckBox (including all CheckBoxes on Headers), if state is changes (CheckedStateChanged).
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">event arguments</param>
		/// <remarks>
		/// CheckState Events for CheckBoxes (including all CheckBoxes on Headers)
		/// </remarks>
		private void DmpDocExportView_AfterCheckStateChanged(object sender, EventArgs e)
		{
			// Fires for every row check box and for the header check box, so the print buttons
			// follow each change of selection.
			if (_ExportType != eMDExportType.Expected)
			{
				DmpUtilities.SynchronizePrintButtons(_ugSearchResult, _UIService);
			}
		}

		/// <summary>
		/// Handles the BeforeRowsDeleted event of the _ugSearchResult control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void _ugSearchResult_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			// Cancel of user prompt messages
			e.DisplayPromptMsg = false;

			// Cancel of row deleted
			e.Cancel = true;
		}

		/// <summary>
		/// Handles the MouseUp event of the _ugSearchResult control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
		/// <remarks></remarks>
		private void _ugSearchResult_MouseUp(object sender, MouseEventArgs e)
		{
			// look for the control under the mouse 
			UIElement element = _ugSearchResult.DisplayLayout.UIElement.ElementFromPoint(e.Location);

			// if there is no element (besides the UIElement), stop processing 
			if (element == null)
				return;

			// look for a column header element 
			Infragistics.Win.UltraWinGrid.ColumnHeader header = (Infragistics.Win.UltraWinGrid.ColumnHeader)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader));

			// did the mouse up occur on the column header? 
			if (header != null && _ExportType != eMDExportType.Expected)
			{
				// A mouse-up on a column header can toggle the header check box, which changes the
				// checked rows, so the buttons are synchronised again; clicks elsewhere in the
				// grid are ignored.
				DmpUtilities.SynchronizePrintButtons(_ugSearchResult, _UIService);
			}
		}
        #endregion

        #region Public Methods 
        public void SetIndication(int SelectedIndex)
        {
            // Forwards the index to the criteria control; the view's search criteria come from
            // that control.
            dataExportSearchCriteriaControl.SetIndication(SelectedIndex);
        }
        #endregion
		#region Private methods

		/// <summary>
		/// Search data
		/// </summary>
		/// <remarks></remarks>
		private void SearchData()
		{
			// Switch off autofit of the grid
			_ugSearchResult.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

			// Get data from dmp service
			_SearchResults = new List<DmpExportSearchResult>(_DmpService.SearchDocumentations(dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(null, DmpDocumentStatus.Exported)));

			// The navigator keeps the full list; the grid only sees the page that it later passes
			// on through DataRefreshed.
			gridNavigatorControl.Initialize(_SearchResults);

            // The List constructor throws if the service returns null, so in practice this branch
            // handles an empty result.
            if (_SearchResults == null || _SearchResults.Count == 0)
			{
				// With no rows, no row is activated, so the detail panel is cleared here instead
				// of showing a record from the previous search.
				this.dataExportResultDetailControl.SearchResult = null;
			}

		}

		/// <summary>
		/// load paging max row count configuration
		/// </summary>
		/// <remarks></remarks>
		private void LoadPagingMaxRowCount()
		{
			// Opens the current user's property container at the path taken from _Key, so each
			// user has a page size of their own.
			IPropertyContainer Container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), false);

			if (Container == null)
			{
				// A missing container stops loading with an exception rather than falling back to
				// the default size.
				throw new ArgumentNullException("property container");
			}

			// Paging Row Count
			_PagingMaxRowCount = Container.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);

			// Uses the stored value, or 10 when the key is missing, so the navigator pages the
			// next Initialize with it.
			gridNavigatorControl.RowCountPerPage = _PagingMaxRowCount;
		}

		/// <summary>
		/// save paging max row count configuration
		/// </summary>
		/// <remarks></remarks>
		private void SavePagingMaxRowCount()
		{
			// The navigator is the source of truth, because the user changes the page size there.
			_PagingMaxRowCount = gridNavigatorControl.RowCountPerPage;
			IPropertyContainer Container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), false);

			if (Container == null)
			{
				throw new ArgumentNullException("property container");
			}

			Container.SetInt32(this._PagingKey, _PagingMaxRowCount);

			// The container is saved on every call, so each refresh writes to the property service
			// once.
			AppRuntime.PropertyService.SaveProperties(Container);
		}

		/// <summary>
		/// preview dmp documentation witch status = DmpDocumentStatus.Printed or DmpDocumentStatus.Exported
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">command event arguments</param>
		/// <remarks>
		/// Do not change status for preview.
		/// </remarks>
		private void PreviewDmpDocumentation(object sender, CommandEventArgs e)
		{
			// DmpUtilities works out the document ids from the grid and the list of the current
			// page; with none, preview does nothing.
			long[] idsToPrint = DmpUtilities.GetDmpDocumentIdsToPrint(_ugSearchResult, (List<DmpExportSearchResult>)_bsExportHistoryResult.DataSource);
			if (idsToPrint.Length > 0)
			{
				// Fetches one PDF per documentation id, together with the application title and
				// version that are passed along.
				DmpPrintDataResult dmpPrintData =
					_DmpService.GetDmpPrintData(idsToPrint, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);
	
				// Errors are shown, but any print data that was returned is still previewed
				// afterwards.
				if (dmpPrintData.ErrorOutput != null)
				{
					MessageDialog.Show(this, dmpPrintData.ErrorOutput);
				}

				foreach (XmlSerializableKeyValuePair<long, byte[]> printDataPair in dmpPrintData.PrintData)
				{
					// GetTempFileName creates an empty temporary file and returns its path, and
					// each PDF gets its own file this way.
					string fileName = System.IO.Path.GetTempFileName();
					_PdfService.ShowPDFInAnyViewer(printDataPair.Value, fileName, false);
				}
			}
		}

		/// <summary>
		/// print dmp documentation witch status = DmpDocumentStatus.Printed
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">command event arguments</param>
		private void PrintDmpDocumentation(object sender, CommandEventArgs e)
		{
			long[] idsToPrint = DmpUtilities.GetDmpDocumentIdsToPrint(_ugSearchResult, (List<DmpExportSearchResult>)_bsExportHistoryResult.DataSource);
			// An empty selection skips both the service call and the refresh.
			if (idsToPrint.Length > 0)
			{
				DmpPrintDataResult dmpPrintData =
					_DmpService.GetDmpPrintData(idsToPrint, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

				foreach (XmlSerializableKeyValuePair<long, byte[]> printDataPair in dmpPrintData.PrintData)
				{
					// The status is updated right after each document is printed, so documents
					// printed before a failure keep the Printed status.
					_PdfService.Print(printDataPair.Value, false);
					_DmpService.UpdateDmpDocumentationStatus(printDataPair.Key, DmpDocumentStatus.Printed);
				}

				// The grid is searched again only when there was no error; after an error the
				// shown print dates stay as they were until the next search.
				if (dmpPrintData.ErrorOutput != null)
				{
					MessageDialog.Show(this, dmpPrintData.ErrorOutput);
				}
				else
				{
					// Fill data results, because of content update
					SearchData();
				}
			}
		}

		/// <summary>
		/// centrally print of dmp documentation.
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">command event arguments</param>
		private void CentralPrint(object sender, CommandEventArgs e)
		{
			// Collects the result records chosen in the grid from the current page list; each of
			// them becomes one central print item.
			List<DmpExportSearchResult> checkedResults = DmpUtilities.GetDocumentsToPrint(_ugSearchResult, (List<DmpExportSearchResult>)_bsExportHistoryResult.DataSource);

			if (checkedResults.Count > 0)
			{
				CentralPrintItem printDokument = null;
				Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = null;
				foreach (DmpExportSearchResult result in checkedResults)
				{
					// Each item is keyed by the DMP client service id and the documentation id, so
					// the print service can fetch the document later.
					printDokument = new CentralPrintItem(_DmpClientService.ServiceID.ToString(), result.DmpDocumentationId, SR.DmpDocPateint_Caption);
					printDokument.DocumentType = "PDF";
					printDokument.UserID = World.Instance.CurrentUser.ID;
					// Items are booked to the user's currently selected cost center and the
					// current user id.
					printDokument.CostCenterID = _UmService.GetSelectedCostCenter().ID;

					// One patient lookup per document; when it returns null, the item keeps the
					// generic caption and gets no PatientID.
					patient = _PatientMgmtService.GetPatientByID(result.PatientId, this);
					if (patient != null)
					{
						// Caption C, first name F and name N give the caption "C - F N".
						printDokument.DocumentTypeCaption = String.Format("{0} - {1} {2}", SR.DmpDocPateint_Caption, patient.FirstName, patient.Name);
						printDokument.PatientID = patient.PatientID;
					}
					else
					{
						printDokument.DocumentTypeCaption = SR.DmpDocPateint_Caption;
                    }

                    // Print settings are created before the item is put into the central print
                    // queue.
                    _PrintService.CreatePrintSettings(printDokument);
					_PrintService.Put2CentralPrint(printDokument);
				}
			}
		}

		/// <summary>
		/// adding checkbox into grid
		/// </summary>
		/// <remarks>
		/// Adding CheckBoxes on Header of the grid
		/// </remarks>
		private void InitCheckBoxIntoGrid()
		{
			// Draws a check box in the header of the Checked column.
			CheckBoxOnHeaderCreationFilter outFilter = new CheckBoxOnHeaderCreationFilter(_ugSearchResult, new string[] { "Checked" });
			_ugSearchResult.CreationFilter = outFilter;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when called with disposing set to
			// true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance gridAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand searchResultBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpExportSearchResult", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn statusColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn createdDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn exportedDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExportedDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn printedDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn signatureDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignatureDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn indicationColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Indication");
			Infragistics.Win.UltraWinGrid.UltraGridColumn indicationShortColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndicationShort");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dmpDocumentationIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpDocumentationId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dmpFallNummerColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpFallNummer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn sortDmpFallNummerColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortDmpFallNummer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn patientIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn patientFirstNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientFirstName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn patientNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn patientBirhDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientBirhDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn patientBirthDayAsDateTimeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientBirthDayAsDateTime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn quarterColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quarter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn datenannahmestelleManuallySelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleManuallySelected");
			Infragistics.Win.UltraWinGrid.UltraGridColumn datenannahmestelleNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn datenannahmestelleColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datenannahmestelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn datenannahmestelleCollectionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleCollection");
			Infragistics.Win.UltraWinGrid.UltraGridColumn careProviderIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn careProviderNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn exportedFromUserColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExportedFromUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn healthInsuranceColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurance");
			Infragistics.Win.UltraWinGrid.UltraGridColumn healthInsurancePrintableColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurancePrintable");
			Infragistics.Win.UltraWinGrid.UltraGridColumn membershipIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MembershipID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insurantStateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsurantState");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insuranceCardStatusergaenzungColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardStatusergaenzung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insuranceCardIsApprovedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardIsApproved");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insuranceCardApprovalDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardApprovalDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insuranceCardLastReadColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardLastRead");
			Infragistics.Win.UltraWinGrid.UltraGridColumn insuranceCardVknrColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardVKNR");
			Infragistics.Win.UltraWinGrid.UltraGridColumn documentationIntervalColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentationInterval");
			Infragistics.Win.UltraWinGrid.UltraGridColumn nextDocumentationDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NextDocumentationDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dueDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn isFirstDocumentationColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsFirstDocumentation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn identifyingNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn checkedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked");
			Infragistics.Win.UltraWinGrid.UltraGridColumn organizationIkColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kbvIdentifierDmpColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KbvIdentifierDmp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktGruppeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
			Infragistics.Win.UltraWinGrid.UltraGridColumn moreThan1DasProvidedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MoreThan1DasProvided");
			Infragistics.Win.UltraWinGrid.UltraGridBand dasBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatenannahmestelleCollection", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasSddaDmpKbvIdentifierColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaDmpKbvIdentifier");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasSddaKtGroupColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKtGroup");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasSddaKvAreaColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKvArea");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasGuidColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestellenGUID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasOrganizationIkColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasOrganizationColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Organization");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasStreetColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Street");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasHouseNumberColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HouseNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasPoBoxColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POBox");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasZipColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasCityColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("City");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasLastnameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lastname");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasFirstnameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Firstname");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasPrefixColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prefix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasStampLinesColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StampLines");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasPhoneColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Phone");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasFaxColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fax");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasEmailColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasHttpColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Http");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasStateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("State");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasFederalStateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FederalState");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasAddressAffixColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AddressAffix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasNameAffixColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAffix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasNameAltColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAlt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasCellPhoneColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CellPhone");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasIsManuallyArrangedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsManuallyArranged");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasSearchResultColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SearchResult");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasFtpColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ftp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasDmpIdentifiersColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasDmpIndicationsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIndications");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKvAreasColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreas");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKtGroupsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKtGroupNamesColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKvAreaNamesColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreaNames");
			Infragistics.Win.UltraWinGrid.UltraGridBand dasIdentifiersBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasIdentifierValueColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
			Infragistics.Win.UltraWinGrid.UltraGridBand kvAreasBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("KvAreas", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaDmpDisplayTextColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPDisplayText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaDmpToolTipTextColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPToolTipText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaDmpIdentifiersColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaKtsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTs");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaKvCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridBand kvAreaIdentifiersBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn kvAreaIdentifierValueColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
			Infragistics.Win.UltraWinGrid.UltraGridBand ktsBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("KTs", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktDisplayTextColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTDisplayText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktToolTipTextColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTToolTipText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktDmpIdentifierColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifier");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktKtGroupsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktKtGroupNamesColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
			Infragistics.Win.UltraWinGrid.UltraGridBand ktGroupsBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktGroupKtGruppeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktGroupNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridBand ktGroupNamesBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroupNames", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ktGroupNameValueColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
			Infragistics.Win.UltraWinGrid.UltraGridBand dasKtGroupsBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKtGroupKtGruppeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
			Infragistics.Win.UltraWinGrid.UltraGridColumn dasKtGroupNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.Appearance activeRowAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance rowAlternateAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance rowSelectorAppearance = new Infragistics.Win.Appearance();
			DmpExportSearchResult defaultSearchResult = new DmpExportSearchResult();
			this._ugSearchResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._bsExportHistoryResult = new System.Windows.Forms.BindingSource(this.components);
			this.gridNavigatorControl = new GridNavigatorControl();
			this.dataExportResultDetailControl = new DataExportResultDetailControl();
			this.dataExportSearchCriteriaControl = new DataExportSearchCriteriaControl();
			((System.ComponentModel.ISupportInitialize)(this._ugSearchResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bsExportHistoryResult)).BeginInit();
			this.SuspendLayout();
			// 
			// _ugSearchResult
			// 
			this._ugSearchResult.DataSource = this._bsExportHistoryResult;
			gridAppearance.BackColor = System.Drawing.SystemColors.Window;
			gridAppearance.BorderColor = System.Drawing.Color.Silver;
			this._ugSearchResult.DisplayLayout.Appearance = gridAppearance;
			this._ugSearchResult.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			statusColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			statusColumn.Header.VisiblePosition = 0;
			statusColumn.Hidden = true;
			statusColumn.Width = 39;
			createdDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			createdDateColumn.Format = "dd.MM.yyyy";
			createdDateColumn.Header.Caption = "Erstellungsdatum";
			createdDateColumn.Header.VisiblePosition = 13;
			createdDateColumn.Width = 85;
			exportedDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			exportedDateColumn.Format = "dd.MM.yyyy";
			exportedDateColumn.Header.Caption = "Exportdatum";
			exportedDateColumn.Header.VisiblePosition = 1;
			exportedDateColumn.Width = 42;
			printedDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			printedDateColumn.Format = "dd.MM.yyyy";
			printedDateColumn.Header.Caption = "letzter Druckauftrag";
			printedDateColumn.Header.VisiblePosition = 16;
			printedDateColumn.Width = 96;
			signatureDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			signatureDateColumn.Format = "dd.MM.yyyy";
			signatureDateColumn.Header.VisiblePosition = 6;
			signatureDateColumn.Hidden = true;
			signatureDateColumn.Width = 53;
			indicationColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			indicationColumn.Header.Caption = "Indikation";
			indicationColumn.Header.VisiblePosition = 2;
			indicationColumn.Hidden = true;
			indicationColumn.Width = 85;
			indicationShortColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			indicationShortColumn.Header.Caption = "Indikation";
			indicationShortColumn.Header.VisiblePosition = 3;
			indicationShortColumn.Width = 73;
			dmpDocumentationIdColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dmpDocumentationIdColumn.Header.Caption = "DocumentationID";
			dmpDocumentationIdColumn.Header.VisiblePosition = 21;
			dmpDocumentationIdColumn.Hidden = true;
			dmpDocumentationIdColumn.Width = 29;
			dmpFallNummerColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dmpFallNummerColumn.Header.Caption = "Fall-Nr.";
			dmpFallNummerColumn.Header.VisiblePosition = 5;
			dmpFallNummerColumn.Hidden = true;
			dmpFallNummerColumn.Width = 57;
			sortDmpFallNummerColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			sortDmpFallNummerColumn.Header.Caption = "Fall-Nr.";
			sortDmpFallNummerColumn.Header.VisiblePosition = 4;
			sortDmpFallNummerColumn.Width = 116;
			patientIdColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			patientIdColumn.Header.VisiblePosition = 7;
			patientIdColumn.Hidden = true;
			patientIdColumn.Width = 56;
			patientFirstNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			patientFirstNameColumn.Header.Caption = "Vorname";
			patientFirstNameColumn.Header.VisiblePosition = 9;
			patientFirstNameColumn.Width = 66;
			patientNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			patientNameColumn.Header.Caption = "Name";
			patientNameColumn.Header.VisiblePosition = 8;
			patientNameColumn.Width = 70;
			patientBirhDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			patientBirhDateColumn.Format = "dd.MM.yyyy";
			patientBirhDateColumn.Header.Caption = "BirthDateAsString";
			patientBirhDateColumn.Header.VisiblePosition = 10;
			patientBirhDateColumn.Hidden = true;
			patientBirhDateColumn.Width = 74;
			patientBirthDayAsDateTimeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			patientBirthDayAsDateTimeColumn.Format = "dd.MM.yyyy";
			patientBirthDayAsDateTimeColumn.Header.Caption = "Geburtsdatum";
			patientBirthDayAsDateTimeColumn.Header.VisiblePosition = 11;
			patientBirthDayAsDateTimeColumn.Width = 76;
			quarterColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			quarterColumn.Header.Caption = "Quartal";
			quarterColumn.Header.VisiblePosition = 12;
			quarterColumn.Width = 59;
			datenannahmestelleManuallySelectedColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			datenannahmestelleManuallySelectedColumn.Header.VisiblePosition = 17;
			datenannahmestelleManuallySelectedColumn.Hidden = true;
			datenannahmestelleManuallySelectedColumn.Width = 118;
			datenannahmestelleNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			datenannahmestelleNameColumn.Header.Caption = "Datenstelle";
			datenannahmestelleNameColumn.Header.VisiblePosition = 14;
			datenannahmestelleNameColumn.Width = 102;
			datenannahmestelleColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			datenannahmestelleColumn.Header.Caption = "Datenstelle";
			datenannahmestelleColumn.Header.VisiblePosition = 15;
			datenannahmestelleColumn.Hidden = true;
			datenannahmestelleColumn.Width = 107;
			datenannahmestelleCollectionColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			datenannahmestelleCollectionColumn.Header.VisiblePosition = 42;
			careProviderIdColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			careProviderIdColumn.Header.VisiblePosition = 18;
			careProviderIdColumn.Hidden = true;
			careProviderIdColumn.Width = 62;
			careProviderNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			careProviderNameColumn.Header.Caption = "Behandler";
			careProviderNameColumn.Header.VisiblePosition = 19;
			careProviderNameColumn.Hidden = true;
			careProviderNameColumn.Width = 87;
			exportedFromUserColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			exportedFromUserColumn.Header.Caption = "Exportiert durch";
			exportedFromUserColumn.Header.VisiblePosition = 20;
			exportedFromUserColumn.Width = 95;
			healthInsuranceColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			healthInsuranceColumn.Header.VisiblePosition = 22;
			healthInsuranceColumn.Hidden = true;
			healthInsuranceColumn.Width = 81;
			healthInsurancePrintableColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			healthInsurancePrintableColumn.Header.VisiblePosition = 24;
			healthInsurancePrintableColumn.Hidden = true;
			healthInsurancePrintableColumn.Width = 108;
			membershipIdColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			membershipIdColumn.Header.VisiblePosition = 25;
			membershipIdColumn.Hidden = true;
			membershipIdColumn.Width = 78;
			insurantStateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insurantStateColumn.Header.VisiblePosition = 27;
			insurantStateColumn.Hidden = true;
			insurantStateColumn.Width = 85;
			insuranceCardStatusergaenzungColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insuranceCardStatusergaenzungColumn.Header.VisiblePosition = 28;
			insuranceCardStatusergaenzungColumn.Hidden = true;
			insuranceCardStatusergaenzungColumn.Width = 108;
			insuranceCardIsApprovedColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insuranceCardIsApprovedColumn.Header.VisiblePosition = 29;
			insuranceCardIsApprovedColumn.Hidden = true;
			insuranceCardIsApprovedColumn.Width = 100;
			insuranceCardApprovalDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insuranceCardApprovalDateColumn.Header.VisiblePosition = 31;
			insuranceCardApprovalDateColumn.Hidden = true;
			insuranceCardApprovalDateColumn.Width = 121;
			insuranceCardLastReadColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insuranceCardLastReadColumn.Header.VisiblePosition = 34;
			insuranceCardLastReadColumn.Hidden = true;
			insuranceCardLastReadColumn.Width = 122;
			insuranceCardVknrColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			insuranceCardVknrColumn.Header.VisiblePosition = 32;
			insuranceCardVknrColumn.Hidden = true;
			insuranceCardVknrColumn.Width = 92;
			documentationIntervalColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			documentationIntervalColumn.Header.VisiblePosition = 23;
			documentationIntervalColumn.Hidden = true;
			documentationIntervalColumn.Width = 94;
			nextDocumentationDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			nextDocumentationDateColumn.Header.VisiblePosition = 26;
			nextDocumentationDateColumn.Hidden = true;
			nextDocumentationDateColumn.Width = 113;
			dueDateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dueDateColumn.Header.VisiblePosition = 36;
			dueDateColumn.Hidden = true;
			dueDateColumn.Width = 57;
			isFirstDocumentationColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			isFirstDocumentationColumn.Header.VisiblePosition = 33;
			isFirstDocumentationColumn.Hidden = true;
			isFirstDocumentationColumn.Width = 79;
			identifyingNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			identifyingNameColumn.Header.VisiblePosition = 35;
			identifyingNameColumn.Hidden = true;
			identifyingNameColumn.Width = 82;
			checkedColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			checkedColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			checkedColumn.Header.VisiblePosition = 30;
			checkedColumn.Width = 19;
			organizationIkColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			organizationIkColumn.Header.VisiblePosition = 37;
			organizationIkColumn.Hidden = true;
			organizationIkColumn.Width = 71;
			kvColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvColumn.Header.VisiblePosition = 38;
			kvColumn.Hidden = true;
			kvColumn.Width = 35;
			kbvIdentifierDmpColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kbvIdentifierDmpColumn.Header.VisiblePosition = 39;
			kbvIdentifierDmpColumn.Hidden = true;
			kbvIdentifierDmpColumn.Width = 81;
			ktGruppeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktGruppeColumn.Header.VisiblePosition = 40;
			ktGruppeColumn.Hidden = true;
			ktGruppeColumn.Width = 59;
			moreThan1DasProvidedColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			moreThan1DasProvidedColumn.Header.VisiblePosition = 41;
			moreThan1DasProvidedColumn.Hidden = true;
			moreThan1DasProvidedColumn.Width = 127;
			searchResultBand.Columns.AddRange(new object[] {
				statusColumn,
				createdDateColumn,
				exportedDateColumn,
				printedDateColumn,
				signatureDateColumn,
				indicationColumn,
				indicationShortColumn,
				dmpDocumentationIdColumn,
				dmpFallNummerColumn,
				sortDmpFallNummerColumn,
				patientIdColumn,
				patientFirstNameColumn,
				patientNameColumn,
				patientBirhDateColumn,
				patientBirthDayAsDateTimeColumn,
				quarterColumn,
				datenannahmestelleManuallySelectedColumn,
				datenannahmestelleNameColumn,
				datenannahmestelleColumn,
				datenannahmestelleCollectionColumn,
				careProviderIdColumn,
				careProviderNameColumn,
				exportedFromUserColumn,
				healthInsuranceColumn,
				healthInsurancePrintableColumn,
				membershipIdColumn,
				insurantStateColumn,
				insuranceCardStatusergaenzungColumn,
				insuranceCardIsApprovedColumn,
				insuranceCardApprovalDateColumn,
				insuranceCardLastReadColumn,
				insuranceCardVknrColumn,
				documentationIntervalColumn,
				nextDocumentationDateColumn,
				dueDateColumn,
				isFirstDocumentationColumn,
				identifyingNameColumn,
				checkedColumn,
				organizationIkColumn,
				kvColumn,
				kbvIdentifierDmpColumn,
				ktGruppeColumn,
				moreThan1DasProvidedColumn});
			searchResultBand.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			dasSddaDmpKbvIdentifierColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasSddaDmpKbvIdentifierColumn.Header.VisiblePosition = 0;
			dasSddaKtGroupColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasSddaKtGroupColumn.Header.VisiblePosition = 2;
			dasSddaKvAreaColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasSddaKvAreaColumn.Header.VisiblePosition = 4;
			dasGuidColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasGuidColumn.Header.VisiblePosition = 1;
			dasOrganizationIkColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasOrganizationIkColumn.Header.VisiblePosition = 3;
			dasOrganizationColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasOrganizationColumn.Header.VisiblePosition = 6;
			dasNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasNameColumn.Header.VisiblePosition = 5;
			dasStreetColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasStreetColumn.Header.VisiblePosition = 7;
			dasHouseNumberColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasHouseNumberColumn.Header.VisiblePosition = 8;
			dasPoBoxColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasPoBoxColumn.Header.VisiblePosition = 9;
			dasZipColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasZipColumn.Header.VisiblePosition = 10;
			dasCityColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasCityColumn.Header.VisiblePosition = 11;
			dasLastnameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasLastnameColumn.Header.VisiblePosition = 12;
			dasFirstnameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasFirstnameColumn.Header.VisiblePosition = 13;
			dasPrefixColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasPrefixColumn.Header.VisiblePosition = 14;
			dasStampLinesColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasStampLinesColumn.Header.VisiblePosition = 15;
			dasPhoneColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasPhoneColumn.Header.VisiblePosition = 16;
			dasFaxColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasFaxColumn.Header.VisiblePosition = 17;
			dasEmailColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasEmailColumn.Header.VisiblePosition = 18;
			dasHttpColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasHttpColumn.Header.VisiblePosition = 19;
			dasStateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasStateColumn.Header.VisiblePosition = 20;
			dasFederalStateColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasFederalStateColumn.Header.VisiblePosition = 22;
			dasAddressAffixColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasAddressAffixColumn.Header.VisiblePosition = 24;
			dasNameAffixColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasNameAffixColumn.Header.VisiblePosition = 25;
			dasNameAltColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasNameAltColumn.Header.VisiblePosition = 26;
			dasCellPhoneColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasCellPhoneColumn.Header.VisiblePosition = 27;
			dasIsManuallyArrangedColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasIsManuallyArrangedColumn.Header.VisiblePosition = 21;
			dasSearchResultColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasSearchResultColumn.Header.VisiblePosition = 23;
			dasFtpColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasFtpColumn.Header.VisiblePosition = 28;
			dasDmpIdentifiersColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasDmpIdentifiersColumn.Header.VisiblePosition = 32;
			dasDmpIndicationsColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasDmpIndicationsColumn.Header.VisiblePosition = 29;
			dasKvAreasColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKvAreasColumn.Header.VisiblePosition = 33;
			dasKtGroupsColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKtGroupsColumn.Header.VisiblePosition = 34;
			dasKtGroupNamesColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKtGroupNamesColumn.Header.VisiblePosition = 30;
			dasKvAreaNamesColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKvAreaNamesColumn.Header.VisiblePosition = 31;
			dasBand.Columns.AddRange(new object[] {
				dasSddaDmpKbvIdentifierColumn,
				dasSddaKtGroupColumn,
				dasSddaKvAreaColumn,
				dasGuidColumn,
				dasOrganizationIkColumn,
				dasOrganizationColumn,
				dasNameColumn,
				dasStreetColumn,
				dasHouseNumberColumn,
				dasPoBoxColumn,
				dasZipColumn,
				dasCityColumn,
				dasLastnameColumn,
				dasFirstnameColumn,
				dasPrefixColumn,
				dasStampLinesColumn,
				dasPhoneColumn,
				dasFaxColumn,
				dasEmailColumn,
				dasHttpColumn,
				dasStateColumn,
				dasFederalStateColumn,
				dasAddressAffixColumn,
				dasNameAffixColumn,
				dasNameAltColumn,
				dasCellPhoneColumn,
				dasIsManuallyArrangedColumn,
				dasSearchResultColumn,
				dasFtpColumn,
				dasDmpIdentifiersColumn,
				dasDmpIndicationsColumn,
				dasKvAreasColumn,
				dasKtGroupsColumn,
				dasKtGroupNamesColumn,
				dasKvAreaNamesColumn});
			dasBand.Hidden = true;
			dasIdentifierValueColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasIdentifierValueColumn.Header.VisiblePosition = 0;
			dasIdentifiersBand.Columns.AddRange(new object[] {
				dasIdentifierValueColumn});
			kvAreaDmpDisplayTextColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaDmpDisplayTextColumn.Header.VisiblePosition = 0;
			kvAreaDmpToolTipTextColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaDmpToolTipTextColumn.Header.VisiblePosition = 1;
			kvAreaDmpIdentifiersColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaDmpIdentifiersColumn.Header.VisiblePosition = 4;
			kvAreaKtsColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaKtsColumn.Header.VisiblePosition = 5;
			kvAreaKvCodeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaKvCodeColumn.Header.VisiblePosition = 2;
			kvAreaNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaNameColumn.Header.VisiblePosition = 3;
			kvAreasBand.Columns.AddRange(new object[] {
				kvAreaDmpDisplayTextColumn,
				kvAreaDmpToolTipTextColumn,
				kvAreaDmpIdentifiersColumn,
				kvAreaKtsColumn,
				kvAreaKvCodeColumn,
				kvAreaNameColumn});
			kvAreaIdentifierValueColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			kvAreaIdentifierValueColumn.Header.VisiblePosition = 0;
			kvAreaIdentifiersBand.Columns.AddRange(new object[] {
				kvAreaIdentifierValueColumn});
			ktDisplayTextColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktDisplayTextColumn.Header.VisiblePosition = 0;
			ktToolTipTextColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktToolTipTextColumn.Header.VisiblePosition = 1;
			ktDmpIdentifierColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktDmpIdentifierColumn.Header.VisiblePosition = 2;
			ktKtGroupsColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktKtGroupsColumn.Header.VisiblePosition = 3;
			ktKtGroupNamesColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktKtGroupNamesColumn.Header.VisiblePosition = 4;
			ktsBand.Columns.AddRange(new object[] {
				ktDisplayTextColumn,
				ktToolTipTextColumn,
				ktDmpIdentifierColumn,
				ktKtGroupsColumn,
				ktKtGroupNamesColumn});
			ktGroupKtGruppeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktGroupKtGruppeColumn.Header.VisiblePosition = 0;
			ktGroupNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktGroupNameColumn.Header.VisiblePosition = 1;
			ktGroupsBand.Columns.AddRange(new object[] {
				ktGroupKtGruppeColumn,
				ktGroupNameColumn});
			ktGroupNameValueColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ktGroupNameValueColumn.Header.VisiblePosition = 0;
			ktGroupNamesBand.Columns.AddRange(new object[] {
				ktGroupNameValueColumn});
			dasKtGroupKtGruppeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKtGroupKtGruppeColumn.Header.VisiblePosition = 0;
			dasKtGroupNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			dasKtGroupNameColumn.Header.VisiblePosition = 1;
			dasKtGroupsBand.Columns.AddRange(new object[] {
				dasKtGroupKtGruppeColumn,
				dasKtGroupNameColumn});
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(searchResultBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(dasBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(dasIdentifiersBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(kvAreasBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(kvAreaIdentifiersBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ktsBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ktGroupsBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ktGroupNamesBand);
			this._ugSearchResult.DisplayLayout.BandsSerializer.Add(dasKtGroupsBand);
			this._ugSearchResult.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._ugSearchResult.DisplayLayout.MaxColScrollRegions = 1;
			this._ugSearchResult.DisplayLayout.MaxRowScrollRegions = 1;
			activeRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
			activeRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
			this._ugSearchResult.DisplayLayout.Override.ActiveRowAppearance = activeRowAppearance;
			this._ugSearchResult.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this._ugSearchResult.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			rowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
			this._ugSearchResult.DisplayLayout.Override.RowAlternateAppearance = rowAlternateAppearance;
			rowSelectorAppearance.BackColor = System.Drawing.Color.Transparent;
			this._ugSearchResult.DisplayLayout.Override.RowSelectorAppearance = rowSelectorAppearance;
			this._ugSearchResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this._ugSearchResult.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._ugSearchResult.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this._ugSearchResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._ugSearchResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._ugSearchResult.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this._ugSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ugSearchResult.Location = new System.Drawing.Point(0, 189);
			this._ugSearchResult.Name = "_ugSearchResult";
			this._ugSearchResult.Size = new System.Drawing.Size(901, 222);
			this._ugSearchResult.TabIndex = 18;
			this._ugSearchResult.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._ugSearchResultInitializeRow);
			this._ugSearchResult.AfterRowActivate += new System.EventHandler(this._ugSearchResult_AfterRowActivate);
			this._ugSearchResult.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this._ugSearchResult_BeforeRowsDeleted);
			this._ugSearchResult.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugSearchResultDoubleClickRow);
			this._ugSearchResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this._ugSearchResult_MouseUp);
			// 
			// _bsExportHistoryResult
			// 
			this._bsExportHistoryResult.DataSource = typeof(DmpExportSearchResult);
			// 
			// gridNavigatorControl
			// 
			this.gridNavigatorControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridNavigatorControl.Location = new System.Drawing.Point(0, 167);
			this.gridNavigatorControl.Name = "gridNavigatorControl";
			this.gridNavigatorControl.RowCountPerPage = 10;
			this.gridNavigatorControl.Size = new System.Drawing.Size(901, 22);
			this.gridNavigatorControl.TabIndex = 17;
			this.gridNavigatorControl.DataRefreshed += new System.EventHandler(this.GridNavigatorControl_DataRefreshed);
			// 
			// dataExportResultDetailControl
			// 
			this.dataExportResultDetailControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataExportResultDetailControl.Location = new System.Drawing.Point(0, 411);
			this.dataExportResultDetailControl.Name = "dataExportResultDetailControl";
			defaultSearchResult.CareProviderId = null;
			defaultSearchResult.CareProviderName = null;
			defaultSearchResult.Checked = false;
			defaultSearchResult.CreatedDate = null;
			defaultSearchResult.Datenannahmestelle = null;
			defaultSearchResult.DatenannahmestelleCollection = null;
			defaultSearchResult.DatenannahmestelleManuallySelected = false;
			defaultSearchResult.DatenannahmestelleName = null;
			defaultSearchResult.DmpDocumentationId = ((long)(-1));
			defaultSearchResult.DmpFallNummer = null;
			defaultSearchResult.DocumentationInterval = null;
			defaultSearchResult.DueDate = null;
			defaultSearchResult.ExportedDate = null;
			defaultSearchResult.ExportedFromUser = null;
			defaultSearchResult.HealthInsurance = null;
			defaultSearchResult.HealthInsurancePrintable = null;
			defaultSearchResult.IdentifyingName = null;
			defaultSearchResult.InsuranceCardApprovalDate = null;
			defaultSearchResult.InsuranceCardIsApproved = null;
			defaultSearchResult.InsuranceCardLastRead = null;
			defaultSearchResult.InsuranceCardStatusergaenzung = null;
			defaultSearchResult.InsuranceCardVKNR = null;
			defaultSearchResult.InsurantState = null;
			defaultSearchResult.IsFirstDocumentation = null;
			defaultSearchResult.KbvIdentifierDmp = null;
			defaultSearchResult.KTGruppe = null;
			defaultSearchResult.KV = null;
			defaultSearchResult.MembershipID = null;
			defaultSearchResult.MoreThan1DasProvided = false;
			defaultSearchResult.NextDocumentationDate = null;
			defaultSearchResult.OrganizationIK = null;
			defaultSearchResult.PatientBirhDate = null;
			defaultSearchResult.PatientFirstName = null;
			defaultSearchResult.PatientId = ((long)(0));
			defaultSearchResult.PatientName = null;
			defaultSearchResult.PrintedDate = null;
			defaultSearchResult.Quarter = null;
			defaultSearchResult.SignatureDate = null;
			defaultSearchResult.Status = default(DmpDocumentStatus);
			this.dataExportResultDetailControl.SearchResult = defaultSearchResult;
			this.dataExportResultDetailControl.Size = new System.Drawing.Size(901, 203);
			this.dataExportResultDetailControl.TabIndex = 16;
			this.dataExportResultDetailControl.ViewType = DataExportViewType.ExportHistory;
			// 
			// dataExportSearchCriteriaControl
			// 
			this.dataExportSearchCriteriaControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataExportSearchCriteriaControl.Location = new System.Drawing.Point(0, 0);
			this.dataExportSearchCriteriaControl.Name = "dataExportSearchCriteriaControl";
			this.dataExportSearchCriteriaControl.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.dataExportSearchCriteriaControl.Size = new System.Drawing.Size(901, 167);
			this.dataExportSearchCriteriaControl.TabIndex = 15;
			this.dataExportSearchCriteriaControl.ViewType = DataExportViewType.ExportHistory;
			this.dataExportSearchCriteriaControl.SearchButtonClicked += new System.EventHandler(this.DataExportSearchCriteriaControl_SearchButtonClicked);
			this.dataExportSearchCriteriaControl.Load += new System.EventHandler(this.DataExportSearchCriteriaControl_Load);
			// 
			// DmpDocExportHistoryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ugSearchResult);
			this.Controls.Add(this.gridNavigatorControl);
			this.Controls.Add(this.dataExportResultDetailControl);
			this.Controls.Add(this.dataExportSearchCriteriaControl);
			this.Name = "DmpDocExportHistoryView";
			this.Size = new System.Drawing.Size(901, 614);
			this.Load += new System.EventHandler(this.DmpDocExportHistoryViewLoad);
			this.Resize += new System.EventHandler(this.DmpDocExportHistoryViewResize);
			((System.ComponentModel.ISupportInitialize)(this._ugSearchResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bsExportHistoryResult)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
