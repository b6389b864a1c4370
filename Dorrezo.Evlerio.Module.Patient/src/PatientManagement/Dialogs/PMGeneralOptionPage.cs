/*
 * Shows the general patient-management options and moves them between the on-screen controls and
 * several property containers, plus one value on PatientManagementOptions. OnLoad reads each
 * setting into a control, clamping out-of-range month values and using defaults for keys that were
 * never stored. ApplyChanges reads the controls back and saves each container in turn. Between
 * those two calls the controls hold the pending values, and for colours that is the buttons'
 * BackColor. Settings for the current user and settings for the system party are kept in separate
 * containers, and every path includes the workstation name. The colour buttons share one colour
 * dialog, the show-panel option goes through a property that saves as soon as it is assigned, and
 * the fill-up button calls the patient management service at once instead of waiting for
 * ApplyChanges.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using ToolTip = System.Windows.Forms.ToolTip;

#endregion

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs {
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    // Ansicht mit allgemeinen Optionen für die Patientenverwaltung
    [ToolboxItem(false)]
    public class PMGeneralOptionPage : OptionPage {
        #region Controls

        /// <summary>
        /// Parent of every option control on the page, so the three radio buttons inside it behave
        /// as one exclusive group.
        /// </summary>
        private GroupBox groupBoxGeneral;
        private Label label1;
        /// <summary>
        /// DropDownList style limits the choice to the four items built in InitializeComponent,
        /// whose DataValue is a boxed int of 6, 12, 24 or 36.
        /// </summary>
        private UltraComboEditor cmbPhrTimeRange;
        private Label label2;
        private CheckBox cbShowAllEntries;
        private Label label3;
        /// <summary>
        /// Holds the same four month values as cmbPhrTimeRange, but is stored in the archive view
        /// container.
        /// </summary>
        private UltraComboEditor cmbArchiveTextRange;
        private Label label4;
        private CheckBox cbColorWholeRow;
        /// <summary>
        /// Its BackColor is the working value of the colour setting between OnLoad and
        /// ApplyChanges; no separate field keeps it.
        /// </summary>
        private Button btColorForAccountedLeistungen;
        /// <summary>
        /// Shared by all three colour buttons, so each click handler resets Color and the options
        /// before showing it.
        /// </summary>
        private ColorDialog colorDialog1;
        private Label label5;
        private CheckBox cbShowPatientInfoPanel;
        private CheckBox chbBPG9;
        private CheckBox cbGroupLeistung;
        private CheckBox cbGroupDDia;
        private Label label6;
        private Button btColorForQuarterPatients;
        private CheckBox cbUnableToWorkSinceToFollowAU;
        private CheckBox cbFilterOrder;
        private CheckBox cbCreatePEDVNumberOnCreatePatient;
        private CheckBox cbCreatePEDVNumberIgnoreCostCenter;
        /// <summary>
        /// Starts a server-side fill-up when clicked, independent of ApplyChanges.
        /// </summary>
        private Button btnFillUpEPKs;
        private ToolTip toolTip1;
        private RadioButton rbCallTo;
        private RadioButton rbTel;
        private RadioButton rbSip;
        private Label label7;
        private CheckBox cbPatientTaskPaneViewLeftNotRight;
        private CheckBox cbShowPatientTabsOnTopMargin;
        private System.ComponentModel.IContainer components = null;
        private CheckBox cbDontShowInactivePatientsInSearch;
        private Label label8;
        private Button btColorForEPA;
        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; their values are filled in OnLoad, not here.
        /// </summary>
        public PMGeneralOptionPage() {
            InitializeComponent();
        }

        #endregion


        #region Overwritten

        /// <summary>
        /// Fills the controls from four containers. The PHR and archive settings belong to the
        /// current user on this workstation; panel placement and tab layout belong to the
        /// workstation for all users.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // The container is keyed by the current user's ID and a path that ends with this
            // workstation's name, so another user or another computer reads its own values.
            // CurrentUser must be a Party for the cast to succeed.
            IPropertyContainer propertyContainer =
                AppRuntime.PropertyService.GetPropertyContainer(
                    ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            // Values outside 1 to 36 fall back to 24 months.
            int lastXMonth = propertyContainer.GetInt32("LastXMonth", 24);

            // Example: a stored 0 or -5 becomes 24, a stored 40 becomes 24, and a stored 36 is
            // kept.
            if (lastXMonth <= 0 || lastXMonth > 36)
                lastXMonth = 24;

            // Only 6, 12, 24 and 36 are offered, so a stored value such as 18 selects nothing.
            // ApplyChanges then writes 24 back.
            foreach (ValueListItem item in cmbPhrTimeRange.Items) {
                // lastXMonth is boxed as an Int32 here, so Equals matches only because the item
                // values are Int32 too. Example: a stored 12 selects the second item.
                if (item.DataValue.Equals(lastXMonth)) {
                    cmbPhrTimeRange.SelectedItem = item;
                    break;
                }
            }

            // These flags come from the same PhrView container as the month range, and
            // ApplyChanges writes them back there under the same key names. Changing a key in only
            // one of the two methods would make the saved value unreadable on the next load.
            bool showAllEntries = propertyContainer.GetBoolean("ShowAllEntries", false);
            cbShowAllEntries.Checked = showAllEntries;

            bool colorWholeRow = propertyContainer.GetBoolean("ColorWholeRow", false);
            cbColorWholeRow.Checked = colorWholeRow;

            bool filterSortAlphabetically = propertyContainer.GetBoolean("FilterSortAlphabetically", false);
            cbFilterOrder.Checked = filterSortAlphabetically;

            cbDontShowInactivePatientsInSearch.Checked = propertyContainer.GetBoolean("DontShowInactivePatientsInSearch", false);

            bool groupDDia = propertyContainer.GetBoolean("GroupDDiaEntries", false);
            cbGroupDDia.Checked = groupDDia;

            bool groupLei = propertyContainer.GetBoolean("GroupLeiEntries", false);
            cbGroupLeistung.Checked = groupLei;

            cbUnableToWorkSinceToFollowAU.Checked = propertyContainer.GetBoolean("UnableToWorkSinceToFollowAU", false);
            // Both PEDV number options are on when they were never stored, unlike the other flags.
            cbCreatePEDVNumberOnCreatePatient.Checked = propertyContainer.GetBoolean("CreatePEDVNumberOnCreatePatient", true);
            cbCreatePEDVNumberIgnoreCostCenter.Checked = propertyContainer.GetBoolean("CreatePEDVNumberIgnoreCostCenter", true);

            // Colours are stored as ARGB integers, and a colour that was never stored loads as
            // white.
            btColorForAccountedLeistungen.BackColor = Color.FromArgb(propertyContainer.GetInt32("ColorForAccountedLeistungen", Color.White.ToArgb()));
            // ToArgb keeps the alpha channel, so the colour written in ApplyChanges reads back
            // exactly here.
            btColorForQuarterPatients.BackColor = Color.FromArgb(propertyContainer.GetInt32("ColorForQuarterPatients", Color.White.ToArgb()));
            btColorForEPA.BackColor = Color.FromArgb(propertyContainer.GetInt32("ColorForEPA", Color.White.ToArgb()));

            // 1 is SIP, 2 is tel and 3 is callto, with 1 as the default. Any other stored value
            // leaves all three buttons unchecked, and ApplyChanges then stores 0.
            int callto = propertyContainer.GetInt32("SIPTELCALLTO", 1);
            // Example: a stored 2 checks only rbTel, and a missing key checks only rbSip.
            rbSip.Checked = callto == 1;
            rbTel.Checked = callto == 2;
            rbCallTo.Checked = callto == 3;

            // Same key name as the PHR range, but read from the archive view's own container with
            // the same fallback rules.
            propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                    ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/ArchiveView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            // The container variable now points to the archive container, so this key is a
            // separate value from the PHR range read above.
            lastXMonth = propertyContainer.GetInt32("LastXMonth", 24);

            if (lastXMonth <= 0 || lastXMonth > 36)
                lastXMonth = 24;

            foreach (ValueListItem item in cmbArchiveTextRange.Items) {
                if (item.DataValue.Equals(lastXMonth)) {
                    cmbArchiveTextRange.SelectedItem = item;
                    break;
                }
            }

            // The getter builds a fresh container on each read, so the checkbox shows whatever is
            // stored at the moment the page loads.
            cbShowPatientInfoPanel.Checked = WorkstationTaskPaneViewAllowHiding;

			// Stored under the system party, so the panel placement applies to every user of this
			// workstation.
			propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
				Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
				UncPathHelper.BuildDbsUncPath(
					"/Appearance/MainWindow/TaskPaneView/" + AppRuntime.GetWorkStationName() + "/"), false);

			// Unchecked when the key was never stored.
			cbPatientTaskPaneViewLeftNotRight.Checked = propertyContainer.GetBoolean("DockLeftNotRight", false);

			propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
				Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
				UncPathHelper.BuildDbsUncPath(
					"/Appearance/MainWindow/PatientDocument/" + AppRuntime.GetWorkStationName() + "/"), false);

			cbShowPatientTabsOnTopMargin.Checked = propertyContainer.GetBoolean(
				"ShowPatientTabsOnTopMargin", false);

			// Read straight from PatientManagementOptions rather than from a container opened
			// here; ApplyChanges writes it back as its final step.
			chbBPG9.Checked = PatientManagementOptions.DoNotShowBPG9ValueWarning;
        }


        /// <summary>
        /// Adds nothing to the base initialisation.
        /// </summary>
        protected override void InitializePage() {
            base.InitializePage();
        }


        /// <summary>
        /// Writes each container back in the same grouping OnLoad reads it from; every container is
        /// saved separately.
        /// </summary>
        protected override void ApplyChanges() {
            // The base class runs before any of this page's settings are written.
            base.ApplyChanges();

            // This path must match the one in OnLoad exactly, or saved values would land in a
            // container that OnLoad never reads.
            IPropertyContainer propertyContainer =
                AppRuntime.PropertyService.GetPropertyContainer(
                    ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            // With no selection the 24-month default is written, matching the fallback used when
            // loading.
            propertyContainer.SetInt32(
                "LastXMonth", (cmbPhrTimeRange.SelectedItem != null ? (int)cmbPhrTimeRange.SelectedItem.DataValue : 24));

            // Like every key of this container, this value reaches the store with the single
            // SaveProperties call after the last key.
            propertyContainer.SetBoolean(
                "ShowAllEntries", cbShowAllEntries.Checked);

            propertyContainer.SetBoolean(
                "ColorWholeRow", cbColorWholeRow.Checked);

            propertyContainer.SetBoolean(
                "DontShowInactivePatientsInSearch", cbDontShowInactivePatientsInSearch.Checked);

            propertyContainer.SetBoolean(
                "GroupDDiaEntries", cbGroupDDia.Checked);

            propertyContainer.SetBoolean(
                "GroupLeiEntries", cbGroupLeistung.Checked);

            propertyContainer.SetBoolean(
                "FilterSortAlphabetically", cbFilterOrder.Checked);

            propertyContainer.SetBoolean(
                "UnableToWorkSinceToFollowAU", cbUnableToWorkSinceToFollowAU.Checked);

            propertyContainer.SetBoolean(
                "CreatePEDVNumberOnCreatePatient", cbCreatePEDVNumberOnCreatePatient.Checked);

            propertyContainer.SetBoolean(
                "CreatePEDVNumberIgnoreCostCenter", cbCreatePEDVNumberIgnoreCostCenter.Checked);

            propertyContainer.SetInt32(
                "ColorForAccountedLeistungen", btColorForAccountedLeistungen.BackColor.ToArgb());

            propertyContainer.SetInt32(
                "ColorForQuarterPatients", btColorForQuarterPatients.BackColor.ToArgb());

            propertyContainer.SetInt32(
                "ColorForEPA", btColorForEPA.BackColor.ToArgb());

            // The three radio buttons share groupBoxGeneral, so at most one is checked; 0 is saved
            // when none is.
            int callto = 0;
            // Example: with rbTel checked, callto becomes 2, which OnLoad maps back to rbTel.
            if (rbSip.Checked) callto = 1;
            else if (rbTel.Checked) callto = 2;
            else if (rbCallTo.Checked) callto = 3;

            propertyContainer.SetInt32(
                "SIPTELCALLTO", callto);

            // The container variable is reused below, so this container has to be saved before it
            // is replaced.
            AppRuntime.PropertyService.SaveProperties(propertyContainer);

            // The archive container is opened with the same user-and-workstation path used in
            // OnLoad.
            propertyContainer =
                AppRuntime.PropertyService.GetPropertyContainer(
                    ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/ArchiveView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            // The cast works only because every item's DataValue is set to an int literal in
            // InitializeComponent.
            propertyContainer.SetInt32(
                "LastXMonth", (cmbArchiveTextRange.SelectedItem != null ? (int)cmbArchiveTextRange.SelectedItem.DataValue : 24));

            // Saved on its own, before the workstation-wide settings that follow.
            AppRuntime.PropertyService.SaveProperties(propertyContainer);

            // The setter saves at once rather than waiting for the other containers, and may also
            // store the panel's show flag.
            WorkstationTaskPaneViewAllowHiding = cbShowPatientInfoPanel.Checked;

			// From here on, the containers are keyed by the system party, so the values apply to
			// every user of this workstation.
			propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
				Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
				UncPathHelper.BuildDbsUncPath(
					"/Appearance/MainWindow/TaskPaneView/" + AppRuntime.GetWorkStationName() + "/"), false);

			// Written into a fresh container and saved right away, before the variable is reused
			// for the patient document path.
			propertyContainer.SetBoolean("DockLeftNotRight", cbPatientTaskPaneViewLeftNotRight.Checked);

			AppRuntime.PropertyService.SaveProperties(propertyContainer);

			// Its path must match the PatientDocument path read in OnLoad.
			propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
				Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
				UncPathHelper.BuildDbsUncPath(
					"/Appearance/MainWindow/PatientDocument/" + AppRuntime.GetWorkStationName() + "/"), false);

			propertyContainer.SetBoolean(
				"ShowPatientTabsOnTopMargin", cbShowPatientTabsOnTopMargin.Checked);

			// Saves the last container this method writes.
			AppRuntime.PropertyService.SaveProperties(propertyContainer);

			// Written last. If any earlier save throws, this value and every setting after the
			// failing save are not stored.
			PatientManagementOptions.DoNotShowBPG9ValueWarning = chbBPG9.Checked;
        }

        #endregion

        #region Members

        /// <summary>
        /// The path part and key part of these constants are taken apart, and the workstation name
        /// is inserted after the path part.
        /// </summary>
        private const string PropertyWorkstationTaskPaneViewAllowHiding = "/Appearance/MainWindow/TaskPaneViewAllowHiding";
        /// <summary>
        /// Used only by the setter below, when hiding is switched off.
        /// </summary>
        private const string PropertyWorkstationShowTaskPaneView = "/Appearance/MainWindow/ShowTaskPaneView";
        private const int PropertySystemPartyID = 0;

        /// <summary>
        /// Has no backing field. Each get and set opens the container afresh, so a value is always
        /// read from or written to the store directly.
        /// </summary>
        private bool WorkstationTaskPaneViewAllowHiding {

            get {
                // Uses the same path and key as the setter, so a value written there is the one
                // read here.
                IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                    Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
                    UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(PropertyWorkstationTaskPaneViewAllowHiding) + AppRuntime.GetWorkStationName() + "/"), false);

                return propertyContainer.GetBoolean(UncPathHelper.ExtractKey(PropertyWorkstationTaskPaneViewAllowHiding), false);
            }

            set {
                IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                    Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
                    UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(PropertyWorkstationTaskPaneViewAllowHiding) + AppRuntime.GetWorkStationName() + "/"), false);

                // Stored as its own key, separate from the show flag handled below.
                propertyContainer.SetBoolean(UncPathHelper.ExtractKey(PropertyWorkstationTaskPaneViewAllowHiding), value);

                // The allow-hiding flag is saved before the show flag, and each goes to its own
                // container.
                AppRuntime.PropertyService.SaveProperties(propertyContainer);

                // When hiding is no longer allowed, the panel's show flag is forced to true, so a
                // panel hidden earlier does not stay hidden.
                if (!value) {
                    // make sure visibility is set
                    IPropertyContainer propertyContainerShowTaskPaneView = AppRuntime.PropertyService.GetPropertyContainer(
                        Dorrezo.Evlerio.Client.Constants.PropertySystemPartyID,
                        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(PropertyWorkstationShowTaskPaneView) + AppRuntime.GetWorkStationName() + "/"), false);

                    // Example: unchecking cbShowPatientInfoPanel and applying stores false for
                    // allow-hiding and true for the show flag. Checking it stores only true for
                    // allow-hiding and leaves the show flag as it was.
                    propertyContainerShowTaskPaneView.SetBoolean(UncPathHelper.ExtractKey(PropertyWorkstationShowTaskPaneView), true);

                    AppRuntime.PropertyService.SaveProperties(propertyContainerShowTaskPaneView);
                }
            }
        }


        private void btColorForQuarterPatients_Click(object sender, EventArgs e) {
            // The dialog opens on the current colour. Cancel keeps the old colour, and a new one
            // only reaches the store in ApplyChanges.
            colorDialog1.Color = btColorForQuarterPatients.BackColor;
            // Set again on every click because the dialog is shared with the other colour buttons.
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;

            if (colorDialog1.ShowDialog(this) == DialogResult.OK )
                btColorForQuarterPatients.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Works like the quarter-patients handler, but for the accounted-Leistungen colour.
        /// </summary>
        private void btColorForAccountedLeistungen_Click(object sender, EventArgs e) {
            colorDialog1.Color = btColorForAccountedLeistungen.BackColor;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;

            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                btColorForAccountedLeistungen.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Works like the other colour handlers; the new colour is stored under ColorForEPA in
        /// ApplyChanges.
        /// </summary>
        private void btColorForEPA_Click(object sender, EventArgs e) {
            colorDialog1.Color = btColorForEPA.BackColor;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;

            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                btColorForEPA.BackColor = colorDialog1.Color;
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            // components owns toolTip1, which InitializeComponent creates with this container, so
            // it is released here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf 
        /// nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMGeneralOptionPage));
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.cbDontShowInactivePatientsInSearch = new System.Windows.Forms.CheckBox();
            this.cbShowPatientTabsOnTopMargin = new System.Windows.Forms.CheckBox();
            this.cbPatientTaskPaneViewLeftNotRight = new System.Windows.Forms.CheckBox();
            this.rbCallTo = new System.Windows.Forms.RadioButton();
            this.rbTel = new System.Windows.Forms.RadioButton();
            this.rbSip = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.btnFillUpEPKs = new System.Windows.Forms.Button();
            this.cbCreatePEDVNumberIgnoreCostCenter = new System.Windows.Forms.CheckBox();
            this.cbCreatePEDVNumberOnCreatePatient = new System.Windows.Forms.CheckBox();
            this.cbFilterOrder = new System.Windows.Forms.CheckBox();
            this.cbUnableToWorkSinceToFollowAU = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btColorForQuarterPatients = new System.Windows.Forms.Button();
            this.cbGroupLeistung = new System.Windows.Forms.CheckBox();
            this.cbGroupDDia = new System.Windows.Forms.CheckBox();
            this.chbBPG9 = new System.Windows.Forms.CheckBox();
            this.cbShowPatientInfoPanel = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btColorForAccountedLeistungen = new System.Windows.Forms.Button();
            this.cbColorWholeRow = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbArchiveTextRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.cbShowAllEntries = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPhrTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.btColorForEPA = new System.Windows.Forms.Button();
            this.groupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArchiveTextRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.label8);
            this.groupBoxGeneral.Controls.Add(this.btColorForEPA);
            this.groupBoxGeneral.Controls.Add(this.cbDontShowInactivePatientsInSearch);
            this.groupBoxGeneral.Controls.Add(this.cbShowPatientTabsOnTopMargin);
            this.groupBoxGeneral.Controls.Add(this.cbPatientTaskPaneViewLeftNotRight);
            this.groupBoxGeneral.Controls.Add(this.rbCallTo);
            this.groupBoxGeneral.Controls.Add(this.rbTel);
            this.groupBoxGeneral.Controls.Add(this.rbSip);
            this.groupBoxGeneral.Controls.Add(this.label7);
            this.groupBoxGeneral.Controls.Add(this.btnFillUpEPKs);
            this.groupBoxGeneral.Controls.Add(this.cbCreatePEDVNumberIgnoreCostCenter);
            this.groupBoxGeneral.Controls.Add(this.cbCreatePEDVNumberOnCreatePatient);
            this.groupBoxGeneral.Controls.Add(this.cbFilterOrder);
            this.groupBoxGeneral.Controls.Add(this.cbUnableToWorkSinceToFollowAU);
            this.groupBoxGeneral.Controls.Add(this.label6);
            this.groupBoxGeneral.Controls.Add(this.btColorForQuarterPatients);
            this.groupBoxGeneral.Controls.Add(this.cbGroupLeistung);
            this.groupBoxGeneral.Controls.Add(this.cbGroupDDia);
            this.groupBoxGeneral.Controls.Add(this.chbBPG9);
            this.groupBoxGeneral.Controls.Add(this.cbShowPatientInfoPanel);
            this.groupBoxGeneral.Controls.Add(this.label5);
            this.groupBoxGeneral.Controls.Add(this.btColorForAccountedLeistungen);
            this.groupBoxGeneral.Controls.Add(this.cbColorWholeRow);
            this.groupBoxGeneral.Controls.Add(this.label3);
            this.groupBoxGeneral.Controls.Add(this.cmbArchiveTextRange);
            this.groupBoxGeneral.Controls.Add(this.label4);
            this.groupBoxGeneral.Controls.Add(this.cbShowAllEntries);
            this.groupBoxGeneral.Controls.Add(this.label2);
            this.groupBoxGeneral.Controls.Add(this.cmbPhrTimeRange);
            this.groupBoxGeneral.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxGeneral, "groupBoxGeneral");
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.TabStop = false;
            // 
            // cbDontShowInactivePatientsInSearch
            // 
            resources.ApplyResources(this.cbDontShowInactivePatientsInSearch, "cbDontShowInactivePatientsInSearch");
            this.cbDontShowInactivePatientsInSearch.Name = "cbDontShowInactivePatientsInSearch";
            this.cbDontShowInactivePatientsInSearch.UseVisualStyleBackColor = true;
            // 
            // cbShowPatientTabsOnTopMargin
            // 
            this.cbShowPatientTabsOnTopMargin.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbShowPatientTabsOnTopMargin, "cbShowPatientTabsOnTopMargin");
            this.cbShowPatientTabsOnTopMargin.Name = "cbShowPatientTabsOnTopMargin";
            this.toolTip1.SetToolTip(this.cbShowPatientTabsOnTopMargin, resources.GetString("cbShowPatientTabsOnTopMargin.ToolTip"));
            this.cbShowPatientTabsOnTopMargin.UseVisualStyleBackColor = false;
            // 
            // cbPatientTaskPaneViewLeftNotRight
            // 
            this.cbPatientTaskPaneViewLeftNotRight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cbPatientTaskPaneViewLeftNotRight, "cbPatientTaskPaneViewLeftNotRight");
            this.cbPatientTaskPaneViewLeftNotRight.Name = "cbPatientTaskPaneViewLeftNotRight";
            this.toolTip1.SetToolTip(this.cbPatientTaskPaneViewLeftNotRight, resources.GetString("cbPatientTaskPaneViewLeftNotRight.ToolTip"));
            this.cbPatientTaskPaneViewLeftNotRight.UseVisualStyleBackColor = false;
            // 
            // rbCallTo
            // 
            resources.ApplyResources(this.rbCallTo, "rbCallTo");
            this.rbCallTo.Name = "rbCallTo";
            this.rbCallTo.TabStop = true;
            this.rbCallTo.UseVisualStyleBackColor = true;
            // 
            // rbTel
            // 
            resources.ApplyResources(this.rbTel, "rbTel");
            this.rbTel.Name = "rbTel";
            this.rbTel.TabStop = true;
            this.rbTel.UseVisualStyleBackColor = true;
            // 
            // rbSip
            // 
            resources.ApplyResources(this.rbSip, "rbSip");
            this.rbSip.Name = "rbSip";
            this.rbSip.TabStop = true;
            this.rbSip.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnFillUpEPKs
            // 
            resources.ApplyResources(this.btnFillUpEPKs, "btnFillUpEPKs");
            this.btnFillUpEPKs.Name = "btnFillUpEPKs";
            this.toolTip1.SetToolTip(this.btnFillUpEPKs, resources.GetString("btnFillUpEPKs.ToolTip"));
            this.btnFillUpEPKs.UseVisualStyleBackColor = true;
            this.btnFillUpEPKs.Click += new System.EventHandler(this.btnFillUpEPKs_Click);
            // 
            // cbCreatePEDVNumberIgnoreCostCenter
            // 
            resources.ApplyResources(this.cbCreatePEDVNumberIgnoreCostCenter, "cbCreatePEDVNumberIgnoreCostCenter");
            this.cbCreatePEDVNumberIgnoreCostCenter.Name = "cbCreatePEDVNumberIgnoreCostCenter";
            this.cbCreatePEDVNumberIgnoreCostCenter.UseVisualStyleBackColor = true;
            // 
            // cbCreatePEDVNumberOnCreatePatient
            // 
            resources.ApplyResources(this.cbCreatePEDVNumberOnCreatePatient, "cbCreatePEDVNumberOnCreatePatient");
            this.cbCreatePEDVNumberOnCreatePatient.Name = "cbCreatePEDVNumberOnCreatePatient";
            this.cbCreatePEDVNumberOnCreatePatient.UseVisualStyleBackColor = true;
            // 
            // cbFilterOrder
            // 
            resources.ApplyResources(this.cbFilterOrder, "cbFilterOrder");
            this.cbFilterOrder.Name = "cbFilterOrder";
            this.cbFilterOrder.UseVisualStyleBackColor = true;
            // 
            // cbUnableToWorkSinceToFollowAU
            // 
            resources.ApplyResources(this.cbUnableToWorkSinceToFollowAU, "cbUnableToWorkSinceToFollowAU");
            this.cbUnableToWorkSinceToFollowAU.Name = "cbUnableToWorkSinceToFollowAU";
            this.cbUnableToWorkSinceToFollowAU.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btColorForQuarterPatients
            // 
            resources.ApplyResources(this.btColorForQuarterPatients, "btColorForQuarterPatients");
            this.btColorForQuarterPatients.Name = "btColorForQuarterPatients";
            this.btColorForQuarterPatients.UseVisualStyleBackColor = true;
            this.btColorForQuarterPatients.Click += new System.EventHandler(this.btColorForQuarterPatients_Click);
            // 
            // cbGroupLeistung
            // 
            resources.ApplyResources(this.cbGroupLeistung, "cbGroupLeistung");
            this.cbGroupLeistung.Name = "cbGroupLeistung";
            this.cbGroupLeistung.UseVisualStyleBackColor = true;
            // 
            // cbGroupDDia
            // 
            resources.ApplyResources(this.cbGroupDDia, "cbGroupDDia");
            this.cbGroupDDia.Name = "cbGroupDDia";
            this.cbGroupDDia.UseVisualStyleBackColor = true;
            // 
            // chbBPG9
            // 
            resources.ApplyResources(this.chbBPG9, "chbBPG9");
            this.chbBPG9.Name = "chbBPG9";
            this.chbBPG9.UseVisualStyleBackColor = true;
            // 
            // cbShowPatientInfoPanel
            // 
            resources.ApplyResources(this.cbShowPatientInfoPanel, "cbShowPatientInfoPanel");
            this.cbShowPatientInfoPanel.Name = "cbShowPatientInfoPanel";
            this.cbShowPatientInfoPanel.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btColorForAccountedLeistungen
            // 
            resources.ApplyResources(this.btColorForAccountedLeistungen, "btColorForAccountedLeistungen");
            this.btColorForAccountedLeistungen.Name = "btColorForAccountedLeistungen";
            this.btColorForAccountedLeistungen.UseVisualStyleBackColor = true;
            this.btColorForAccountedLeistungen.Click += new System.EventHandler(this.btColorForAccountedLeistungen_Click);
            // 
            // cbColorWholeRow
            // 
            resources.ApplyResources(this.cbColorWholeRow, "cbColorWholeRow");
            this.cbColorWholeRow.Name = "cbColorWholeRow";
            this.cbColorWholeRow.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbArchiveTextRange
            // 
            this.cmbArchiveTextRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 6;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 12;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 24;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem8.DataValue = 36;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            this.cmbArchiveTextRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem8});
            resources.ApplyResources(this.cmbArchiveTextRange, "cmbArchiveTextRange");
            this.cmbArchiveTextRange.Name = "cmbArchiveTextRange";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbShowAllEntries
            // 
            resources.ApplyResources(this.cbShowAllEntries, "cbShowAllEntries");
            this.cbShowAllEntries.Name = "cbShowAllEntries";
            this.cbShowAllEntries.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbPhrTimeRange
            // 
            this.cmbPhrTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = 6;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = 12;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = 24;
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = 36;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            this.cmbPhrTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            resources.ApplyResources(this.cmbPhrTimeRange, "cmbPhrTimeRange");
            this.cmbPhrTimeRange.Name = "cmbPhrTimeRange";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btColorForEPA
            // 
            resources.ApplyResources(this.btColorForEPA, "btColorForEPA");
            this.btColorForEPA.Name = "btColorForEPA";
            this.btColorForEPA.UseVisualStyleBackColor = true;
            this.btColorForEPA.Click += new System.EventHandler(this.btColorForEPA_Click);
            // 
            // PMGeneralOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxGeneral);
            this.Name = "PMGeneralOptionPage";
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbArchiveTextRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Runs the server call as soon as the button is clicked, whether or not the page's other
        /// changes have been applied.
        /// </summary>
        private void btnFillUpEPKs_Click(object sender, EventArgs e) {
            // -1 is passed on when no user management service is available.
            long currentCostCenterId = -1;

            // The alias at the top of the namespace makes this call use
            // Dorrezo.Common.Services.ServiceManager.
            IUserManagementService userMgtService = ServiceManager.GetService<IUserManagementService>();
            if ( userMgtService != null ) {
                // Passes the ID of the cost center currently selected in the user management
                // service.
                currentCostCenterId = userMgtService.GetSelectedCostCenter().ID;
            }

            // The using block disposes the service when the call finishes or throws. If it throws,
            // the line that disables the button is skipped and the button stays enabled.
            using ( IPatientManagementService srv = ServiceManager.GetService<IPatientManagementService>() ) {
                // Uses the checkbox as it is currently shown, which may differ from the saved
                // setting if the page has not been applied yet.
                srv.FillUpExternalPatientKeys(currentCostCenterId, cbCreatePEDVNumberIgnoreCostCenter.Checked);
                // Reached only when the fill-up call returns without an exception; the button then
                // stays disabled for as long as this page is open.
                btnFillUpEPKs.Enabled = false;
            }
        }
    }
}
