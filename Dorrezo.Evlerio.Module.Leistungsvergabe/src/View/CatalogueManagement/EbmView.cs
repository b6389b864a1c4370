/*
 * Searches the EBM fee catalogue and lists matching entries in a sortable list, where the user can
 * create, edit or remove practice-defined (custom) entries through a dialog. The constructor
 * builds a context and catalogue access, fetches the ribbon commands and subscribes to cost-center
 * changes. It then fills the care-provider combo, whose selection drives the generated specialty
 * check boxes and the code list in _Fachgruppen. Each search stores its arguments in
 * _CurrentSearch so that the dialogs and removal can rerun it, and the list selection decides
 * which commands are enabled. OnShowUI and OnHideUI link and unlink the ribbon buttons as the view
 * appears and disappears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
  internal partial class EbmView : CustomZifferControl
  {
    #region fields

    /// <summary>
    /// Background for custom entries; FillTable applies it to each subitem and the custom-draw
    /// handler applies it again while painting.
    /// </summary>
    private Color _CustomZifferColor = Color.LightPink;
    /// <summary>
    /// Specialty codes used as the search filter and handed to the new-entry manager.
    /// GenerateFachgruppenCbs rebuilds the list, and the check box handler narrows it in place to
    /// the checked codes.
    /// </summary>
    private List<string> _Fachgruppen;
    /// <summary>
    /// Supplies the care providers for the combo and the ID passed to every
    /// EbmEigeneZiffernManager; it is replaced when the cost-center selection changes.
    /// </summary>
    private CostCenterBase _CostCenter;

    /// <summary>
    /// One comparer for each sortable column (1, 3 and 4), assigned as the list sorter when that
    /// column header is clicked.
    /// </summary>
    private IComparer _CypherComparer = new CypherComparer();
    private IComparer _ValueComparer = new ValueComparer();
    private IComparer _PruefzeitComparer = new PruefzeitComparer();

    #endregion

    #region services

    /// <summary>
    /// Resolved once at field initialization, so both services are available before the constructor
    /// body runs.
    /// </summary>
    private Dorrezo.Evlerio.Client.Services.IUIService _UIService = ServiceManager.GetService<IUIService>();
    private Dorrezo.Evlerio.Client.Services.IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

    #endregion

    #region constructor

    internal EbmView() : base()
    {
      // Must run first, because SetCommandEnableStates in InitUICommands reads _ResultListView.
      InitializeComponent();

      // Later code reads StammdateiID from this context, treating -1 as a missing catalogue.
      this.Context = new LeistungContext( this, DateTime.Now, GebuehrenOrdnung.EBM );
      this.Catalog = new EbmCatalogueAccess();

      this.InitUICommands();
      _UMService.CostCenterSelectionChanged += new EventHandler(EbmView_CostCenterSelectionChanged);
      // Must be set before InitCareProviderCombo, which reads its CareProviders.
      _CostCenter = _UMService.GetSelectedCostCenter();

      InitCareProviderCombo();
      // Ensures the check boxes are built even when the combo is empty and so raised no selection
      // change; in that case the assigned-specialties option is disabled.
      GenerateFachgruppenCbs();
    }

    #endregion

    #region ui commands

    private ApplicationCommand _NewEntryCommand;
    private ApplicationCommand _EditEntryCommand;
    private ApplicationCommand _RemoveEntryCommand;
    private ApplicationCommand _CancelCommand;

    /// <summary>
    /// Setting any of these properties replaces the field that SetCommandEnableStates and
    /// EnableRibbonControls toggle.
    /// </summary>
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

    /// <summary>
    /// Initalisiert die UI-Elemente die an das Control gebunden sind
    /// </summary>
    private void InitUICommands()
    {
      // Each ribbon key is bound to the handler method group; the delegate type of GetCommand
      // decides which overload is bound.
      _NewEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.new", this.CreateNewZiffer);
      _EditEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.edit", this.EditCatalogueZiffer);
      _RemoveEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.remove", this.RemoveCatalogueZiffer);

      // Depends on the list view existing, so it must run after InitializeComponent.
      this.SetCommandEnableStates();
    }

    #endregion

    #region private methods

    /// <summary>
    /// Null until the first search. CreateNewZiffer reruns the search only when this is set, and
    /// FillTable reads IncludeCustomZiffern from it.
    /// </summary>
    private SearchtermChangedEventArgs _CurrentSearch = null;

    /// <summary>
    /// Edit is enabled for any selection; remove only when the selected entry is custom.
    /// MultiSelect is off, so index 0 is the only selection, and its Tag is the Gebuehrennummer set
    /// by FillTable.
    /// </summary>
    private void SetCommandEnableStates()
    {
      if( _ResultListView.SelectedItems.Count > 0 )
      {
        _EditEntryCommand.Enabled = true;

        if( ( _ResultListView.SelectedItems[0].Tag as Gebuehrennummer ).IsCustom )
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

    /// <summary>
    /// Opens the dialog with a manager for a new entry built from the current specialty codes and
    /// cost center. After OK, the search reruns only if the new number or short text starts with
    /// the current term. For example, term "01" with new number "01999" reruns; "99001" does not.
    /// </summary>
    private void CreateNewZiffer()
    {
      CustomizedZifferDialog lannetor = new CustomizedZifferDialog();
      EbmEigeneZiffernManager ziffernManager = new EbmEigeneZiffernManager( new LeistungContext( this, DateTime.Now, GebuehrenOrdnung.EBM ), _Fachgruppen, _CostCenter.ID );
      if( lannetor.ShowDialog( this, ziffernManager ) == DialogResult.OK )
      {
        if( _CurrentSearch != null )
        {
          if( ((SimpleZiffer)ziffernManager.Gebuehrennummer).Gebuehrenziffer.StartsWith(_CurrentSearch.Searchterm) || ((SimpleZiffer)ziffernManager.Gebuehrennummer).Kurztext.StartsWith(_CurrentSearch.Searchterm) )
          {
            //Da bei der Ausgabe auch die neue EIGENE ZIFFER angezeigt werden muss, wird bei OK Klick das aktuelle
            //Suchresultat nochmal ausgeführt
            OnSearchButtonClicked( this, _CurrentSearch );
          }
        }
      }
    }

    private void EditCatalogueZiffer()
    {
      EditCatalogueZiffer(_ResultListView.SelectedItems[0].Tag as Gebuehrennummer);
    }

    /// <summary>
    /// Also reached from the search fallback for an entry not yet assigned to a specialty. After
    /// OK, the current search always reruns.
    /// </summary>
    private void EditCatalogueZiffer( Gebuehrennummer gnr )
    {
      CustomizedZifferDialog lannetor = new CustomizedZifferDialog();
      EbmEigeneZiffernManager ziffernManager = new EbmEigeneZiffernManager( gnr, new LeistungContext( this, DateTime.Now, GebuehrenOrdnung.EBM ), _CostCenter.ID );
      if( lannetor.ShowDialog( this, ziffernManager ) == DialogResult.OK )
      {

        //Da es gut sein kann, dass eine neue Ziffer passend zum Suchterm angelegt wurde, muss die Suche
        //Hier nochmal ausgeführt werden 
        OnSearchButtonClicked( this, _CurrentSearch ); 
      }
    }

    /// <summary>
    /// Only custom entries can be removed, and only after a yes answer. After a successful removal,
    /// the search reruns if other rows remain. If exactly one row was listed, it was the removed
    /// entry, so the list is simply cleared.
    /// </summary>
    private void RemoveCatalogueZiffer()
    {
      Gebuehrennummer gnr = _ResultListView.SelectedItems[0].Tag as Gebuehrennummer;
      if( gnr.IsCustom )
      {
        if( MessageDialog.YesNo( this, SR.CatalogueManagementRemoveRequest ) == DialogResult.Yes )
        {
          EbmEigeneZiffernManager mgr = new EbmEigeneZiffernManager( gnr, new LeistungContext( this, DateTime.Now, GebuehrenOrdnung.EBM ), _CostCenter.ID );
          if( mgr.RemoveCustomizedZiffer() )
          {
            if( _ResultListView.Items.Count > 1 )
            {
              OnSearchButtonClicked( this, _CurrentSearch );
            }
            else
            {
              _ResultListView.Items.Clear();
            }
          }
          else
          {
            MessageDialog.ShowError( SR.EbmViewRemoveZifferFailed );
          }
        }
      }
      else
      {
        MessageDialog.ShowError( SR.EbmViewUnableToRemoveZiffer );
      }
    }

    /// <summary>
    /// Selects the first provider. An empty combo instead shows no text and drops the check boxes.
    /// The combo is enabled only with two or more providers, since a single one leaves no choice.
    /// </summary>
    private void InitCareProviderCombo()
    {
      _CareProviderComboBox.Items.Clear();

      CareProvider[] careProviders = _CostCenter.CareProviders;
      _CareProviderComboBox.Items.AddRange( careProviders );

      if( _CareProviderComboBox.Items.Count > 0 )
      {
        _CareProviderComboBox.SelectedIndex = 0;
      }
      else
      {
        _CareProviderComboBox.Text = string.Empty;
        ClearFachgruppen();
      }

      if( _CareProviderComboBox.Items.Count > 1 )
      {
        _CareProviderComboBox.Enabled = true;
      }
      else
      {
        _CareProviderComboBox.Enabled = false;
      }
    }

    /// <summary>
    /// Returns the selected provider's Zusatzqualifikationen, with the cost center's
    /// VersorgungsauftragEBMCode appended once. For example, ["A","B"] with code "C" gives
    /// ["A","B","C"], while code "A" leaves the list unchanged. With no provider selected the list
    /// is empty.
    /// </summary>
    private List<string> GetFachgruppen()
    {
      List<string> list = new List<string>();

      CareProvider careProvider = _CareProviderComboBox.SelectedItem as CareProvider;
      if( careProvider == null )
      {
        return list;
      }

      list.AddRange( careProvider.Zusatzqualifikationen );

      if( _CostCenter.VersorgungsauftragEBMCode != null && !list.Contains( _CostCenter.VersorgungsauftragEBMCode ) )
      {
        list.Add( _CostCenter.VersorgungsauftragEBMCode );
      }

      return list;
    }

    /// <summary>
    /// Each child is cast to CheckBox, so the panel must hold only check boxes. The controls are
    /// copied into an array before clearing, so disposing them does not alter the collection being
    /// walked; each is disposed once it has been removed.
    /// </summary>
    private void ClearFachgruppen()
    {
      foreach( CheckBox cb in _FachgruppenPanel.Controls )
      {
        cb.CheckedChanged -= new EventHandler( FachgruppenComboBoxCheckedChanged );
      }
      Control[] oldControls = new Control[_FachgruppenPanel.Controls.Count];
      _FachgruppenPanel.Controls.CopyTo( oldControls, 0 );
      _FachgruppenPanel.Controls.Clear();
      foreach( Control oldControl in oldControls )
      {
        oldControl.Dispose();
      }
    }

    /// <summary>
    /// Rebuilds the panel and _Fachgruppen for the selected provider.
    /// </summary>
    private void GenerateFachgruppenCbs()
    {
      ClearFachgruppen();

      _Fachgruppen = GetFachgruppen();

      // With no codes or no catalogue, the view is forced to "all specialties" and the assigned
      // option is disabled, leaving the panel empty.
      if( _Fachgruppen.Count == 0 || this.Context.StammdateiID <= 0 )
      {
        _AllFachgebieteRadioButton.Checked = true;
        _AssignedFachgebieteRadioButton.Enabled = false;
        return;
      }

      // Maps each specialty code to its description text from the catalogue.
      Dictionary<string, string> fachgruppenText = Catalog.GetFachbereichsInfo( this, this.Context.StammdateiID );

      // Lays out two columns. An even index places the next box at x 450; an odd index returns to
      // startX and moves down 22 px. For example, three codes land at (startX,5), (450,5) and
      // (startX,27).
      int startX = SearchControlLeftPosition - _FachgruppenPanel.Left;
      int xpos = startX;
      int ypos = 5;
      for( int i = 0; i < _Fachgruppen.Count; i++ )
      {
        CheckBox cb = new CheckBox();
        cb.Location = new Point( xpos, ypos );
        cb.AutoSize = true;
        cb.AutoEllipsis = true;
        string description = string.Empty;
        if( fachgruppenText.ContainsKey( _Fachgruppen[i] ) )
        {
          description = fachgruppenText[_Fachgruppen[i]];
        }
        // Descriptions over 60 characters are cut to 60 plus "...". A code missing from the map
        // gets an empty description, so the text is just " (code)".
        if( description.Length > 60 )
        {
          description = fachgruppenText[_Fachgruppen[i]].Substring( 0, 60 ) + "...";
        }
        cb.Text = description + " (" + _Fachgruppen[i] + ")";
        cb.Tag = _Fachgruppen[i];
        // All boxes start checked, so _Fachgruppen holds every code at first. The handler is
        // attached after Checked is set, so it does not fire during creation.
        cb.Checked = true;
        cb.CheckedChanged += new EventHandler( FachgruppenComboBoxCheckedChanged );
        _FachgruppenPanel.Controls.Add( cb );

        if( ( i % 2 ) == 0 )
        {
          xpos = 450; //second column
        }
        else
        {
          xpos = startX;
          ypos += 22;
        }
      }

      // Checking this raises AssignedFachgebieteRadioButtonCheckedChanged, which enables the
      // panel.
      _AssignedFachgebieteRadioButton.Enabled = true;
      _AssignedFachgebieteRadioButton.Checked = true;
    }

    /// <summary>
    /// Custom entries are skipped unless the search includes them, so the list can stay empty even
    /// for non-empty results; OnSearchButtonClicked checks for this.
    /// </summary>
    private void FillTable( List<Gebuehrennummer> gnrList )
    {
      _ResultListView.BeginUpdate();
      this.ClearResults();

      foreach( Gebuehrennummer gnr in gnrList )
      {
        if( _CurrentSearch.IncludeCustomZiffern || !gnr.IsCustom )
        {
          string valueUnit;
          // A missing or zero rating shows the empty marker, not "0".
          if( !gnr.Bewertung.HasValue || gnr.Bewertung.Value == 0.0d )
          {
            valueUnit = SR.ValueEmpty;
          }
          else
          {
            valueUnit = gnr.Bewertung + " " + ContainerTools.GetDisplayText( gnr.Bewertungseinheit );
          }

          // The check time and profile are shown only when Pruefzeitangabe has a value.
          string pruefzeit = gnr.Pruefzeitangabe.HasValue ? gnr.Pruefzeitangabe + " " + ContainerTools.GetDisplayText( gnr.PruefzeitZeiteinheit ) : SR.ValueEmpty;

          string profil = gnr.Pruefzeitangabe.HasValue ? ContainerTools.GetDisplayText( gnr.PruefzeitProfilart ) : SR.ValueEmpty;

          // The locked column reads "yes" when Arztpraxis is false.
          string isLocked = gnr.Arztpraxis ? SR.ValueEmpty : SR.ValueYes;

          string isCustomText = gnr.IsCustom ? SR.ValueYes : SR.ValueEmpty;

          ListViewItem item = new ListViewItem( new string[] {  
            isCustomText, 
            gnr.Gebuehrenziffer,
            gnr.Kurztext,
            valueUnit,
            pruefzeit,
            profil,
            isLocked});

          // Selection, edit, removal and custom drawing all read the entry back from Tag.
          item.Tag = gnr;

          if( gnr.IsCustom )
          {
            foreach( ListViewItem.ListViewSubItem subItem in item.SubItems )
            {
              subItem.BackColor = _CustomZifferColor;
            }
          }

          _ResultListView.Items.Add( item );
        }
      }

      // Only the description column (index 2) is sized to its content.
      _ResultListView.AutoResizeColumn( 2, ColumnHeaderAutoResizeStyle.ColumnContent );

      _ResultListView.EndUpdate();
    }

    private void ClearResults()
    {
      _ResultListView.Items.Clear();
    }
    #endregion

    #region protected methods

    /// <summary>
    /// Führt die Suche nach ZiffernKatalog-Einträgen aus und fügt diese der ListView hinzu
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected override void OnSearchButtonClicked( object sender, SearchtermChangedEventArgs e )
    {
      base.OnSearchButtonClicked( sender, e );
      // Stored before the catalogue check, so later reruns use these arguments even if this search
      // aborts.
      _CurrentSearch = e;

      // Without a catalogue the method returns early, leaving the commands and the results label
      // unchanged.
      if( this.Context.StammdateiID == -1 )
      {
        MessageDialog.ShowError( this, SR.CatalogueMissing );
        return;
      }

      // In assigned mode, only the checked specialty codes filter the search; otherwise null is
      // passed.
      List<Gebuehrennummer> results = Catalog.SearchGnrs( this, this.Context.StammdateiID, GebuehrenOrdnung.EBM, _AssignedFachgebieteRadioButton.Checked ? _Fachgruppen : null, e.Searchterm, true );
      if( results.Count > 0 )
      {
        FillTable( results );
        if( _ResultListView.Items.Count == 0 )
        {
          MessageDialog.Show( this, SR.SearchNoMatchFound );
        }
      }
      else
      {
        this.ClearResults();
        // Fallback: searches again without the specialty filter. If exactly one entry is found,
        // the user is offered its edit dialog, and the method returns before updating commands and
        // the label. Zero or several hits fall through to the no-match message.
        if( _AssignedFachgebieteRadioButton.Checked )
        {
          //In einem weiteren Durchgang suchen, eine Meldung ausgeben dass die Ergebnisse gefunden wurden, aber nicht für das Fachgebiet zutrefffen:
          results = Catalog.SearchGnrs( this, this.Context.StammdateiID, GebuehrenOrdnung.EBM, null, e.Searchterm, false );
          if( results.Count == 1 )
          {
            if( MessageDialog.YesNo( this, SR.MakeZifferAvailableForFachgebietRequest ) == DialogResult.Yes )
            {
              this.EditCatalogueZiffer( results[0] );
            }
            return;
          }
        }
        MessageDialog.Show( this, SR.SearchNoMatchFound );
      }

      SetCommandEnableStates();

      this.SetResultsLabel( _ResultListView.Items.Count );
    }

    #endregion

    #region workspace

    protected override void OnShowUI( EventArgs e )
    {
      base.OnShowUI( e );

      // Fetches the commands again and links them. The showdocument and removedocument buttons are
      // reused here for edit and remove.
      this.InitUICommands();
      _UIService.GetButton( "ribbon.edit.new" ).LinkedCommand = _NewEntryCommand;
      _UIService.GetButton( "ribbon.centralprint.showdocument" ).LinkedCommand = _EditEntryCommand;
      _UIService.GetButton( "ribbon.centralprint.removedocument" ).LinkedCommand = _RemoveEntryCommand;
      _CancelCommand = _UIService.BindCommand( "ribbon.cancel", "Patient.RootData.Cancel", CancelCatalogueManagement );
      _CancelCommand.Enabled = true;
    }

    protected override void OnHideUI( EventArgs e )
    {
      // Unlinks and disables the same buttons. _CancelCommand is set only in OnShowUI, so this
      // relies on OnShowUI having run first.
      base.OnHideUI( e );
      _UIService.GetButton( "ribbon.edit.new" ).Enabled = false;
      _UIService.GetButton( "ribbon.edit.new" ).LinkedCommand = null;
      _UIService.GetButton( "ribbon.centralprint.showdocument" ).Enabled = false;
      _UIService.GetButton( "ribbon.centralprint.showdocument" ).LinkedCommand = null;
      _UIService.GetButton( "ribbon.centralprint.removedocument" ).Enabled = false;
      _UIService.GetButton( "ribbon.centralprint.removedocument" ).LinkedCommand = null;
      _CancelCommand.Enabled = false;
    }

    private void CancelCatalogueManagement( object sender, CommandEventArgs e )
    {
      // Closes the hosting child window and marks the command as handled.
      this.Document.ChildWindow.Close();
      e.Handled = true;
    }

    #endregion

    #region events

    protected override void Dispose( bool disposing )
    {
      base.Dispose( disposing );
      // A new delegate with the same target and method removes the subscription made in the
      // constructor.
      _UMService.CostCenterSelectionChanged -= new EventHandler( EbmView_CostCenterSelectionChanged );
    }

    private void FachgruppenComboBoxCheckedChanged( object sender, EventArgs e )
    {
      // Refills the same list object in place from the checked boxes, in panel order.
      _Fachgruppen.Clear();
      foreach( Control c in _FachgruppenPanel.Controls )
      {
        if( ( (CheckBox)c ).Checked )
        {
          _Fachgruppen.Add( c.Tag.ToString() );
        }
      }
    }

    internal void CreateNewZiffer( object sender, CommandEventArgs e )
    {
      CreateNewZiffer();
    }

    internal void RemoveCatalogueZiffer( object sender, CommandEventArgs e )
    {
      // The parameterless edit and remove handlers index SelectedItems[0], so these wrappers check
      // for a selection first.
      if( _ResultListView.SelectedItems.Count > 0 )
      {
        RemoveCatalogueZiffer();
      }
    }

    internal void EditCatalogueZiffer( object sender, CommandEventArgs e )
    {
      if( _ResultListView.SelectedItems.Count > 0 )
      {
        EditCatalogueZiffer();
      }
    }

    /// <summary>
    /// Reloads the cost center and context. New is enabled only when a catalogue exists, while edit
    /// and remove stay off because the results are cleared. The provider combo is then refilled.
    /// </summary>
    private void EbmView_CostCenterSelectionChanged( object sender, EventArgs e )
    {
      _CostCenter = _UMService.GetSelectedCostCenter();
      this.Context = new LeistungContext( this, DateTime.Now, GebuehrenOrdnung.EBM );
      bool catalogAvailable = !( this.Context.StammdateiID == -1 );
      if( !catalogAvailable )
      {
        MessageDialog.ShowError( this, SR.CatalogueMissing );
      }
      this.EnableRibbonControls( catalogAvailable, false );
      this.InitCareProviderCombo();
      this.ClearResults();
    }

    private void CareProviderComboBoxSelectedIndexChanged( object sender, EventArgs e )
    {
      GenerateFachgruppenCbs();
    }

    private void AssignedFachgebieteRadioButtonCheckedChanged( object sender, EventArgs e )
    {
      // Only this radio button has a handler; checking the other one unchecks this one, which also
      // raises it.
      _FachgruppenPanel.Enabled = _AssignedFachgebieteRadioButton.Checked;
    }

    private void ResultListViewSelectedIndexChanged( object sender, EventArgs e )
    {
      this.SetCommandEnableStates();
    }

    private void ResultListViewMouseDoubleClick( object sender, MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left && this._ResultListView.SelectedItems.Count > 0 )
      {
        EditCatalogueZiffer();
      }
    }

    private void ResultListViewColumnClick( object sender, ColumnClickEventArgs e )
    {
      // The sort order toggles on every header click. Columns without a dedicated comparer keep
      // the previous sorter; for example, clicking column 2 just reverses the order of the last
      // sort.
      if( _ResultListView.Sorting == SortOrder.Ascending )
      {
        _ResultListView.Sorting = SortOrder.Descending;
      }
      else
      {
        _ResultListView.Sorting = SortOrder.Ascending;
      }

      switch( e.Column )
      {
        case 1:
          _ResultListView.ListViewItemSorter = _CypherComparer;
          break;
        case 3:
          _ResultListView.ListViewItemSorter = _ValueComparer;
          break;
        case 4:
          _ResultListView.ListViewItemSorter = _PruefzeitComparer;
          break;
      }
    }

    private void ResultListViewCustomDrawSubItem( object sender, ListViewItem item, int subItem, CustomDrawState state, ref CustomDrawParams param, ref bool defaultDraw )
    {
      // Relies on every item's Tag being a Gebuehrennummer, as set by FillTable.
      Gebuehrennummer gnr = item.Tag as Gebuehrennummer;
      if( gnr.IsCustom )
      {
        param.BackColor = _CustomZifferColor;
      }
    }
    #endregion

    #region helper

    /// <summary>
    /// Aktiviert für die EbmView die Ribbon Controls (Neu, Bearbeiten, Löschen) teilweise.
    /// </summary>
    /// <param name="enableNewButton">Aktiviert den Befehl zum Anlegen.</param>
    /// <param name="enableOtherButtons">Aktiviert die Befehle zum Bearbeiten und Löschen.</param>
    private void EnableRibbonControls( bool enableNewButton, bool enableOtherButtons )
    {
      // New is enabled separately from edit and remove, which always share one state.
      _NewEntryCommand.Enabled = enableNewButton;
      _EditEntryCommand.Enabled = enableOtherButtons;
      _RemoveEntryCommand.Enabled = enableOtherButtons;
    }

    #endregion
  }
}
