/*
 * Shows the results of a search in a fee-schedule code catalogue in a sortable list and lets the
 * user create, edit and remove the cost center's own codes through ribbon commands. A search
 * stores its arguments in _CurrentSearch, queries GoaeCatalog with the context's main type and
 * catalogue ID, and FillTable turns the returned codes into rows whose Tag holds the GoaeCypher.
 * The selection handlers, the edit and remove paths and the custom drawing all read that Tag.
 * After a create, edit or remove succeeds, the stored search is run again. A cost center change
 * rebuilds the context and clears the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{

	/// <summary>
	/// Dieses User Control dient zur Anzeige der Ergebnisse der Recherche im GO-Katalog
	/// </summary>
	internal class GoaeView : CustomZifferControl
	{
		/// <summary>
		/// Selected cost center; its ID is passed to every GoaeEigeneZiffernManager, and it is
		/// refreshed when the selection changes.
		/// </summary>
		private CostCenterBase _CostCenter;

		private ApplicationCommand _NewEntryCommand;
		internal ApplicationCommand EditEntryCommand
		{
			get
			{
				return _EditEntryCommand;
			}
			set
			{
				_EditEntryCommand = value;
			}
		}

		private ApplicationCommand _EditEntryCommand;
		internal ApplicationCommand NewEntryCommand
		{
			get
			{
				return _NewEntryCommand;
			}
			set
			{
				_NewEntryCommand = value;
			}
		}

		internal ApplicationCommand RemoveEntryCommand
		{
			get
			{
				return _RemoveEntryCommand;
			}
			set
			{
				_RemoveEntryCommand = value;
			}
		}

		private ApplicationCommand _RemoveEntryCommand;
		private ApplicationCommand _CancelCommand;
		private SearchtermChangedEventArgs _CurrentSearch;
		private SortedListView _ResultListView;
		/// <summary>
		/// Background for custom codes, applied both when rows are built and when subitems are
		/// custom drawn.
		/// </summary>
		private Color _CustomZifferColor = Color.LightPink;
		private IComparer _CypherComparer = new CypherComparer();
		private IComparer _ValueComparer = new ValueComparer();
		private IUIService _UIService = ServiceManager.GetService<IUIService>();
		private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();
		private ColumnHeader _IsCustomColumn;
		private ColumnHeader _ZifferColumn;
		private ColumnHeader _DescriptionColumn;
		private ColumnHeader _ValueColumn;

		/// <summary>
		/// Initialisiert eine neue Instanz der GoaeView-Klasse
		/// </summary>
		internal GoaeView() : base()
		{

			// Aufruf für den Windows Form-Designer erforderlich.
			this.InitializeComponent();

			// The context is fixed to the current time and the GOAE schedule; a cost center change
			// later rebuilds it with the same schedule.
			this.Context = new LeistungContext(this, DateTime.Now, GebuehrenOrdnung.GOAE);

			//Goae-Katalogzugriff
			this.GoaeCatalog = new GoaeCatalogueAccess();

			// Must run after InitializeComponent, because SetCommandEnableStates reads
			// _ResultListView.
			InitUICommands();

			// Unsubscribed again in Dispose.
			_UMService.CostCenterSelectionChanged += new EventHandler(GoaeView_CostCenterSelectionChanged);
			_CostCenter = _UMService.GetSelectedCostCenter();

		}

		internal GoaeView(GebuehrenOrdnung go) : base()
		{

			// Aufruf für den Windows Form-Designer erforderlich.
			InitializeComponent();

			Context = new LeistungContext(this, DateTime.Now, go);

			//Goae-Katalogzugriff
			GoaeCatalog = new GoaeCatalogueAccess();

			InitUICommands();

			// add delegate to catch when the costcenter changes
			_UMService.CostCenterSelectionChanged += new EventHandler(GoaeView_CostCenterSelectionChanged);
			_CostCenter = _UMService.GetSelectedCostCenter();
		}

		/// <summary>
		/// Called from both constructors and again in OnShowUI, so the commands are fetched anew
		/// each time the view is shown, and their enabled state is recalculated from the current
		/// selection.
		/// </summary>
		private void InitUICommands()
		{
			_NewEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.new", new CommandEventHandler(CreateNewZiffer));
			_EditEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.edit", new CommandEventHandler(EditCatalogueZiffer));
			_RemoveEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.remove", new CommandEventHandler(RemoveCatalogueZiffer));

			SetCommandEnableStates();
		}

		private void SetCommandEnableStates()
		{
			if (_ResultListView.SelectedItems.Count > 0)
			{
				//Button enablen
				_EditEntryCommand.Enabled = true;

				// Löschen Button nur enablen wenn eigene Ziffer
				GoaeCypher gnr = _ResultListView.SelectedItems[0].Tag as GoaeCypher;
				// Removing is only offered for custom codes; catalogue codes can be edited but not
				// deleted.
				if (gnr.IsCustom)
				{
					_RemoveEntryCommand.Enabled = true;
				}
				else
				{
					_RemoveEntryCommand.Enabled = false;
				}
			}
			else
			{
				_EditEntryCommand.Enabled = false;
				_RemoveEntryCommand.Enabled = false;
			}
		}

		private void CreateNewZiffer()
		{

			GoaeCustomizedZifferDialog lannetor = new GoaeCustomizedZifferDialog();
			GoaeEigeneZiffernManager manager = new GoaeEigeneZiffernManager(Context, _CostCenter.ID);
			if (lannetor.ShowDialog(this, manager) == DialogResult.OK)
			{
				if (_CurrentSearch != null)
				{
					// The list is only refreshed if the new code would match the last search, for
					// example term "12" and new code "1234". Otherwise the list stays as it is.
					if (manager.Cypher.Cypher.StartsWith(_CurrentSearch.Searchterm) ||
						manager.Cypher.ShortText.StartsWith(_CurrentSearch.Searchterm))
					{
						this.OnSearchButtonClicked(this, _CurrentSearch);
					}
				}
			}
		}

		private void EditCatalogueZiffer()
		{
			// Callers check first that a row is selected; MultiSelect is off, so index 0 is the
			// only selection.
			EditCatalogueZiffer(_ResultListView.SelectedItems[0].Tag as GoaeCypher);
		}

		private void EditCatalogueZiffer(GoaeCypher gnr)
		{
			// Dialog für zu ändernde GNR anzeigen

			GoaeCustomizedZifferDialog lannetor = new GoaeCustomizedZifferDialog();
			// This constructor is given the selected code to edit, whereas CreateNewZiffer's has
			// no code.
			GoaeEigeneZiffernManager manager = new GoaeEigeneZiffernManager(gnr, Context, _CostCenter.ID);
			if (lannetor.ShowDialog(this, manager) == DialogResult.OK)
			{
				// nach dem Ändern der Ziffer dann neu Suchen
				this.OnSearchButtonClicked(this, _CurrentSearch);
			}
		}

		private void RemoveCatalogueZiffer()
		{
			// Auswahl holen
			GoaeCypher gnr = _ResultListView.SelectedItems[0].Tag as GoaeCypher;
			if (gnr.IsCustom == true)
			{
				if (MessageDialog.YesNo(this, SR.CatalogueManagementRemoveRequest) == DialogResult.Yes)
				{
					// jetzt noch aus DB löschen
					GoaeEigeneZiffernManager manager = new GoaeEigeneZiffernManager(gnr, Context, _CostCenter.ID);
					// The return code selects the reaction below; values outside 0 to 3 show
					// nothing.
					int RetCode = manager.RemoveCustomizedCypher();

					switch (RetCode)
					{
						case 0: // Nicht erfolgreich
							MessageDialog.ShowError(string.Format(SR.GOAEView_DeleteCypherError, manager.Cypher.Cypher));
							break;
						case 1: // erfolgreich
							// If the removed code was the only row, the list is cleared instead of
							// searching again.
							if (_ResultListView.Items.Count > 1)
							{
								OnSearchButtonClicked(this, _CurrentSearch);
							}
							else
							{
								_ResultListView.Items.Clear();
							}
							break;
						case 2:
							MessageDialog.ShowInformation(string.Format(SR.GOAEView_CypherNotExists, manager.Cypher.Cypher));
							break;
						case 3:
							MessageDialog.ShowWarning(string.Format(SR.GOAEView_CypherAlreadyUsed, manager.Cypher.Cypher));
							break;
					}
				}
			}
			else
			{
				MessageDialog.ShowError(SR.EbmViewUnableToRemoveZiffer);
			}
		}

		/// <summary>
		/// Builds one row per code in the order Custom, Code, Description, Value, matching the
		/// column headers in InitializeComponent. Custom codes are left out unless the current
		/// search includes them. A point value that is missing or zero is shown as SR.ValueEmpty,
		/// otherwise as the value plus the display text of the Punkte unit. BeginUpdate and
		/// EndUpdate wrap the refill so the list is redrawn once.
		/// </summary>
		private void FillTable(List<GoaeCypher> cypherList)
		{
			_ResultListView.BeginUpdate();
			this.ClearResults();
			foreach (GoaeCypher cypher in cypherList)
			{
				if (_CurrentSearch.IncludeCustomZiffern || !cypher.IsCustom)
				{
					GoaeCypherValuation cypherValue = cypher.GetValuation(Bewertungseinheit.Punkte);
					string valution;
					if (cypherValue != null && cypherValue.Value != 0)
					{
						valution = cypherValue.Value + " " + ContainerTools.GetDisplayText(Bewertungseinheit.Punkte, null, null);
					}
					else
					{
						valution = SR.ValueEmpty;
					}
					string isCustom = cypher.IsCustom == true ? SR.ValueYes : SR.ValueEmpty;

					ListViewItem row = new ListViewItem(new string[] 
                    {
						isCustom, 
						cypher.Cypher, 
						cypher.ShortText,
                        valution
					});

					// The Tag is what selection, editing, removal and custom drawing read back.
					row.Tag = cypher;

					if (cypher.IsCustom)
					{
						foreach (ListViewItem.ListViewSubItem cell in row.SubItems)
						{
							cell.BackColor = _CustomZifferColor;
						}
					}

					_ResultListView.Items.Add(row);
				}
			}
			// Column 2 is the description, sized to its longest text.
			_ResultListView.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);
			_ResultListView.EndUpdate();
		}

		private void ClearResults()
		{
			_ResultListView.Items.Clear();
		}




		/// <summary>
		/// <see cref="Dorrezo.Evlerio.Win.UserControlBase.Dispose">UserControlBase.Dispose</see>
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			base.Dispose(disposing);

			// delete eventhook when control is disposed
			_UMService.CostCenterSelectionChanged -= new System.EventHandler(GoaeView_CostCenterSelectionChanged);

		}

		/// <summary>
		/// <see cref="Dorrezo.Evlerio.Win.ZiffernSuche.OnSearchButtonClicked">OnSearchButtonClicked</see>
		/// </summary>
		protected override void OnSearchButtonClicked(object sender, SearchtermChangedEventArgs e)
		{

			base.OnSearchButtonClicked(sender, e);
			// Stored before the catalogue check, so later refreshes from create, edit or remove
			// repeat this search.
			_CurrentSearch = e;
			//Catalog f.d.MainType
			if (Context.StammdateiID == -1L)
			{
				// A StammdateiID of -1 means no catalogue is available; the old results stay in
				// the list.
				MessageDialog.ShowError(this, SR.CatalogueMissing);
				return;
			}


			List<GoaeCypher> cyphers = GoaeCatalog.SearchCyphers(this, Context.GetGOMainType(), Context.StammdateiID, e.Searchterm, true);

			if (cyphers.Count > 0)
			{
				this.FillTable(cyphers);
				// The search can return codes that FillTable leaves out, so an empty list is
				// checked separately.
				if (_ResultListView.Items.Count == 0)
				{
					MessageDialog.Show(this, SR.SearchNoMatchFound);
				}
			}
			else
			{
				this.ClearResults();
				MessageDialog.Show(this, SR.SearchNoMatchFound);
			}

			// The list was replaced, so the selection is gone and the commands are disabled again.
			SetCommandEnableStates();
			// The results label shows how many codes are listed, after custom codes are filtered
			// out in FillTable.
			SetResultsLabel(_ResultListView.Items.Count);

		}


		/// <summary>
		/// <see cref="Dorrezo.Evlerio.Win.UserControlBase.OnShowUI">UserControlBase.OnShowUI</see>
		/// </summary>
		protected override void OnShowUI(EventArgs e)
		{
			base.OnShowUI(e);

			InitUICommands();

			// Links the shared ribbon buttons to this view's commands while it is shown; OnHideUI
			// disables and unlinks them.
			_UIService.GetButton("ribbon.edit.new").LinkedCommand = _NewEntryCommand;
			_UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = _EditEntryCommand;
			_UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = _RemoveEntryCommand;

			_CancelCommand = _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CancelCatalogueManagement));
			_CancelCommand.Enabled = true;
		}

		/// <summary>
		/// <see cref="Dorrezo.Evlerio.Win.UserControlBase.OnHideUI">UserControlBase.OnHideUI</see>
		/// </summary>
		protected override void OnHideUI(EventArgs e)
		{
			// Disables and unlinks the buttons so that, while the view is hidden, they no longer
			// run this view's handlers.
			base.OnHideUI(e);

			_UIService.GetButton("ribbon.edit.new").Enabled = false;
			_UIService.GetButton("ribbon.edit.new").LinkedCommand = null;
			_UIService.GetButton("ribbon.centralprint.showdocument").Enabled = false;
			_UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = null;
			_UIService.GetButton("ribbon.centralprint.removedocument").Enabled = false;
			_UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = null;

			_CancelCommand.Enabled = false;

		}

		private void CancelCatalogueManagement(object sender, CommandEventArgs e)
		{
			this.Document.ChildWindow.Close();
			// Marks the command as handled after closing the window.
			e.Handled = true;
		}
		internal void CreateNewZiffer(object sender, CommandEventArgs e)
		{
			CreateNewZiffer();
		}

		/// <summary>
		/// The command handlers check the selection because the parameterless methods read
		/// SelectedItems[0].
		/// </summary>
		internal void RemoveCatalogueZiffer(object sender, CommandEventArgs e)
		{
			if (_ResultListView.SelectedItems.Count > 0)
			{
				RemoveCatalogueZiffer();
			}
		}

		internal void EditCatalogueZiffer(object sender, CommandEventArgs e)
		{
			if (_ResultListView.SelectedItems.Count > 0)
			{
				EditCatalogueZiffer();
			}
		}

		private void GoaeView_CostCenterSelectionChanged(object sender, EventArgs e)
		{

			_CostCenter = _UMService.GetSelectedCostCenter();

			// Rebuilds the context with the same schedule and the current time, so StammdateiID
			// reflects the new cost center.
			Context = new LeistungContext(this, DateTime.Now, Context.GO);
			bool catalogSelected = (Context.StammdateiID != -1L);
			if (!catalogSelected)
			{
				MessageDialog.ShowError(this, SR.CatalogueMissing);
			}
			// New is enabled only if a catalogue exists; edit and remove stay off because the list
			// is cleared.
			EnableRibbonControls(catalogSelected, false);
			ClearResults();
		}
		private void ResultListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			SetCommandEnableStates();
		}
		private void ResultListViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (_ResultListView.SelectedItems.Count > 0)
				{
					EditCatalogueZiffer();
				}
			}
		}
		private void ResultListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The order flips on every header click, whatever the column.
			if (_ResultListView.Sorting == SortOrder.Ascending)
			{
				_ResultListView.Sorting = SortOrder.Descending;
			}
			else
			{
				_ResultListView.Sorting = SortOrder.Ascending;
			}
			// Only the code column (1) and the value column (3) get their own comparer; other
			// columns keep the sorter set last.
			switch (e.Column)
			{
				case 1:
					{
						_ResultListView.ListViewItemSorter = _CypherComparer;
						return;
					}
				case 3:
					{
						_ResultListView.ListViewItemSorter = _ValueComparer;
						return;
					}
			}
		}
		/// <summary>
		/// Repaints custom rows with the same color FillTable gave their cells.
		/// </summary>
		private void ResultListViewCustomDrawSubItem(object sender, ListViewItem item, int subItem, CustomDrawState state, ref CustomDrawParams p, ref bool defaultDraw)
		{
			GoaeCypher gnr = item.Tag as GoaeCypher;
			if (gnr.IsCustom)
			{
				p.BackColor = _CustomZifferColor;
			}
		}
		private void EnableRibbonControls(bool enableNewButton, bool enableOtherButtons)
		{
			_NewEntryCommand.Enabled = enableNewButton;
			_EditEntryCommand.Enabled = enableOtherButtons;
			_RemoveEntryCommand.Enabled = enableOtherButtons;
		}

		/// <summary>
		/// Adds the list to the result panel and wires its draw, double-click, column-click and
		/// selection events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this._ResultListView = new SortedListView();
			this._IsCustomColumn = new System.Windows.Forms.ColumnHeader();
			this._ZifferColumn = new System.Windows.Forms.ColumnHeader();
			this._DescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this._ValueColumn = new System.Windows.Forms.ColumnHeader();
			this.pnContent.SuspendLayout();
			this.pnResult.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnContent
			// 
			this.pnContent.Size = new System.Drawing.Size(851, 462);
			// 
			// pnResult
			// 
			this.pnResult.Controls.Add(this._ResultListView);
			this.pnResult.Location = new System.Drawing.Point(3, 136);
			this.pnResult.Size = new System.Drawing.Size(843, 299);
			// 
			// slvResults
			// 
			this._ResultListView.AutoSizeLastColumn = false;
			this._ResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._IsCustomColumn,
            this._ZifferColumn,
            this._DescriptionColumn,
            this._ValueColumn});
			this._ResultListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ResultListView.FullRowSelect = true;
			this._ResultListView.GridLines = true;
			this._ResultListView.HideSelection = false;
			this._ResultListView.Location = new System.Drawing.Point(1, 1);
			this._ResultListView.MultiSelect = false;
			this._ResultListView.Name = "slvResults";
			this._ResultListView.Size = new System.Drawing.Size(841, 297);
			this._ResultListView.TabIndex = 5;
			this._ResultListView.UseCompatibleStateImageBehavior = false;
			this._ResultListView.View = System.Windows.Forms.View.Details;
			this._ResultListView.CustomDrawSubItem += new Dorrezo.Evlerio.Client.UI.LVCustomDrawSubItemEventHandler(this.ResultListViewCustomDrawSubItem);
			this._ResultListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ResultListViewMouseDoubleClick);
			this._ResultListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ResultListViewColumnClick);
			this._ResultListView.SelectedIndexChanged += new System.EventHandler(this.ResultListViewSelectedIndexChanged);
			// 
			// _IsCustomColumn
			// 
			this._IsCustomColumn.Text = "Eigene Ziffer";
			// 
			// _ZifferColumn
			// 
			this._ZifferColumn.Text = "Ziffer";
			// 
			// _DescriptionColumn
			// 
			this._DescriptionColumn.Text = "Leistungstext";
			this._DescriptionColumn.Width = 365;
			// 
			// _ValueColumn
			// 
			this._ValueColumn.Text = "Wert";
			// 
			// GoaeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "GoaeView";
			this.Size = new System.Drawing.Size(851, 462);
			this.pnContent.ResumeLayout(false);
			this.pnContent.PerformLayout();
			this.pnResult.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}

}
