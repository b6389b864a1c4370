/*
 * Edits one patient record entry. The constructor builds a type-specific detail editor and sets
 * the window title. Load calls BindEntry, which fills the entry-type combo, the date, the
 * attachment list and the diagnoses grid, then marks the diagnoses the entry already has. OK
 * copies the date and the checked diagnoses into the entry, asks the detail editor to save, and
 * then reloads the text and files. The _IsInit flag and _SelectedIndex are shared by BindEntry and
 * the combo handler, so that programmatic changes skip validation and rejected picks can be
 * undone. A non-null entry and patient must reach the constructor before Load runs, because
 * BindEntry dereferences both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    /// Fenster zum Bearbeiten eines Eintrags-Eintrags.
    /// </summary>
    public partial class LannetorEntryEditor : DialogBase
    {
        /// <summary>
        /// Passes null for both arguments, so only the designer layout is built and every
        /// entry-related field keeps its initial null.
        /// </summary>
        public LannetorEntryEditor() : this( null, null )
        {
        }
        /// <summary>
        /// Konstruktor für der Klasse.
        /// </summary>
        public LannetorEntryEditor( PatientRecordEntry entry, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient )
        {
            InitializeComponent();

            // Returns early only when both arguments are null; no detail editor is created and the
            // columns and title are left as the designer set them.
            if ( ( entry == null ) && ( patient == null ) )
                return;

            // These fields are the state read later by BindEntry, OnOkButtonClick and Save.
            _Entry = entry;
            _Patient = patient;

            // Den je nach Typ passenden Editor anlegen
            _DetailEditor = PhrEditorFactory.CreateEntryEditor( entry );
            // The factory's editor fills the details tab and replaces whatever the designer put
            // there.
            _DetailEditor.Dock = DockStyle.Fill;
            tabPageDetails.Controls.Clear();
            _DetailEditor.Parent = this;
            tabPageDetails.Controls.Add( _DetailEditor );

            _lvFiles.Columns[0].Text = SR.EntryEditor_ColumnDescText;
            _lvFiles.Columns[1].Text = SR.EntryEditor_ColumnURLText;

            // Each column gets half of the list width as it is at construction, for example 400
            // pixels gives 200 and 200; the shown code does not recompute these widths later.
            _lvFiles.Columns[0].Width = _lvFiles.Width / 2;
            _lvFiles.Columns[1].Width = _lvFiles.Width / 2;

            // An IdEntry above zero is treated as a stored entry and gets an edit title chosen by
            // system type; zero or below gets the "new" title.
            if ( entry.IdEntry > 0 ) 
            {
                if ( entry.EntryType.SystemEntryType == SystemEntryType.Diagnosis || entry.EntryType.SystemEntryType == SystemEntryType.AngebundeneDiagnosen )
                    this.Text = SR.EntryEditor_Header_Edit_Diagnosis;
                else if ( entry.EntryType.SystemEntryType == SystemEntryType.OPS )
                    this.Text = SR.EntryEditor_Header_Edit_OPS;
                else
                    this.Text = SR.EntryEditor_Header_Edit;
            }
            else
                this.Text = SR.EntryEditor_Header_New;            
                        
            // Keeps ComboEntryType_ValueChanged from validating until BindEntry has finished
            // filling the combo.
            _IsInit = true;
        }

        /// <summary>
        /// Hides the base method but only forwards to it, so behaviour is the same as the base
        /// dialog.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog( IWin32Window owner )
        {
            return base.ShowDialog( owner );
        }

        private void BindEntry()
        {
            // Set before the combo is bound, so ValueChanged events raised by the data source and
            // binding setup skip the type validation.
            _IsInit = true;
            IPatientRecordService srv = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();

            // A missing record service stops binding with an exception and nothing is filled.
            if ( srv == null )
            {
                throw new ArgumentNullException( "phr Service not found" );
            }

            Dictionary< long, EntryType > allEntryTypes = srv.GetAllEntryTypes();
            ICollection< EntryType > filteredEntryTypes = new List< EntryType >();

            // Builds the list shown in the type combo; every type is kept unless the filter below
            // rejects it.
            foreach ( EntryType currentType in allEntryTypes.Values )
            {
                // Im neuen Formulartyp sind einige Typen nicht verfügbar. 
                if ( _Entry.EntryType.SystemEntryType == SystemEntryType.Formular
                    && _Entry.IdEntry < 0 )
                {
                    // For a new Formular entry (IdEntry below zero), these four types are left
                    // out; continue inside the switch skips to the next loop pass, so the Add is
                    // not reached.
                    switch ( currentType.SystemEntryType )
                    {
                        case SystemEntryType.Allergie:
                        case SystemEntryType.Dokument:
                        case SystemEntryType.Formular:
                        case SystemEntryType.MutterpassDokument:
                            continue;
                    }
                }
                filteredEntryTypes.Add( currentType );
            }

            comboEntryType.DataSource = filteredEntryTypes;
            comboEntryType.DisplayMember = "TypeLong";

            // Binds the combo text to the entry's own type name, so the current type shows as
            // selected.
            comboEntryType.DataBindings.Add( "Text", _Entry.EntryType, "TypeLong" );

            // Each item is tinted with its type's EntryColor, taken from the EntryType behind the
            // list item.
            foreach ( Infragistics.Win.ValueListItem entryTypeListItem in comboEntryType.Items )
            {
                entryTypeListItem.Appearance.BackColor = ( (EntryType)entryTypeListItem.ListObject ).EntryColor;
            }

            // Remembers the accepted selection so ComboEntryType_ValueChanged can restore it when
            // a pick is rejected.
            _SelectedIndex = comboEntryType.SelectedIndex;

            ultraDateTimeEditor1.DateTime = _Entry.TimeInserted;

            // From here on, user changes to the type combo are validated.
            _IsInit = false;

            _lvFiles.Items.Clear();

            // Keeps a separate list copy of the entry's files as they were at binding time.
            _ExistingEntryFiles = new List< EntryFile >( _Entry.EntryFiles.Values );
            
            foreach ( EntryFile ef in _Entry.EntryFiles.Values )
            {
                // Column order matches the designer columns (description, then file name); Tag
                // holds the EntryFile so the delete and label-edit handlers can reach it.
                ListViewItem lvi = new ListViewItem( new string[ 2 ]{ ef.FileDescription, ef.FileName } );
                lvi.Tag = ef;
                _lvFiles.Items.Add( lvi );
            }

            // The type can be changed only for entries with IdEntry below zero.
            if ( _Entry.IdEntry < 0 )
            {
                comboEntryType.Enabled = true;
            }
            else
            {
                comboEntryType.Enabled = false;
            }

            IUserManagementService ums = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService< IUserManagementService >();
            // Uses 0 as the cost center id when none is selected.
            long currentCostCenterId = ums.GetSelectedCostCenter() == null ? 0 : ums.GetSelectedCostCenter().ID;
            
            // The diagnoses service is disposed as soon as the query returns.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService diagnosisService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>()
                )
            {
                // Loads the patient's form diagnoses for today for the selected cost center,
                // preferring own diagnosis texts.
                _UnattachedDiagnoses = diagnosisService.GetFormDiagnoses(_Patient.PatientID, currentCostCenterId, false, DateTime.Today, DiagnosesOptions.PreferOwnDiagnosisTextsOnForms);
            }

            ultraGridUnAttachedDiagnoses.DataSource = _UnattachedDiagnoses;
            // Must run after DataSource is set, because it reads the columns of band 0 and adds
            // the unbound "attached" column that the loop below writes.
            ApplyGridLayout(ultraGridUnAttachedDiagnoses);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGridUnAttachedDiagnoses.DisplayLayout.Rows)
            {
                // A row is checked when the entry's AttachedDiagnoses has a key equal to the row's
                // DiagnosisId; every other row is unchecked explicitly.
                if (_Entry.AttachedDiagnoses.ContainsKey(Convert.ToInt64(row.Cells["DiagnosisId"].Value)))
                    row.Cells["attached"].Value = true;
                else
                    row.Cells["attached"].Value = false;
            }
            
        }

        /// <summary>
        /// Wendet das Grid Layout An
        /// </summary>
        private void ApplyGridLayout(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            // Hides the group-by box and the four id and flag columns, then adds the "attached"
            // checkbox column.
            grid.DisplayLayout.GroupByBox.Hidden = true;
            
            Infragistics.Win.UltraWinGrid.UltraGridBand band = grid.DisplayLayout.Bands[0];

            band.Columns["DiagnosisId"].Hidden = true;
            band.Columns["IsPrimary"].Hidden = true;
            band.Columns["IsContinuous"].Hidden = true;
            band.Columns["Accountable"].Hidden = true;

            band.Override.HotTrackRowAppearance.BackColor = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorGrid;
            
            band.Columns.Add("attached", SR.LannetorEntryEditor_ColAttached);
            band.Columns["attached"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            band.Columns["SideLocalization"].Header.Caption = SR.LannetorEntryEditor_ColSideLocalization;
            // The text columns only select on click, so the "attached" checkbox keeps the
            // grid-wide EditAndSelectText action and is the one cell meant to be toggled.
            band.Columns["SideLocalization"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            band.Columns["DiagnosisText"].Header.Caption = SR.LannetorEntryEditor_ColDiagnosisText;
            band.Columns["DiagnosisText"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            band.Columns["IcdCode"].Header.Caption = SR.LannetorEntryEditor_ColIcdCode;
            band.Columns["IcdCode"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            band.Columns["Date"].Header.Caption = SR.LannetorEntryEditor_ColDate;
            band.Columns["Date"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            band.Columns["DiagnosisSureness"].Header.Caption = SR.LannetorEntryEditor_ColDiagnosisSureness;
            band.Columns["DiagnosisSureness"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;

            grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;

            // Two swaps move DiagnosisText into IcdCode's former slot, IcdCode into Date's former
            // slot and Date into DiagnosisText's former slot.
            band.Columns["DiagnosisText"].Swap(band.Columns["Date"]);
            band.Columns["DiagnosisText"].Swap(band.Columns["IcdCode"]);

            // Applies the fixed column widths now that all columns, including "attached", exist.
            UltraGridUnAttachedDiagnoses_Resize( this, EventArgs.Empty );
        }

        /// <summary>
        /// Dateien zu Eintrag zuordnen
        /// </summary>
        private void BtnAddFiles_Click( object sender, EventArgs e )
        {
            // Several files can be picked at once; each is handled on its own below.
            openFileDialog1.Title = string.Empty;
            openFileDialog1.Multiselect = true;
            DialogResult res = openFileDialog1.ShowDialog(this);
            if ( res == DialogResult.OK )
            {
                string[] fileNames = openFileDialog1.FileNames;

                foreach ( string fileName in fileNames )
                {
                    try
                    {
                        // The whole file is read into memory and stored in the EntryFile.
                        byte[] fileContent = System.IO.File.ReadAllBytes( fileName );
                        string shortName = System.IO.Path.GetFileName( fileName );
                        EntryFile ef = new EntryFile( _Entry, fileName, shortName, fileContent );

                        // Picks a negative dictionary key that no existing key uses. It starts at
                        // -1 minus the file count and drops below any key that is not greater than
                        // it. Keys {5, -1, -2} give -4; keys {-3} give -2, then -4. Because newKey
                        // only decreases, it ends up differing from every key in the dictionary.
                        long newKey = -1 - _Entry.EntryFiles.Values.Count;
                        foreach ( long key in _Entry.EntryFiles.Keys )
                        {
                            if ( key <= newKey )
                                newKey = key - 1;
                        }
                        _Entry.EntryFiles.Add( newKey, ef );

                        ListViewItem lvi = new ListViewItem( new string[] {
                            ef.FileDescription,
                            ef.FileName } );

                        lvi.Tag = ef;
                        _lvFiles.Items.Add( lvi );
                    }
                    catch ( System.IO.IOException )
                    {
                        // A read error reports the file name and the loop goes on with the next
                        // file; other exception types, apart from OutOfMemoryException, leave the
                        // handler.
                        MessageDialog.ShowError( this, String.Format( SR.LannetorEntryEditor_IOException, fileName ) );
                    }
                    catch ( OutOfMemoryException )
                    {

                        MessageDialog.ShowError( this, SR.LannetorEntryEditor_AttachmentException );
                    }
                }
            }
        }

        protected override void OnOkButtonClick( CancelEventArgs e )
        {
            try
            {
                DateTime entryTime;

                // Diagnosis and OPS entries take their date from the detail editor, so the editor
                // must be of the cast type; any other exception, including a failed cast, reaches
                // the general catch, which cancels and rethrows.
                if ( _Entry.EntryType.SystemEntryType == SystemEntryType.Diagnosis || _Entry.EntryType.SystemEntryType == SystemEntryType.AngebundeneDiagnosen )
                    entryTime = ( (PhrDetailEditorEditDiagnoses)_DetailEditor ).DiagnosisDate;
                else if ( _Entry.EntryType.SystemEntryType == SystemEntryType.OPS )
                    entryTime = ( (PhrDetailEditorEditOps)_DetailEditor ).OpsDate;
                else
                    entryTime = ultraDateTimeEditor1.DateTime;

                _Entry.TimeInserted = entryTime;

                // The attached diagnoses are rebuilt from scratch: only rows checked at OK time
                // end up on the entry.
                _Entry.AttachedDiagnoses.Clear();

                if (ultraGridUnAttachedDiagnoses.DisplayLayout != null)
                {
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService diagnosisService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>()
                        )
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGridUnAttachedDiagnoses.DisplayLayout.Rows)
                        {
                            if (Convert.ToBoolean(row.Cells["attached"].Value))
                            {
                                // Each checked row is fetched by its DiagnosisId and stored under
                                // its ScheinDiagnosisId.
                                ScheinDiagnosis diag = diagnosisService.GetScheinDiagnosisById(Convert.ToInt64(row.Cells["DiagnosisId"].Value));
                                _Entry.AttachedDiagnoses.Add(diag.ScheinDiagnosisId, diag);
                            }
                        }
                    }
                }

                // If the detail editor refuses to save, Cancel is set and Save is skipped.
                if ( _DetailEditor.SaveEntry() )
                {
                    Save();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch ( Microsoft.Web.Services3.AsynchronousOperationException )
            {
                // These two exception types cancel and show the attachment error.
                e.Cancel = true;
                
                //Die Attachments konnten nicht gespeichert werden? Zu dumm...
                MessageDialog.ShowError( this, SR.LannetorEntryEditor_AttachmentException );
            }
            catch ( OutOfMemoryException )
            {
                e.Cancel = true;
                
                //Zu großes Dateiattachment?
                MessageDialog.ShowError( this, SR.LannetorEntryEditor_AttachmentException );
            }
            catch ( Exception ex )
            {
                // Any other exception also sets Cancel before it is rethrown.
                e.Cancel = true;
                throw ex;
            }
            finally
            {
                // The simple-text editor is disposed only when the OK was not cancelled. The base
                // handler runs in every case, even when an exception is being rethrown.
                if ( !e.Cancel && _DetailEditor is PhrDetailEditorSimpleText )
                {
                    PhrDetailEditorSimpleText currEditor = _DetailEditor as PhrDetailEditorSimpleText;
                    currEditor.Dispose();
                }
                base.OnOkButtonClick(e);
            }
        }

        /// <summary>
        /// Disposes a simple-text detail editor before handing cancel to the base class.
        /// </summary>
        protected override void OnCancelButtonClick( EventArgs e )
        {
            if ( _DetailEditor is PhrDetailEditorSimpleText )
            {
                PhrDetailEditorSimpleText currEditor = _DetailEditor as PhrDetailEditorSimpleText;
                currEditor.Dispose();
            }
            base.OnCancelButtonClick( e );
        }

        private void Save()
        {
            // Serialises the entry detail into DetailText.
            _Entry.DetailText = _Entry.EntryDetail.ToPatientRecordString();

            using ( Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService phrSvc = Dorrezo.Common.Services.ServiceManager.GetService< Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService >() )
            {
                // Replaces the whole file dictionary, including any negative-keyed files added in
                // this session, with what the service returns for this entry id.
                _Entry.EntryFiles = phrSvc.GetEntryFilesByEntry(_Entry.IdEntry).Dictionary;
            }
        }

        private void ComboPatientVisits_SelectedIndexChanged( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Returns the edited entry; after FormClosing has run it returns null, because that
        /// handler clears _Entry.
        /// </summary>
        public PatientRecordEntry Entry
        {
            get
            {
                return _Entry;
            }
        }

        /// <summary>
        /// Datei aus Liste löschen
        /// </summary>
        private void BtnDeleteFiles_Click( object sender, EventArgs e )
        {
            foreach ( ListViewItem lvi in _lvFiles.SelectedItems )
            {
                long idDeletedEntryFile = 0;
                EntryFile ef = (EntryFile)lvi.Tag;
                // A file with IdEntryFile above zero is only flagged IsDeleted and stays in the
                // entry's dictionary; any other file is removed from it.
                if (ef.IdEntryFile > 0)
                {
                    ef.IsDeleted = true;
                }
                else
                { // die Datei ist nur in der Editorsitzung angelegt, sie kann also direkt entfernt werden
                    // The key is found by comparing entries with Equals; 0 stands for "not found",
                    // which keys from BtnAddFiles never use because they are at most -1.
                    foreach ( long key in _Entry.EntryFiles.Keys )
                    {
                        if ( ef.Equals( _Entry.EntryFiles[ key ] ) )
                        {
                            idDeletedEntryFile = key;
                            break;
                        }
                    }
                    
                    if (idDeletedEntryFile != 0)
                    {
                        _Entry.EntryFiles.Remove( idDeletedEntryFile ); //Ausgerechnet in der GUI ändern wir die Daten direkt...
                    }                    
                }
                // The row leaves the list whichever branch ran.
                _lvFiles.Items.Remove( lvi );
                
            }
        }

        private void ComboEntryType_ValueChanged( object sender, EventArgs e )
        {
            // Runs only for user changes. Diagnosis, OPS and form types are rejected with an
            // error, and the previous index is restored with _IsInit set so that the nested
            // ValueChanged skips this check. The other listed types and any unlisted type are
            // accepted.
            if ( ! _IsInit )
            {
                switch ( ( (Dorrezo.Evlerio.Beo.Phr.EntryType)comboEntryType.SelectedItem.ListObject ).SystemEntryType )
                {
                    case SystemEntryType.Diagnosis:
                    case SystemEntryType.OPS:
                    case SystemEntryType.AngebundeneDiagnosen:
                        MessageDialog.ShowError( this, SR.ErrorWrongEntryTypeDiagnosis );
                        _IsInit = true;
                        comboEntryType.SelectedIndex = _SelectedIndex;
                        _IsInit = false;
                        break;

                    case SystemEntryType.MedizinischeDocumentation:
                    case SystemEntryType.NachsorgeUntersuchung:
                    case SystemEntryType.Impfung:
                    case SystemEntryType.Vorsorgeuntersuchung:
                        MessageDialog.ShowError( this, SR.ErrorWrongEntryTypeFormular );
                        _IsInit = true;
                        comboEntryType.SelectedIndex = _SelectedIndex;
                        _IsInit = false;
                        break;

                    case SystemEntryType.Allergie:
                    case SystemEntryType.Dokument:
                    case SystemEntryType.Gravidogram:
                    case SystemEntryType.HighriskPregnancy:
                    case SystemEntryType.MutterpassDokument:
                    case SystemEntryType.Procedere:
                    case SystemEntryType.Symptomatik:
                        break;
                }
                _SelectedIndex = comboEntryType.SelectedIndex;
            }
            // Every call, including one raised while _IsInit is set, clears the flag and records
            // the current index as the accepted one.
            _IsInit = false;
            _SelectedIndex = comboEntryType.SelectedIndex;
            
            // Only entries with IdEntry below 1 take the chosen type; for stored entries the type
            // stays unchanged.
            if ( _Entry.IdEntry < 1 )
            {
                _Entry.EntryType = (EntryType)comboEntryType.SelectedItem.ListObject; // neu hinzugefügt
            }
        }

        private void _lvFiles_AfterLabelEdit( object sender, LabelEditEventArgs e )
        {
            // The EntryFile comes from the row's Tag; Label is null when the user cancels the
            // edit, so the description is left as it was.
            EntryFile ef = (EntryFile)_lvFiles.Items[ e.Item ].Tag;
            if ( ef != null && e.Label != null )
                ef.FileDescription = e.Label;
        }

        private void LannetorEntryEditor_Load( object sender, EventArgs e )
        {
            // BindEntry runs here rather than in the constructor, so the combo and grid are filled
            // once the form is loading.
            BindEntry();

            // Typauswahl, Datum und angebundene Diagnosen müssen bei Diagnose und OPS ausgeblendet werden
            if ( _Entry.EntryType.SystemEntryType == SystemEntryType.Diagnosis || _Entry.EntryType.SystemEntryType == SystemEntryType.OPS || _Entry.EntryType.SystemEntryType == SystemEntryType.AngebundeneDiagnosen )
            {
                comboEntryType.Visible = false;
                lblEntryType.Visible = false;
                ultraDateTimeEditor1.Visible = false;
                lblPatientVisit.Visible = false;
                tabControl1.Tabs.RemoveAt( 2 );
                tabControl1.Location = new System.Drawing.Point( 0, 0 );
            }

            // Text für SimpleTextEditor muss dynamisch geladen werden
            if ( _DetailEditor is PhrDetailEditorSimpleText )
                ( (PhrDetailEditorSimpleText)_DetailEditor ).LoadText();
        }

        /// <summary>
        /// The fixed columns keep set widths and DiagnosisText gets the rest; a 600-pixel grid
        /// gives 600 - 25 - 75 - 65 - 30 - 30 = 375.
        /// </summary>
        private void UltraGridUnAttachedDiagnoses_Resize(object sender, EventArgs e)
        {
            int colAttachedWidth = 25;
            int colInsertedWidth = 75;
            int colIcdCodeWidth = 65;
            int colDiagnosisSurenessWidth = 30;
            int colSideLocationWidth = 30;
            
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ultraGridUnAttachedDiagnoses.DisplayLayout.Bands[0];
            // Skips the work while band 0 has no columns yet, for example before a data source is
            // bound.
            if ( band.Columns.Count > 0 )
            {
                band.Columns["attached"].Width = colAttachedWidth;
                band.Columns["Date"].Width = colInsertedWidth;
                band.Columns["IcdCode"].Width = colIcdCodeWidth;
                band.Columns["DiagnosisText"].Width = ultraGridUnAttachedDiagnoses.Width - colAttachedWidth - colInsertedWidth - colIcdCodeWidth - colDiagnosisSurenessWidth - colSideLocationWidth;
                band.Columns["DiagnosisSureness"].Width = colDiagnosisSurenessWidth;
                band.Columns["SideLocalization"].Width = colSideLocationWidth;
            }
        }

        private void UltraDateTimeEditor1_Leave(object sender, EventArgs e)
        {
            // A date left at the editor's MinDate is replaced with the current time when focus
            // leaves.
            if (ultraDateTimeEditor1.DateTime == ultraDateTimeEditor1.MinDate)
                ultraDateTimeEditor1.DateTime = System.DateTime.Now;
        }

        private void TabPageDetails_Enter( object sender, EventArgs e )
        {
            // Entering the details tab passes focus on to the detail editor.
            _DetailEditor.Focus();
        }

        private void LannetorEntryEditor_Activated( object sender, EventArgs e )
        {
            // Each time the form is activated, focus moves back to the details page.
            this.ActiveControl = tabControl1;
            tabPageDetails.Select();
        }

        private void TabControl1_SelectedTabChanged( object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e )
        {
            // Selecting the details page again raises its Enter handler, which focuses the detail
            // editor.
            if ( e.Tab == tabPageDetails.Tab )
                tabPageDetails.Select();
        }

        private void LannetorEntryEditor_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Disposes a simple-text detail editor and drops every reference the dialog holds, so
            // Entry returns null afterwards.
            if ( _DetailEditor is PhrDetailEditorSimpleText )
            {
                PhrDetailEditorSimpleText currEditor = _DetailEditor as PhrDetailEditorSimpleText;
                currEditor.Dispose();
            }
            _Entry = null;
            _Patient = null;
            _UnattachedDiagnoses = null;
            if ( _ExistingEntryFiles != null )
                _ExistingEntryFiles.Clear();
            _ExistingEntryFiles = null;
            _DetailEditor = null;
        }
    }
}
