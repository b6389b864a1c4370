/*
 * Shows a dialog where the user matches an incoming patient record to an existing patient, picked
 * either from a list handed to the constructor or from a free-text search against the patient
 * service. The constructor fills the incoming patient's labels and any given list. Selecting a
 * list row loads that patient's details, loading insurance card data on demand, and reruns the
 * conflict highlighting between the two label sets. Each list item keeps its full patient object
 * in Tag. On closing with OK, OnClosing compares five fields of the two patients, asks for
 * confirmation if any differ, and only then stores the chosen PatientID in SelectedPatientID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
  public class FindPatientForBMPDialog : System.Windows.Forms.Form
  {
    private DataSet _SearchResult;

    public DataSet SearchResult
    {
      get
      {
        return _SearchResult;
      }
      set
      {
        _SearchResult = value;
      }
    }

    /// <summary>
    /// Stays -1 until OnClosing accepts a selection, so a caller reading it after Cancel or an
    /// empty selection gets -1.
    /// </summary>
    private long _SelectedPatientID = -1;
    public long SelectedPatientID
    {
      get
      {
        return _SelectedPatientID;
      }
      set
      {
        _SelectedPatientID = value;
      }
    }

    /// <summary>
    /// The incoming record the found patients are compared with. When null, the incoming-patient
    /// labels keep their designer text and OnClosing accepts any selection without asking.
    /// </summary>
    private Dorrezo.Evlerio.Beo.PatientManagement.Patient _NewPatient = null;
    private List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> _Patients = null;
    /// <summary>
    /// Pairs of value and caption labels, one pair for the selected patient and one for the
    /// incoming patient. PerformEqualityCheck is run on it after InitData and after every selection
    /// change.
    /// </summary>
    private ConflictVisualizationDataCollection _ConflictVisualizationData;
    Button _btnUpdate;
    Button _btnCancel;
    GroupBox _gbFound;
    GroupBox _gbDetails;
    GroupBox _gbNewPatientData;
    Panel panel1;
    Label _lbBirthDate;
    Label _lbBirthDateL;
    Label _lbFirstName;
    Label _lbFirstNameL;
    Label _lbName;
    Label _lbNameL;
    Label _lbInsNoL;
    Label _lbInsNo;
    Label _lbSelPatientSince;
    Label _lbSelPatientSinceL;
    Label _lbSelStatus;
    Label _lbSelStatusL;
    Label _lbSelAdd;
    Label _lbSelAddL;
    Label _lbSelMembership;
    Label _lbSelInsNoL;
    Label _lbSelInsNo;
    Label _lbSelInsL;
    Label _lbSelIns;
    Label _lbSelMembershipL;
    Label _lbSelCity;
    Label _lbSelCityL;
    Label _lbSelTelephone;
    Label _lbSelTelephoneL;
    Label _lbSelBirthDate;
    Label _lbSelZipCodeL;
    Label _lbSelZipCode;
    Label _lbSelAddressL;
    Label _lbSelAddress;
    Label _lbSelBirthDateL;
    Label _lbSelFirstName;
    Label _lbSelFirstNameL;
    Label _lbSelName;
    Label _lbSelNameL;
    ToolTip toolTip1;
    System.ComponentModel.IContainer components;
    Label _lbSelPatientNr;
    Label _lbSelPatientIdL;
    Label _lbSelectionInfo;
    private SortedListView _lvSearchResult;
    private ColumnHeader _chName;
    private ColumnHeader _chBirthDate;
    private ColumnHeader _chAddress;
    private ColumnHeader _chZipCode;
    private ColumnHeader _chCity;
    private Label _lbSelCostCenter;
    private Label _lbSelCostCenterL;
    private Label _lbCostCenter;
    private Label _lbCostCenterL;
    private Label _lbSelIkL;
    private Label _lbSelIk;
    private TextBox _tbPatientSearchParam;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformSearch;
    private Infragistics.Win.Misc.UltraLabel _ulSearchPatientParam;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSearch;
    private ColumnHeader _chPatientNumber;
    private ImageList _ilPatientStatus;

    /// <summary>
    /// These keys are used both when BuildImageList fills the image list and when
    /// GetPriorityImageIndex looks images up by key, so the two must stay in step.
    /// </summary>
    private static string _ImageKeyVIP = "VIP";
    private static string _ImageKeyPrivatePatient = "PrivatePatient";
    private static string _ImageKeyIVPatient = "IVPatient";
    private static string _ImageKeyIVPPatient = "IVPPatient";
    private static string _ImageKeyFAPatient = "FAPatient";
    // Informiert die MVI- oder FA-Module ob der Fachwert der Nutzer Patientensuche
    // aus der Version kleiner A2SP6 verwendet werden soll oder daF alle Patienten zu jeder 
    // zum Nutzer gehörenden Kostenstelle angezeigt werden sollen
    private bool _ShowPEDVNumber = false;

    /// <summary>
    /// All overloads end in the full constructor with null texts, so the designer texts of the
    /// title, group boxes and tooltip stay unchanged.
    /// </summary>
    public FindPatientForBMPDialog() :
      this(null, null, null, null, null, null,  false)
    {
    }

    public FindPatientForBMPDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient)
      : this(newPatient, null, null, null, null, null, false)
    {
    }


    public FindPatientForBMPDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient, List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients)
      : this(newPatient, foundPatients, null, null, null, null, false)
    {
    }
   
    public FindPatientForBMPDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient, List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients, string titleText, string DetailsBoxText, string ExistingPatientText, string ApplyButtonTooltipText, bool onlyHighlightMinimumData)
    {
      InitializeComponent();

      // Imagelist nur im Rutime ladend, um Fehler im Designer zu vermeiden.
      if(!DesignMode)
      {
        // The image list has to exist before any list item gets an ImageIndex; the search path's
        // FillListView overload relies on it.
        BuildImageList();
        _lvSearchResult.SmallImageList = _ilPatientStatus;
      }

      _NewPatient = newPatient;
      _Patients = foundPatients;
      // Entries pair a selected-patient label with its caption and an incoming-patient label with
      // its caption, for name, first name, birth date, cost center and insurance number.
      _ConflictVisualizationData = new ConflictVisualizationDataCollection( 12 );
      _ConflictVisualizationData.Add( new ConflictVisualizationData( this._lbSelName, this._lbSelNameL, this._lbName, this._lbNameL ) );
      _ConflictVisualizationData.Add( new ConflictVisualizationData( this._lbSelFirstName, this._lbSelFirstNameL, this._lbFirstName, this._lbFirstNameL ) );
      _ConflictVisualizationData.Add( new ConflictVisualizationData( this._lbSelBirthDate, this._lbSelBirthDateL, this._lbBirthDate, this._lbBirthDateL ) );
      _ConflictVisualizationData.Add( new ConflictVisualizationData( this._lbCostCenter, this._lbCostCenterL, this._lbSelCostCenter, this._lbSelCostCenterL ) );
      _ConflictVisualizationData.Add( new ConflictVisualizationData( this._lbInsNo, this._lbInsNoL, this._lbSelInsNo, this._lbSelInsNoL ) );

      /// Es werden Patienten im Suchergebnis nach den Benutzerrechten für 
      /// die Versionen höher als A2SP5 geholt, damit zeigen, welche Nummer im Hintergrund
      /// vor A2SP6 verwendet werden soll
      IUserManagementService userService = ServiceManager.
                                              GetService<IUserManagementService>();

      // Reset first so the flag is true only when the service exists and returns 0 for the current
      // user. With no service, internal patient numbers are shown.
      _ShowPEDVNumber = false;
      if(userService != null && userService.GetPatientSearchFlagByUser( Security.World.Instance.CurrentUser ) == 0)
        _ShowPEDVNumber = true;


      // Whitespace-only texts count as missing for the first three texts. The tooltip text is only
      // checked for null or empty, so a blank tooltip would still replace the designer one.
      if( !String.IsNullOrWhiteSpace( titleText ))
      {
        _lbSelectionInfo.Text = titleText;
      }

      if( !String.IsNullOrWhiteSpace( DetailsBoxText ) )
      {
        _gbDetails.Text = DetailsBoxText;
      }

      if( !String.IsNullOrWhiteSpace( ExistingPatientText ) )
      {
        _gbNewPatientData.Text = ExistingPatientText;
      }

      if( !String.IsNullOrEmpty( ApplyButtonTooltipText ) )
      {
        toolTip1.SetToolTip( _btnUpdate, ApplyButtonTooltipText );
      }

      // This only prefills the search box as "Name,FirstName" without a space; no search runs
      // until the user starts one.
      if( _NewPatient != null )
      {
        //Suche vorbelegen mit Name und Vorname des vorhandenen Patienten
        _tbPatientSearchParam.Text = _NewPatient.Name+","+_NewPatient.FirstName;
      }
      // InitControls disables the OK button before InitData selects the first prefilled row. That
      // selection fires the selection handler, which enables the button again. In the other order
      // the button would stay disabled despite a selected row.
      InitControls();
      InitData();

    }

    /// <summary>
    /// Icons for participations are added only under one of the two licence checks, the first
    /// taking precedence. A missing key later makes IndexOfKey return -1, so that row shows no
    /// icon.
    /// </summary>
    private void BuildImageList()
    {
      _ilPatientStatus.Images.Add( _ImageKeyVIP, IR.VIP_Partient_16x16 );
      _ilPatientStatus.Images.Add( _ImageKeyPrivatePatient, IR.privatpatient_16x16 );
      if(AppRuntime.FeatureProvider.hasFunction( Dorrezo.Common.AppClientLicenseFunction.Medleon ))
      {
        _ilPatientStatus.Images.Add( _ImageKeyIVPatient, IR.ha_patient_16x16 );
        _ilPatientStatus.Images.Add( _ImageKeyIVPPatient, IR.ha_patient_16x16_Vertreter );
      }
      else if(AppRuntime.FeatureProvider.hasFunction( Dorrezo.Common.AppClientLicenseFunction.MediExportTelemedicAccess ))
      {
        _ilPatientStatus.Images.Add( _ImageKeyFAPatient, IR.fa_patient_16x16 );
      }
    }

    /// <summary>
    /// Clears the result list and every detail label of the selected patient. The incoming
    /// patient's labels and the OK button state are left as they are.
    /// </summary>
    private void ClearSearchData()
    {
      _lvSearchResult.Items.Clear();

      _lbSelName.Text = string.Empty;
      _lbSelFirstName.Text = string.Empty;
      _lbSelBirthDate.Text = string.Empty;
      _lbSelAddress.Text = string.Empty;
      _lbSelZipCode.Text = string.Empty;
      _lbSelCity.Text = string.Empty;
      _lbSelTelephone.Text = string.Empty;
      _lbSelPatientSince.Text = string.Empty;
      _lbSelPatientNr.Text = string.Empty;
      _lbSelCostCenter.Text = string.Empty;
      _lbSelMembership.Text = string.Empty;
      _lbSelIns.Text = string.Empty;
      _lbSelIk.Text = string.Empty;
      _lbSelInsNo.Text = string.Empty;
      _lbSelStatus.Text = string.Empty;
      _lbSelAdd.Text = string.Empty;
    }


    /// <summary>
    /// Picks one status icon by priority: participation icons first (proxy participation before
    /// plain participation), then VIP, then private patient. Example: a VIP private patient without
    /// active participations gets the VIP icon. The -1 result, also returned by IndexOfKey for a
    /// missing key, leaves the row without an image.
    /// </summary>
    private int GetPriorityImageIndex(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
    {
      /// 1. IV-PP
      if(AppRuntime.FeatureProvider.hasFunction( Dorrezo.Common.AppClientLicenseFunction.Medleon ))
      {
        // A proxy participation must be checked before the plain participation case, because any
        // patient with a proxy participation also meets the plain condition.
        if(patient.HasParticipations &&
           patient.GetActiveParticipations(patient.CostCenterId) != null && 
           patient.GetActiveParticipations( patient.CostCenterId ).Exists( p => p.IsParticipationByProxy ))
          return _ilPatientStatus.Images.IndexOfKey( _ImageKeyIVPPatient );

        if(patient.HasParticipations &&
           patient.GetActiveParticipations(patient.CostCenterId) != null)
          return _ilPatientStatus.Images.IndexOfKey( _ImageKeyIVPatient );
      }

      /// 2. FA-IV-Patient
      if(AppRuntime.FeatureProvider.hasFunction( Dorrezo.Common.AppClientLicenseFunction.MediExportTelemedicAccess ) && 
         patient.HasParticipations &&
         patient.GetActiveParticipations(patient.CostCenterId) != null)
      {
        return _ilPatientStatus.Images.IndexOfKey( _ImageKeyFAPatient );
      }

      /// 3. VIP-Patient
      if(patient.VIP)
        return _ilPatientStatus.Images.IndexOfKey( _ImageKeyVIP );

      /// 4. Privatpatient
      if(patient.IsPrivatePatient)
        return _ilPatientStatus.Images.IndexOfKey( _ImageKeyPrivatePatient );

      return -1;
    }


    /// <summary>
    /// Führt eine Suche mit den aus der Maske gesammelten Daten aus. Das Ergebnis
    /// wird von der aufrufenden Komponente mit der Eigenschaft SearchResult gelesen.
    /// </summary>
    private void PerformPatientSearch(string searchString)
    {
      // 1.) Suche starten, nach Patienten im aktiven KIS und Fremdsystemen
      Cursor = Cursors.WaitCursor;

      // Old results and details are cleared before the service call, so a failed or aborted search
      // never leaves stale rows.
      ClearSearchData();

      // serviceringen muss auch im 'legacy-mode' funktioninera, daF wird vor mandantenbetrieb angelaget.
      IPatientManagementService pmService = ServiceManager.GetService<IPatientManagementService>();
      if( pmService != null )
      {
        // alle patienten zurueckholen
        IDictionary<String, DataSet> searchResults = pmService.FindPatientsForAppointment(searchString);

        // falls in oeinem system fehler traten, melden
        // aber schon einmal patientenliste anssprechen, da die vorhadenden daten beim bmps schon mal die basis bilden
        DataSet patients = null;
        // Any system other than the one under the empty key that returns null aborts the whole
        // search with that system's name as the error text. After the loop, `patients` holds the
        // DataSet of the own system under the empty key, and only that one is listed.
        foreach(String system in searchResults.Keys)
        {
          DataSet systemResult = searchResults[system];
          if( system == String.Empty )
            patients = systemResult;

          if( system != String.Empty && systemResult == null)
          {
            Cursor = Cursors.Default;
            MessageDialog.ShowError( AppRuntime.LayoutManager.MainWindow, system );
            return;
          }										
        }

        // This is reached when the service returns no result under the empty key, or when that
        // result is null. The cursor is reset first because the exception skips
        // the reset at the end.
        if( patients == null || patients.Tables[0] == null )
        {
          Cursor = Cursors.Default;
          throw new ApplicationException( SR.FindPatientForKVKDialog_ErrorInSearch );
        }

        // die spalten aus dem dorrezo-system
        DataTable dtPatients = patients.Tables[0];		

        // An empty result only shows a notice. FillListView still runs, which clears the list and
        // leaves it empty.
        if( dtPatients.Rows.Count == 0 )
        {
          MessageDialog.Show( this, SR.FindPatientForKVKDialog_NoSearchResult);
        }

        //Eintraege hinzufügen
        FillListView(dtPatients.Rows);
      }

      Cursor = Cursors.Default;

    }


    /// <summary>
    /// Builds list rows from search result rows. Each row's PatientID is used to load the full
    /// patient and its current participations for the patient's cost center, so every row costs two
    /// service calls. The loaded patient goes into the item's Tag for the selection handler and
    /// OnClosing.
    /// </summary>
    private void FillListView(System.Data.DataRowCollection pSearchResults)
    {
      // BeginUpdate suppresses redrawing while items are added. The column widths are sized only
      // after EndUpdate, so they are measured against the final content.
      _lvSearchResult.BeginUpdate();
      _lvSearchResult.Items.Clear();
    
      // This service instance is disposed by the using block after the loop, so the patient
      // objects must be fully loaded inside it.
      using(Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pmService = Dorrezo.Common.Services.ServiceManager.
                                                                                               GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
      {

        IContractManagementService contractManagementService = ServiceManager.GetService<IContractManagementService>();

        foreach(DataRow dr in pSearchResults)
        {
          string[] sItems = new String[7];

          Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = pmService.GetFullPatientByID(Convert.ToInt64(dr["PatientID"]));

          patient.Participations = contractManagementService.GetCurrentPatientParticipations( patient, patient.CostCenterId );

          // The internal number is the default. It is replaced only when the flag is set and the
          // patient has a non-empty default external key. Example: number 123 with an external key
          // value "A7" shows "A7"; with no keys it shows "123".
          string patientNumber = patient.PatientNumber.ToString();

          /// Wenn im Anwender die PEDV-Patientennummer aus der Version kleiner A2SP6
					/// verwendet werden soll, dann wird sie hier von benoetigten Patienten geholt, sonst
					/// wird die bisherige Nummer (alte PatientID aus Medway-Datenbank oder Patientennummer in der
					/// anderen Datenbank verwendet, die 10000 entspricht)
					if (_ShowPEDVNumber && patient.ExternalPatientKeys.HasPatientKeys)
					{
						ExternalPatientKey externalKey = patient.ExternalPatientKeys.GetDefaultPatientKey( true );
						if( externalKey != null && !externalKey.IsEmpty )
							patientNumber = externalKey.ExternalPatientKeyValue;
					}
          
          sItems[0] = patientNumber;
          sItems[1] = dr["Name"].ToString() + ", " + dr["FirstName"].ToString();
          // A database null birth date gives an empty cell instead of being passed to the date
          // formatter.
          sItems[2] = dr["BirthDate"] != DBNull.Value ? ConvertUtil.FormatDateWithDots( dr["BirthDate"].ToString() ) : string.Empty;
          string hausnr = dr["Hausnummer"].ToString();
          // The house number is appended with a space only when present: "Hauptstr" and "5" give
          // "Hauptstr 5", and an empty house number gives just "Hauptstr".
          sItems[3] = dr["Street"].ToString()+ (! string.IsNullOrEmpty(hausnr) ? " "+hausnr : string.Empty);
          sItems[4] = dr["ZipCode"].ToString();
          sItems[5] = dr["City"].ToString();
          sItems[6] = patient.Tag;
				
          ListViewItem item = new ListViewItem(sItems);
          item.Tag = patient;
          item.ImageIndex = GetPriorityImageIndex(patient);
          
          // The row is tinted only when the patient color is neither black nor zero ARGB.
          // Color.Empty has ARGB 0, so an unset color leaves the default background. The sub-items
          // are tinted too, so the whole row takes the color.
          if (patient.Color != Color.Black && patient.Color.ToArgb() != 0)
          {
            item.BackColor = patient.Color;
            foreach(ListViewItem.ListViewSubItem lvsi in  item.SubItems)
              lvsi.BackColor = patient.Color;
          }
          _lvSearchResult.Items.Add(item);
				
        }
      }
      //Gefundene Patienten absteigend nach Name und Vorname sortieren
      _lvSearchResult.SortColumns( 1, 0 , true );

      _lvSearchResult.EndUpdate();
      _lvSearchResult.Refresh();
      // Breite der Spalten optimal einstellen
      for (int i = 0; i < this._lvSearchResult.Columns.Count; i++)
        this._lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);

    }
    /// <summary>
    /// Builds rows directly from patient objects passed to the constructor, with no service calls.
    /// Unlike the search overload it sets no status icon and no row color. A null list just leaves
    /// the list empty and sorted.
    /// </summary>
    private void FillListView(List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> patients)
    {
      _lvSearchResult.BeginUpdate();
      _lvSearchResult.Items.Clear();

      if(patients != null){
        foreach(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient in patients)
        {
          // Six cells match the six columns. Street is shown without a house number here, unlike
          // in the search overload.
          string[] sItems = new String[6];

          string patientNumber = patient.PatientNumber.ToString();

          /// Wenn im Anwender die PEDV-Patientennummer aus der Version kleiner A2SP6
					/// verwendet werden soll, dann wird sie hier von benoetigten Patienten geholt, sonst
					/// wird die bisherige Nummer (alte PatientID aus Medway-Datenbank oder Patientennummer in der
					/// anderen Datenbank verwendet, die 10000 entspricht)
					if (_ShowPEDVNumber && patient.ExternalPatientKeys.HasPatientKeys)
					{
						ExternalPatientKey externalKey = patient.ExternalPatientKeys.GetDefaultPatientKey( true );
						if( externalKey != null && !externalKey.IsEmpty )
							patientNumber = externalKey.ExternalPatientKeyValue;
					}

          sItems[0] = patientNumber;
          sItems[1] = patient.Name + ", " + patient.FirstName;
          sItems[2] = ConvertUtil.FormatDateWithDots(patient.BirthDate);
          sItems[3] = patient.Street;
          sItems[4] = patient.ZipCode;
          sItems[5] = patient.City;
				
          ListViewItem item = new ListViewItem(sItems);
          item.Tag = patient;
          _lvSearchResult.Items.Add(item);
				
        }
      }
      //Gefundene Patienten absteigend nach Name und Vorname sortieren
      _lvSearchResult.SortColumns( 1, 0 , true );

      _lvSearchResult.EndUpdate();
      _lvSearchResult.Refresh();
      // Breite der Spalten optimal einstellen
      for (int i = 0; i < this._lvSearchResult.Columns.Count; i++)
        this._lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    /// <summary>
    /// The OK button starts disabled and is enabled only by the selection handler once a row is
    /// selected.
    /// </summary>
    private void InitControls()
    {
      Icon = AppRuntime.ApplicationIcon;

      //OK und Suchen-Button
      bool enableBtn = false;
      _btnUpdate.Enabled = enableBtn;
      _pbPerformSearch.Image = SR.Suchen_16;
      _pbClearSearch.Image = SR.Abbrechen2_16;

      // The form is not yet shown when this runs. The Load handler sets focus again, to the list
      // when it has rows.
      _tbPatientSearchParam.Focus();
    }

    /// <summary>
    /// Fills the incoming patient's labels, using the unknown-value text for empty fields, then
    /// lists any prefilled patients. Selecting the first row runs the selection handler, which
    /// fills the details group and enables OK. The final equality check then covers the case with
    /// no rows.
    /// </summary>
    private void InitData()
    {
      //ListView
      _lvSearchResult.Items.Clear();
      if(_NewPatient != null)
      {
        _lbName.Text = !string.IsNullOrEmpty(_NewPatient.Name) ? _NewPatient.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
        _lbFirstName.Text = !string.IsNullOrEmpty(_NewPatient.FirstName) ? _NewPatient.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
        _lbBirthDate.Text = !string.IsNullOrEmpty(_NewPatient.BirthDate) ? ConvertUtil.FormatDateWithDots(_NewPatient.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
        // The cost center shown for the incoming patient is the user's currently selected cost
        // center, not one from the patient. Without a KVK, the insurance number label keeps its
        // designer text.
        if(_NewPatient.KVK != null)
        {
          IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
          CostCenterBase selectedCostCenter = userService == null ? null : userService.GetSelectedCostCenter();
          _lbCostCenter.Text = selectedCostCenter == null ? SR.FindPatientForKVKDialog_UnknownPatientPropertyString : selectedCostCenter.Name;
          _lbInsNo.Text = !string.IsNullOrEmpty(_NewPatient.KVK.MembershipID) ? _NewPatient.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
        }
        else
        {
          _lbCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
        }      
      }

      if( _Patients != null )
      {
        FillListView( _Patients );
        if( _lvSearchResult.Items.Count > 0 )
        {
          _lvSearchResult.Items[0].Selected = true;
        }
      }
      
      _ConflictVisualizationData.PerformEqualityCheck();
    }

    /// <summary>
    /// Runs for every close. The comparison runs only for an OK result with a selected row, so
    /// Cancel and the window's close box close without prompting.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      if( DialogResult == DialogResult.OK && _lvSearchResult.SelectedItems.Count > 0 )
      {
        Dorrezo.Evlerio.Beo.PatientManagement.Patient selectPatient = _lvSearchResult.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
        if( selectPatient != null )
        {
          bool result = true;
          if( _NewPatient != null )
          {        
            //Ausgewählte gefundener Patient mit neuen PluginAnforderungsInfo Patient vergleichen
            int correlationCnt = 0;
            StringBuilder notFoundList = new StringBuilder();
            if( _NewPatient.FirstName != selectPatient.FirstName )
            {
              correlationCnt += 1;
              notFoundList.AppendLine("Vorname");
            }
            if( _NewPatient.Name != selectPatient.Name )
            {
              correlationCnt += 1;
              notFoundList.AppendLine("Name");
            }
            if( _NewPatient.BirthDate != selectPatient.BirthDate )
            {
              correlationCnt += 1;
              notFoundList.AppendLine("Geburtsdatum");
            }
            if( _NewPatient.Gender != selectPatient.Gender )
            {
              correlationCnt += 1;
              notFoundList.AppendLine("Geschlecht");
            }

            // Both IDs stay null when the patient has no latest KVK, so two patients without cards
            // count as matching on this field.
            string membershipIDOfSelectPatient = null;
            string membershipIDOfNewPatient = null;

            if (selectPatient.GetLatestKvk() != null)
              membershipIDOfSelectPatient = selectPatient.GetLatestKvk().MembershipID;

            if (_NewPatient.GetLatestKvk() != null)
              membershipIDOfNewPatient = _NewPatient.GetLatestKvk().MembershipID;

            if( membershipIDOfNewPatient != membershipIDOfSelectPatient )
            {
              correlationCnt += 1;
              notFoundList.AppendLine("Versichertennummer");
            }

            // A count of 5 means all compared fields differ and gets its own message. Both prompts
            // default to the second button, so pressing Enter does not accept the mismatch.
            if( correlationCnt > 0 )
            {
              //Abweichungen aufsummieren!
              if( correlationCnt == 5)
              {
                result = MessageDialog.YesNo( this, SR.FindPatientForBMPDialog_AllDifferences, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
              }
              else
              {
                 result = MessageDialog.YesNo( this, string.Format( SR.FindPatientForBMPDialog_SomeDifferences, notFoundList.ToString() ), MessageBoxDefaultButton.Button2) == DialogResult.Yes;
              }
            }
          }

          if( result )
          {
            _SelectedPatientID = selectPatient.PatientID;
          }
          else
          {
            // Answering No cancels the close, so the dialog stays open and SelectedPatientID keeps
            // its earlier value.
            e.Cancel = true;
          }
        }
      }
      base.OnClosing(e);
    }

    /// <summary>
    /// Enables OK only while a row is selected and refreshes the detail labels from the patient in
    /// the row's Tag. Every empty field shows the unknown-value text. The conflict check runs
    /// afterwards, even when nothing is selected.
    /// </summary>
    private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool enableBtn = _lvSearchResult.SelectedIndices.Count > 0;
      _btnUpdate.Enabled = enableBtn;

      if( enableBtn )
      {
        Dorrezo.Evlerio.Beo.PatientManagement.Patient selectPatient = _lvSearchResult.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
        if( selectPatient != null )
        {
          _lbSelName.Text = !string.IsNullOrEmpty(selectPatient.Name) ? selectPatient.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelFirstName.Text = !string.IsNullOrEmpty(selectPatient.FirstName) ? selectPatient.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelBirthDate.Text = !string.IsNullOrEmpty(selectPatient.BirthDate) ? ConvertUtil.FormatDateWithDots(selectPatient.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelAddress.Text = !string.IsNullOrEmpty(selectPatient.Street) ? selectPatient.Street : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelZipCode.Text = !string.IsNullOrEmpty(selectPatient.ZipCode) ? selectPatient.ZipCode : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelCity.Text = !string.IsNullOrEmpty(selectPatient.City) ? selectPatient.City : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelTelephone.Text = !string.IsNullOrEmpty(selectPatient.PhonePrivate) ? selectPatient.PhonePrivate : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          _lbSelPatientSince.Text = selectPatient.PatientSince.HasValue ? selectPatient.PatientSince.Value.ToShortDateString() : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          
          // Same number choice as in FillListView, so the detail label matches the list cell.
          string patientNumber = selectPatient.PatientNumber.ToString();
          /// Wenn im Anwender die PEDV-Patientennummer aus der Version kleiner A2SP6
					/// verwendet werden soll, dann wird sie hier von benoetigten Patienten geholt, sonst
					/// wird die bisherige Nummer (alte PatientID aus Medway-Datenbank oder Patientennummer in der
					/// anderen Datenbank verwendet, die 10000 entspricht)
					if (_ShowPEDVNumber && selectPatient.ExternalPatientKeys.HasPatientKeys)
					{
						ExternalPatientKey externalKey = selectPatient.ExternalPatientKeys.GetDefaultPatientKey( true );
						if( externalKey != null && !externalKey.IsEmpty )
							patientNumber = externalKey.ExternalPatientKeyValue;
					}
					
          _lbSelPatientNr.Text = patientNumber;

          // Die Kasseninformationen wurden in der Suche möglichst sparsam geladen, deshalb hier nachtragen das Kassendaten nach vollständig nachgeladen werden müssen
          if(selectPatient.KVK == null && selectPatient.PatientID >= 0)
          {
            IUserManagementService userService = ServiceManager.
                                                  GetService<IUserManagementService>();

            if(userService != null)
            {
              // lazy loading des kvk aliquids
              if(selectPatient.KVKs == null ||
                 selectPatient.KVKs.Length == 0)
              {
                IPatientManagementService patientService = Dorrezo.Evlerio.Client.Services.ServiceManager.
                                                           GetService<IPatientManagementService>();

                if(patientService != null)
                {
                  // vollständige kvks nachholen
                  selectPatient.KVKs = patientService.GetAllKvkByPatientID( selectPatient.PatientID, true, this ).
                                       ToArray();
                }
              }

              // aktuelle kvk zuordnen
              selectPatient.KVK = selectPatient.GetKvk();
            }


          }

          if( selectPatient.KVK != null )
          {
            // Cost center IDs of 0 or below are treated as unset; a positive ID that finds no cost
            // center also shows the unknown-value text.
            if(selectPatient.KVK.CostCenterId > 0)
            {
              CostCenter cc = CostCenter.FindByID(selectPatient.KVK.CostCenterId);
              _lbSelCostCenter.Text = cc == null ? SR.FindPatientForKVKDialog_UnknownPatientPropertyString : cc.Name;
            }
            else
            {
              _lbSelCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            }
            // The membership label uses the unknown-value text when the type string lookup returns
            // null.
            _lbSelMembership.Text = Tools.GetInsurantTypeString( Tools.GetInsuranceTypeForVersichertenstatus( selectPatient.KVK.Versichertenstatus ) ) ?? SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelIns.Text = !string.IsNullOrEmpty(selectPatient.KVK.KVName) ? selectPatient.KVK.KVName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelIk.Text = !string.IsNullOrEmpty(selectPatient.KVK.IK) ? selectPatient.KVK.IK : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelInsNo.Text = !string.IsNullOrEmpty(selectPatient.KVK.MembershipID) ? selectPatient.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;						
            _lbSelStatus.Text = !string.IsNullOrEmpty(selectPatient.KVK.Versichertenstatus) ? selectPatient.KVK.Versichertenstatus : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelAdd.Text = !string.IsNullOrEmpty(selectPatient.KVK.Statusergaenzung) ? selectPatient.KVK.Statusergaenzung : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          }
          else
          {
            _lbSelCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelMembership.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelIns.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelIk.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelInsNo.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelStatus.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
            _lbSelAdd.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
          }
        }
      }

      if( _ConflictVisualizationData != null )
      {
        _ConflictVisualizationData.PerformEqualityCheck();
      }
    }

    private void _btnCancel_Click(object sender, EventArgs e)
    {
      // Setting DialogResult closes the modal form. OnClosing skips its comparison because the
      // result is not OK.
      this.DialogResult = DialogResult.Cancel;
    }

    private void _btnUpdate_Click(object sender, EventArgs e)
    {
      // The close this starts can still be cancelled in OnClosing when the user rejects the
      // differences.
      this.DialogResult = DialogResult.OK;      
    }

    private void _pbClearSearch_Click( object sender, EventArgs e )
    {
      // Suchfeld leeren, Ergebnisliste leeren
      this._tbPatientSearchParam.Text = string.Empty;
      // Clears the results and details; the OK button keeps its current enabled state.
      ClearSearchData();
    }

    private void _pbPerformSearch_Click( object sender, EventArgs e )
    {
      PerformPatientSearch( this._tbPatientSearchParam.Text );
    }

    /// <summary>
    /// Only Enter without Ctrl, Alt or Shift starts the search, with the same effect as clicking
    /// the search image.
    /// </summary>
    private void _tbPatientSearchParam_KeyDown(object sender, KeyEventArgs e)
    {
      if( e.Control == false
        && e.Alt == false
        && e.Shift == false
        && e.KeyCode == Keys.Return
      )
      {
        this._pbPerformSearch_Click(null, null);
      }
    }

    protected override void Dispose( bool disposing )
    {
      try
      {
        // The conflict data is disposed on both dispose paths. Any exception from it is only
        // traced, so the components and the base form are still disposed.
        _ConflictVisualizationData.Dispose();
      }
      catch( Exception ex )
      {
        System.Diagnostics.Trace.WriteLine(ex.Message);
      }
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Focus goes to the prefilled result list when it has rows, otherwise to the search box.
    /// </summary>
    private void FindPatientForKVKDialog_Load(object sender, EventArgs e)
    {
      if ( this._lvSearchResult.Items.Count > 0 )
      {
        this._lvSearchResult.Focus();
      }
      else
      {
        _tbPatientSearchParam.Focus();
      }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPatientForBMPDialog));
      this._lbSelectionInfo = new System.Windows.Forms.Label();
      this._btnUpdate = new System.Windows.Forms.Button();
      this._btnCancel = new System.Windows.Forms.Button();
      this._gbFound = new System.Windows.Forms.GroupBox();
      this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
      this._chPatientNumber = new System.Windows.Forms.ColumnHeader();
      this._chName = new System.Windows.Forms.ColumnHeader();
      this._chBirthDate = new System.Windows.Forms.ColumnHeader();
      this._chAddress = new System.Windows.Forms.ColumnHeader();
      this._chZipCode = new System.Windows.Forms.ColumnHeader();
      this._chCity = new System.Windows.Forms.ColumnHeader();
      this._gbDetails = new System.Windows.Forms.GroupBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this._lbSelIk = new System.Windows.Forms.Label();
      this._lbSelIkL = new System.Windows.Forms.Label();
      this._lbSelCostCenter = new System.Windows.Forms.Label();
      this._lbSelCostCenterL = new System.Windows.Forms.Label();
      this._lbSelPatientNr = new System.Windows.Forms.Label();
      this._lbSelPatientIdL = new System.Windows.Forms.Label();
      this._lbSelPatientSince = new System.Windows.Forms.Label();
      this._lbSelPatientSinceL = new System.Windows.Forms.Label();
      this._lbSelStatus = new System.Windows.Forms.Label();
      this._lbSelStatusL = new System.Windows.Forms.Label();
      this._lbSelAdd = new System.Windows.Forms.Label();
      this._lbSelAddL = new System.Windows.Forms.Label();
      this._lbSelMembership = new System.Windows.Forms.Label();
      this._lbSelInsNoL = new System.Windows.Forms.Label();
      this._lbSelInsNo = new System.Windows.Forms.Label();
      this._lbSelInsL = new System.Windows.Forms.Label();
      this._lbSelIns = new System.Windows.Forms.Label();
      this._lbSelMembershipL = new System.Windows.Forms.Label();
      this._lbSelCity = new System.Windows.Forms.Label();
      this._lbSelCityL = new System.Windows.Forms.Label();
      this._lbSelTelephone = new System.Windows.Forms.Label();
      this._lbSelTelephoneL = new System.Windows.Forms.Label();
      this._lbSelBirthDate = new System.Windows.Forms.Label();
      this._lbSelZipCodeL = new System.Windows.Forms.Label();
      this._lbSelZipCode = new System.Windows.Forms.Label();
      this._lbSelAddressL = new System.Windows.Forms.Label();
      this._lbSelAddress = new System.Windows.Forms.Label();
      this._lbSelBirthDateL = new System.Windows.Forms.Label();
      this._lbSelFirstName = new System.Windows.Forms.Label();
      this._lbSelFirstNameL = new System.Windows.Forms.Label();
      this._lbSelName = new System.Windows.Forms.Label();
      this._lbSelNameL = new System.Windows.Forms.Label();
      this._gbNewPatientData = new System.Windows.Forms.GroupBox();
      this._lbCostCenter = new System.Windows.Forms.Label();
      this._lbCostCenterL = new System.Windows.Forms.Label();
      this._lbInsNoL = new System.Windows.Forms.Label();
      this._lbInsNo = new System.Windows.Forms.Label();
      this._lbBirthDate = new System.Windows.Forms.Label();
      this._lbBirthDateL = new System.Windows.Forms.Label();
      this._lbFirstName = new System.Windows.Forms.Label();
      this._lbFirstNameL = new System.Windows.Forms.Label();
      this._lbName = new System.Windows.Forms.Label();
      this._lbNameL = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this._tbPatientSearchParam = new System.Windows.Forms.TextBox();
      this._pbPerformSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this._ulSearchPatientParam = new Infragistics.Win.Misc.UltraLabel();
      this._pbClearSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this._ilPatientStatus = new System.Windows.Forms.ImageList(this.components);
      this._gbFound.SuspendLayout();
      this._gbDetails.SuspendLayout();
      this.panel1.SuspendLayout();
      this._gbNewPatientData.SuspendLayout();
      this.SuspendLayout();
      // 
      // _lbSelectionInfo
      // 
      resources.ApplyResources(this._lbSelectionInfo, "_lbSelectionInfo");
      this._lbSelectionInfo.Name = "_lbSelectionInfo";
      // 
      // _btnUpdate
      // 
      resources.ApplyResources(this._btnUpdate, "_btnUpdate");
      this._btnUpdate.Name = "_btnUpdate";
      this.toolTip1.SetToolTip(this._btnUpdate, resources.GetString("_btnUpdate.ToolTip"));
      this._btnUpdate.UseVisualStyleBackColor = true;
      this._btnUpdate.Click += new System.EventHandler(this._btnUpdate_Click);
      // 
      // _btnCancel
      // 
      resources.ApplyResources(this._btnCancel, "_btnCancel");
      this._btnCancel.Name = "_btnCancel";
      this.toolTip1.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
      this._btnCancel.UseVisualStyleBackColor = true;
      this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
      // 
      // _gbFound
      // 
      resources.ApplyResources(this._gbFound, "_gbFound");
      this._gbFound.Controls.Add(this._lvSearchResult);
      this._gbFound.Name = "_gbFound";
      this._gbFound.TabStop = false;
      // 
      // _lvSearchResult
      // 
      this._lvSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chPatientNumber,
            this._chName,
            this._chBirthDate,
            this._chAddress,
            this._chZipCode,
            this._chCity});
      resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
      this._lvSearchResult.FullRowSelect = true;
      this._lvSearchResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this._lvSearchResult.HideSelection = false;
      this._lvSearchResult.MultiSelect = false;
      this._lvSearchResult.Name = "_lvSearchResult";
      this._lvSearchResult.TooltipEnabled = false;
      this._lvSearchResult.UseCompatibleStateImageBehavior = false;
      this._lvSearchResult.View = System.Windows.Forms.View.Details;
      this._lvSearchResult.SelectedIndexChanged += new System.EventHandler(this._lvSearchResult_SelectedIndexChanged);
      // 
      // _chPatientNumber
      // 
      resources.ApplyResources(this._chPatientNumber, "_chPatientNumber");
      // 
      // _chName
      // 
      resources.ApplyResources(this._chName, "_chName");
      // 
      // _chBirthDate
      // 
      resources.ApplyResources(this._chBirthDate, "_chBirthDate");
      // 
      // _chAddress
      // 
      resources.ApplyResources(this._chAddress, "_chAddress");
      // 
      // _chZipCode
      // 
      resources.ApplyResources(this._chZipCode, "_chZipCode");
      // 
      // _chCity
      // 
      resources.ApplyResources(this._chCity, "_chCity");
      // 
      // _gbDetails
      // 
      resources.ApplyResources(this._gbDetails, "_gbDetails");
      this._gbDetails.Controls.Add(this.panel1);
      this._gbDetails.Name = "_gbDetails";
      this._gbDetails.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this._lbSelIk);
      this.panel1.Controls.Add(this._lbSelIkL);
      this.panel1.Controls.Add(this._lbSelCostCenter);
      this.panel1.Controls.Add(this._lbSelCostCenterL);
      this.panel1.Controls.Add(this._lbSelPatientNr);
      this.panel1.Controls.Add(this._lbSelPatientIdL);
      this.panel1.Controls.Add(this._lbSelPatientSince);
      this.panel1.Controls.Add(this._lbSelPatientSinceL);
      this.panel1.Controls.Add(this._lbSelStatus);
      this.panel1.Controls.Add(this._lbSelStatusL);
      this.panel1.Controls.Add(this._lbSelAdd);
      this.panel1.Controls.Add(this._lbSelAddL);
      this.panel1.Controls.Add(this._lbSelMembership);
      this.panel1.Controls.Add(this._lbSelInsNoL);
      this.panel1.Controls.Add(this._lbSelInsNo);
      this.panel1.Controls.Add(this._lbSelInsL);
      this.panel1.Controls.Add(this._lbSelIns);
      this.panel1.Controls.Add(this._lbSelMembershipL);
      this.panel1.Controls.Add(this._lbSelCity);
      this.panel1.Controls.Add(this._lbSelCityL);
      this.panel1.Controls.Add(this._lbSelTelephone);
      this.panel1.Controls.Add(this._lbSelTelephoneL);
      this.panel1.Controls.Add(this._lbSelBirthDate);
      this.panel1.Controls.Add(this._lbSelZipCodeL);
      this.panel1.Controls.Add(this._lbSelZipCode);
      this.panel1.Controls.Add(this._lbSelAddressL);
      this.panel1.Controls.Add(this._lbSelAddress);
      this.panel1.Controls.Add(this._lbSelBirthDateL);
      this.panel1.Controls.Add(this._lbSelFirstName);
      this.panel1.Controls.Add(this._lbSelFirstNameL);
      this.panel1.Controls.Add(this._lbSelName);
      this.panel1.Controls.Add(this._lbSelNameL);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // _lbSelIk
      // 
      this._lbSelIk.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelIk, "_lbSelIk");
      this._lbSelIk.Name = "_lbSelIk";
      // 
      // _lbSelIkL
      // 
      resources.ApplyResources(this._lbSelIkL, "_lbSelIkL");
      this._lbSelIkL.Name = "_lbSelIkL";
      // 
      // _lbSelCostCenter
      // 
      this._lbSelCostCenter.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelCostCenter, "_lbSelCostCenter");
      this._lbSelCostCenter.Name = "_lbSelCostCenter";
      // 
      // _lbSelCostCenterL
      // 
      resources.ApplyResources(this._lbSelCostCenterL, "_lbSelCostCenterL");
      this._lbSelCostCenterL.Name = "_lbSelCostCenterL";
      // 
      // _lbSelPatientNr
      // 
      this._lbSelPatientNr.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelPatientNr, "_lbSelPatientNr");
      this._lbSelPatientNr.Name = "_lbSelPatientNr";
      // 
      // _lbSelPatientIdL
      // 
      resources.ApplyResources(this._lbSelPatientIdL, "_lbSelPatientIdL");
      this._lbSelPatientIdL.Name = "_lbSelPatientIdL";
      // 
      // _lbSelPatientSince
      // 
      this._lbSelPatientSince.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelPatientSince, "_lbSelPatientSince");
      this._lbSelPatientSince.Name = "_lbSelPatientSince";
      // 
      // _lbSelPatientSinceL
      // 
      resources.ApplyResources(this._lbSelPatientSinceL, "_lbSelPatientSinceL");
      this._lbSelPatientSinceL.Name = "_lbSelPatientSinceL";
      // 
      // _lbSelStatus
      // 
      this._lbSelStatus.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelStatus, "_lbSelStatus");
      this._lbSelStatus.Name = "_lbSelStatus";
      // 
      // _lbSelStatusL
      // 
      resources.ApplyResources(this._lbSelStatusL, "_lbSelStatusL");
      this._lbSelStatusL.Name = "_lbSelStatusL";
      // 
      // _lbSelAdd
      // 
      this._lbSelAdd.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelAdd, "_lbSelAdd");
      this._lbSelAdd.Name = "_lbSelAdd";
      // 
      // _lbSelAddL
      // 
      resources.ApplyResources(this._lbSelAddL, "_lbSelAddL");
      this._lbSelAddL.Name = "_lbSelAddL";
      // 
      // _lbSelMembership
      // 
      this._lbSelMembership.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelMembership, "_lbSelMembership");
      this._lbSelMembership.Name = "_lbSelMembership";
      // 
      // _lbSelInsNoL
      // 
      resources.ApplyResources(this._lbSelInsNoL, "_lbSelInsNoL");
      this._lbSelInsNoL.Name = "_lbSelInsNoL";
      // 
      // _lbSelInsNo
      // 
      this._lbSelInsNo.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelInsNo, "_lbSelInsNo");
      this._lbSelInsNo.Name = "_lbSelInsNo";
      // 
      // _lbSelInsL
      // 
      resources.ApplyResources(this._lbSelInsL, "_lbSelInsL");
      this._lbSelInsL.Name = "_lbSelInsL";
      // 
      // _lbSelIns
      // 
      this._lbSelIns.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelIns, "_lbSelIns");
      this._lbSelIns.Name = "_lbSelIns";
      // 
      // _lbSelMembershipL
      // 
      resources.ApplyResources(this._lbSelMembershipL, "_lbSelMembershipL");
      this._lbSelMembershipL.Name = "_lbSelMembershipL";
      // 
      // _lbSelCity
      // 
      this._lbSelCity.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelCity, "_lbSelCity");
      this._lbSelCity.Name = "_lbSelCity";
      // 
      // _lbSelCityL
      // 
      resources.ApplyResources(this._lbSelCityL, "_lbSelCityL");
      this._lbSelCityL.Name = "_lbSelCityL";
      // 
      // _lbSelTelephone
      // 
      this._lbSelTelephone.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelTelephone, "_lbSelTelephone");
      this._lbSelTelephone.Name = "_lbSelTelephone";
      // 
      // _lbSelTelephoneL
      // 
      resources.ApplyResources(this._lbSelTelephoneL, "_lbSelTelephoneL");
      this._lbSelTelephoneL.Name = "_lbSelTelephoneL";
      // 
      // _lbSelBirthDate
      // 
      this._lbSelBirthDate.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelBirthDate, "_lbSelBirthDate");
      this._lbSelBirthDate.Name = "_lbSelBirthDate";
      // 
      // _lbSelZipCodeL
      // 
      resources.ApplyResources(this._lbSelZipCodeL, "_lbSelZipCodeL");
      this._lbSelZipCodeL.Name = "_lbSelZipCodeL";
      // 
      // _lbSelZipCode
      // 
      this._lbSelZipCode.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelZipCode, "_lbSelZipCode");
      this._lbSelZipCode.Name = "_lbSelZipCode";
      // 
      // _lbSelAddressL
      // 
      resources.ApplyResources(this._lbSelAddressL, "_lbSelAddressL");
      this._lbSelAddressL.Name = "_lbSelAddressL";
      // 
      // _lbSelAddress
      // 
      this._lbSelAddress.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelAddress, "_lbSelAddress");
      this._lbSelAddress.Name = "_lbSelAddress";
      // 
      // _lbSelBirthDateL
      // 
      resources.ApplyResources(this._lbSelBirthDateL, "_lbSelBirthDateL");
      this._lbSelBirthDateL.Name = "_lbSelBirthDateL";
      // 
      // _lbSelFirstName
      // 
      this._lbSelFirstName.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelFirstName, "_lbSelFirstName");
      this._lbSelFirstName.Name = "_lbSelFirstName";
      // 
      // _lbSelFirstNameL
      // 
      resources.ApplyResources(this._lbSelFirstNameL, "_lbSelFirstNameL");
      this._lbSelFirstNameL.Name = "_lbSelFirstNameL";
      // 
      // _lbSelName
      // 
      this._lbSelName.AutoEllipsis = true;
      resources.ApplyResources(this._lbSelName, "_lbSelName");
      this._lbSelName.Name = "_lbSelName";
      // 
      // _lbSelNameL
      // 
      resources.ApplyResources(this._lbSelNameL, "_lbSelNameL");
      this._lbSelNameL.Name = "_lbSelNameL";
      // 
      // _gbNewPatientData
      // 
      resources.ApplyResources(this._gbNewPatientData, "_gbNewPatientData");
      this._gbNewPatientData.Controls.Add(this._lbCostCenter);
      this._gbNewPatientData.Controls.Add(this._lbCostCenterL);
      this._gbNewPatientData.Controls.Add(this._lbInsNoL);
      this._gbNewPatientData.Controls.Add(this._lbInsNo);
      this._gbNewPatientData.Controls.Add(this._lbBirthDate);
      this._gbNewPatientData.Controls.Add(this._lbBirthDateL);
      this._gbNewPatientData.Controls.Add(this._lbFirstName);
      this._gbNewPatientData.Controls.Add(this._lbFirstNameL);
      this._gbNewPatientData.Controls.Add(this._lbName);
      this._gbNewPatientData.Controls.Add(this._lbNameL);
      this._gbNewPatientData.Name = "_gbNewPatientData";
      this._gbNewPatientData.TabStop = false;
      // 
      // _lbCostCenter
      // 
      this._lbCostCenter.AutoEllipsis = true;
      resources.ApplyResources(this._lbCostCenter, "_lbCostCenter");
      this._lbCostCenter.Name = "_lbCostCenter";
      // 
      // _lbCostCenterL
      // 
      resources.ApplyResources(this._lbCostCenterL, "_lbCostCenterL");
      this._lbCostCenterL.Name = "_lbCostCenterL";
      // 
      // _lbInsNoL
      // 
      resources.ApplyResources(this._lbInsNoL, "_lbInsNoL");
      this._lbInsNoL.Name = "_lbInsNoL";
      // 
      // _lbInsNo
      // 
      this._lbInsNo.AutoEllipsis = true;
      resources.ApplyResources(this._lbInsNo, "_lbInsNo");
      this._lbInsNo.Name = "_lbInsNo";
      // 
      // _lbBirthDate
      // 
      this._lbBirthDate.AutoEllipsis = true;
      resources.ApplyResources(this._lbBirthDate, "_lbBirthDate");
      this._lbBirthDate.Name = "_lbBirthDate";
      // 
      // _lbBirthDateL
      // 
      resources.ApplyResources(this._lbBirthDateL, "_lbBirthDateL");
      this._lbBirthDateL.Name = "_lbBirthDateL";
      // 
      // _lbFirstName
      // 
      this._lbFirstName.AutoEllipsis = true;
      resources.ApplyResources(this._lbFirstName, "_lbFirstName");
      this._lbFirstName.Name = "_lbFirstName";
      // 
      // _lbFirstNameL
      // 
      resources.ApplyResources(this._lbFirstNameL, "_lbFirstNameL");
      this._lbFirstNameL.Name = "_lbFirstNameL";
      // 
      // _lbName
      // 
      this._lbName.AutoEllipsis = true;
      resources.ApplyResources(this._lbName, "_lbName");
      this._lbName.Name = "_lbName";
      // 
      // _lbNameL
      // 
      resources.ApplyResources(this._lbNameL, "_lbNameL");
      this._lbNameL.Name = "_lbNameL";
      // 
      // _tbPatientSearchParam
      // 
      resources.ApplyResources(this._tbPatientSearchParam, "_tbPatientSearchParam");
      this._tbPatientSearchParam.Name = "_tbPatientSearchParam";
      this._tbPatientSearchParam.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbPatientSearchParam_KeyDown);
      // 
      // _pbPerformSearch
      // 
      this._pbPerformSearch.BorderShadowColor = System.Drawing.Color.Empty;
      this._pbPerformSearch.Cursor = System.Windows.Forms.Cursors.Hand;
      resources.ApplyResources(this._pbPerformSearch, "_pbPerformSearch");
      this._pbPerformSearch.Name = "_pbPerformSearch";
      this._pbPerformSearch.Click += new System.EventHandler(this._pbPerformSearch_Click);
      // 
      // _ulSearchPatientParam
      // 
      resources.ApplyResources(this._ulSearchPatientParam, "_ulSearchPatientParam");
      this._ulSearchPatientParam.Name = "_ulSearchPatientParam";
      // 
      // _pbClearSearch
      // 
      this._pbClearSearch.BorderShadowColor = System.Drawing.Color.Empty;
      this._pbClearSearch.Cursor = System.Windows.Forms.Cursors.Hand;
      resources.ApplyResources(this._pbClearSearch, "_pbClearSearch");
      this._pbClearSearch.Name = "_pbClearSearch";
      this._pbClearSearch.Click += new System.EventHandler(this._pbClearSearch_Click);
      // 
      // _ilPatientStatus
      // 
      this._ilPatientStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      resources.ApplyResources(this._ilPatientStatus, "_ilPatientStatus");
      this._ilPatientStatus.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // FindPatientForBMPDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this._pbClearSearch);
      this.Controls.Add(this._tbPatientSearchParam);
      this.Controls.Add(this._pbPerformSearch);
      this.Controls.Add(this._ulSearchPatientParam);
      this.Controls.Add(this._gbNewPatientData);
      this.Controls.Add(this._gbDetails);
      this.Controls.Add(this._gbFound);
      this.Controls.Add(this._btnCancel);
      this.Controls.Add(this._btnUpdate);
      this.Controls.Add(this._lbSelectionInfo);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FindPatientForBMPDialog";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Load += new System.EventHandler(this.FindPatientForKVKDialog_Load);
      this._gbFound.ResumeLayout(false);
      this._gbDetails.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this._gbNewPatientData.ResumeLayout(false);
      this._gbNewPatientData.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
