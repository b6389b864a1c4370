/*
 * Lets the user pick one of a cost center's document text templates from a combo box and edit its
 * six text parts in rich text boxes. InitializeDocumentTextControl sets the owner, then
 * FillDocumentTexts builds a DataTable with a placeholder row first, and FillDocumentTypes binds
 * that table to the combo box. Choosing a row loads the template's texts into the boxes
 * (GetValues). The user's typing flows back through LocalControlChanged into the template's data
 * object (SetValues) and raises HasChanged. The flags _initializing and _changeByPrg keep text
 * changes made by the code itself from counting as user edits. Save walks the table's row states
 * and calls the cost center's dunning state create, update and delete methods.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using System.ComponentModel;
using System.Data;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
   /// <summary>
   /// Steuerelement für die Pflege von Textvorlagen für die Fakturierung und Debitorenbuchhaltung.
   /// </summary>   
   [ToolboxItem(false)]
   public partial class DocumentTextControl : UserControl
   {
      #region Private Data

      /// <summary>
      /// Column keys for _documentText; colDocumentText holds the DocumentText object itself, which
      /// the combo box returns as its value.
      /// </summary>
      protected const string colDocumentText = "DocumentText";
      protected const string colDocumentTextID = "DocumentTextID";
      protected const string colCostCenterID = "CostCenterID";
      protected const string colDocumentType = "DocumentType";
      protected const string colDocumentTypeText = "DocumentTypeText";
      protected const string colHeader = "Header";
      protected const string colSalutation = "Salutation";
      protected const string colStartText = "StartText";
      protected const string colEndText = "EndText";
      protected const string colGreetings = "Greetings";
      protected const string colFooter = "Footer";

      private CostCenterData _costCenterData;
      private CareProviderData _careProviderData;

      private CostCenter _costCenter;
      private CareProvider _careProvider;
      /// <summary>
      /// Starts as an empty table, so GetDataTable and Save have a table before any initialization.
      /// </summary>
      private DataTable _documentText = new DataTable();
      /// <summary>
      /// Target of SetValues; replaced by the chosen object on each selection other than the
      /// placeholder.
      /// </summary>
      private Dorrezo.Evlerio.Security.DocumentText _selDocumentText = new Dorrezo.Evlerio.Security.DocumentText();
      /// <summary>
      /// -1 means not set; each InitializeDocumentTextControl overload sets one of the two IDs and
      /// resets the other to -1.
      /// </summary>
      private long _costCenterID = -1;
      private long _careProviderID = -1;
      private IHausarztPlusService _HpService;
      /// <summary>
      /// True only inside InitializeDocumentTextControl, so TextChanged events fired while
      /// rebinding the combo box are ignored.
      /// </summary>
      private bool _initializing = false;
      /// <summary>
      /// True while the combo box handler fills or clears the boxes, so those TextChanged events
      /// are not taken for user edits.
      /// </summary>
      private bool _changeByPrg = false;
      #endregion

      #region Constructor

      /// <summary>
      /// Initialisiert eine neu erstellte <see cref="DocumentTextControl"/> Instanz.
      /// </summary>    
      public DocumentTextControl()
      {
         InitializeComponent();
      }
      #endregion

      #region Public and internal events

      internal event EventHandler HasChanged;

      #endregion

      #region Public and internal properties

      /// <summary>
      /// Property des CostCenterData Objektes.
      /// </summary>
      public CostCenterData OwnCostCenterData
      {
         get { return _costCenterData; }
         set { _costCenterData = value; }
      }

      /// <summary>
      /// Property des CareProviderData Objektes.
      /// </summary>
      public CareProviderData OwnCareProviderData
      {
         get { return _careProviderData; }
         set { _careProviderData = value; }
      }


      /// <summary>
      /// Property der selektierten KostenstellenID.
      /// </summary>
      public long CostCenterID
      {
         get { return _costCenterID; }
      }

      /// <summary>
      /// Property der selektierten LeistungserbringerID.
      /// </summary>
      public long CareProviderID
      {
         get { return _careProviderID; }
      }

      /// <summary>
      /// Property des CostCenter Objektes.
      /// </summary>
      public CostCenter OwnCostCenter
      {
         set { _costCenter = value; }
         get { return _costCenter; }
      }

      /// <summary>
      /// Property des CareProvider Objektes.
      /// </summary>
      public CareProvider OwnCareProvider
      {
         set { _careProvider = value; }
         get { return _careProvider; }
      }

      /// <summary>
      /// Resolved once from ServiceManager and cached; if no implementation is registered, the
      /// getter throws instead of returning null.
      /// </summary>
      private IHausarztPlusService HpService
      {
         get
         {
            if ( _HpService == null )
            {
               _HpService = ServiceManager.GetService<IHausarztPlusService>();
               if ( _HpService == null )
               {
                  throw new Exception( "P4M HZV service not found." );
               }
            }
            return _HpService;
         }
      }

      #endregion


      #region Private methods

      /// <summary>
      /// Leert alle Textvorlagen Felder.
      /// </summary>
      private void ClearDocumentTexts()
      {
         rtbHeader.Clear();
         rtbSalutation.Clear();
         rtbStartText.Clear();
         rtbEndText.Clear();
         rtbGreetings.Clear();
         rtbFooter.Clear();
      }

      /// <summary>
      /// Kontrolliert die enables der Textvorlagen.
      /// </summary>
      private void EnableDocumentTexts( bool enable )
      {
         this.rtbHeader.Enabled = enable;
         this.rtbSalutation.Enabled = enable;
         this.rtbStartText.Enabled = enable;
         this.rtbEndText.Enabled = enable;
         this.rtbGreetings.Enabled = enable;
         this.rtbFooter.Enabled = enable;
      }

      /// <summary>
      /// Füllt die Textvorlagen aus den Kostenstellenparametern in die DataTable.
      /// </summary>
      private void FillDocumentTexts()
      {
         // Only a cost center supplies texts. When _costCenter is null, as after the care provider
         // overload, the table is not rebuilt and keeps its previous contents.
         if ( _costCenter != null )
         {
            _documentText = new DataTable( "DocumentTextTable" );
            _documentText.Columns.Add( new DataColumn( colDocumentText, typeof( Dorrezo.Evlerio.Security.DocumentText ) ) );
            _documentText.Columns.Add( new DataColumn( colDocumentTextID, typeof( long ) ) );
            _documentText.Columns.Add( new DataColumn( colDocumentType, typeof( Dorrezo.Evlerio.Security.TypeOfDocument ) ) );
            _documentText.Columns.Add( new DataColumn( colDocumentTypeText, typeof( string ) ) );

            // The placeholder row must stay at index 0: ID -1, no text object, type Undefined.
            DataRow dr = _documentText.NewRow();
            dr[colDocumentText] = null;
            dr[colDocumentTextID] = -1;
            dr[colDocumentType] = TypeOfDocument.Undefined;
            dr[colDocumentTypeText] = SR.DocumentTextCtrl_NoSelection;

            _documentText.Rows.Add( dr );


            foreach ( Dorrezo.Evlerio.Security.DocumentText oDocumentText in _costCenter.GetAllDocumentTexts() )
            {
               dr = _documentText.NewRow();
               dr[colDocumentText] = oDocumentText;
               dr[colDocumentTextID] = oDocumentText.DocumentTextID;
               dr[colDocumentType] = oDocumentText.DocType;
               // Invoice gets the invoice label; every other type is shown with the dunning label.
               dr[colDocumentTypeText] = ( oDocumentText.DocType == TypeOfDocument.Invoice ? SR.DocumentTextCtrl_Invoice : SR.DocumentTextCtrl_Dunning );

               _documentText.Rows.Add( dr );
            }
            // Marks every loaded row Unchanged, so Save does not treat the loaded rows as new.
            _documentText.AcceptChanges();
         }
      }

      /// <summary>
      /// Füllt die ComboBox der Dokumententypen.
      /// </summary>
      private void FillDocumentTypes()
      {
         // The binding is removed first because Items cannot be cleared while DataSource is set.
         this.cmbDocumentTypes.DataSource = null;

         this.cmbDocumentTypes.Items.Clear();
         this.cmbDocumentTypes.DataSource = _documentText;
         this.cmbDocumentTypes.DisplayMember = colDocumentTypeText;
         // With the DocumentText column as ValueMember, SelectedValue yields the template object;
         // for the placeholder it holds no object.
         this.cmbDocumentTypes.ValueMember = colDocumentText;
         // Selecting the placeholder raises SelectedIndexChanged, which clears and disables the
         // text boxes.
         this.cmbDocumentTypes.SelectedIndex = 0;
      }

      private void FireHasChanged()
      {
         // Raised only when a handler is attached, the parent page reports it was initialized, and
         // the change did not come from code.
         if ( HasChanged != null && ( this.Parent as ViewPageBase ).PageWasInitialized &&
            _changeByPrg == false )
         {
            HasChanged( this, null );
         }
      }

      /// <summary>
      /// Liefert die DataTable der Textvorlagen.
      /// </summary>
      public DataTable GetDataTable
      {
         get { return _documentText; }
      }

      /// <summary>
      /// Holt die Werte der Textvorlagen.
      /// </summary>
      private void GetValues()
      {
         // Assigning Text fires TextChanged on each box; the caller sets _changeByPrg so this does
         // not write back or raise HasChanged.
         this.rtbHeader.Text = _selDocumentText.Header;
         this.rtbSalutation.Text = _selDocumentText.Salutation;
         this.rtbStartText.Text = _selDocumentText.StartText;
         this.rtbEndText.Text = _selDocumentText.EndText;
         this.rtbGreetings.Text = _selDocumentText.Greetings;
         this.rtbFooter.Text = _selDocumentText.Footer;
      }

      /// <summary>
      /// Initialisiert die DocumentTextControl Klasse.
      /// </summary>
      /// <param name="costCenter">Das CostCenter Objekt.</param>
      /// <param name="costCenterID">Die KostenstellenID.</param>
      internal void InitializeDocumentTextControl( CostCenter costCenter, long costCenterID )
      {
         // Set before the combo box is rebound so the resulting TextChanged events are ignored.
         _initializing = true;

         _costCenter = costCenter;
         // costCenter must not be null, since its Data is read here.
         _costCenterData = costCenter.Data;
         _costCenterID = costCenterID;
         _careProvider = null;
         _careProviderID = -1;

         FillDocumentTexts();
         FillDocumentTypes();

         // The boxes stay disabled until a real template is chosen, so nothing can be typed into
         // the placeholder.
         EnableDocumentTexts( false );

         _initializing = false;
      }

      /// <summary>
      /// Initialisiert die DocumentTextControl Klasse.
      /// </summary>
      /// <param name="careProvider">Das CareProvider Objekt.</param>
      /// <param name="careProviderID">Die LeistungserbringerID.</param>
      internal void InitializeDocumentTextControl( CareProvider careProvider, long careProviderID )
      {
         _initializing = true;

         _costCenter = null;
         _costCenterID = -1;
         _careProvider = careProvider;
         // careProvider must not be null, since its Data is read here.
         _careProviderData = careProvider.Data;
         _careProviderID = careProviderID;

         FillDocumentTexts();
         FillDocumentTypes();

         EnableDocumentTexts( false );

         _initializing = false;
      }

      /// <summary>
      /// Shared TextChanged handler for all six boxes. It copies all six texts, not only the
      /// changed one, into the selected template's data, then notifies listeners.
      /// </summary>
      private void LocalControlChanged( object sender, EventArgs e )
      {
         if ( !_initializing && !_changeByPrg )
         {
            SetValues();
            FireHasChanged();
         }
      }

      #endregion

      #region Internal method

      /// <summary>
      /// Speichert den Dunning State.
      /// </summary>
      /// <returns>True all is saved.</returns>
      internal bool Save()
      {
         // Either returns true or throws; false is never returned.
         bool retval = false;
         // A table with row errors stops the save with an ArgumentException carrying a user-facing
         // message.
         if ( !_documentText.HasErrors )
         {
            for ( int i = 0; i < _documentText.Rows.Count; i++ )
            {
               DataRow row = _documentText.Rows[i];

               if ( row.RowState == DataRowState.Deleted )
               {
                  // RejectChanges restores a deleted row so its values can be read; the row is
                  // then Unchanged.
                  row.RejectChanges();

                  Dorrezo.Evlerio.Security.DunningState oDunningState = (Dorrezo.Evlerio.Security.DunningState)row[colDocumentText];
                  if ( oDunningState != null && oDunningState.DunningStateID != 0 )
                  {
                     _costCenter.DeleteDunningState( oDunningState.Data );
                     row.AcceptChanges();
                  }
               }
               else if ( row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added )
               {
                  DunningStateData dunningStateData = new DunningStateData();
                  // A modified row reuses the existing data object; an added row gets a new data
                  // object whose owner is this cost center's ID.
                  if ( row.RowState == DataRowState.Modified )
                  {
                     dunningStateData = ( (Dorrezo.Evlerio.Security.DunningState)row[colDocumentText] ).Data;
                  }
                  else
                  {
                     dunningStateData.OwnerPartyID = _costCenter.ID;
                  }

                  dunningStateData.State = (int)(TypeOfDocument)row[colDocumentType];
                  dunningStateData.Description = (string)row[colHeader];
                  dunningStateData.PeriodDays = (int)row[colSalutation];
                  // An empty start text column gives a charge of 0.0 instead of a cast.
                  if ( row[colStartText].ToString() != "" )
                  {
                     dunningStateData.Charge = (double)row[colStartText];
                  }
                  else
                  {
                     dunningStateData.Charge = 0.0;
                  }

                  if ( row.RowState == DataRowState.Modified )
                  {
                     _costCenter.UpdateDunningState( dunningStateData );
                  }
                  else
                  {
                     _costCenter.CreateDunningState( dunningStateData );                        
                  }
                  row.AcceptChanges();
               }
            }
            // Rebuilds the table from the cost center so rows reflect what is now stored and all
            // rows are Unchanged again.
            FillDocumentTexts();
            retval = true;
         }
         else
         {
            throw new ArgumentException( "Ihre Eingaben bei den Mahnstatus weisen noch Fehler auf. Bitte korrigieren Sie zuerst alle Fehler und speichern dann erneut Ihre Änderungen!" );
         }
         return retval;
      }

      /// <summary>
      /// Setzt die Werte der Textvorlagen.
      /// </summary>
      private void SetValues()
      {
         // Changes only the in-memory data of the selected template; nothing is stored here.
         Dorrezo.Evlerio.Security.DocumentTextData data = _selDocumentText.Data;
         data.Header = rtbHeader.Text;
         data.Salutation = rtbSalutation.Text;
         data.StartText = rtbStartText.Text;
         data.EndText = rtbEndText.Text;
         data.Greetings = rtbGreetings.Text;
         data.Footer = rtbFooter.Text;
      }
      #endregion

      /// <summary>
      /// Behandelt SelectedIndexChanged Ereignis des cmbDocumentTypes Controls.
      /// </summary>
      private void cmbDocumentTypes_SelectedIndexChanged( object sender, EventArgs e )
      {
         // Suppresses LocalControlChanged while GetValues or ClearDocumentTexts changes the box
         // texts.
         _changeByPrg = true;
         // Index 0 is the placeholder row built first in FillDocumentTexts.
         if ( cmbDocumentTypes.SelectedIndex != 0 )
         {
            EnableDocumentTexts( true );
            Dorrezo.Evlerio.Security.DocumentText d = (Dorrezo.Evlerio.Security.DocumentText)cmbDocumentTypes.SelectedValue;
            _selDocumentText = d;
            GetValues();
         }
         else
         {
            ClearDocumentTexts();
            EnableDocumentTexts( false );
         }
         // Reset after the boxes are filled, so later typing counts as a user edit again.
         _changeByPrg = false;  
      }

   }
}
