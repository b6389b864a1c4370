/*
 * Reads insurance contract data and the online insurant status through ConnectorUtil.CardOperation
 * and shows the results in read-only controls. Each public read method passes CardOperation a
 * delegate that writes the connector's out results straight into this view's fields. After
 * CardOperation returns, the method reads those fields to fill the controls. A local success flag
 * starts false, so if the delegate never runs the method reports failure and leaves the controls
 * untouched. ReadContractData fills the patient, address and insurance fields and the property
 * list. ReadOnlineStatus fills the online fields and the up-to-date label, and the button in the
 * online group box also calls it.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
	/// <summary>
	/// Summary description for EhcContractDataView.
	/// </summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class EhcContractDataView : SubView
	{
		private System.ComponentModel.IContainer components	= null;
		/// <summary>
		/// Written by the delegate in ReadContractData through its out parameter, and read only
		/// when that call reports success.
		/// </summary>
		private	ContractData		_ContractData			= null;
		/// <summary>
		/// Written with _IsUpToDate by the delegate in ReadOnlineStatus, and read only when the
		/// result is not null.
		/// </summary>
		private InsurantStatus		_InsurantStatus			= null;
		/// <summary>
		/// Passed unchanged as the last argument of both CardOperation calls.
		/// </summary>
		private WorkplaceSetting	_WorkplaceSetting		= null;
		private bool				_IsUpToDate				= false;

		private System.Windows.Forms.GroupBox _gbPatientRootData;
		private System.Windows.Forms.TextBox _tbTitle;
		private System.Windows.Forms.MaskedTextBox _dtpBirthDate;
		private System.Windows.Forms.GroupBox _gbInsAddress;
		private System.Windows.Forms.TextBox _tbAddress;
		private Infragistics.Win.Misc.UltraLabel _ulAddress;
		private Infragistics.Win.Misc.UltraLabel _ulZipCodeCity;
		private System.Windows.Forms.TextBox _tbZipCode;
		private System.Windows.Forms.TextBox _tbCity;
		private Infragistics.Win.Misc.UltraLabel _ulName;
		private Infragistics.Win.Misc.UltraLabel _ulFirstName;
		private System.Windows.Forms.TextBox _tbName;
		private System.Windows.Forms.TextBox _tbFirstName;
		private System.Windows.Forms.TextBox _tbPatientAddendum;
		private Infragistics.Win.Misc.UltraLabel _ulTitleAddendum;
		private Infragistics.Win.Misc.UltraLabel _ulBirthDate;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox _gbInsuranceData;
		private System.Windows.Forms.MaskedTextBox _tbValidUntil;
		private Infragistics.Win.Misc.UltraLabel _ulValidUntil;
		private System.Windows.Forms.TextBox _tbInsurantNumber;
		private Infragistics.Win.Misc.UltraLabel _ulMembership;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.TextBox _tbInsuranceName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private System.Windows.Forms.TextBox _tbInsuranceNumber;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.TextBox _tbOnlineInsurantStatus;
		private System.Windows.Forms.TextBox _tbOnlineChargable;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private System.Windows.Forms.TextBox _tbHouseNumber;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox _tbGender;
		private System.Windows.Forms.MaskedTextBox _tbOnlineCardValid;
		private System.Windows.Forms.TextBox _tbMembertype;
		private System.Windows.Forms.TextBox _tbChargable;
		/// <summary>
		/// Two columns, property name and value, filled by ReadContractData. Rows are only ever
		/// added here, so each further successful read appends another full set of rows.
		/// </summary>
		private Dorrezo.Evlerio.Client.UI.SortedListView _lvCardDataView;
		private System.Windows.Forms.ColumnHeader _chProperty;
		private System.Windows.Forms.ColumnHeader _chValue;
		private System.Windows.Forms.Button _btReadInsurantStatus;
		private Infragistics.Win.Misc.UltraLabel _lblCardUpToDate;


		#region Ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="EhcContractDataView"/> class.
		/// </summary>
		/// <param name="wps">Kartenleser.</param>
		public EhcContractDataView(WorkplaceSetting wps)
		{
			// Must come first, because every control field is null until InitializeComponent
			// creates it.
			InitializeComponent();

			_WorkplaceSetting		= wps;
		}
		#endregion
		#region Events From Base Class Overrides
		protected override void OnActivateView(EventArgs e)
		{
			base.OnActivateView(e);
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Patientendaten laden
		/// </summary>
		public bool ReadContractData()
		{
			// Set inside the delegate, so it only becomes true once CardOperation has run the
			// delegate and the connector reports success.
			bool success = false;

			ConnectorUtil.CardOperation(
				Dorrezo.Evlerio.Client.AppRuntime.MainWindow,
				SR.Communication_Connector_ReadContractData,
				CardPresentCheck.CardPresent,
				delegate(IConnectorService cs, CardHandle ch, ContractData cd)
				{
					// The out argument writes straight into the field, so _ContractData is
					// replaced even when the operation fails. The other members only use it when
					// success is true.
					OperationContainer op = cs.ReadContractData(ch.Workplace, out this._ContractData);
					// The connector's ReturnCode decides the outcome here, unlike
					// ReadOnlineStatus, which sets true as soon as the delegate runs.
					success = op.ReturnCode;
					return op;
				},
				_WorkplaceSetting
				);

            // On failure every control keeps whatever an earlier read put there.
            if(success)
            {
				_tbTitle.Text			= _ContractData.Patient.Title;
				_tbFirstName.Text		= _ContractData.Patient.Firstname;
				_tbName.Text			= _ContractData.Patient.Surname;
				_tbZipCode.Text			= _ContractData.Patient.Address.PostalCode;
				_tbCity.Text			= _ContractData.Patient.Address.City;
				_tbAddress.Text			= _ContractData.Patient.Address.Street;
				_tbHouseNumber.Text		= _ContractData.Patient.Address.HouseNumber;
				_tbGender.Text			= _ContractData.Patient.Gender.ToString();
				_dtpBirthDate.Text		= _ContractData.Patient.Birthdate.ToString();

				// Convert.ToString turns a null property into an empty string, so an absent value
				// shows as a blank box rather than throwing.
				_tbChargable.Text		= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.Gebuehrenpflichtig       ));
				_tbInsuranceName.Text	= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.Kostentraegerbezeichnung   ));
				_tbInsuranceNumber.Text	= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.Institutionskennzeichen ));
				_tbInsurantNumber.Text	= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.Versichertennummer  ));
				_tbMembertype.Text		= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.Versichertenstatus  ));
				_tbValidUntil.Text		= Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit       ));

				// Every InsurancePropertyDE value gets a row, including the six already shown
				// above. For example, a property whose name is Versichertennummer shows as that
				// name in the first column and its card value, or an empty string, in the second.
				foreach(InsurancePropertyDE de in Enum.GetValues(typeof(InsurancePropertyDE)))
				{
					ListViewItem item = new ListViewItem
					(
						new String[]
						{
							 de.ToString()
							,Convert.ToString(_ContractData.Patient.PatientInsurance.GetProperty(de))
						}
					);

					_lvCardDataView.Items.Add(item);
				}
            }

			return success;
		}

		/// <summary>
		/// Online-Status laden
		/// </summary>
		public bool ReadOnlineStatus()
		{
			bool success = false;

			ConnectorUtil.CardOperation(
				Dorrezo.Evlerio.Client.AppRuntime.MainWindow,
				SR.Communication_Connector_ReadInsurantStatus_FromEHC,
				CardPresentCheck.CardPresent,
				delegate(IConnectorService cs, CardHandle ch, ContractData cd)
				{
					// The status and the up-to-date flag both arrive through out parameters that
					// write straight into the fields.
					OperationContainer op = cs.ReadInsurantData(ch.Workplace, out this._InsurantStatus, out this._IsUpToDate);
					// The op result is not checked here, so success only means the delegate ran.
					// The null check below is what keeps a missing status out of the controls.
					success = true;
					return op;
				},
				_WorkplaceSetting
				);

			// A run that sets success but returns no status fills nothing, yet the method still
			// returns true.
			if(success && _InsurantStatus != null)
			{
				_tbOnlineCardValid.Text		= Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit       ));
				_tbOnlineChargable.Text		= Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.Gebuehrenpflichtig       ));
				_tbOnlineInsurantStatus.Text= Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.Versichertenstatus  ));

				// The label shows black text when the card is reported current and red text when
				// it is not.
				if(_IsUpToDate)
				{
					_lblCardUpToDate.Text				= SR.Communication_Connector_ReadInsurantStatus_CardUpToDate_True;
					_lblCardUpToDate.Appearance.ForeColor=	System.Drawing.Color.Black;
				}
				else
				{
					_lblCardUpToDate.Text				= SR.Communication_Connector_ReadInsurantStatus_CardUpToDate_False;
					_lblCardUpToDate.Appearance.ForeColor=	System.Drawing.Color.Red;
				}
			}

			return success;
		}

		#endregion


		#region Private Methods
		#endregion
		#region Eventhandler
		//Click auf Button
		private void _btReadInsurantStatus_Click(object sender, EventArgs e)
		{
			// The returned flag is ignored, so a failed read here leaves the online fields
			// unchanged without any message from this view.
			this.ReadOnlineStatus();
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call with disposing true releases the designer container. Calls with false go
			// straight to the base class.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base class call runs on both paths, so the base view always gets to release its
			// own resources.
			base.Dispose( disposing );
		}

		#region Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcContractDataView));
			this._gbPatientRootData = new System.Windows.Forms.GroupBox();
			this._lblCardUpToDate = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this._lvCardDataView = new Dorrezo.Evlerio.Client.UI.SortedListView();
			this._chProperty = new System.Windows.Forms.ColumnHeader();
			this._chValue = new System.Windows.Forms.ColumnHeader();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this._tbGender = new System.Windows.Forms.TextBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._ulBirthDate = new Infragistics.Win.Misc.UltraLabel();
			this._dtpBirthDate = new System.Windows.Forms.MaskedTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._btReadInsurantStatus = new System.Windows.Forms.Button();
			this._tbOnlineCardValid = new System.Windows.Forms.MaskedTextBox();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this._tbOnlineInsurantStatus = new System.Windows.Forms.TextBox();
			this._tbOnlineChargable = new System.Windows.Forms.TextBox();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this._gbInsuranceData = new System.Windows.Forms.GroupBox();
			this._tbMembertype = new System.Windows.Forms.TextBox();
			this._tbChargable = new System.Windows.Forms.TextBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this._tbInsuranceName = new System.Windows.Forms.TextBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this._tbInsuranceNumber = new System.Windows.Forms.TextBox();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._tbInsurantNumber = new System.Windows.Forms.TextBox();
			this._tbValidUntil = new System.Windows.Forms.MaskedTextBox();
			this._ulValidUntil = new Infragistics.Win.Misc.UltraLabel();
			this._ulMembership = new Infragistics.Win.Misc.UltraLabel();
			this._gbInsAddress = new System.Windows.Forms.GroupBox();
			this._tbAddress = new System.Windows.Forms.TextBox();
			this._ulAddress = new Infragistics.Win.Misc.UltraLabel();
			this._ulZipCodeCity = new Infragistics.Win.Misc.UltraLabel();
			this._tbTitle = new System.Windows.Forms.TextBox();
			this._tbHouseNumber = new System.Windows.Forms.TextBox();
			this._tbZipCode = new System.Windows.Forms.TextBox();
			this._tbCity = new System.Windows.Forms.TextBox();
			this._ulName = new Infragistics.Win.Misc.UltraLabel();
			this._ulFirstName = new Infragistics.Win.Misc.UltraLabel();
			this._tbName = new System.Windows.Forms.TextBox();
			this._tbFirstName = new System.Windows.Forms.TextBox();
			this._ulTitleAddendum = new Infragistics.Win.Misc.UltraLabel();
			this._tbPatientAddendum = new System.Windows.Forms.TextBox();
			this._gbPatientRootData.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this._gbInsuranceData.SuspendLayout();
			this._gbInsAddress.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbPatientRootData
			// 
			this._gbPatientRootData.Controls.Add(this._lblCardUpToDate);
			this._gbPatientRootData.Controls.Add(this.groupBox3);
			this._gbPatientRootData.Controls.Add(this.groupBox2);
			this._gbPatientRootData.Controls.Add(this.groupBox1);
			this._gbPatientRootData.Controls.Add(this._gbInsuranceData);
			this._gbPatientRootData.Controls.Add(this._gbInsAddress);
			resources.ApplyResources(this._gbPatientRootData, "_gbPatientRootData");
			this._gbPatientRootData.Name = "_gbPatientRootData";
			this._gbPatientRootData.TabStop = false;
			// 
			// _lblCardUpToDate
			// 
			resources.ApplyResources(this._lblCardUpToDate, "_lblCardUpToDate");
			this._lblCardUpToDate.Name = "_lblCardUpToDate";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this._lvCardDataView);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// _lvCardDataView
			// 
			resources.ApplyResources(this._lvCardDataView, "_lvCardDataView");
			this._lvCardDataView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chProperty,
            this._chValue});
			this._lvCardDataView.FullRowSelect = true;
			this._lvCardDataView.GridLines = true;
			this._lvCardDataView.MultiSelect = false;
			this._lvCardDataView.Name = "_lvCardDataView";
			this._lvCardDataView.UseCompatibleStateImageBehavior = false;
			this._lvCardDataView.View = System.Windows.Forms.View.Details;
			// 
			// _chProperty
			// 
			resources.ApplyResources(this._chProperty, "_chProperty");
			// 
			// _chValue
			// 
			resources.ApplyResources(this._chValue, "_chValue");
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this._tbGender);
			this.groupBox2.Controls.Add(this.ultraLabel1);
			this.groupBox2.Controls.Add(this._ulBirthDate);
			this.groupBox2.Controls.Add(this._dtpBirthDate);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// _tbGender
			// 
			resources.ApplyResources(this._tbGender, "_tbGender");
			this._tbGender.Name = "_tbGender";
			this._tbGender.ReadOnly = true;
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// _ulBirthDate
			// 
			resources.ApplyResources(this._ulBirthDate, "_ulBirthDate");
			this._ulBirthDate.Name = "_ulBirthDate";
			// 
			// _dtpBirthDate
			// 
			resources.ApplyResources(this._dtpBirthDate, "_dtpBirthDate");
			this._dtpBirthDate.Name = "_dtpBirthDate";
			this._dtpBirthDate.ReadOnly = true;
			this._dtpBirthDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this._dtpBirthDate.ValidatingType = typeof(System.DateTime);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._btReadInsurantStatus);
			this.groupBox1.Controls.Add(this._tbOnlineCardValid);
			this.groupBox1.Controls.Add(this.ultraLabel7);
			this.groupBox1.Controls.Add(this._tbOnlineInsurantStatus);
			this.groupBox1.Controls.Add(this._tbOnlineChargable);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel8);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// _btReadInsurantStatus
			// 
			resources.ApplyResources(this._btReadInsurantStatus, "_btReadInsurantStatus");
			this._btReadInsurantStatus.Name = "_btReadInsurantStatus";
			this._btReadInsurantStatus.UseVisualStyleBackColor = true;
			this._btReadInsurantStatus.Click += new System.EventHandler(this._btReadInsurantStatus_Click);
			// 
			// _tbOnlineCardValid
			// 
			resources.ApplyResources(this._tbOnlineCardValid, "_tbOnlineCardValid");
			this._tbOnlineCardValid.Name = "_tbOnlineCardValid";
			this._tbOnlineCardValid.ReadOnly = true;
			this._tbOnlineCardValid.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this._tbOnlineCardValid.ValidatingType = typeof(System.DateTime);
			// 
			// ultraLabel7
			// 
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// _tbOnlineInsurantStatus
			// 
			resources.ApplyResources(this._tbOnlineInsurantStatus, "_tbOnlineInsurantStatus");
			this._tbOnlineInsurantStatus.Name = "_tbOnlineInsurantStatus";
			this._tbOnlineInsurantStatus.ReadOnly = true;
			// 
			// _tbOnlineChargable
			// 
			resources.ApplyResources(this._tbOnlineChargable, "_tbOnlineChargable");
			this._tbOnlineChargable.Name = "_tbOnlineChargable";
			this._tbOnlineChargable.ReadOnly = true;
			// 
			// ultraLabel6
			// 
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// ultraLabel8
			// 
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// _gbInsuranceData
			// 
			this._gbInsuranceData.Controls.Add(this._tbMembertype);
			this._gbInsuranceData.Controls.Add(this._tbChargable);
			this._gbInsuranceData.Controls.Add(this.ultraLabel4);
			this._gbInsuranceData.Controls.Add(this._tbInsuranceName);
			this._gbInsuranceData.Controls.Add(this.ultraLabel5);
			this._gbInsuranceData.Controls.Add(this._tbInsuranceNumber);
			this._gbInsuranceData.Controls.Add(this.ultraLabel3);
			this._gbInsuranceData.Controls.Add(this.ultraLabel2);
			this._gbInsuranceData.Controls.Add(this._tbInsurantNumber);
			this._gbInsuranceData.Controls.Add(this._tbValidUntil);
			this._gbInsuranceData.Controls.Add(this._ulValidUntil);
			this._gbInsuranceData.Controls.Add(this._ulMembership);
			resources.ApplyResources(this._gbInsuranceData, "_gbInsuranceData");
			this._gbInsuranceData.Name = "_gbInsuranceData";
			this._gbInsuranceData.TabStop = false;
			// 
			// _tbMembertype
			// 
			resources.ApplyResources(this._tbMembertype, "_tbMembertype");
			this._tbMembertype.Name = "_tbMembertype";
			this._tbMembertype.ReadOnly = true;
			// 
			// _tbChargable
			// 
			resources.ApplyResources(this._tbChargable, "_tbChargable");
			this._tbChargable.Name = "_tbChargable";
			this._tbChargable.ReadOnly = true;
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// _tbInsuranceName
			// 
			resources.ApplyResources(this._tbInsuranceName, "_tbInsuranceName");
			this._tbInsuranceName.Name = "_tbInsuranceName";
			this._tbInsuranceName.ReadOnly = true;
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// _tbInsuranceNumber
			// 
			resources.ApplyResources(this._tbInsuranceNumber, "_tbInsuranceNumber");
			this._tbInsuranceNumber.Name = "_tbInsuranceNumber";
			this._tbInsuranceNumber.ReadOnly = true;
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// _tbInsurantNumber
			// 
			resources.ApplyResources(this._tbInsurantNumber, "_tbInsurantNumber");
			this._tbInsurantNumber.Name = "_tbInsurantNumber";
			this._tbInsurantNumber.ReadOnly = true;
			// 
			// _tbValidUntil
			// 
			resources.ApplyResources(this._tbValidUntil, "_tbValidUntil");
			this._tbValidUntil.Name = "_tbValidUntil";
			this._tbValidUntil.ReadOnly = true;
			this._tbValidUntil.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this._tbValidUntil.ValidatingType = typeof(System.DateTime);
			// 
			// _ulValidUntil
			// 
			resources.ApplyResources(this._ulValidUntil, "_ulValidUntil");
			this._ulValidUntil.Name = "_ulValidUntil";
			// 
			// _ulMembership
			// 
			resources.ApplyResources(this._ulMembership, "_ulMembership");
			this._ulMembership.Name = "_ulMembership";
			// 
			// _gbInsAddress
			// 
			this._gbInsAddress.Controls.Add(this._tbAddress);
			this._gbInsAddress.Controls.Add(this._ulAddress);
			this._gbInsAddress.Controls.Add(this._ulZipCodeCity);
			this._gbInsAddress.Controls.Add(this._tbTitle);
			this._gbInsAddress.Controls.Add(this._tbHouseNumber);
			this._gbInsAddress.Controls.Add(this._tbZipCode);
			this._gbInsAddress.Controls.Add(this._tbCity);
			this._gbInsAddress.Controls.Add(this._ulName);
			this._gbInsAddress.Controls.Add(this._ulFirstName);
			this._gbInsAddress.Controls.Add(this._tbName);
			this._gbInsAddress.Controls.Add(this._tbFirstName);
			this._gbInsAddress.Controls.Add(this._ulTitleAddendum);
			this._gbInsAddress.Controls.Add(this._tbPatientAddendum);
			resources.ApplyResources(this._gbInsAddress, "_gbInsAddress");
			this._gbInsAddress.Name = "_gbInsAddress";
			this._gbInsAddress.TabStop = false;
			// 
			// _tbAddress
			// 
			resources.ApplyResources(this._tbAddress, "_tbAddress");
			this._tbAddress.Name = "_tbAddress";
			this._tbAddress.ReadOnly = true;
			// 
			// _ulAddress
			// 
			resources.ApplyResources(this._ulAddress, "_ulAddress");
			this._ulAddress.Name = "_ulAddress";
			// 
			// _ulZipCodeCity
			// 
			resources.ApplyResources(this._ulZipCodeCity, "_ulZipCodeCity");
			this._ulZipCodeCity.Name = "_ulZipCodeCity";
			// 
			// _tbTitle
			// 
			resources.ApplyResources(this._tbTitle, "_tbTitle");
			this._tbTitle.Name = "_tbTitle";
			this._tbTitle.ReadOnly = true;
			// 
			// _tbHouseNumber
			// 
			resources.ApplyResources(this._tbHouseNumber, "_tbHouseNumber");
			this._tbHouseNumber.Name = "_tbHouseNumber";
			this._tbHouseNumber.ReadOnly = true;
			// 
			// _tbZipCode
			// 
			resources.ApplyResources(this._tbZipCode, "_tbZipCode");
			this._tbZipCode.Name = "_tbZipCode";
			this._tbZipCode.ReadOnly = true;
			// 
			// _tbCity
			// 
			resources.ApplyResources(this._tbCity, "_tbCity");
			this._tbCity.Name = "_tbCity";
			this._tbCity.ReadOnly = true;
			// 
			// _ulName
			// 
			resources.ApplyResources(this._ulName, "_ulName");
			this._ulName.Name = "_ulName";
			// 
			// _ulFirstName
			// 
			resources.ApplyResources(this._ulFirstName, "_ulFirstName");
			this._ulFirstName.Name = "_ulFirstName";
			// 
			// _tbName
			// 
			resources.ApplyResources(this._tbName, "_tbName");
			this._tbName.Name = "_tbName";
			this._tbName.ReadOnly = true;
			// 
			// _tbFirstName
			// 
			resources.ApplyResources(this._tbFirstName, "_tbFirstName");
			this._tbFirstName.Name = "_tbFirstName";
			this._tbFirstName.ReadOnly = true;
			// 
			// _ulTitleAddendum
			// 
			resources.ApplyResources(this._ulTitleAddendum, "_ulTitleAddendum");
			this._ulTitleAddendum.Name = "_ulTitleAddendum";
			// 
			// _tbPatientAddendum
			// 
			resources.ApplyResources(this._tbPatientAddendum, "_tbPatientAddendum");
			this._tbPatientAddendum.Name = "_tbPatientAddendum";
			this._tbPatientAddendum.ReadOnly = true;
			// 
			// EhcContractDataView
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._gbPatientRootData);
			this.Name = "EhcContractDataView";
			this._gbPatientRootData.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this._gbInsuranceData.ResumeLayout(false);
			this._gbInsuranceData.PerformLayout();
			this._gbInsAddress.ResumeLayout(false);
			this._gbInsAddress.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
