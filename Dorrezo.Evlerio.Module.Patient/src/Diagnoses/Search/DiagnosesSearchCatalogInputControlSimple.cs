/*
 * Extends the simple search box of the diagnosis catalog search with check boxes for sorted
 * results, thesaurus search, thesaurus-all, doctor-group filtering with a group list, and HIB
 * search. The constructor restores the check states from DiagnosesOptions. OnLoad then finds the
 * enclosing DiagnosesSearchWindow, decides which options apply, and fills the doctor-group list.
 * Afterwards the handlers write each change back to DiagnosesOptions or to that window, and most
 * of them restart the search. The isInitializing flag is set in the constructor and cleared only
 * at the end of OnLoad, so changes made while the control is being set up start no searches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Suchsteuerelement für <see cref="DiagnosesSearchInputControl"/>.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchCatalogInputControlSimple : SearchSimpleInputControl
    {
        /// <summary>
        /// Gibt an, ob Diagnosen angezeigt werden.
        /// </summary>
        private bool _IsDiagnosis;

        /// <summary>
        /// True from the start of the constructor until the end of OnLoad; while it is set,
        /// EvaluateArztgruppenKey and the thesaurus-all and doctor-group check handlers return
        /// early, so restoring saved state neither saves it again nor starts a search.
        /// </summary>
        private bool isInitializing = false;

        #region Windows Form Designer-generated code

        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private CheckBox cb_Thesaurus;
        private CheckBox checkBoxOrdered;
        private CheckBox cbSearchInHIB;
        private CheckBox cb_Arztgruppe;
        private ComboBox cbo_Arztgruppe;
        private CheckBox cbThesaurusAll;
        private ToolTip toolTip1;

        /// <summary>
        /// Konstruktor der Klasse <see cref="DiagnosesSearchCatalogInputControlSimple"/>.
        /// </summary>
        public DiagnosesSearchCatalogInputControlSimple()
        {
            // Must be set before InitializeComponent, because setting Checked below raises the
            // CheckedChanged handlers.
            isInitializing = true;
            InitializeComponent();

            checkBoxOrdered.Checked = DiagnosesOptions.UseOrdered;
            cb_Thesaurus.Checked = DiagnosesOptions.UseThesaurus;
            cbThesaurusAll.Enabled = DiagnosesOptions.UseThesaurus;
            cb_Arztgruppe.Enabled = DiagnosesOptions.UseThesaurus;
            // At this point cb_Arztgruppe still has its designer state, so this is a provisional
            // value; the block below recomputes it once the saved doctor-group state is restored.
            cbo_Arztgruppe.Enabled = DiagnosesOptions.UseThesaurus && cb_Arztgruppe.Checked;

            // The thesaurus-all and doctor-group settings are only restored when thesaurus search
            // is on; otherwise their boxes keep their designer state and stay disabled.
            if(DiagnosesOptions.UseThesaurus)
            {
                cbThesaurusAll.Checked = DiagnosesOptions.UseThesaurusAll;
                cb_Arztgruppe.Checked  = DiagnosesOptions.UseDoctorGroup;
                cbo_Arztgruppe.Enabled = cb_Arztgruppe.Checked;
            }
        }

        /// <summary>
        /// Implementierung der Methode
        /// </summary>
        /// <param name="e">Ereignisobjekt.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Null when the control is not hosted below a DiagnosesSearchWindow; _IsDiagnosis then
            // keeps its default false, and the diagnosis-only controls are hidden.
            DiagnosesSearchWindow parentDiagnosesSearchWindow =
                GetDiagnosesSearchWindow(this);
            if (parentDiagnosesSearchWindow != null)
            {
                _IsDiagnosis = parentDiagnosesSearchWindow.IsDiagnosis;
            }

            cb_Thesaurus.Visible = _IsDiagnosis;
            cb_Arztgruppe.Visible = _IsDiagnosis;
            cbo_Arztgruppe.Visible = _IsDiagnosis;

            bool isHIBSearchmode = false;
            // Fall DIagnosen-Suche
            if (_IsDiagnosis == true)
            {
                // Keeps the HIB check box visibility in step with later context changes of the
                // window; see ShowHIBDiagnosisCheckBox.
                parentDiagnosesSearchWindow.ContextRefreshed += SearchWindowContextRefreshed;

                IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
                IPatientRecordService patientRecord = ServiceManager.GetService<IPatientRecordService>();

                // HIB search is offered only when there is a current Schein and the current
                // patient has an HZV context and participations.
                if ((scheinManagementService != null)
                    && (scheinManagementService.CurrentSchein != null)
                    && (patientRecord.CurrentPatient.hasHzvContext)
                    && (patientRecord.CurrentPatient.HasParticipations) == true)
                {
                    IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
                    IvSchein currentSchein = scheinManagementService.CurrentSchein as IvSchein;
                    if (currentSchein != null && hausarztPlusService != null)
                    {

                        // The window date and the given function code are passed to the contract
                        // check; only a positive answer turns HIB mode on.
                        if (hausarztPlusService.CheckPatientContractSoftwareFunction(
                             patientRecord.CurrentPatient.PatientID,
                             currentSchein.PatientParticipation.IdentifyingContractName,
                             GetDiagnosesSearchWindow(this).Date,
                             "ABRD942"))
                        {
                            isHIBSearchmode = true;
                            // Raises cbSearchInHIB_CheckedChanged, which passes the state on to
                            // the window.
                            cbSearchInHIB.Checked = true;
                        }
                    }
                }

                using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    // If the service returns an empty list, the combo box gets no data source and
                    // no stored key is applied.
                    ThesaurusArztgruppenInfo[] arztgruppenAvailable = service.GetThesaurusArztgruppenliste();
                    if (arztgruppenAvailable.Length > 0)
                    {
                        List<ThesaurusArztgruppenInfo> arztGruppenList =
                            new List<ThesaurusArztgruppenInfo>(arztgruppenAvailable);

                        // Binding the data source can change the selection; any handler call this
                        // causes is ignored by EvaluateArztgruppenKey, because isInitializing is
                        // still set.
                        cbo_Arztgruppe.DataSource = arztGruppenList;
                        if (!string.IsNullOrEmpty(parentDiagnosesSearchWindow.ThesaurusArztgruppenkey))
                        {
                            // Looks for the key stored in the window. For example, if that key
                            // matches the third list entry, the index is 2; if there is no match,
                            // the index is -1 and the combo box keeps its current selection.
                            int index =
                                arztGruppenList.FindIndex(agkInfo => 
                                agkInfo.ArztgruppenKey.CompareTo(
                                    parentDiagnosesSearchWindow.ThesaurusArztgruppenkey) == 0);
                            if (index >= 0)
                                cbo_Arztgruppe.SelectedIndex = index;
                        }
                    }
                }
            }

            // Outside diagnosis mode, or without a positive contract check, the HIB check box
            // stays hidden.
            cbSearchInHIB.Visible = isHIBSearchmode;

            isInitializing = false; //Initialisierung beendet
            // Passes the restored doctor-group choice to the window without starting a search.
            if (_IsDiagnosis == true)
                EvaluateArztgruppenKey(false);
        }

        /// <summary>
        /// Ermittelt das parent DiagnosesSearchWindow.
        /// </summary>
        /// <param name="dsrcc">Startknoten der Suche.</param>
        /// <returns>Instanz eines DiagnosesSearchWindow oder null.</returns>
        private DiagnosesSearchWindow GetDiagnosesSearchWindow(Control dsrcc)
        {
            // Walks up the parent chain recursively. The result is the nearest
            // DiagnosesSearchWindow, or null once a control has no parent.
            if (dsrcc.Parent == null) return null;
            else if (dsrcc.Parent is DiagnosesSearchWindow) return (DiagnosesSearchWindow)dsrcc.Parent;
            else return GetDiagnosesSearchWindow(dsrcc.Parent);
        }

        private void Checkbox_Thesaurus_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no isInitializing guard, so the option is saved even while the
            // constructor restores it; only the search start in EvaluateArztgruppenKey is held
            // back.
            SearchTag = cb_Thesaurus.Checked;
            DiagnosesOptions.UseThesaurus = cb_Thesaurus.Checked;
            cbThesaurusAll.Enabled = cb_Thesaurus.Checked;
            cb_Arztgruppe.Enabled = cb_Thesaurus.Checked;
            cbo_Arztgruppe.Enabled = cb_Thesaurus.Checked && cb_Arztgruppe.Checked;

            EvaluateArztgruppenKey(true);
        }

        /// <summary>
        /// Sets the window's ThesaurusArztgruppenkey to the selected group's key only when the
        /// group filter is both enabled, which needs thesaurus search, and checked. In every other
        /// case, including an empty selection, the key becomes null. A search is started afterwards
        /// if requested.
        /// </summary>
        private void EvaluateArztgruppenKey(bool startNewSearch)
        {
            if (isInitializing == true) return;
            if (cb_Arztgruppe.Enabled == true && cb_Arztgruppe.Checked == true)
            {
                DiagnosesSearchWindow dsw = GetDiagnosesSearchWindow(this);
                if (cbo_Arztgruppe.SelectedItem != null)
                {
                    dsw.ThesaurusArztgruppenkey = ((ThesaurusArztgruppenInfo)cbo_Arztgruppe.SelectedItem).ArztgruppenKey;
                }
                else
                {
                    dsw.ThesaurusArztgruppenkey = null;
                }
            }
            else
            {
                DiagnosesSearchWindow dsw = GetDiagnosesSearchWindow(this);
                dsw.ThesaurusArztgruppenkey = null;
            }
            if (startNewSearch == true)
                ButtonStartSimpleSearch_Click(this, new EventArgs());
        }

        /// <summary>
        /// Implementierung der Methode
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wird.</param>
        /// <param name="e">Ereignisobjekt.</param>
        protected override void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            // The base method runs the search. The result list then gets the focus if it has hits,
            // so that the user can move straight into the results.
            base.ButtonStartSimpleSearch_Click(sender, e);

            if(SearchInputControl.SearchChildWindow.SearchResultsControl is DiagnosesSearchResultsControlCatalog)
            {
                var dsrc = SearchInputControl.SearchChildWindow.SearchResultsControl as DiagnosesSearchResultsControlCatalog;
                if(dsrc != null && dsrc.SearchResultsAvailable)
                {
                    dsrc.Focus();
                }
            }
        }

        /// <inheritdoc />
        public override bool TryFocus()
        {
            // Prefers the result list when it has hits; otherwise the base class decides where the
            // focus goes.
            if (SearchInputControl.SearchChildWindow.SearchResultsControl is DiagnosesSearchResultsControlCatalog)
            {
                var dsrc = SearchInputControl.SearchChildWindow.SearchResultsControl as DiagnosesSearchResultsControlCatalog;
                if (dsrc != null && dsrc.SearchResultsAvailable)
                {
                    return dsrc.Focus();
                }
            }

            return base.TryFocus();
        }

        private void CheckBoxOrdered_CheckedChanged(object sender, EventArgs e)
        {
            // The sort setting takes effect only when the owning input control is the catalog one;
            // the option is saved in either case.
            if (SearchInputControl is DiagnosesSearchInputControlCatalog)
            {
                ((DiagnosesSearchInputControlCatalog)SearchInputControl).ShowResultsSorted = checkBoxOrdered.Checked;
            }
            DiagnosesOptions.UseOrdered = checkBoxOrdered.Checked;
        }

        private void cbSearchInHIB_CheckedChanged(object sender, EventArgs e)
        {
            GetDiagnosesSearchWindow(this).SearchInHIBDiagnoses = cbSearchInHIB.Checked;
        }

        /// <summary>
        /// handling bei änderungen im searchcontext (patient-overlay hib-einschreibungspanel)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchWindowContextRefreshed(object sender, EventArgs e)
        {
            ShowHIBDiagnosisCheckBox();
        }

        /// <summary>
        /// zeigt die checkbox zur suche im hib-tabllen index an, sofern der patient in eine aktive hib-gruppe eingeschrieben ist
        /// </summary>
        private void ShowHIBDiagnosisCheckBox()
        {
            DiagnosesSearchWindow dsw = GetDiagnosesSearchWindow(this);
            // Only the visibility is recomputed here. Unlike OnLoad, the check state and the
            // window's SearchInHIBDiagnoses setting are left as they are.
            if(dsw != null && dsw.HIBDiagnoses != null && dsw.HIBDiagnoses.HasHzvGroups)
            {
                cbSearchInHIB.Visible = true;
            }
            else
            {
                cbSearchInHIB.Visible = false;
            }
        }

        private void cbThesaurusAll_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitializing == true) return;
            DiagnosesOptions.UseThesaurusAll = cbThesaurusAll.Checked;
        }

        private void cb_Arztgruppe_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitializing == true) return;
            // Enables the combo box from this box alone; the thesaurus condition applies through
            // this box's own Enabled state, which follows the thesaurus check box.
            cbo_Arztgruppe.Enabled = cb_Arztgruppe.Checked;
            DiagnosesOptions.UseDoctorGroup = cb_Arztgruppe.Checked;
            EvaluateArztgruppenKey(true);
        }

        private void cbo_Arztgruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the combo box is disabled are ignored; a new search starts only
            // when the doctor-group filter is checked.
            if (cbo_Arztgruppe.Enabled == true)
            {
                EvaluateArztgruppenKey(cb_Arztgruppe.Checked);
            }
        }

        private void cb_Thesaurus_MouseHover(object sender, EventArgs e)
        {
            // Replaces the tooltip from the resources each time the mouse hovers: unchecked means
            // the systematic index, checked the alphabetical index.
            string tooltip = "Im Systematischen Verzeichnis des ICD-Katalogs suchen";
            if (cb_Thesaurus.Checked) tooltip = "Im Alphabetischen Verzeichnis des ICD-Katalogs suchen";
            toolTip1.SetToolTip(cb_Thesaurus, tooltip);
        }

        /// <summary>
        /// Implementierung der Methode
        /// </summary>
        /// <param name="disposing">Wird true übergeben, werden alle betroffenen, von der Common Language
        /// Runtime verwalteten, Ressourcen frei gegeben.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The SetChildIndex calls near the end each move a control to index 0, so the control
        /// moved last, cbThesaurusAll, ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesSearchCatalogInputControlSimple));
            this.cb_Thesaurus = new System.Windows.Forms.CheckBox();
            this.checkBoxOrdered = new System.Windows.Forms.CheckBox();
            this.cbSearchInHIB = new System.Windows.Forms.CheckBox();
            this.cb_Arztgruppe = new System.Windows.Forms.CheckBox();
            this.cbo_Arztgruppe = new System.Windows.Forms.ComboBox();
            this.cbThesaurusAll = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // cb_Thesaurus
            // 
            resources.ApplyResources(this.cb_Thesaurus, "cb_Thesaurus");
            this.cb_Thesaurus.Name = "cb_Thesaurus";
            this.toolTip1.SetToolTip(this.cb_Thesaurus, resources.GetString("cb_Thesaurus.ToolTip"));
            this.cb_Thesaurus.UseVisualStyleBackColor = true;
            this.cb_Thesaurus.CheckedChanged += new System.EventHandler(this.Checkbox_Thesaurus_CheckedChanged);
            this.cb_Thesaurus.MouseHover += new System.EventHandler(this.cb_Thesaurus_MouseHover);
            // 
            // checkBoxOrdered
            // 
            resources.ApplyResources(this.checkBoxOrdered, "checkBoxOrdered");
            this.checkBoxOrdered.Checked = true;
            this.checkBoxOrdered.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOrdered.Name = "checkBoxOrdered";
            this.checkBoxOrdered.UseVisualStyleBackColor = true;
            this.checkBoxOrdered.CheckedChanged += new System.EventHandler(this.CheckBoxOrdered_CheckedChanged);
            // 
            // cbSearchInHIB
            // 
            resources.ApplyResources(this.cbSearchInHIB, "cbSearchInHIB");
            this.cbSearchInHIB.Name = "cbSearchInHIB";
            this.cbSearchInHIB.UseVisualStyleBackColor = true;
            this.cbSearchInHIB.CheckedChanged += new System.EventHandler(this.cbSearchInHIB_CheckedChanged);
            // 
            // cb_Arztgruppe
            // 
            resources.ApplyResources(this.cb_Arztgruppe, "cb_Arztgruppe");
            this.cb_Arztgruppe.Name = "cb_Arztgruppe";
            this.cb_Arztgruppe.UseVisualStyleBackColor = true;
            this.cb_Arztgruppe.CheckedChanged += new System.EventHandler(this.cb_Arztgruppe_CheckedChanged);
            // 
            // cbo_Arztgruppe
            // 
            this.cbo_Arztgruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Arztgruppe.FormattingEnabled = true;
            resources.ApplyResources(this.cbo_Arztgruppe, "cbo_Arztgruppe");
            this.cbo_Arztgruppe.Name = "cbo_Arztgruppe";
            this.cbo_Arztgruppe.SelectedIndexChanged += new System.EventHandler(this.cbo_Arztgruppe_SelectedIndexChanged);
            // 
            // cbThesaurusAll
            // 
            resources.ApplyResources(this.cbThesaurusAll, "cbThesaurusAll");
            this.cbThesaurusAll.Name = "cbThesaurusAll";
            this.cbThesaurusAll.UseVisualStyleBackColor = true;
            this.cbThesaurusAll.CheckedChanged += new System.EventHandler(this.cbThesaurusAll_CheckedChanged);
            // 
            // DiagnosesSearchCatalogInputControlSimple
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cbThesaurusAll);
            this.Controls.Add(this.cbo_Arztgruppe);
            this.Controls.Add(this.cb_Arztgruppe);
            this.Controls.Add(this.cbSearchInHIB);
            this.Controls.Add(this.checkBoxOrdered);
            this.Controls.Add(this.cb_Thesaurus);
            this.Name = "DiagnosesSearchCatalogInputControlSimple";
            this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
            this.Controls.SetChildIndex(this.cb_Thesaurus, 0);
            this.Controls.SetChildIndex(this.checkBoxOrdered, 0);
            this.Controls.SetChildIndex(this.cbSearchInHIB, 0);
            this.Controls.SetChildIndex(this.cb_Arztgruppe, 0);
            this.Controls.SetChildIndex(this.cbo_Arztgruppe, 0);
            this.Controls.SetChildIndex(this.cbThesaurusAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
