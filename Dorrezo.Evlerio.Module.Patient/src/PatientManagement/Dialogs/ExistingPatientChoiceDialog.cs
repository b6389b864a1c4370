/*
 * Shows a modal choice between a patient being entered and existing matches, listed either as KVK
 * records or as stored Patient objects, so the user can pick a match, create a new patient, show
 * the match or read a KVK. A list constructor stores one source list and the entered patient.
 * InitControls then disables the action buttons and loads the status icons, and InitData fills the
 * result list and the labels for the entered patient. Selecting a row copies the match into a
 * second set of labels, and ConflictVisualizationDataCollection paints every differing pair red.
 * The buttons only set flags and DialogResult; OnClosing asks for confirmation on birth date or
 * gender mismatches and writes SelectedPatientID, which callers read together with CreateNew,
 * ShowPatient and ReadKvk.
 */
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Common;
    using Dorrezo.Common.Util;

    /// <summary>
    /// Callers build it with one of the list constructors; the parameterless constructor on its own
    /// only lays out the controls and wires the comparison pairs, and it leaves the result list
    /// empty.
    /// </summary>
    public class ExistingPatientChoiceDialog : Form
    {
        Button _btnUpdate;
        Button _btnCancel;
        GroupBox _gbFound;
        GroupBox _gbDetails;
        GroupBox groupBox1;
        Panel panel1;
        Label _lbCity;

        Label _lbCityL;
        Label _lbTelephone;
        Label _lbTelephoneL;
        Label _lbBirthDate;
        Label _lbZipCodeL;
        Label _lbZipCode;
        Label _lbAddressL;
        Label _lbAddress;
        Label _lbBirthDateL;
        Label _lbFirstName;
        Label _lbFirstNameL;
        Label _lbName;
        Label _lbNameL;
        Label _lbStatus;
        Label _lbStatusL;
        Label _lbAdd;
        Label _lbAddL;
        Label _lbMembership;
        Label _lbInsNoL;
        Label _lbInsNo;
        Label _lbInsL;
        Label _lbIns;
        Label _lbMembershipL;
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
        Button _btnKvk;
        ToolTip toolTip1;
        private IContainer components;
        Label _lbSelPatientNr;
        Label _lbSelPatientIdL;
        Label _lbSelectionInfo;
        Button _btnCreateNew;
        SortedListView _lvSearchResult;
        ColumnHeader _chName;
        ColumnHeader _chBirthDate;
        ColumnHeader _chAddress;
        ColumnHeader _chZipCode;
        ColumnHeader _chCity;
        Button _btnShow;
        Label _lbSelCostCenter;
        Label _lbSelCostCenterL;
        Label _lbCostCenter;
        Label _lbCostCenterL;
        Label _lbSelIkL;
        Label _lbSelIk;
        Label _lbIkL;
        Label _lbIk;
        ImageList _ilPatientStatus;

        /// <summary>
        /// Kept only for the SearchResult property and the DataSet constructor; InitData builds
        /// rows from _KvkList or _PatientList alone.
        /// </summary>
        DataSet _SearchResult;
        /// <summary>
        /// Each list constructor sets just one of _KvkList and _PatientList. The other stays null,
        /// and that decides which branch InitData, the selection handler and OnClosing take.
        /// </summary>
        ICollection<KVK> _KvkList;
        ICollection<Dorrezo.Evlerio.Beo.PatientManagement.Patient> _PatientList;
        /// <summary>
        /// The patient being entered. When null, its labels keep their designer text and OnClosing
        /// skips the birth date and gender check.
        /// </summary>
        Dorrezo.Evlerio.Beo.PatientManagement.Patient _NewPatient;
        /// <summary>
        /// Set only by the KVK button and never reset in this class.
        /// </summary>
        bool _ReadKvk;
        /// <summary>
        /// The create and show buttons set these two flags as opposites. When either is true,
        /// OnClosing skips the mismatch prompt.
        /// </summary>
        bool _CreateNew;
        bool _ShowPatient;
        /// <summary>
        /// Pairs of entered and found labels, built once in the default constructor, which every
        /// list constructor reaches by chaining.
        /// </summary>
        ConflictVisualizationDataCollection _ConflictVisualizationData;

        /// <summary>
        /// Keys under which BuildImageList stores the status icons and GetPriorityImageIndex looks
        /// them up again.
        /// </summary>
        static string _ImageKeyVIP = "VIP";
        static string _ImageKeyPrivatePatient = "PrivatePatient";
        static string _ImageKeyIVPatient = "IVPatient";
        static string _ImageKeyIVPPatient = "IVPPatient";
        static string _ImageKeyFAPatient = "FAPatient";

        /// <summary>
        /// Initialisiert die Komponenten des Dialoges
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistingPatientChoiceDialog));
            this._lbSelectionInfo = new System.Windows.Forms.Label();
            this._btnCreateNew = new System.Windows.Forms.Button();
            this._btnShow = new System.Windows.Forms.Button();
            this._btnUpdate = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._gbFound = new System.Windows.Forms.GroupBox();
            this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._lbIk = new System.Windows.Forms.Label();
            this._lbIkL = new System.Windows.Forms.Label();
            this._lbCostCenter = new System.Windows.Forms.Label();
            this._lbCostCenterL = new System.Windows.Forms.Label();
            this._lbStatus = new System.Windows.Forms.Label();
            this._lbStatusL = new System.Windows.Forms.Label();
            this._lbAdd = new System.Windows.Forms.Label();
            this._lbAddL = new System.Windows.Forms.Label();
            this._lbMembership = new System.Windows.Forms.Label();
            this._lbInsNoL = new System.Windows.Forms.Label();
            this._lbInsNo = new System.Windows.Forms.Label();
            this._lbInsL = new System.Windows.Forms.Label();
            this._lbIns = new System.Windows.Forms.Label();
            this._lbMembershipL = new System.Windows.Forms.Label();
            this._lbCity = new System.Windows.Forms.Label();
            this._lbCityL = new System.Windows.Forms.Label();
            this._lbTelephone = new System.Windows.Forms.Label();
            this._lbTelephoneL = new System.Windows.Forms.Label();
            this._lbBirthDate = new System.Windows.Forms.Label();
            this._lbZipCodeL = new System.Windows.Forms.Label();
            this._lbZipCode = new System.Windows.Forms.Label();
            this._lbAddressL = new System.Windows.Forms.Label();
            this._lbAddress = new System.Windows.Forms.Label();
            this._lbBirthDateL = new System.Windows.Forms.Label();
            this._lbFirstName = new System.Windows.Forms.Label();
            this._lbFirstNameL = new System.Windows.Forms.Label();
            this._lbName = new System.Windows.Forms.Label();
            this._lbNameL = new System.Windows.Forms.Label();
            this._btnKvk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ilPatientStatus = new System.Windows.Forms.ImageList(this.components);
            this._gbFound.SuspendLayout();
            this._gbDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this._lbSelectionInfo, "_lbSelectionInfo");
            this._lbSelectionInfo.Name = "_lbSelectionInfo";
            resources.ApplyResources(this._btnCreateNew, "_btnCreateNew");
            this._btnCreateNew.Name = "_btnCreateNew";
            this.toolTip1.SetToolTip(this._btnCreateNew, resources.GetString("_btnCreateNew.ToolTip"));
            this._btnCreateNew.UseVisualStyleBackColor = true;
            this._btnCreateNew.Click += new System.EventHandler(this._btnCreateNew_Click);
            resources.ApplyResources(this._btnShow, "_btnShow");
            this._btnShow.Name = "_btnShow";
            this.toolTip1.SetToolTip(this._btnShow, resources.GetString("_btnShow.ToolTip"));
            this._btnShow.UseVisualStyleBackColor = true;
            this._btnShow.Click += new System.EventHandler(this._btnShow_Click);
            resources.ApplyResources(this._btnUpdate, "_btnUpdate");
            this._btnUpdate.Name = "_btnUpdate";
            this.toolTip1.SetToolTip(this._btnUpdate, resources.GetString("_btnUpdate.ToolTip"));
            this._btnUpdate.UseVisualStyleBackColor = true;
            this._btnUpdate.Click += new System.EventHandler(this._btnUpdate_Click);
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this.toolTip1.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            resources.ApplyResources(this._gbFound, "_gbFound");
            this._gbFound.Controls.Add(this._lvSearchResult);
            this._gbFound.Name = "_gbFound";
            this._gbFound.TabStop = false;
            this._lvSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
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
            resources.ApplyResources(this._chName, "_chName");
            resources.ApplyResources(this._chBirthDate, "_chBirthDate");
            resources.ApplyResources(this._chAddress, "_chAddress");
            resources.ApplyResources(this._chZipCode, "_chZipCode");
            resources.ApplyResources(this._chCity, "_chCity");
            resources.ApplyResources(this._gbDetails, "_gbDetails");
            this._gbDetails.Controls.Add(this.panel1);
            this._gbDetails.Name = "_gbDetails";
            this._gbDetails.TabStop = false;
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
            this._lbSelIk.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelIk, "_lbSelIk");
            this._lbSelIk.Name = "_lbSelIk";
            resources.ApplyResources(this._lbSelIkL, "_lbSelIkL");
            this._lbSelIkL.Name = "_lbSelIkL";
            this._lbSelCostCenter.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelCostCenter, "_lbSelCostCenter");
            this._lbSelCostCenter.Name = "_lbSelCostCenter";
            resources.ApplyResources(this._lbSelCostCenterL, "_lbSelCostCenterL");
            this._lbSelCostCenterL.Name = "_lbSelCostCenterL";
            this._lbSelPatientNr.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelPatientNr, "_lbSelPatientNr");
            this._lbSelPatientNr.Name = "_lbSelPatientNr";
            resources.ApplyResources(this._lbSelPatientIdL, "_lbSelPatientIdL");
            this._lbSelPatientIdL.Name = "_lbSelPatientIdL";
            this._lbSelPatientSince.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelPatientSince, "_lbSelPatientSince");
            this._lbSelPatientSince.Name = "_lbSelPatientSince";
            resources.ApplyResources(this._lbSelPatientSinceL, "_lbSelPatientSinceL");
            this._lbSelPatientSinceL.Name = "_lbSelPatientSinceL";
            this._lbSelStatus.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelStatus, "_lbSelStatus");
            this._lbSelStatus.Name = "_lbSelStatus";
            resources.ApplyResources(this._lbSelStatusL, "_lbSelStatusL");
            this._lbSelStatusL.Name = "_lbSelStatusL";
            this._lbSelAdd.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelAdd, "_lbSelAdd");
            this._lbSelAdd.Name = "_lbSelAdd";
            resources.ApplyResources(this._lbSelAddL, "_lbSelAddL");
            this._lbSelAddL.Name = "_lbSelAddL";
            this._lbSelMembership.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelMembership, "_lbSelMembership");
            this._lbSelMembership.Name = "_lbSelMembership";
            resources.ApplyResources(this._lbSelInsNoL, "_lbSelInsNoL");
            this._lbSelInsNoL.Name = "_lbSelInsNoL";
            this._lbSelInsNo.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelInsNo, "_lbSelInsNo");
            this._lbSelInsNo.Name = "_lbSelInsNo";
            resources.ApplyResources(this._lbSelInsL, "_lbSelInsL");
            this._lbSelInsL.Name = "_lbSelInsL";
            this._lbSelIns.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelIns, "_lbSelIns");
            this._lbSelIns.Name = "_lbSelIns";
            resources.ApplyResources(this._lbSelMembershipL, "_lbSelMembershipL");
            this._lbSelMembershipL.Name = "_lbSelMembershipL";
            this._lbSelCity.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelCity, "_lbSelCity");
            this._lbSelCity.Name = "_lbSelCity";
            resources.ApplyResources(this._lbSelCityL, "_lbSelCityL");
            this._lbSelCityL.Name = "_lbSelCityL";
            this._lbSelTelephone.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelTelephone, "_lbSelTelephone");
            this._lbSelTelephone.Name = "_lbSelTelephone";
            resources.ApplyResources(this._lbSelTelephoneL, "_lbSelTelephoneL");
            this._lbSelTelephoneL.Name = "_lbSelTelephoneL";
            this._lbSelBirthDate.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelBirthDate, "_lbSelBirthDate");
            this._lbSelBirthDate.Name = "_lbSelBirthDate";
            resources.ApplyResources(this._lbSelZipCodeL, "_lbSelZipCodeL");
            this._lbSelZipCodeL.Name = "_lbSelZipCodeL";
            this._lbSelZipCode.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelZipCode, "_lbSelZipCode");
            this._lbSelZipCode.Name = "_lbSelZipCode";
            resources.ApplyResources(this._lbSelAddressL, "_lbSelAddressL");
            this._lbSelAddressL.Name = "_lbSelAddressL";
            this._lbSelAddress.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelAddress, "_lbSelAddress");
            this._lbSelAddress.Name = "_lbSelAddress";
            resources.ApplyResources(this._lbSelBirthDateL, "_lbSelBirthDateL");
            this._lbSelBirthDateL.Name = "_lbSelBirthDateL";
            this._lbSelFirstName.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelFirstName, "_lbSelFirstName");
            this._lbSelFirstName.Name = "_lbSelFirstName";
            resources.ApplyResources(this._lbSelFirstNameL, "_lbSelFirstNameL");
            this._lbSelFirstNameL.Name = "_lbSelFirstNameL";
            this._lbSelName.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelName, "_lbSelName");
            this._lbSelName.Name = "_lbSelName";
            resources.ApplyResources(this._lbSelNameL, "_lbSelNameL");
            this._lbSelNameL.Name = "_lbSelNameL";
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._lbIk);
            this.groupBox1.Controls.Add(this._lbIkL);
            this.groupBox1.Controls.Add(this._lbCostCenter);
            this.groupBox1.Controls.Add(this._lbCostCenterL);
            this.groupBox1.Controls.Add(this._lbStatus);
            this.groupBox1.Controls.Add(this._lbStatusL);
            this.groupBox1.Controls.Add(this._lbAdd);
            this.groupBox1.Controls.Add(this._lbAddL);
            this.groupBox1.Controls.Add(this._lbMembership);
            this.groupBox1.Controls.Add(this._lbInsNoL);
            this.groupBox1.Controls.Add(this._lbInsNo);
            this.groupBox1.Controls.Add(this._lbInsL);
            this.groupBox1.Controls.Add(this._lbIns);
            this.groupBox1.Controls.Add(this._lbMembershipL);
            this.groupBox1.Controls.Add(this._lbCity);
            this.groupBox1.Controls.Add(this._lbCityL);
            this.groupBox1.Controls.Add(this._lbTelephone);
            this.groupBox1.Controls.Add(this._lbTelephoneL);
            this.groupBox1.Controls.Add(this._lbBirthDate);
            this.groupBox1.Controls.Add(this._lbZipCodeL);
            this.groupBox1.Controls.Add(this._lbZipCode);
            this.groupBox1.Controls.Add(this._lbAddressL);
            this.groupBox1.Controls.Add(this._lbAddress);
            this.groupBox1.Controls.Add(this._lbBirthDateL);
            this.groupBox1.Controls.Add(this._lbFirstName);
            this.groupBox1.Controls.Add(this._lbFirstNameL);
            this.groupBox1.Controls.Add(this._lbName);
            this.groupBox1.Controls.Add(this._lbNameL);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this._lbIk.AutoEllipsis = true;
            resources.ApplyResources(this._lbIk, "_lbIk");
            this._lbIk.Name = "_lbIk";
            resources.ApplyResources(this._lbIkL, "_lbIkL");
            this._lbIkL.Name = "_lbIkL";
            this._lbCostCenter.AutoEllipsis = true;
            resources.ApplyResources(this._lbCostCenter, "_lbCostCenter");
            this._lbCostCenter.Name = "_lbCostCenter";
            resources.ApplyResources(this._lbCostCenterL, "_lbCostCenterL");
            this._lbCostCenterL.Name = "_lbCostCenterL";
            this._lbStatus.AutoEllipsis = true;
            resources.ApplyResources(this._lbStatus, "_lbStatus");
            this._lbStatus.Name = "_lbStatus";
            resources.ApplyResources(this._lbStatusL, "_lbStatusL");
            this._lbStatusL.Name = "_lbStatusL";
            this._lbAdd.AutoEllipsis = true;
            resources.ApplyResources(this._lbAdd, "_lbAdd");
            this._lbAdd.Name = "_lbAdd";
            resources.ApplyResources(this._lbAddL, "_lbAddL");
            this._lbAddL.Name = "_lbAddL";
            this._lbMembership.AutoEllipsis = true;
            resources.ApplyResources(this._lbMembership, "_lbMembership");
            this._lbMembership.Name = "_lbMembership";
            resources.ApplyResources(this._lbInsNoL, "_lbInsNoL");
            this._lbInsNoL.Name = "_lbInsNoL";
            this._lbInsNo.AutoEllipsis = true;
            resources.ApplyResources(this._lbInsNo, "_lbInsNo");
            this._lbInsNo.Name = "_lbInsNo";
            resources.ApplyResources(this._lbInsL, "_lbInsL");
            this._lbInsL.Name = "_lbInsL";
            this._lbIns.AutoEllipsis = true;
            resources.ApplyResources(this._lbIns, "_lbIns");
            this._lbIns.Name = "_lbIns";
            resources.ApplyResources(this._lbMembershipL, "_lbMembershipL");
            this._lbMembershipL.Name = "_lbMembershipL";
            this._lbCity.AutoEllipsis = true;
            resources.ApplyResources(this._lbCity, "_lbCity");
            this._lbCity.Name = "_lbCity";
            resources.ApplyResources(this._lbCityL, "_lbCityL");
            this._lbCityL.Name = "_lbCityL";
            this._lbTelephone.AutoEllipsis = true;
            resources.ApplyResources(this._lbTelephone, "_lbTelephone");
            this._lbTelephone.Name = "_lbTelephone";
            resources.ApplyResources(this._lbTelephoneL, "_lbTelephoneL");
            this._lbTelephoneL.Name = "_lbTelephoneL";
            this._lbBirthDate.AutoEllipsis = true;
            resources.ApplyResources(this._lbBirthDate, "_lbBirthDate");
            this._lbBirthDate.Name = "_lbBirthDate";
            resources.ApplyResources(this._lbZipCodeL, "_lbZipCodeL");
            this._lbZipCodeL.Name = "_lbZipCodeL";
            this._lbZipCode.AutoEllipsis = true;
            resources.ApplyResources(this._lbZipCode, "_lbZipCode");
            this._lbZipCode.Name = "_lbZipCode";
            resources.ApplyResources(this._lbAddressL, "_lbAddressL");
            this._lbAddressL.Name = "_lbAddressL";
            this._lbAddress.AutoEllipsis = true;
            resources.ApplyResources(this._lbAddress, "_lbAddress");
            this._lbAddress.Name = "_lbAddress";
            resources.ApplyResources(this._lbBirthDateL, "_lbBirthDateL");
            this._lbBirthDateL.Name = "_lbBirthDateL";
            this._lbFirstName.AutoEllipsis = true;
            resources.ApplyResources(this._lbFirstName, "_lbFirstName");
            this._lbFirstName.Name = "_lbFirstName";
            resources.ApplyResources(this._lbFirstNameL, "_lbFirstNameL");
            this._lbFirstNameL.Name = "_lbFirstNameL";
            this._lbName.AutoEllipsis = true;
            resources.ApplyResources(this._lbName, "_lbName");
            this._lbName.Name = "_lbName";
            resources.ApplyResources(this._lbNameL, "_lbNameL");
            this._lbNameL.Name = "_lbNameL";
            resources.ApplyResources(this._btnKvk, "_btnKvk");
            this._btnKvk.Name = "_btnKvk";
            this.toolTip1.SetToolTip(this._btnKvk, resources.GetString("_btnKvk.ToolTip"));
            this._btnKvk.UseVisualStyleBackColor = true;
            this._btnKvk.Click += new System.EventHandler(this._btnKvk_Click);
            this._ilPatientStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this._ilPatientStatus, "_ilPatientStatus");
            this._ilPatientStatus.TransparentColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._btnKvk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._gbDetails);
            this.Controls.Add(this._gbFound);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnUpdate);
            this.Controls.Add(this._btnShow);
			this.Controls.Add(this._btnCreateNew);
            this.Controls.Add(this._lbSelectionInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExistingPatientChoiceDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this._gbFound.ResumeLayout(false);
            this._gbDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

		#region Member

        /// <summary>
        /// Gets und Sets the Search Result
        /// </summary>
        public DataSet SearchResult
        {
            // InitData never reads this value, so setting it does not change the rows.
            get { return _SearchResult; }
            set { _SearchResult = value; }
        }

        /// <summary>
        /// Gets und Sets the SelectedPatientID
        /// </summary>
        public long SelectedPatientID
        {
            // Stays at -1 unless OnClosing accepts a selected row on an OK result or a caller sets
            // it, so -1 means no existing patient was chosen.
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
        /// Gibt an, ob der Button "Kassenwechsel" gedrückt wurde
        /// </summary>
        public bool ReadKvk
        {
            // True after the KVK button closed with OK. That close still runs the birth date and
            // gender check in OnClosing, because the button leaves CreateNew and ShowPatient
            // untouched.
            get { return _ReadKvk; }
        }

        /// <summary>
        /// Gibt an, ob das Ereignis zum Anlegen eines neuen Patienten ausgelöst wurde
        /// </summary>
        public bool CreateNew
        {
            // When true, OnClosing skips the mismatch confirmation but still records the selected
            // row's ID if a row is selected.
            get 
            { 
                return _CreateNew; 
            }
            set 
            { 
                _CreateNew = value; 
            }
        }

        /// <summary>
        /// Gibt das Ereignis an, ob der selektierte Patient sofort verwendet werden soll
        /// </summary>
        public bool ShowPatient
        {
            // Has the same effect on OnClosing as CreateNew.
            get { return _ShowPatient; }
            set { _ShowPatient = value; }
        }

        /// <summary>
        /// Gibt an, ob der Anzeigen-Button ausgeblendet ist
        /// </summary>
        public bool HideShowButton
        {
            // Control.Visible reads false while the form itself is not shown, so this getter
            // reports true before the dialog opens even if the button was never hidden.
            get { return !(_btnShow.Visible); }
            set { _btnShow.Visible = !value; }
        }

        /// <summary>
        /// Gibt an, ob der Anlegen-Button ausgeblendet ist
        /// </summary>
        public bool HideCreateButton
        {
            get { return !(_btnCreateNew.Visible); }
            // Same inverted mapping as HideShowButton, here onto _btnCreateNew.Visible.
            set { _btnCreateNew.Visible = !value; }
        }

        /// <summary>
        /// Gibt an, ob der KVK-Lesen-Button ausgeblendet ist
        /// </summary>
        public bool HideKvkButton
        {
            get { return !(_btnKvk.Visible); }
            // Same inverted mapping, here onto _btnKvk.Visible.
            set { _btnKvk.Visible = !value; }
        }

		#endregion

		#region ctor

        /// <summary>
        /// Chains to the patient constructor, which first runs the default constructor, so the
        /// controls and comparison pairs exist before InitControls and InitData run. Neither list
        /// is set here, so the result list stays empty and only the entered-patient labels are
        /// filled.
        /// </summary>
        public ExistingPatientChoiceDialog(DataSet set, Patient newPatient)
            :this(newPatient)
        {
            _SearchResult = set;

            InitControls();

            InitData();
        }

        /// <summary>
        /// Rows carry KVK objects, and OnClosing takes the ID from the chosen KVK's PatientID.
        /// </summary>
        public ExistingPatientChoiceDialog(ICollection<KVK> kvkList, Patient newPatient)
            : this(newPatient)
        {
            _KvkList = kvkList;

            InitControls();

            InitData();
        }

        /// <summary>
        /// Rows carry Patient objects. InitData may load missing KVKs and participations onto these
        /// same objects.
        /// </summary>
        public ExistingPatientChoiceDialog(ICollection<Dorrezo.Evlerio.Beo.PatientManagement.Patient> patientList, Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient)
            : this(newPatient)
        {
            _PatientList = patientList;

            InitControls();

            InitData();
        }

        /// <summary>
        /// Builds the controls and the comparison pairs but no list content; InitControls and
        /// InitData run only from the list constructors.
        /// </summary>
        public ExistingPatientChoiceDialog()
        {
            InitializeComponent();

            _ConflictVisualizationData = new ConflictVisualizationDataCollection(12);
            // The first three pairs pass the selected-row labels first and the rest pass the
            // entered-patient labels first. The check is a symmetric text comparison and both
            // sides get the same colour, so the order does not change the outcome.
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelName, _lbSelNameL, _lbName, _lbNameL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelFirstName, _lbSelFirstNameL, _lbFirstName, _lbFirstNameL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelBirthDate, _lbSelBirthDateL, _lbBirthDate, _lbBirthDateL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAddress, _lbAddressL, _lbSelAddress, _lbSelAddressL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbZipCode, _lbZipCodeL, _lbSelZipCode, _lbSelZipCodeL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbCity, _lbCityL, _lbSelCity, _lbSelCityL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbTelephone, _lbTelephoneL, _lbSelTelephone, _lbSelTelephoneL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbMembership, _lbMembershipL, _lbSelMembership, _lbSelMembershipL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIns, _lbInsL, _lbSelIns, _lbSelInsL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbInsNo, _lbInsNoL, _lbSelInsNo, _lbSelInsNoL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbStatus, _lbStatusL, _lbSelStatus, _lbSelStatusL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAdd, _lbAddL, _lbSelAdd, _lbSelAddL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbCostCenter, _lbCostCenterL, _lbSelCostCenter, _lbSelCostCenterL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIk, _lbIkL, _lbSelIk, _lbSelIkL));
            // If the service is missing, rows keep showing the internal patient number.
            IUserManagementService us = ServiceManager.GetService<IUserManagementService>();
            _ShowPEDVNumber = false;

            // Only the current user's PedvNummer search flag switches the rows to the external
            // key.
            if (us != null && us.GetPatientSearchFlagByUser(World.Instance.CurrentUser) == PatientSearchFlag.PedvNummer)
                _ShowPEDVNumber = true;
        }

        public ExistingPatientChoiceDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient)
            : this()
        {
            // Stored before the list constructor's body runs InitData, which needs it for the
            // labels and later for the closing check.
            _NewPatient = newPatient;
        }

		#endregion

        /// <summary>
        /// Initialisiert eine ImageList mit den Icons die die Prioritätsklassen der Versicherten/Patienten darstellen
        /// </summary>
        void BuildImageList()
        {
            // The VIP and private icons are added on every build, whatever the licence.
            _ilPatientStatus.Images.Add(_ImageKeyVIP, IR.VIP_Partient_16x16);
            _ilPatientStatus.Images.Add(_ImageKeyPrivatePatient, IR.privatpatient_16x16);

            // The IV licence takes precedence. When it is present the FA icon is never added, so
            // IndexOfKey returns -1 for the FA key.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.IvPatient))
            {
                _ilPatientStatus.Images.Add(_ImageKeyIVPatient, IR.ha_patient_16x16);
                _ilPatientStatus.Images.Add(_ImageKeyIVPPatient, IR.ha_patient_16x16_Vertreter);
            }
            else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FaPatient))
            {
                _ilPatientStatus.Images.Add(_ImageKeyFAPatient, IR.fa_patient_16x16);
            }
        }

        /// <summary>
        /// Ermittelt den Index des Icons der den Prioritätstatus des Patienten symbolisiert
        /// </summary>
        /// <param name="patient">Patienten in dem oder in dessen Versicherungen die Teilnahmestatus enthalten sind</param>
        /// <returns>Index des zuständigen Icons, -1 wenn keines zutrifft</returns>
        int GetPriorityImageIndex(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // The order of checks sets the precedence: proxy IV participation, any IV
            // participation, FA participation, VIP, private, then -1. Example: on an IV-licensed
            // client, a VIP patient with active participations gets the IV icon, not the VIP one.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.IvPatient))
            {
                // A null result from GetActiveParticipations falls through to the later checks. A
                // non-null list without a proxy entry, even an empty one, still yields the plain
                // IV icon.
                if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null && patient.GetActiveParticipations(patient.CostCenterId).Exists(p => p.IsParticipationByProxy))
                    return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPPatient);
                else if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null)
                    return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPatient);
            }
            // Under the IV licence this condition cannot hold here, because the same participation
            // test has already returned above. It only decides the icon on FA-only clients.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FaPatient) && patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyFAPatient);
            }
            else if (patient.VIP)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyVIP);
            }
            else if (patient.IsPrivatePatient)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyPrivatePatient);
            }
            // -1 leaves the row without an icon.
            return -1;
        }

        /// <summary>
        /// Initialisiert die Control-Eigenschaften
        /// </summary>
        void InitControls()
        {
            Icon = AppRuntime.ApplicationIcon;
            // Every action needs a selected row; _lvSearchResult_SelectedIndexChanged enables the
            // buttons again once one exists.
            const bool controlsActivated = false;
            _btnKvk.Enabled = controlsActivated;
            _btnShow.Enabled = controlsActivated;
            _btnUpdate.Enabled = controlsActivated;

            // Skipped in design mode, so the feature provider and the icon resources are only used
            // at run time.
            if (!this.DesignMode)
            {
                BuildImageList();
                _lvSearchResult.SmallImageList = _ilPatientStatus;
            }
        }

        /// <summary>
        /// Initialisiert die Liste der gefundenen KVK(s) bzw. Patienten
        /// </summary>
        void InitData()
        {
            // Clears existing rows so that a repeated call rebuilds the list instead of appending
            // to it.
            _lvSearchResult.Items.Clear();

            IUserManagementService us = ServiceManager.GetService<IUserManagementService>();

            // The KVK list wins if both lists were set, though each list constructor sets only one
            // of them.
            if (_KvkList != null)
            {
                foreach (KVK kvkData in _KvkList)
                {
                    String[] subItems = new String[5];
                    // The name column reads "Name, FirstName", and the Tag keeps the KVK for the
                    // selection handler and OnClosing.
                    subItems[0] = kvkData.Name + ", " + kvkData.FirstName;
                    // A missing birth date shows the unknown placeholder instead of an empty cell.
                    subItems[1] = !String.IsNullOrEmpty(kvkData.DateOfBirth) ? ConvertUtil.FormatDateWithDots(kvkData.DateOfBirth) : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    subItems[2] = kvkData.Street;
                    subItems[3] = kvkData.ZipCode;
                    subItems[4] = kvkData.City;


                    ListViewItem newItem = new ListViewItem(subItems);
                    newItem.Tag = kvkData;

                    _lvSearchResult.Items.Add(newItem);
                }
            }
            else if (_PatientList != null)
            {
                IContractManagementService cms = ServiceManager.GetService<IContractManagementService>();
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.Patient patient in _PatientList)
                {
                    // Writes KVK data onto the passed-in patient objects themselves. It loads
                    // every KVK from the service only when none are attached yet, then lets GetKvk
                    // pick one.
                    if (patient.KVK == null)
                    {
                        using (PatientManagementService pms = new PatientManagementService())
                        {
                            if (patient.KVKs == null || patient.KVKs.Length == 0) patient.KVKs = pms.GetAllKvkByPatientID(patient.PatientID, true, AppRuntime.MainWindow).ToArray();
                            patient.KVK = patient.GetKvk();
                        }
                    }
                    // Participations are loaded only when empty, for the patient's own cost
                    // center, so that GetPriorityImageIndex can read them.
                    if (patient.Participations == null || patient.Participations.Count == 0) patient.Participations = cms.GetCurrentPatientParticipations(patient, patient.CostCenterId);

                    String[] subItems = new String[6];
                    string displayPatientNumber = patient.PatientNumber.ToString();
                    // The default external key replaces the number only when the user flag is on
                    // and the key is non-empty. Example: patient number 123 with an empty key
                    // still shows "(123)".
                    if (_ShowPEDVNumber && patient.ExternalPatientKeys.HasPatientKeys)
                    {
                        ExternalPatientKey pedv = patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                        if ((pedv != null) && (!pedv.IsEmpty))
                        {
                            displayPatientNumber = pedv.ExternalPatientKeyValue;
                        }
                    }

                    subItems[0] = patient.Name + ", " + patient.FirstName + " (" + displayPatientNumber + ")";
                    subItems[1] = !String.IsNullOrEmpty(patient.BirthDate) ? ConvertUtil.FormatDateWithDots(patient.BirthDate) : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    subItems[2] = patient.Street;
                    subItems[3] = patient.ZipCode;
                    subItems[4] = patient.City;
                    subItems[5] = patient.Tag;
                    
                    ListViewItem newItem = new ListViewItem(subItems);
                    newItem.Tag = patient;
                    newItem.ImageIndex = GetPriorityImageIndex(patient);
                    // Black, and any colour whose ARGB value is 0 such as Color.Empty, leave the
                    // default background. Any other colour is applied to the row and to each
                    // subitem.
                    if (patient.Color != System.Drawing.Color.Black)
                    {
                        if (patient.Color.ToArgb() != 0)
                        {
                            newItem.BackColor = patient.Color;

                            foreach (ListViewItem.ListViewSubItem item in newItem.SubItems)
                                item.BackColor = patient.Color;
                        }
                    }
                    _lvSearchResult.Items.Add(newItem);
                }
            }


            // Runs after all rows exist, so each column is sized to its longest entry.
            for (int i = 0; i < _lvSearchResult.Columns.Count; i++)
            {
                _lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // Without _NewPatient these labels keep their designer text.
            if (_NewPatient != null)
            {
                _lbName.Text = !String.IsNullOrEmpty(_NewPatient.Name) ? _NewPatient.Name : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbFirstName.Text = !String.IsNullOrEmpty(_NewPatient.FirstName) ? _NewPatient.FirstName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbBirthDate.Text = !String.IsNullOrEmpty(_NewPatient.BirthDate) ? ConvertUtil.FormatDateWithDots(_NewPatient.BirthDate) : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbAddress.Text = !String.IsNullOrEmpty(_NewPatient.Street) ? _NewPatient.Street : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbZipCode.Text = !String.IsNullOrEmpty(_NewPatient.ZipCode) ? _NewPatient.ZipCode : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbCity.Text = !String.IsNullOrEmpty(_NewPatient.City) ? _NewPatient.City : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                _lbTelephone.Text = !String.IsNullOrEmpty(_NewPatient.PhonePrivate) ? _NewPatient.PhonePrivate : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;

                // The cost center comes from the user's currently selected one, not from the KVK,
                // and is only set in this branch. Without a KVK, the cost center label keeps its
                // previous text.
                if (_NewPatient.KVK != null)
                {
                    CostCenterBase selectedCostCenter = us != null ? us.GetSelectedCostCenter() : null;
                    _lbCostCenter.Text = selectedCostCenter != null ? selectedCostCenter.Name : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    // The ?? fallback covers a status that maps to no type string.
                    _lbMembership.Text = Tools.GetInsurantTypeString(Tools.GetInsuranceTypeForVersichertenstatus(_NewPatient.KVK.Versichertenstatus)) ?? SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbIns.Text = !String.IsNullOrEmpty(_NewPatient.KVK.KVName) ? _NewPatient.KVK.KVName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbIk.Text = !String.IsNullOrEmpty(_NewPatient.KVK.IK) ? _NewPatient.KVK.IK : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbInsNo.Text = !String.IsNullOrEmpty(_NewPatient.KVK.MembershipID) ? _NewPatient.KVK.MembershipID : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbStatus.Text = !String.IsNullOrEmpty(_NewPatient.KVK.Versichertenstatus) ? _NewPatient.KVK.Versichertenstatus : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = !String.IsNullOrEmpty(_NewPatient.KVK.Statusergaenzung) ? _NewPatient.KVK.Statusergaenzung : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                }
                else
                {
                    _lbMembership.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbIns.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbIk.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbInsNo.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbStatus.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                }
            }

            // First colouring pass. The selected-row labels still hold their designer text until a
            // row is chosen.
            _ConflictVisualizationData.PerformEqualityCheck();
        }

        /// <summary>
        /// Runs for every close. Only an OK result with a selected row records an ID, so Cancel, or
        /// OK without a selection, leaves SelectedPatientID unchanged.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK && _lvSearchResult.SelectedItems.Count > 0)
            {
                if (_PatientList != null)
                {
                    Patient p = _lvSearchResult.SelectedItems[0].Tag as Patient;
                    if (p != null)
                    {
                        bool searchOk = true;

                        // The check is skipped for create-new, for show, and when there is no
                        // entered patient. Birth dates are compared as raw strings, and gender
                        // counts only when both sides are set. Example: entered male and match
                        // NotSet with equal dates gives no prompt; entered male and match female
                        // prompts.
                        if (!_CreateNew && !_ShowPatient && _NewPatient != null)
                            if (_NewPatient.BirthDate != p.BirthDate || ((_NewPatient.Gender != GenderDef.NotSet && p.Gender != GenderDef.NotSet) && _NewPatient.Gender != p.Gender))
                                searchOk = MessageDialog.YesNo(this, SR.ExistingPatientChoiceDialog_DifferentBirthDateOrGender, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

                        // Declining cancels the close, so the user can pick another row or another
                        // action.
                        if (searchOk)
                            _SelectedPatientID = p.PatientID;
                        else
                            e.Cancel = true;
                    }
                }
                else if (_KvkList != null)
                {
                    // Same rule for KVK rows: the KVK's DateOfBirth and Gender are compared, and
                    // the ID comes from its PatientID.
                    KVK k = _lvSearchResult.SelectedItems[0].Tag as KVK;
                    if (k != null)
                    {
                        bool searchOk = true;

                        if (!_CreateNew && !_ShowPatient && _NewPatient != null)
                            if (_NewPatient.BirthDate != k.DateOfBirth || ((_NewPatient.Gender != GenderDef.NotSet && k.Gender != GenderDef.NotSet) && _NewPatient.Gender != k.Gender))
                                searchOk = MessageDialog.YesNo(this, SR.ExistingPatientChoiceDialog_DifferentBirthDateOrGender, MessageBoxDefaultButton.Button2) == DialogResult.Yes;

                        if (searchOk)
                            _SelectedPatientID = k.PatientID;
                        else
                            e.Cancel = true;
                    }
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Sets the create flag and clears the show flag before the OK result triggers OnClosing,
        /// which then skips the mismatch prompt.
        /// </summary>
        void _btnCreateNew_Click(object sender, EventArgs e)
        {
            _CreateNew = true;
            _ShowPatient = false;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets the show flag and clears the create flag, so OnClosing also skips the prompt for
        /// this button.
        /// </summary>
        void _btnShow_Click(object sender, EventArgs e)
        {
            _CreateNew = false;
            _ShowPatient = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The buttons follow the selection. With no selection they are disabled again, but the
        /// selected-row labels keep the last values shown.
        /// </summary>
        void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool controlsActivated = _lvSearchResult.SelectedIndices.Count > 0;
            _btnKvk.Enabled = controlsActivated;
            _btnShow.Enabled = controlsActivated;
            _btnUpdate.Enabled = controlsActivated;

            if (controlsActivated)
            {
                // Patient rows are checked first here, as in OnClosing.
                if (_PatientList != null)
                {

                    Patient p = _lvSearchResult.SelectedItems[0].Tag as Patient;
                    if (p != null)
                    {
                        _lbSelName.Text = !String.IsNullOrEmpty(p.Name) ? p.Name : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelFirstName.Text = !String.IsNullOrEmpty(p.FirstName) ? p.FirstName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelBirthDate.Text = !String.IsNullOrEmpty(p.BirthDate) ? ConvertUtil.FormatDateWithDots(p.BirthDate) : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelAddress.Text = !String.IsNullOrEmpty(p.Street) ? p.Street : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelZipCode.Text = !String.IsNullOrEmpty(p.ZipCode) ? p.ZipCode : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelCity.Text = !String.IsNullOrEmpty(p.City) ? p.City : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelTelephone.Text = !String.IsNullOrEmpty(p.PhonePrivate) ? p.PhonePrivate : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelPatientSince.Text = p.PatientSince.HasValue ? p.PatientSince.Value.ToShortDateString() : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelPatientNr.Text = p.PatientNumber.ToString();

                        if (p.KVK != null)
                        {
                            // A cost center ID of 0 or less counts as unknown. Otherwise its name
                            // is looked up, with the placeholder as fallback when none is found.
                            if (p.KVK.CostCenterId > 0)
                            {
	                            CostCenter cc = CostCenter.FindByID(p.KVK.CostCenterId);
                                _lbSelCostCenter.Text = cc != null ? cc.Name : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            }
                            else
                            {
                                _lbSelCostCenter.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            }
                            _lbSelMembership.Text = Tools.GetInsurantTypeString(Tools.GetInsuranceTypeForVersichertenstatus(p.KVK.Versichertenstatus)) ?? SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIns.Text = !String.IsNullOrEmpty(p.KVK.KVName) ? p.KVK.KVName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIk.Text = !String.IsNullOrEmpty(p.KVK.IK) ? p.KVK.IK : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelInsNo.Text = !String.IsNullOrEmpty(p.KVK.MembershipID) ? p.KVK.MembershipID : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelStatus.Text = !String.IsNullOrEmpty(p.KVK.Versichertenstatus) ? p.KVK.Versichertenstatus : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelAdd.Text = !String.IsNullOrEmpty(p.KVK.Statusergaenzung) ? p.KVK.Statusergaenzung : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        }
                        else
                        {
                            _lbSelCostCenter.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelMembership.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIns.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIk.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelInsNo.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelStatus.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelAdd.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        }
                    }
                }
                else if (_KvkList != null)
                {
                    // KVK rows fill the same labels from the KVK's own fields.
                    KVK k = _lvSearchResult.SelectedItems[0].Tag as KVK;
                    if (k != null)
                    {
                        _lbSelName.Text = !String.IsNullOrEmpty(k.Name) ? k.Name : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelFirstName.Text = !String.IsNullOrEmpty(k.FirstName) ? k.FirstName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelBirthDate.Text = !String.IsNullOrEmpty(k.DateOfBirth) ? ConvertUtil.FormatDateWithDots(k.DateOfBirth) : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelAddress.Text = !String.IsNullOrEmpty(k.Street) ? k.Street : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelZipCode.Text = !String.IsNullOrEmpty(k.ZipCode) ? k.ZipCode : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        _lbSelCity.Text = !String.IsNullOrEmpty(k.City) ? k.City : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        // KVK rows have no telephone, so this pair shows as a conflict whenever
                        // the entered patient has a telephone number.
                        _lbSelTelephone.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;

                        if (k != null)
                        {
                            // Unlike patient rows, this shows the numeric cost center ID, not its
                            // name.
                            _lbSelCostCenter.Text = k.CostCenterId > 0 ? k.CostCenterId.ToString() : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelMembership.Text = Tools.GetInsurantTypeString(Tools.GetInsuranceTypeForVersichertenstatus(k.Versichertenstatus)) ?? SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIns.Text = !String.IsNullOrEmpty(k.KVName) ? k.KVName : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIk.Text = !String.IsNullOrEmpty(k.IK) ? k.IK : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelInsNo.Text = !String.IsNullOrEmpty(k.MembershipID) ? k.MembershipID : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelStatus.Text = !String.IsNullOrEmpty(k.Versichertenstatus) ? k.Versichertenstatus : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelAdd.Text = !String.IsNullOrEmpty(k.Statusergaenzung) ? k.Statusergaenzung : SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        }
                        else
                        {
                            _lbSelCostCenter.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelMembership.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIns.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelIk.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelInsNo.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelStatus.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                            _lbSelAdd.Text = SR.ExistingPatientChoiceDialog_UnknownPatientPropertyString;
                        }
                    }
                }
            }

            // Recolours every pair against the newly shown values.
            if (_ConflictVisualizationData != null)
            {
                _ConflictVisualizationData.PerformEqualityCheck();
            }
        }

        /// <summary>
        /// A Cancel result means OnClosing records no ID.
        /// </summary>
        void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A plain OK result, so OnClosing shows the mismatch prompt when an entered patient
        /// differs from the selection.
        /// </summary>
        void _btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ReadKvk stays true even if OnClosing cancels the close after the prompt.
        /// </summary>
        void _btnKvk_Click(object sender, EventArgs e)
        {
            _ReadKvk = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The comparison pairs are released first. Their failures are only traced, so component
        /// disposal still runs; this happens whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _ConflictVisualizationData.Dispose();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// List of comparison pairs that can recolour them all and dispose each pair.
        /// </summary>
        class ConflictVisualizationDataCollection : List<ConflictVisualizationData>, IDisposable
        {
            /// <summary>
            /// Returns true only when every pair matches. Each pair is coloured whatever the
            /// results of earlier pairs.
            /// </summary>
            internal bool PerformEqualityCheck()
            {
                bool equal = true;

                foreach (ConflictVisualizationData data in this)
                {
                    bool tmp = data.CheckIsEqualContent();
                    // Equal contents keep the default fore color, conflicting ones are shown in red
                    Control[] controlsToBeColored = new Control[] { data._FoundPatientData, data._FoundPatientDataDescription };
                    // The chained assignment colours both entered controls first, and the same
                    // colour is then copied to both found controls, so both sides of a pair always
                    // share one colour.
                    System.Drawing.Color colorToBeApplied = data._EnteredPatientData.ForeColor = data._EnteredPatientDataDescription.ForeColor = tmp ? Control.DefaultForeColor : System.Drawing.Color.Red;
                    foreach (Control control in controlsToBeColored) control.ForeColor = colorToBeApplied;
                    equal = equal & tmp;
                }
                return equal;
            }

            #region ctor

            internal ConflictVisualizationDataCollection()
                : base()
            { }


            internal ConflictVisualizationDataCollection(int capacity)
                : base(capacity)
            { }

            #endregion

            /// <summary>
            /// An exception stops the loop and leaves later pairs undisposed; it is only traced.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    foreach (ConflictVisualizationData data in this)
                    {
                        data.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// One compared field: a value label and its caption on each side, plus the comparison
        /// delegate.
        /// </summary>
        class ConflictVisualizationData : IDisposable
        {
            /// <summary>
            /// Custom comparisons receive the found control first, then the entered one.
            /// </summary>
            internal delegate bool CheckIsEqualContentDelegate(Control foundPatientData, Control enteredPatientData);

            #region properties

            internal Control _FoundPatientData;
            internal Control _FoundPatientDataDescription;
            internal Control _EnteredPatientData;
            internal Control _EnteredPatientDataDescription;
            internal CheckIsEqualContentDelegate _CheckIsEqualContent;

            /// <summary>
            /// Throws NullReferenceException after Dispose, because Dispose clears the delegate, so
            /// no equality check may run after disposal.
            /// </summary>
            internal bool CheckIsEqualContent()
            {
                return this._CheckIsEqualContent(this._FoundPatientData, this._EnteredPatientData);
            }

            #endregion

            #region ctor

            /// <summary>
            /// All five arguments are required; a null throws ArgumentNullException naming the
            /// parameter.
            /// </summary>
            internal ConflictVisualizationData(Control enteredPatientData, Control enteredPatientDataDescription, Control foundPatientData, Control foundPatientDataDescription, CheckIsEqualContentDelegate checkIsEqualContent)
            {
                if (enteredPatientData == null) { throw new ArgumentNullException("enteredPatientData"); }
                if (enteredPatientDataDescription == null) { throw new ArgumentNullException("enteredPatientDataDescription"); }
                if (foundPatientData == null) { throw new ArgumentNullException("foundPatientData"); }
                if (foundPatientDataDescription == null) { throw new ArgumentNullException("foundPatientDataDescription"); }
                if (checkIsEqualContent == null) { throw new ArgumentNullException("checkIsEqualContent"); }

                this._EnteredPatientData = enteredPatientData;
                this._EnteredPatientDataDescription = enteredPatientDataDescription;
                this._FoundPatientData = foundPatientData;
                this._FoundPatientDataDescription = foundPatientDataDescription;
                this._CheckIsEqualContent = checkIsEqualContent;
            }

            /// <summary>
            /// Uses DefaultCheckIsEqualContent as the comparison.
            /// </summary>
            internal ConflictVisualizationData(Control enteredPatientData, Control enteredPatientDataDescription, Control foundPatientData, Control foundPatientDataDescription)
                : this(enteredPatientData, enteredPatientDataDescription, foundPatientData, foundPatientDataDescription, DefaultCheckIsEqualContent)
            { }

            /// <summary>
            /// Compares label texts with String.Compare without options, which is case- and
            /// culture-sensitive. Example: "Meier" against "meier" counts as a conflict and is
            /// shown in red.
            /// </summary>
            static bool DefaultCheckIsEqualContent(Control foundPatientData, Control enteredPatientData)
            {
                if (foundPatientData == null && enteredPatientData == null)
                { return true; }

                if (foundPatientData == null || enteredPatientData == null)
                { return false; }

                return String.Compare(foundPatientData.Text, enteredPatientData.Text) == 0;
            }

            #endregion

            /// <summary>
            /// Only drops references. The labels belong to the form and are disposed with its
            /// controls.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    this._CheckIsEqualContent = null;
                    this._EnteredPatientData = null;
                    this._EnteredPatientDataDescription = null;
                    this._FoundPatientData = null;
                    this._FoundPatientDataDescription = null;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// -1 until OnClosing accepts a row or a caller sets SelectedPatientID.
        /// </summary>
        long _SelectedPatientID = -1;
        /// <summary>
        /// Set in the default constructor from the user's search flag; InitData reads it to choose
        /// the number shown in each patient row.
        /// </summary>
        bool _ShowPEDVNumber = false;
    }
}
