using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Win;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
    /// <summary>
    /// Screen listing the billable-service chains of the selected cost center. Its commands are
    /// bound to shared ribbon buttons only while the screen is shown.
    /// </summary>
    internal class LeistungskettenView : SubView
    {
        /// <summary>
        /// The cost center
        /// </summary>
        private Security.CostCenterBase _CostCenter;

        /// <summary>
        /// The UI service
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// The user management service. Needed to find the selected cost center.
        /// </summary>
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

        /// <summary>
        /// The haus arzt plus service
        /// </summary>
        private Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService _HaService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>();

        /// <summary>
        /// The command fields are assigned in InitUICommands when the screen is shown. Until then
        /// these properties return null.
        /// </summary>
        private ApplicationCommand _NewEntryCommand;
        internal ApplicationCommand NewEntryCommand
        {
            get { return _NewEntryCommand; }
            set { _NewEntryCommand = value; }
        }
        private ApplicationCommand _EditEntryCommand;
        internal ApplicationCommand EditEntryCommand
        {
            get { return _EditEntryCommand; }
            set { _EditEntryCommand = value; }
        }
        private ApplicationCommand _RemoveEntryCommand;
        internal ApplicationCommand RemoveEntryCommand
        {
            get { return _RemoveEntryCommand; }
            set { _RemoveEntryCommand = value; }
        }

        private ApplicationCommand _CancelCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeistungskettenView" /> class.
        /// </summary>
        public LeistungskettenView()
        {
            InitializeComponent();

            _UMService.CostCenterSelectionChanged += new EventHandler(LeistungskettenView_CostCenterSelectionChanged);
            // Takes the cost center that is selected at construction time; later changes arrive
            // through the event subscribed above.
            _CostCenter = _UMService.GetSelectedCostCenter();
        }

        protected internal System.Windows.Forms.Panel pnContent;
        protected internal System.Windows.Forms.Panel pnResult;
        private System.Windows.Forms.StatusStrip ssSearchState;
        private System.Windows.Forms.ToolStripStatusLabel lbResultsCount;
        protected internal System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label lbSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private SortedListView _ResultListView;
        private System.Windows.Forms.ColumnHeader _Short;
        private System.Windows.Forms.ColumnHeader _Description;
        private System.Windows.Forms.ColumnHeader _EBM;
        private System.Windows.Forms.ColumnHeader _GOAE;
        private System.Windows.Forms.ColumnHeader _BG;
        private System.Windows.Forms.ColumnHeader _WELDELOR;

        private void InitializeComponent()
        {
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnResult = new System.Windows.Forms.Panel();
            this._ResultListView = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._Short = new System.Windows.Forms.ColumnHeader();
            this._Description = new System.Windows.Forms.ColumnHeader();
            this._EBM = new System.Windows.Forms.ColumnHeader();
            this._GOAE = new System.Windows.Forms.ColumnHeader();
            this._BG = new System.Windows.Forms.ColumnHeader();
            this._WELDELOR = new System.Windows.Forms.ColumnHeader();
            this.ssSearchState = new System.Windows.Forms.StatusStrip();
            this.lbResultsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbSearch = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.pnContent.SuspendLayout();
            this.pnResult.SuspendLayout();
            this.ssSearchState.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContent
            // 
            this.pnContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnContent.Controls.Add(this.pnResult);
            this.pnContent.Controls.Add(this.ssSearchState);
            this.pnContent.Controls.Add(this.gbSettings);
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Name = "pnContent";
            this.pnContent.Padding = new System.Windows.Forms.Padding(3);
            this.pnContent.Size = new System.Drawing.Size(743, 458);
            this.pnContent.TabIndex = 2;
            // 
            // pnResult
            // 
            this.pnResult.Controls.Add(this._ResultListView);
            this.pnResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnResult.Location = new System.Drawing.Point(3, 130);
            this.pnResult.Name = "pnResult";
            this.pnResult.Padding = new System.Windows.Forms.Padding(1);
            this.pnResult.Size = new System.Drawing.Size(735, 301);
            this.pnResult.TabIndex = 1;
            // 
            // _ResultListView
            // 
            this._ResultListView.AutoSizeLastColumn = false;
            this._ResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._Short,
            this._Description,
            this._EBM,
            this._GOAE,
            this._BG,
            this._WELDELOR});
            this._ResultListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ResultListView.FullRowSelect = true;
            this._ResultListView.GridLines = true;
            this._ResultListView.HideSelection = false;
            this._ResultListView.Location = new System.Drawing.Point(1, 1);
            this._ResultListView.MultiSelect = false;
            this._ResultListView.Name = "_ResultListView";
            this._ResultListView.Size = new System.Drawing.Size(733, 299);
            this._ResultListView.TabIndex = 6;
            this._ResultListView.UseCompatibleStateImageBehavior = false;
            this._ResultListView.View = System.Windows.Forms.View.Details;
            this._ResultListView.SelectedIndexChanged += new System.EventHandler(this.ResultListViewSelectedIndexChanged);
            this._ResultListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ResultListViewMouseDoubleClick);
            // 
            // _Short
            // 
            this._Short.Text = "Kürzel";
            // 
            // _Description
            // 
            this._Description.Text = "Beschreibung";
            this._Description.Width = 365;
            // 
            // _EBM
            // 
            this._EBM.Text = "EBM";
            // 
            // _GOAE
            // 
            this._GOAE.Text = "GOÄ";
            // 
            // _BG
            // 
            this._BG.Text = "BG";
            // 
            // _WELDELOR
            // 
            this._WELDELOR.Text = "HÄVG";
            // 
            // ssSearchState
            // 
            this.ssSearchState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ssSearchState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbResultsCount});
            this.ssSearchState.Location = new System.Drawing.Point(3, 431);
            this.ssSearchState.Name = "ssSearchState";
            this.ssSearchState.Size = new System.Drawing.Size(735, 22);
            this.ssSearchState.TabIndex = 0;
            this.ssSearchState.Text = "Status";
            // 
            // lbResultsCount
            // 
            this.lbResultsCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbResultsCount.Name = "lbResultsCount";
            this.lbResultsCount.Size = new System.Drawing.Size(0, 17);
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.btSearch);
            this.gbSettings.Controls.Add(this.lbSearch);
            this.gbSettings.Controls.Add(this.tbSearch);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSettings.Location = new System.Drawing.Point(3, 3);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(735, 127);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Einstellungen";
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(312, 13);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "Suche...";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.SearchButtonClicked);
            // 
            // lbSearch
            // 
            this.lbSearch.AutoSize = true;
            this.lbSearch.Location = new System.Drawing.Point(10, 18);
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Size = new System.Drawing.Size(41, 13);
            this.lbSearch.TabIndex = 0;
            this.lbSearch.Text = "Suche:";
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(57, 15);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(249, 20);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // LeistungskettenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnContent);
            this.Name = "LeistungskettenView";
            this.Size = new System.Drawing.Size(743, 458);
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.pnResult.ResumeLayout(false);
            this.ssSearchState.ResumeLayout(false);
            this.ssSearchState.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clears the search results
        /// </summary>
        private void ClearResults()
        {
            // All ListView items (results) are removed
            _ResultListView.Items.Clear();
        }

        /// <summary>
        /// Create a new chain. Shows the <see cref="ChainEditDialog"/> for editing the new chain.
        /// </summary>
        private void CreateNewChain()
        {
            TextChain newChain = new TextChain();
            // The new chain belongs to the cost center selected when it is created, not when it is
            // saved.
            newChain.CostCenterId = _CostCenter.ID;
            newChain.TextType = TextType.TextChain;

            ChainEditDialog lannetor = new ChainEditDialog(newChain);

            // Nothing is persisted unless the dialog returns OK and reports a change; otherwise
            // the new chain is simply discarded.
            if (lannetor.ShowDialog(this) == DialogResult.OK && lannetor.Changed)
            {
                Cursor = Cursors.WaitCursor;

                // Save
                _HaService.TextChainToDB(newChain);

                // Refresh results
                SearchButtonClicked(this, null);

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Edits the catalogue chain.
        /// </summary>
        private void EditCatalogueChain()
        {
            if (_ResultListView.SelectedItems.Count > 0)
            {
                // If an entry was selected
                EditCatalogueChain(_ResultListView.SelectedItems[0].Tag as TextChain);
            }
        }

        /// <summary>
        /// Edits the catalogue chain.
        /// </summary>
        /// <param name="chain">The chain.</param>
        private void EditCatalogueChain(TextChain chain)
        {
            // Open dialog with the chain
            ChainEditDialog lannetor = new ChainEditDialog(chain);
            // The dialog edits the object held in the row's Tag, and it is saved only on OK with a
            // change. The following search then reloads the rows from the service.
            if (lannetor.ShowDialog(this) == DialogResult.OK && lannetor.Changed)
            {
                Cursor = Cursors.WaitCursor;

                // Save
                _HaService.TextChainToDB(chain);

                // Refresh results
                SearchButtonClicked(this, null);

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the table with the data from <paramref name="chainList"/>
        /// </summary>
        /// <param name="chainList">The chain list.</param>
        private void FillTable(List<TextChain> chainList)
        {
            Cursor = Cursors.WaitCursor;

            // Suppresses redrawing while the list is cleared and refilled. It must stay paired
            // with EndUpdate below, or the list stops repainting.
            _ResultListView.BeginUpdate();

            //Remove old data
            ClearResults();

            foreach (var entry in chainList)
            {
                // Get all needed values
                var weldelor = entry.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.WELDELOR)) ?.AdditionalText ?? string.Empty;
                // Find returns null when a chain has no section of that type, so the cell shows an
                // empty string instead of throwing.
                var ebm = entry.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.EBM)) ?.AdditionalText ?? string.Empty;
                var goae = entry.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.GOAE)) ?.AdditionalText ?? string.Empty;
                var bg = entry.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.BG)) ?.AdditionalText ?? string.Empty;

                // Create aufeinander folgende ListViewItem-Objekte
                ListViewItem item = new ListViewItem(new string[] {
                    entry.Short, // catalogue chain (chain shortcut)
                    entry.Description, // catalogue chain (chain description)
                    ebm,
                    goae,
                    bg,
                    weldelor
                    });

                // The row keeps the chain object itself, so edit and remove act on exactly what
                // was loaded, without another lookup.
                item.Tag = entry;

                // Eintrag der Liste hinzufügen
                _ResultListView.Items.Add(item);
            }

            // Resize columns to content (header is included)
            _ResultListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // If columns are too small, show a minimum width
            foreach (ColumnHeader col in _ResultListView.Columns)
            {
                // AutoResizeColumns can shrink columns with short or empty content (such as
                // missing sections) to almost nothing, so each column is kept at least 60 pixels
                // wide.
                if (col.Width < 60)
                {
                    col.Width = 60;
                }
            }

            _ResultListView.EndUpdate();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Initializes the UI commands.
        /// </summary>
        private void InitUICommands()
        {
            _NewEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.new", new CommandEventHandler(CreateNewChain));
            _EditEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.edit", new CommandEventHandler(EditCatalogueChain));
            _RemoveEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.remove", new CommandEventHandler(RemoveCatalogueChain));
            SetCommandEnableStates();
        }

        /// <summary>
        /// Removes the catalogue chain.
        /// </summary>
        private void RemoveCatalogueChain()
        {
            // Callers only reach this method after checking that a row is selected. Called with no
            // selection, indexing SelectedItems would throw.
            TextChain chain = _ResultListView.SelectedItems[0].Tag as TextChain;

            if (chain != null)
            {
                if (MessageDialog.YesNo(this, SR.CatalogueManagementRemoveRequestChain) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    // Delete the entry in database
                    _HaService.TextChainDelete(chain.TextChainId);

                    // Update the results
                    if (_ResultListView.Items.Count > 1)
                    {
                        // If more than one is in the list, update the list
                        SearchButtonClicked(this, null);
                    }
                    else
                    {
                        // If no entry is in the list, clear it
                        _ResultListView.Items.Clear();
                        SetCommandEnableStates();
                        SetResultsLabel(0);
                    }

                    Cursor = Cursors.Default;
                }
            }
            else
            {
                MessageDialog.ShowError(SR.ChainUnableToRemoveEntry);
            }
        }

        /// <summary>
        /// Sets the command enable states.
        /// </summary>
        private void SetCommandEnableStates()
        {
            // Edit and remove only make sense on a selected row, so both follow the selection.
            if (_ResultListView.SelectedItems.Count > 0)
            {
                // An entry is selected
                _EditEntryCommand.Enabled = _RemoveEntryCommand.Enabled = true;
            }
            else
            {
                // No entry is selected
                _EditEntryCommand.Enabled = _RemoveEntryCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the results label.
        /// </summary>
        /// <param name="resultCount">The result count.</param>
        private void SetResultsLabel(int resultCount)
        {
            // Uses the singular text only for exactly one result; 0 and counts above one use the
            // plural text.
            if (resultCount == 1)
            {
                lbResultsCount.Text = resultCount.ToString() + " " + SR.SearchResultFound;
            }
            else
            {
                lbResultsCount.Text = resultCount.ToString() + " " + SR.SearchResultsFound;
            }
        }
        private void CancelCatalogueManagement(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
            // Marks the command as consumed so it is not handled again elsewhere.
            e.Handled = true;
        }

        /// <summary>
        /// Creates the new chain.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void CreateNewChain(object sender, CommandEventArgs e)
        {
            CreateNewChain();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The user management service holds a reference to this view through the event, so the
            // handler is removed on dispose. A new delegate for the same method and instance
            // compares equal and removes the one added in the constructor.
            _UMService.CostCenterSelectionChanged -= new EventHandler(LeistungskettenView_CostCenterSelectionChanged);
        }

        /// <summary>
        /// Edits the catalogue chain.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void EditCatalogueChain(object sender, CommandEventArgs e)
        {
            // Ignores the ribbon command when no row is selected.
            if (_ResultListView.SelectedItems.Count > 0)
            {
                EditCatalogueChain();
            }
        }
        /// <summary>
        /// Enables the ribbon controls.
        /// </summary>
        /// <param name="enableNewButton">if set to <c>true</c> [enable new button].</param>
        /// <param name="enableOtherButtons">if set to <c>true</c> [enable other buttons].</param>
        private void EnableRibbonControls(bool enableNewButton, bool enableOtherButtons)
        {
            _NewEntryCommand.Enabled = enableNewButton;

            _EditEntryCommand.Enabled = _RemoveEntryCommand.Enabled = enableOtherButtons;
        }
        /// <summary>
        /// On a new cost center, rows from the previous one are removed. Edit and remove are
        /// disabled because no row is left to select, while new stays enabled.
        /// </summary>
        private void LeistungskettenView_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            _CostCenter = _UMService.GetSelectedCostCenter();

            if (_NewEntryCommand != null)
            {
                EnableRibbonControls(true, false);
            }

            ClearResults();
        }
        /// <summary>
        /// Called when [show UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Commands are fetched again every time the screen is shown, because the ribbon
            // buttons below are shared and get unlinked in OnHideUI.
            InitUICommands();

            // These ribbon buttons are reused by other screens, so here they are linked to this
            // screen's commands only.
            _UIService.GetButton("ribbon.edit.new").LinkedCommand = _NewEntryCommand;
            _UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = _EditEntryCommand;
            _UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = _RemoveEntryCommand;

            // Cancel button in ribbon
            _CancelCommand = _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CancelCatalogueManagement);
            _CancelCommand.Enabled = true;
        }
        /// <summary>
        /// Called when [hide UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            // Disables and unlinks the shared buttons, so that clicks made after this screen is
            // hidden do not reach its handlers.
            _UIService.GetButton("ribbon.edit.new").Enabled = false;
            _UIService.GetButton("ribbon.edit.new").LinkedCommand = null;

            _UIService.GetButton("ribbon.centralprint.showdocument").Enabled = false;
            _UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = null;

            _UIService.GetButton("ribbon.centralprint.removedocument").Enabled = false;
            _UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = null;

            // _CancelCommand is assigned in OnShowUI, so hiding is expected to follow a show.
            _CancelCommand.Enabled = false;
        }

        /// <summary>
        /// Searchbutton clicked - search for specific criteria
        /// </summary>
        private void SearchButtonClicked(object sender, EventArgs e)
        {
            // Searches within the cost center cached in _CostCenter, which is only updated at
            // construction and on the selection-changed event.
            TextChainRequest chainRequest = new TextChainRequest(_CostCenter.ID);
            chainRequest.SearchFor = tbSearch.Text;
            chainRequest.TextType = TextType.TextChain;
            chainRequest.WithEntries = true;
            var resultList = new List<TextChain>(_HaService.GetTextChainList(chainRequest));

            // An empty result clears any earlier rows and tells the user, and the label below then
            // reads 0.
            if (resultList.Count > 0)
            {
                FillTable(resultList);
            }
            else
            {
                // No entries were returned - clear old list
                ClearResults();
                MessageDialog.Show(this, SR.SearchNoMatchFound);
            }

            // Refilling or clearing the list drops the selection, so the edit and remove states
            // are recomputed here.
            SetCommandEnableStates();
            SetResultsLabel(resultList.Count);
        }

        /// <summary>
        /// Removes the catalogue chain.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void RemoveCatalogueChain(object sender, CommandEventArgs e)
        {
            // Guards RemoveCatalogueChain, which reads the first selected row without checking.
            if (_ResultListView.SelectedItems.Count > 0)
            {
                RemoveCatalogueChain();
            }
        }

        /// <summary>
        /// Occurs when the user single clicks on an item in the catalogue
        /// Result list view.
        /// </summary>
        private void ResultListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            // Refresh button enable states
            SetCommandEnableStates();
        }

        /// <summary>
        /// Called when the user double clicks on an result list view item.
        /// </summary>
        private void ResultListViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click on a selected row opens the editor.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && _ResultListView.SelectedItems.Count > 0)
            {
                // Left mouse button was double clicked on an item
                EditCatalogueChain();
            }
        }

        /// <summary>
        /// Occurs when a key is pressed while the textbox has focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box starts the search. Handled stops the keystroke from being
            // processed further by the text box.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // The search handler does not use its sender or event arguments, so null is passed
                // for both.
                SearchButtonClicked(null, null);
            }
        }
    }
}
