/*
 * Shows a patient's stored forms in a results tree and lets the user open, create or copy them.
 * When a catalog node is selected, OnSelectedCatalogItemChanged builds a PatientFormularsRequest
 * for the current patient, limited to the current Schein's date range or to one entry type.
 * GetPatientFormulars fetches the entries, and FillResultTree loads them into a string-typed
 * DataTable bound to ultraTreeResults, with id, type and form columns hidden. Each action reads
 * its input back from the first selected tree node through the GetSelected helpers, which fall
 * back to defaults such as -1 or SystemEntryType.Unknown when nothing is selected. Easy-form
 * entries go through EasyFormsController, and other forms go through the form factory service.
 * Copies of non-EHC forms are limited to versions listed in the static _FormFields table, whose
 * field lists decide which stored values are prefilled into a fresh form.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Patient.EasyForms;
using Dorrezo.Evlerio.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Elements;
using Dorrezo.FormDesigner.FormElements;


namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{

    /// <summary>
    /// Hidden from the designer toolbox by ToolboxItem(false). The constructor wires the tree and
    /// context-menu handlers, OnLoad captures the user and patient, and the catalog-selection
    /// override fills the tree that every action reads from.
    /// </summary>
    [ToolboxItem(false)]
    public class FormularsSearchResultsControlPatient : SearchResultsControl
    {
        /// <summary>
        /// Copied from the owning FormularsSearchWindow in OnLoad.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Patient whose forms are listed. It is set in OnLoad only when the record service has a
        /// current patient. Both tree fill methods and CopyFormular read its PatientID, so they
        /// require it to be set.
        /// </summary>
        private Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// Key of the catalog tree node last selected, stored on every
        /// OnSelectedCatalogItemChanged.
        /// </summary>
        private string _SelectedCatalogItem;

        /// <summary>
        /// Cache behind HpService; only that property assigns it.
        /// </summary>
        private IHausarztPlusService _HpService;
        /// <summary>
        /// Resolved from ServiceManager on first read and cached. In design mode the lookup is
        /// skipped and null is returned. At run time a missing registration throws, so outside the
        /// designer callers never receive null.
        /// </summary>
        private IHausarztPlusService HpService
        {
            get
            {
                // The cache is checked first, so after one successful lookup ServiceManager is not
                // asked again.
                if (_HpService == null && !DesignMode)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HpService == null)
                    {
                        throw new Exception("P4M HZV service not found.");
                    }                    
                }
                return _HpService;
            }
        }
        

        private IPatientRecordService _PhrService;
        /// <summary>
        /// Same lazy lookup and caching as HpService: null in design mode, and an exception at run
        /// time when the service is not registered.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null && !DesignMode)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }                    
                }
                return _PhrService;
            }
        }

        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PmService;
        /// <summary>
        /// Same lazy lookup as HpService for the client patient management service.
        /// GetPatientFormulars uses a different, legacy service of the same interface name,
        /// obtained separately.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }
                return _PmService;
            }
        }

        private IScheinManagementService _SmService;
        /// <summary>
        /// Same lazy lookup as HpService. Its CurrentSchein decides whether the current-Schein
        /// catalog node can list anything.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        private IUserManagementService _UmService;
        /// <summary>
        /// Same lazy lookup as HpService. CopyFormular uses it for the cost-center and
        /// care-provider bindings.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !DesignMode)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }        

        private IFormFactoryService _FormService;
        /// <summary>
        /// Same lazy lookup as HpService. It loads saved forms and creates new ones from templates.
        /// </summary>
        private IFormFactoryService FormService
        {
            get
            {
                if (_FormService == null && !DesignMode)
                {
                    _FormService = ServiceManager.GetService<IFormFactoryService>();
                    if (_FormService == null)
                    {
                        throw new Exception("form service not found.");
                    }                    
                }
                return _FormService;
            }
        }

        /// <summary>
        /// Builds the designer controls and wires the tree and menu event handlers. Service lookups
        /// are deferred until first use.
        /// </summary>
        public FormularsSearchResultsControlPatient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs base loading first, then captures the user id from the owning search window and the
        /// current patient. The cast assumes the search window is a FormularsSearchWindow and
        /// throws InvalidCastException otherwise.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // Call base class Load (important)
            base.OnLoad(e);

            // Retrieve user id
            FormularsSearchWindow fsw = (FormularsSearchWindow)SearchChildWindow.SearchWindow;
            this._UserId = fsw.UserId;

            // Get the current Patient
            if (PhrService != null && PhrService.CurrentPatient != null)
            {
                // If no patient is current at load time, _Patient keeps its previous value. A
                // later change of the current patient is not picked up here.
                this._Patient = PhrService.CurrentPatient;
            }
        }


        /// <summary>
        /// Disposes the designer container, which owns toolTip1 and cmsFormular, before the base
        /// class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reloads the results tree for the catalog node the user picked. The node key or tag
        /// chooses the query. The current-Schein key limits results to the Schein's validity range,
        /// the all-forms key lists every valid entry type, and a node tagged with an EntryType
        /// limits results to that type. Any other node leaves the tree as it was, but its first row
        /// is still selected.
        /// </summary>
        protected internal override void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {            
            // Raise base event to update result state
            base.OnSelectedCatalogItemChanged(sender, e);

            // Clear preview if form-preview
            if (base.SearchChildWindow.SearchResultDetailsControl is FormularsSearchResultDetailsControlCatalog)
            {
                ((this.SearchChildWindow.SearchResultDetailsControl as FormularsSearchResultDetailsControlCatalog)).ClearResults();
            }

            // Store selection
            _SelectedCatalogItem = e.SelectedUltraTreeNode.Key;
            
            // Fill the ultratree
            if (e.SelectedUltraTreeNode.Key.Equals(SR.FormularsView_CurrentSchein))
            {
                // With no current Schein the tree is unbound and its column sets cleared, and the
                // method returns before the first-row selection below.
                if (SmService.CurrentSchein == null)
                {
                    this.ultraTreeResults.SetDataBinding(null, null);
                    this.ultraTreeResults.ColumnSettings.ColumnSets.Clear();
                    return;
                }
                else
                {
                    FillScheinFormularResultTree();
                }
            }

            else if (e.SelectedUltraTreeNode.Key.Equals(SR.FormularsView_AllPatientFormulars))
            {
                // Null means no entry-type filter beyond the valid types the search window adds.
                FillPatientFormularResultTree(null);
            }

            else if (e.SelectedUltraTreeNode.Tag is EntryType)
            {
                // The node's Tag supplies the EntryType whose SystemEntryType becomes the only
                // requested type.
                FillPatientFormularResultTree(e.SelectedUltraTreeNode.Tag as EntryType);
            }

            // Select first row
            if (ultraTreeResults.Nodes.Count > 0)
            {
                // Selecting and focusing the first row lets Enter (see UltraTreeResults_KeyDown)
                // act on it at once.
                ultraTreeResults.Nodes[0].Selected = true;
                ultraTreeResults.Select();
            }
        }

        /// <summary>
        /// Returns keyboard focus to the tree whenever visibility changes and a row is selected, so
        /// the selection can be used from the keyboard.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (ultraTreeResults.SelectedNodes.Count > 0)
            {
                ultraTreeResults.Select();
            }

        }

        /// <summary>
        /// The three context-menu entries map one to one onto CreateFormular, OpenFormular and
        /// CopyFormular, and each acts on the first selected row.
        /// </summary>
        private void tsmiFormularCreate_Click(object sender, System.EventArgs e)
        {
            CreateFormular();
        }

        private void tsmiFormularOpen_Click(object sender, System.EventArgs e)
        {
            OpenFormular();
        }

        private void tsmiFormularCopy_Click(object sender, System.EventArgs e)
        {
            CopyFormular();
        }

        /// <summary>
        /// After a re-sort, scrolls first the top row and then the selected row into view. The
        /// selected row is handled last, so it is the one left visible when both cannot fit. With
        /// no rows or no selection the matching step is skipped.
        /// </summary>
        protected override void UltraTreeResults_AfterSortChange(object sender, AfterSortChangeEventArgs e)
        {
            base.UltraTreeResults_AfterSortChange(sender, e);

            if (ultraTreeResults == null)
            {
                return;
            }

            UltraTreeNode firstRow;
            if (ultraTreeResults.Nodes != null && ultraTreeResults.Nodes.Count > 0)
            {
                firstRow = ultraTreeResults.Nodes[0];
            }
            else
            {
                firstRow = null;
            }

            UltraTreeNode selectedRow;
            if (ultraTreeResults.SelectedNodes != null && ultraTreeResults.SelectedNodes.Count > 0)
            {
                selectedRow = ultraTreeResults.SelectedNodes[0];
            }
            else
            {
                selectedRow = null;
            }

            // BeginUpdate and EndUpdate bracket both scroll calls, so the tree applies them as one
            // batch.
            ultraTreeResults.BeginUpdate();
            if (firstRow != null)
            {
                firstRow.BringIntoView(true);
            }
            if (selectedRow != null)
            {
                selectedRow.BringIntoView(true);
            }
            ultraTreeResults.EndUpdate(true);
        }

        /// <summary>
        /// Double-click copies the entry rather than opening it. The copy runs only when the record
        /// service has a current patient.
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);

            
            // Events that are not MouseEventArgs, or that come from a button other than the left
            // one, are ignored.
            if (!(e is MouseEventArgs) || ((MouseEventArgs)e).Button != MouseButtons.Left) return;

            // The base helper supplies the node under the double-click, or null when none
            // qualifies.
            UltraTreeNode selectedTreeNode = GetNodeToProcessAfterDoubleClick(e);
            if (selectedTreeNode == null) return;

            // CopyFormular reads the selection, so the clicked node must be selected first.
            selectedTreeNode.Selected = true;

            if (PhrService.CurrentPatient != null)
                 CopyFormular();
        }

        /// <summary>
        /// Enter with exactly one selected row creates a new blank form of that row's type. With no
        /// selection or several selected rows this handler does nothing beyond the base handling.
        /// </summary>
        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            if (ultraTreeResults.SelectedNodes.Count == 0) return;

            if (e.KeyCode == Keys.Return && ultraTreeResults.SelectedNodes.Count == 1)
            {
                CreateFormular();
            }
        }

        /// <summary>
        /// On right-click, adjusts the selection before the context menu opens and decides which
        /// menu entries are usable.
        /// </summary>
        protected override void UltraTreeResults_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraTreeNode selectedNode = this.ultraTreeResults.GetNodeFromPoint(e.Location);
                if (selectedNode != null)
                {
                    // Without Ctrl the clicked node replaces the selection; with Ctrl it is added
                    // to it.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }
                // Clicking empty space keeps any earlier selection. Only when nothing is selected
                // is the whole menu disabled.
                if (ultraTreeResults.SelectedNodes.Count == 0)
                {
                    cmsFormular.Enabled = false;
                }
                else
                {
                    // Copy is enabled for EHC easy forms and never for EHP easy forms. For any
                    // other row it is enabled only when the row's form name and valid-from date
                    // form a key in _FormFields. Example: a row whose name and date match no table
                    // entry gets Copy greyed out while Create and Open stay enabled.
                    cmsFormular.Enabled = true;

                    //Wenn es ein Formular ist, dann muss geprüft werden ob dieses auch aufrufbar ist
                    tsmiFormularCopy.Enabled = GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHC
                                              || (GetSelectedSystemType() != SystemEntryType.PatientEasyFormEHP
                                              && _FormFields.ContainsKey(new Dorrezo.Fxr.FormResolutionKey(GetSelectedFormName(), GetSelectedFormValidFrom())));
                }
            }
        }

        /// <summary>
        /// Clears all tooltips when the pointer enters a tree element that is not a cell, or a cell
        /// without an image. Cells with an image keep their tooltip, and a null element changes
        /// nothing.
        /// </summary>
        private void UltraTreeResults_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if(e.Element != null)
            {
                UltraTreeNodeCell nc = (e.Element.GetContext(typeof(UltraTreeNodeCell)) as UltraTreeNodeCell);
                if(nc == null || nc.Appearance.Image == null)
                    toolTip1.RemoveAll();
            }
        }

        #region "Methods"

        /// <summary>
        /// Loads a saved form by its patient-record entry id, optionally shown as a sub view. Ids
        /// of zero or below, including the -1 that GetSelectedIdEntry returns with no selection,
        /// yield null without calling the form service.
        /// </summary>
        private IClientForm LoadFormular(long idEntry, bool displayAsSubView)
        {
            IClientForm cf = null;
            if(idEntry > 0)
                if(displayAsSubView)
                    cf = FormService.LoadForm(From.PhrRecordId(idEntry).DisplayedAsSubView());
                else
                    cf = FormService.LoadForm(From.PhrRecordId(idEntry));
            return cf;
        }

        /// <summary>
        /// Starts a new, empty form of the selected row's kind. EHC easy forms open a fresh EHC sub
        /// view. Any other row resolves the version valid today by the row's form name and creates
        /// it as a sub view, or shows an error when no valid version exists.
        /// </summary>
        private void CreateFormular()
        {
            // The search flyout is closed before any form window opens. OpenFormular and
            // CopyFormular do the same.
            base.CloseSearchFlyout();


            if(GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHC)
            {
                EasyFormsController fc = new EasyFormsController();
                fc.OpenSubView(PatientEasyFormType.EHC);
            }
            else
            {
                FormInfo fi = GetValidFormInfo();

                if(fi != null)
                {
                    IClientForm cf = FormService.CreateForm(From.TemplateIdentifiedBy(fi.UniqueName, fi.ValidFrom).DisplayedAsSubView());
                    // A null form from the factory is skipped without a message.
                    if(cf != null)
                        cf.ShowView();
                }
                else
                    MessageDialog.ShowError(this, SR.FormularsSearchResultsControlPatient_FormularNotValid);
            }

        }

        /// <summary>
        /// Opens a new form prefilled from the selected entry. EHC easy forms are reloaded, cleared
        /// of ids and dates, and shown. Every other row, EHP included, is copied only when its name
        /// and date match a _FormFields key; otherwise nothing happens after the flyout closes.
        /// </summary>
        private void CopyFormular()
        {
            base.CloseSearchFlyout();

            if(GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHC)
            {                               
                // The cast assumes an EHC entry's EntryDetail is a PatientEasyForm.
                PatientRecordEntry pre = PhrService.GetPatientRecordEntryById(GetSelectedIdEntry(), this);
                PatientEasyForm pef = (PatientEasyForm)pre.EntryDetail;

                // Zeroing Id and IdDetail and clearing Changed leave the copy without the source
                // record's ids or change stamp. Created and Date become today, and Printed is
                // reset to DateTime.MinValue, so the copy is not marked printed.
                pef.Changed = null;
                pef.Id = 0;
                pef.IdDetail = 0;
                pef.Created = DateTime.Today;
                pef.Date = DateTime.Today;
                pef.Printed = DateTime.MinValue;

                EasyFormsController fc = new EasyFormsController();
                fc.OpenSubView(PatientEasyFormType.EHC, pef, false);
            }
            else
            {
                // The lookup key is the selected row's form name plus valid-from date, both read
                // from hidden columns that FillResultTree fills only for entries with a
                // DynFormObject.
                if (_FormFields.ContainsKey(new Dorrezo.Fxr.FormResolutionKey(GetSelectedFormName(), GetSelectedFormValidFrom())))
                {
                    // Stored field values of the source entry, fetched by its detail id. SetValue
                    // reads them by field name.
                    FormSet fs = HpService.GetFormData(GetSelectedIdEntryDetail());
                    // Field list of the source form version. It decides, per component Id, whether
                    // a value is carried over.
                    FormFields ff = _FormFields[new Dorrezo.Fxr.FormResolutionKey(GetSelectedFormName(), GetSelectedFormValidFrom())];
                 

                    //wir holen uns die FormInfo zu einem Formular, sofern sie im z.Zt. gültigen Zeitfenster liegt
                    FormInfo fi = GetValidFormInfo();
                    // The copy targets the version valid today, which may differ from the source
                    // version whose field list was taken above.
                    if (fi != null)
                    {
                        // Collects the values to prefill, keyed by component Id or radio group.
                        DataContext fieldData = new DataContext();

                        // This first instance serves only as a template to enumerate components.
                        // It is never shown, and the displayed form is created again below with
                        // bindings.
                        IClientForm cf = FormService.CreateForm(From.TemplateIdentifiedBy(fi.UniqueName, fi.ValidFrom));

                        // The loop runs only when the template has at least one component.
                        if (cf.Find(p => p != null) != null)
                        {                            
                            Dorrezo.Fxr.Foundation.Component[] comps = 
                               //read every field on the copy-template no matter what name,
                               //namespace, or type it is
                                cf.FindAll(p => p != null);
                            //process the typed findings
                            foreach (Dorrezo.Fxr.Foundation.Component comp in comps)
                            {
                                // Only these element types are candidates. Every other component
                                // is written to the debug output and skipped.
                                if (comp is Dorrezo.Fxr.Elements.Label
                                    || comp is Dorrezo.Fxr.Elements.CheckBox
                                    || comp is Dorrezo.Fxr.Elements.ComboBox
                                    || comp is Dorrezo.Fxr.Elements.DateTimePicker
                                    || comp is Dorrezo.Fxr.Elements.DiagnosesSelector
                                    || comp is Dorrezo.Fxr.Elements.GridComboBox
                                    || comp is Dorrezo.Fxr.Elements.MedicationSelector
                                    || comp is Dorrezo.Fxr.Elements.RadioButton
                                    || comp is Dorrezo.Fxr.Elements.TextBox)
                                {
                                    // A component starts as unbound. A FormElement other than a
                                    // DiagnosesSelector counts as unbound only with an empty
                                    // BindingKey. A DiagnosesSelector always stays unbound here,
                                    // so its binding never blocks the copy.
                                    bool useIt = true;
                                    if (comp is Dorrezo.Fxr.Elements.FormElement 
                                        &&  !(comp is Dorrezo.Fxr.Elements.DiagnosesSelector)
                                        )
                                    {
                                        Dorrezo.Fxr.Elements.FormElement curEl = comp as Dorrezo.Fxr.Elements.FormElement;
                                        useIt = String.IsNullOrEmpty(curEl.BindingKey);
                                        
                                    }
                                    // A component is copied in two cases. It is unbound (see
                                    // useIt) and its Id is not in the field list, or the field
                                    // list names it with a FieldType other than Button or NoCheck.
                                    // Both Id checks ignore case. A field listed as Button or NoCheck
                                    // is never copied, even when unbound. A bound element that the
                                    // list does not name is skipped.
                                    if ((useIt
                                        && !ff.Fields.Exists(p => p.Name.ToLower().Equals(comp.Id.ToLower())))
                                        || ff.Fields.Exists(p => p.Name.ToLower().Equals(comp.Id.ToLower()) && 
                                        (p.FieldType != FieldType.Button && p.FieldType != FieldType.NoCheck) ))
                                    {
                                        // Adds the component's stored value to fieldData. Nothing
                                        // is added when no value is stored.
                                        SetValue(cf, fieldData, fs, ff, comp);
                                    }
                                }
                                else
                                    //something that was NOT copied on purpose.
                                    Debug.WriteLine(comp.Id);
                            }
                        }
                        // The displayed instance is a sub view bound to the patient, the selected
                        // cost center and the patient's care-provider selection, with the
                        // collected values passed as prefilled data.
                        cf = FormService.CreateForm(From.
                            TemplateIdentifiedBy(fi.UniqueName, fi.ValidFrom)
                            .DisplayedAsSubView()
                            .WithBinding(_Patient)
                            .WithBinding(UmService.GetSelectedCostCenter())
                            .WithBinding(UmService.GetCareProviderSelectionValue(_Patient.PatientID))
                            .WithPrefilledData(fieldData));

                        

                        cf.ShowView();
                        
                    }
                    else
                        MessageDialog.ShowError(this, SR.FormularsSearchResultsControlPatient_FormularNotValid);
                } 
            }
        }
        /// <summary>
        /// Looks up the stored value for one component and, if it is non-empty, records it in
        /// fieldData. The name match is exact and case-sensitive, unlike the case-insensitive Id
        /// checks in CopyFormular. A radio button with no value under its own Id falls back to its
        /// Group, and the group name then becomes the key. Each handled type is stored unchanged,
        /// except one radio value on forms whose unique name contains "heilmittel".
        /// </summary>
        private void SetValue(IClientForm fi, DataContext fieldData, FormSet fs, FormFields ff, Dorrezo.Fxr.Foundation.Component co)
        {
            if (co != null)
            {
                string key = co.Id;
                string value = GetFormDataValue(fs, key);
                // Example: a radio button with Id "rbA" in Group "grp1". If the FormSet has no
                // "rbA" row but has "grp1" = "x", fieldData receives grp1 = "x".
                if (String.IsNullOrEmpty(value) && co is Dorrezo.Fxr.Elements.RadioButton)
                {
                    value = GetFormDataValue(fs, ((Dorrezo.Fxr.Elements.RadioButton)co).Group);
                    key =((Dorrezo.Fxr.Elements.RadioButton)co).Group;
                }
                // An empty or missing value adds no entry for that key.
                if (!String.IsNullOrEmpty(value))
                {
                    if (co is Dorrezo.Fxr.Elements.CheckBox)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.ComboBox)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.GridComboBox)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.DateTimePicker)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.DiagnosesSelector)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.MedicationSelector)
                    {
                        fieldData.SetData(key, value);
                    }                    
                    else if (co is Dorrezo.Fxr.Elements.Label)
                    {
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.RadioButton)
                    {
                        // Example: on a form whose unique name contains "heilmittel" in any case,
                        // a radio value "1" under the key "verordnungstyp" (compared in lower
                        // case) is written as "2". Other keys and values pass through unchanged.
                        if (fi.UniqueName.ToLower().Contains("heilmittel"))
                        {
                            if (key.ToLower().Equals("verordnungstyp") && value == "1")
                                value = "2";
                        }
                        fieldData.SetData(key, value);
                    }
                    else if (co is Dorrezo.Fxr.Elements.TextBox)
                    {
                        fieldData.SetData(key, value);
                    }
                    else
                    {
                        //something that was NOT copied on purpose.
                        Debug.WriteLine(co.Id);
                    }
                }
            }
        }
        /// <summary>
        /// Opens the selected saved entry. EHC and EHP easy forms go through EasyFormsController
        /// with the stored PatientEasyForm. Other entries load through LoadFormular as a sub view.
        /// </summary>
        private void OpenFormular()
        {
            base.CloseSearchFlyout();

            IClientForm ifc = null;
            
            if(GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHC || GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHP)
            {
                PatientRecordEntry pre = PhrService.GetPatientRecordEntryById(GetSelectedIdEntry(), this);
                PatientEasyForm pef = (PatientEasyForm)pre.EntryDetail;

                EasyFormsController fc = new EasyFormsController();
                // The same controller call serves both easy-form kinds, and the row's system type
                // selects EHC or EHP.
                fc.OpenSubView((GetSelectedSystemType() == SystemEntryType.PatientEasyFormEHC ? PatientEasyFormType.EHC : PatientEasyFormType.EHP), pef, false);
            }
            else
            {
                ifc = LoadFormular(GetSelectedIdEntry(), true);
                if(ifc != null)
                {
                    // Entries whose row is marked printed are shown with every view element
                    // disabled.
                    if(GetSelectedPrinted())
                        ifc.DisableAllViewElements();
                    ifc.ShowView();
                }
            }
        }

        /// <summary>
        /// Lists the patient's forms within the current Schein's ValidFrom to ValidUntil range. The
        /// caller must first check that SmService.CurrentSchein is not null. Entry types are left
        /// empty, so GetPatientFormulars fills in the valid ones.
        /// </summary>
        private void FillScheinFormularResultTree()
        {
            // The old binding and column sets are cleared before the new data is bound.
            ultraTreeResults.SetDataBinding(null, null);
            this.ultraTreeResults.ColumnSettings.ColumnSets.Clear();

            PatientFormularsRequest req = new PatientFormularsRequest();
            req.PatientId = _Patient.PatientID;
            req.From = SmService.CurrentSchein.ValidFrom;
            req.Until = SmService.CurrentSchein.ValidUntil;

            PatientFormulars forms = GetPatientFormulars(req);
            FillResultTree(forms);


        }

        /// <summary>
        /// Lists the patient's forms without a date range, either for all valid entry types (et is
        /// null) or for et's one system entry type.
        /// </summary>
        private void FillPatientFormularResultTree(EntryType et)
        {
            PatientFormularsRequest req = new PatientFormularsRequest();
            req.PatientId = _Patient.PatientID;

            PatientFormulars formulars;

            if (et != null)
            {        
                FormularsSearchWindow fsw = (FormularsSearchWindow)SearchChildWindow.SearchWindow;
                // Types are added here rather than in GetPatientFormulars so that they can be cut
                // down to et's type.
                fsw.AddValidEntryTypesToRequest(req);

                // If no item equals et.SystemEntryType, the list ends up empty.
                // GetPatientFormulars, which adds types only to an empty list, then adds all valid
                // types again.
                req.EntryTypes.RemoveAll(p => !p.Equals(et.SystemEntryType));                
            }
               
            formulars = GetPatientFormulars(req);            
            FillResultTree(formulars);
        }

        /// <summary>
        /// Rebuilds searchDataSet with one table of entries and binds the tree to it. Columns are
        /// added by name only, so each cell holds a string, and the GetSelected helpers convert
        /// values back with Convert and Enum.Parse. Back colors, column visibility, sorting and
        /// styling are set after binding, because the nodes and resolved columns exist only then.
        /// </summary>
        private void FillResultTree(PatientFormulars pf)
        {
            // A new DataSet is built on each call, so rows from an earlier fill are not kept.
            searchDataSet = new DataSet();

            DataTable searchDataTable = new DataTable();            
            searchDataTable.Columns.Add(SR.FormularsView_PatientId);
            searchDataTable.Columns.Add(SR.FormularsView_IDEntry);
            searchDataTable.Columns.Add(SR.FormularsView_IDEntryType);
            searchDataTable.Columns.Add(SR.FormularsView_IDEntryDetail);
            searchDataTable.Columns.Add(SR.FormularsView_SystemType);
            searchDataTable.Columns.Add(SR.FormularsView_TypeLong);
            searchDataTable.Columns.Add(SR.FormularsView_TimeInserted);
            searchDataTable.Columns.Add(SR.FormularsView_DetailTextLong);
            searchDataTable.Columns.Add(SR.FormularsView_BackColor);
            searchDataTable.Columns.Add(SR.FormularsView_Printed);
            searchDataTable.Columns.Add(SR.FormularsView_FormName);
            searchDataTable.Columns.Add(SR.FormularsView_FormValidFrom);

            foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry pre in pf.Data)
            {
                DataRow r = searchDataTable.NewRow();
                r[SR.FormularsView_PatientId] = pre.PatientId;
                r[SR.FormularsView_IDEntry] = pre.IDEntry;
                r[SR.FormularsView_IDEntryType] = pre.EntryType.IdEntryType;                
                r[SR.FormularsView_IDEntryDetail] = pre.IDEntryDetail;
                r[SR.FormularsView_TypeLong] = pre.EntryType.TypeLong;
                r[SR.FormularsView_TimeInserted] = pre.Inserted;
                r[SR.FormularsView_DetailTextLong] = pre.DetailTextLong;
                // Stored as the enum's integer value. GetSelectedSystemType parses the numeric
                // string back to SystemEntryType.
                r[SR.FormularsView_SystemType] = (int)pre.EntryType.SystemEntryType;
                r[SR.FormularsView_BackColor] = pre.EntryType.EntryColorWrapper;
                // Entries without a DynFormObject leave printed state, form name and valid-from
                // unset.
                if (pre.DynFormObject != null)
                {
                    r[SR.FormularsView_Printed] = pre.DynFormObject.Printed;
                    r[SR.FormularsView_FormName] = pre.DynFormObject.FormName;
                    r[SR.FormularsView_FormValidFrom] = pre.DynFormObject.ValidFrom;
                }
                searchDataTable.Rows.Add(r);
            }
            this.searchDataSet.Tables.Add(searchDataTable);
            // Binding creates the nodes and the resolved columns that the loops below work on.
            ultraTreeResults.SetDataBinding(searchDataSet, searchDataTable.TableName);

            //set the back color
            foreach (UltraTreeNode node in ultraTreeResults.Nodes)
            {
                // The TypeLong cell is tinted with the entry type's color, read back from the
                // hidden BackColor column as an Int32 ARGB value.
                node.Cells[SR.FormularsView_TypeLong].Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(node.Cells[SR.FormularsView_BackColor].Value));
            }

            //format/finetuning the columns
            foreach (UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
            {
                string key = col.Key;
                // Ids, type codes, color and form-lookup fields stay in the table for the
                // GetSelected helpers but are hidden from view.
                if (key.Equals(SR.FormularsView_IDEntry)
                     || key.Equals(SR.FormularsView_PatientId)
                     || key.Equals(SR.FormularsView_IDEntryType)
                     || key.Equals(SR.FormularsView_IDEntryDetail)
                     || key.Equals(SR.FormularsView_SystemType)
                     || key.Equals(SR.FormularsView_BackColor)
                     || key.Equals(SR.FormularsView_Printed)
                     || key.Equals(SR.FormularsView_FormName)
                     || key.Equals(SR.FormularsView_FormValidFrom))
                {
                    col.Visible = false;
                }

                if (key.Equals(SR.FormularsView_TimeInserted))
                {
                    // Cells hold strings, so a date comparer is needed to sort insert times
                    // chronologically.
                    col.SortComparer = new UltraTreeNodeCellDateComparer();
                }

                col.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Auto-resize runs only when there are rows to measure.
                if (ultraTreeResults.Nodes.Count > 0) col.PerformAutoResize();
            }

            int colPosInsert = 0;

            StyleUltraTreeResults(SearchUltraTreeStyle.Tree);

            StyleUltraTreeNodes(null);
            // Sorting is turned off for the first resolved column, at index colPosInsert (0).
            ultraTreeResults.Nodes.ColumnSetResolved.Columns[colPosInsert].SortType = SortType.None;

            // Single selection matches the helpers, which read only the first selected node.
            ultraTreeResults.Override.SelectionType = SelectType.Single;
        }

        /// <summary>
        /// Returns the version of the selected row's form that is valid today, looked up by form
        /// name through IFormInfoService. Returns null when that service is not registered or no
        /// version is valid today.
        /// </summary>
        private FormInfo GetValidFormInfo()
        {
            FormInfo fi = null;

            string formName = GetSelectedFormName();
            DateTime validFrom = GetSelectedFormValidFrom();


            IFormInfoService fis = ServiceManager.GetService<IFormInfoService>();
            if (fis != null)
            {
                fi = fis.GetValidFormInfo(formName, DateTime.Today);
            }

            return fi;
        }

        /// <summary>
        /// Scans the FormSet rows for the first whose name column equals key exactly and returns
        /// its text value as a string. Returns an empty string when fs is null, key is empty or no
        /// row matches, and callers treat empty as no value.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string value = string.Empty;
            if(fs != null && key.Length > 0)
            {
                foreach(DataRow r in fs.FormData)
                {
                    if(r[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        value = r[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Sends the request to the legacy patient management service and returns its result. An
        /// empty entry-type list is first filled with the search window's valid types, so callers
        /// may leave it empty. The using block disposes the service instance once the call returns.
        /// </summary>
        private PatientFormulars GetPatientFormulars(PatientFormularsRequest r)
        {
            Guard.ArgumentNotNull(r, "PatientFormularRequest is null");

            if (r.EntryTypes.Count == 0)
            {
                FormularsSearchWindow fsw = (FormularsSearchWindow)SearchChildWindow.SearchWindow;
                fsw.AddValidEntryTypesToRequest(r);
            }
            
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pm = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                return pm.GetPatientFormulars(r);
            }
        }

        /// <summary>
        /// This getter and those below read hidden cells of the first selected node and return a
        /// fixed default with no selection: -1 for ids, Unknown, false, an empty name and
        /// DateTime.MinValue.
        /// </summary>
        private long GetSelectedIdEntry()
        {
            long idEntry = -1;

            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                // The cell string is parsed as Int32 and widened to long.
                idEntry = Convert.ToInt32(selectedTreeNode.Cells[SR.FormularsView_IDEntry].Value);
            }

            return idEntry;
        }

        private long GetSelectedIdEntryDetail()
        {
            long idEntryDetail = -1;

            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                idEntryDetail = Convert.ToInt32(selectedTreeNode.Cells[SR.FormularsView_IDEntryDetail].Value);
            }

            return idEntryDetail;
        }

        private SystemEntryType GetSelectedSystemType()
        {
            SystemEntryType systemType = SystemEntryType.Unknown;

            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                // Enum.Parse accepts the stored numeric string, so "3" becomes the member whose
                // value is 3.
                systemType = (SystemEntryType)Enum.Parse(typeof(SystemEntryType), selectedTreeNode.Cells[SR.FormularsView_SystemType].Value.ToString());
            }

            return systemType;
        }

        private bool GetSelectedPrinted()
        {
            bool printed = false;

            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                printed = Convert.ToBoolean(selectedTreeNode.Cells[SR.FormularsView_Printed].Value);
            }

            return printed;
        }

        private string GetSelectedFormName()
        {
            string formName = string.Empty;
            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                formName = Convert.ToString(selectedTreeNode.Cells[SR.FormularsView_FormName].Value);
            }

            return formName;
        }

        private DateTime GetSelectedFormValidFrom()
        {
            DateTime validFrom = DateTime.MinValue;
            UltraTreeNode selectedTreeNode = GetSelectedNode();
            if (selectedTreeNode != null)
            {
                validFrom = Convert.ToDateTime(selectedTreeNode.Cells[SR.FormularsView_FormValidFrom].Value);
            }

            return validFrom;
        }

        /// <summary>
        /// Returns the first selected node or null. Each GetSelected helper goes through here.
        /// </summary>
        private UltraTreeNode GetSelectedNode()
        {
            if (this.ultraTreeResults.SelectedNodes.Count > 0)
            {
                return this.ultraTreeResults.SelectedNodes[0];
            }
            else
                return null;
        }

        /// <summary>
        /// Lets other classes in the assembly move keyboard focus to the results tree.
        /// </summary>
        internal void SelectUltraTree()
        {
            this.ultraTreeResults.Select();
        }

        #endregion

        #region Vom Designer verwaltete Komponenten

        /// <summary>
        /// Toolbar dock areas for the four edges, created and added to Controls in
        /// InitializeComponent.
        /// </summary>
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _SearchResultsControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Tooltip owned by the components container. UltraTreeResults_MouseEnterElement clears it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Context menu attached to ultraTreeResults. UltraTreeResults_MouseDown enables or
        /// disables it on right-click.
        /// </summary>
        private ContextMenuStrip cmsFormular;
        /// <summary>
        /// Runs CreateFormular.
        /// </summary>
        private ToolStripMenuItem tsmiFormularCreate;
        /// <summary>
        /// Runs OpenFormular.
        /// </summary>
        private ToolStripMenuItem tsmiFormularOpen;

        /// <summary>
        /// Static table of copyable form versions, shared by all instances. Each key is a form name
        /// plus valid-from date and maps to the field list CopyFormular uses to choose which stored
        /// values to prefill. Except for EHC easy forms, a form version missing here cannot be
        /// copied, and the same lookup enables or disables the Copy menu entry.
        /// </summary>
        private static readonly Dictionary<Dorrezo.Fxr.FormResolutionKey, FormFields> _FormFields =
            new Dictionary<Dorrezo.Fxr.FormResolutionKey, FormFields>    
            {
                {FormularDefinitions.Muster02,      FormularDefinitions.Muster02_FormFields},
                {FormularDefinitions.Muster02Rev1,  FormularDefinitions.Muster02Rev1_FormFields},
                {FormularDefinitions.Muster03,      FormularDefinitions.Muster03_FormFields},
                {FormularDefinitions.Muster04,      FormularDefinitions.Muster04_FormFields},
                {FormularDefinitions.Muster04Rev1,  FormularDefinitions.Muster04Rev1_FormFields},
                {FormularDefinitions.Muster04Rev2,  FormularDefinitions.Muster04Rev2_FormFields},
                {FormularDefinitions.Muster04Rev3,  FormularDefinitions.Muster04Rev3_FormFields},
                {FormularDefinitions.Muster04Rev4,  FormularDefinitions.Muster04Rev4_FormFields},
                {FormularDefinitions.Muster0502,    FormularDefinitions.Muster0502_FormFields},
                {FormularDefinitions.Muster06,      FormularDefinitions.Muster06_FormFields},
                {FormularDefinitions.Muster06Rev1,  FormularDefinitions.Muster06Rev1_FormFields},
                {FormularDefinitions.Muster07,      FormularDefinitions.Muster07_FormFields},
                {FormularDefinitions.Muster08,      FormularDefinitions.Muster08_FormFields},
                {FormularDefinitions.Muster08A,     FormularDefinitions.Muster08A_FormFields},
                {FormularDefinitions.Muster09,      FormularDefinitions.Muster09_FormFields},
                {FormularDefinitions.Muster10,      FormularDefinitions.Muster10_FormFields},
                {FormularDefinitions.Muster10Rev1,  FormularDefinitions.Muster10Rev1_FormFields},
                {FormularDefinitions.Muster10Rev2,  FormularDefinitions.Muster10Rev2_FormFields},
                {FormularDefinitions.Muster10Rev3,  FormularDefinitions.Muster10Rev3_FormFields},
                {FormularDefinitions.Muster10a,     FormularDefinitions.Muster10a_FormFields},
                {FormularDefinitions.Muster10aRev1, FormularDefinitions.Muster10aRev1_FormFields},
                {FormularDefinitions.Muster10c,     FormularDefinitions.Muster10c_FormFields},
                {FormularDefinitions.Muster10cRev1, FormularDefinitions.Muster10cRev1_FormFields},
                {FormularDefinitions.MusterOEGD,    FormularDefinitions.MusterOEGD_FormFields},
                {FormularDefinitions.MusterOEGDRev1,FormularDefinitions.MusterOEGDRev1_FormFields},
                {FormularDefinitions.Muster11,      FormularDefinitions.Muster11_FormFields},
                {FormularDefinitions.Muster12,      FormularDefinitions.Muster12_FormFields},
                {FormularDefinitions.Muster12Rev1,  FormularDefinitions.Muster12Rev1_FormFields},
                {FormularDefinitions.Muster12Rev2,  FormularDefinitions.Muster12Rev1_FormFields},
                {FormularDefinitions.Muster12Rev3,  FormularDefinitions.Muster12Rev3_FormFields},
                {FormularDefinitions.Muster12Rev4,  FormularDefinitions.Muster12Rev4_FormFields},
                {FormularDefinitions.Muster12VALRODEX,  FormularDefinitions.Muster12VALRODEX_FormFields},
                {FormularDefinitions.Muster12VALRODEXRev1,  FormularDefinitions.Muster12VALRODEXRev1_FormFields},
                {FormularDefinitions.Muster12VALRODEXRev2,  FormularDefinitions.Muster12VALRODEXRev1_FormFields},
                
                {FormularDefinitions.Muster12Rev3_WELDELOR,  FormularDefinitions.Muster12Rev3_WELDELOR_FormFields},
                {FormularDefinitions.Muster13Neu,  FormularDefinitions.Muster13Neu_FormFields},

                {FormularDefinitions.Muster13,      FormularDefinitions.Muster13_FormFields},
                {FormularDefinitions.Muster13Rev1,  FormularDefinitions.Muster13Rev1_FormFields},
                {FormularDefinitions.Muster13Rev2,  FormularDefinitions.Muster13Rev2_FormFields},
                {FormularDefinitions.Muster13Rev3,  FormularDefinitions.Muster13Rev3_FormFields},
                {FormularDefinitions.Muster13Rev4,  FormularDefinitions.Muster13Rev4_FormFields},
                {FormularDefinitions.Muster13PhH,   FormularDefinitions.Muster13PhH_FormFields},
                {FormularDefinitions.Muster13PhHRev1, FormularDefinitions.Muster13PhHRev1_FormFields},
                {FormularDefinitions.Muster13PhHRev2, FormularDefinitions.Muster13PhHRev2_FormFields},
                {FormularDefinitions.Muster13PhHRev3, FormularDefinitions.Muster13PhHRev3_FormFields},
                {FormularDefinitions.Muster13PoH,   FormularDefinitions.Muster13PoH_FormFields},
                {FormularDefinitions.Muster13PoHRev1, FormularDefinitions.Muster13PoHRev1_FormFields},
                {FormularDefinitions.Muster13PoHRev2, FormularDefinitions.Muster13PoHRev2_FormFields},
                {FormularDefinitions.Muster13PoHRev3, FormularDefinitions.Muster13PoHRev3_FormFields},
                {FormularDefinitions.Muster14,      FormularDefinitions.Muster14_FormFields},
                {FormularDefinitions.Muster14Rev1,  FormularDefinitions.Muster14Rev1_FormFields},
                {FormularDefinitions.Muster14Rev2,  FormularDefinitions.Muster14Rev2_FormFields},
                {FormularDefinitions.Muster14Rev3,  FormularDefinitions.Muster14Rev3_FormFields},
                {FormularDefinitions.Muster14Rev4,  FormularDefinitions.Muster14Rev4_FormFields},
                {FormularDefinitions.Muster14H,     FormularDefinitions.Muster14H_FormFields},
                {FormularDefinitions.Muster14HRev1, FormularDefinitions.Muster14HRev1_FormFields},
                {FormularDefinitions.Muster14HRev2, FormularDefinitions.Muster14HRev2_FormFields},
                {FormularDefinitions.Muster14HRev3, FormularDefinitions.Muster14HRev3_FormFields},
                {FormularDefinitions.Muster15,      FormularDefinitions.Muster15_FormFields},
                {FormularDefinitions.Muster18,      FormularDefinitions.Muster18_FormFields},
                {FormularDefinitions.Muster18Rev1,  FormularDefinitions.Muster18Rev1_FormFields},
                {FormularDefinitions.Muster18Rev2,  FormularDefinitions.Muster18Rev2_FormFields},
                {FormularDefinitions.Muster18Rev3,  FormularDefinitions.Muster18Rev3_FormFields},
                {FormularDefinitions.Muster18Rev4,  FormularDefinitions.Muster18Rev4_FormFields},
                {FormularDefinitions.Muster18H,     FormularDefinitions.Muster18H_FormFields},
                {FormularDefinitions.Muster18HRev1, FormularDefinitions.Muster18HRev1_FormFields},
                {FormularDefinitions.Muster18HRev2, FormularDefinitions.Muster18HRev2_FormFields},
                {FormularDefinitions.Muster18HRev3, FormularDefinitions.Muster18HRev3_FormFields},
                {FormularDefinitions.Muster13Phys,  FormularDefinitions.Muster13Phys_FormFields},
                {FormularDefinitions.Muster13Podo,  FormularDefinitions.Muster13Podo_FormFields},

                {FormularDefinitions.Muster14Logo,  FormularDefinitions.Muster14Logo_FormFields},
                {FormularDefinitions.Muster18Ergo,  FormularDefinitions.Muster18Ergo_FormFields},

                {FormularDefinitions.Muster19,      FormularDefinitions.Muster19_FormFields},
                {FormularDefinitions.Muster19Rev1, FormularDefinitions.Muster19Rev1_FormFields},
                {FormularDefinitions.Muster20Rev1, FormularDefinitions.Muster20Rev1_FormFields},
                {FormularDefinitions.Muster20Rev2, FormularDefinitions.Muster20Rev2_FormFields},
                {FormularDefinitions.Muster21,      FormularDefinitions.Muster21_FormFields},
                {FormularDefinitions.Muster21Rev1, FormularDefinitions.Muster21Rev1_FormFields},
                {FormularDefinitions.Muster21Rev2, FormularDefinitions.Muster21Rev2_FormFields},
                {FormularDefinitions.Muster21Rev3, FormularDefinitions.Muster21Rev3_FormFields},
                {FormularDefinitions.Muster22,      FormularDefinitions.Muster22_FormFields},
                {FormularDefinitions.Muster26,      FormularDefinitions.Muster26_FormFields},
                {FormularDefinitions.Muster26Rev1,  FormularDefinitions.Muster26Rev1_FormFields},
                {FormularDefinitions.Muster27,      FormularDefinitions.Muster27_FormFields},
                {FormularDefinitions.Muster28,      FormularDefinitions.Muster28_FormFields},
                {FormularDefinitions.Muster28Rev1,  FormularDefinitions.Muster28Rev1_FormFields},
                {FormularDefinitions.Muster30,      FormularDefinitions.Muster30_FormFields},
                {FormularDefinitions.Muster39,      FormularDefinitions.Muster39_FormFields},
                {FormularDefinitions.Muster39Rev2,      FormularDefinitions.Muster39Rev2_FormFields},
                {FormularDefinitions.Muster39Rev3,      FormularDefinitions.Muster39Rev3_FormFields},
                {FormularDefinitions.Muster39Rev4,      FormularDefinitions.Muster39Rev4_FormFields},

                {FormularDefinitions.Muster39Rev5,      FormularDefinitions.Muster39Rev5_FormFields},

                {FormularDefinitions.Muster40,      FormularDefinitions.Muster40_FormFields},
                {FormularDefinitions.Muster40Rev1,      FormularDefinitions.Muster40Rev1_FormFields},
                {FormularDefinitions.Muster52,      FormularDefinitions.Muster52_FormFields},
                {FormularDefinitions.Muster52Rev1,      FormularDefinitions.Muster52Rev1_FormFields},
                {FormularDefinitions.Muster55,      FormularDefinitions.Muster55_FormFields},
                {FormularDefinitions.Muster55Rev1,      FormularDefinitions.Muster55Rev1_FormFields},
                {FormularDefinitions.Muster56,      FormularDefinitions.Muster56_FormFields},
                {FormularDefinitions.Muster56Rev1,      FormularDefinitions.Muster56Rev1_FormFields},
                {FormularDefinitions.Muster60,      FormularDefinitions.Muster60_FormFields},
                {FormularDefinitions.Muster60Rev1,      FormularDefinitions.Muster60Rev1_FormFields},
                {FormularDefinitions.Muster60Rev2,      FormularDefinitions.Muster60Rev2_FormFields},
                {FormularDefinitions.Muster61,      FormularDefinitions.Muster61_FormFields},
                {FormularDefinitions.Muster61Rev1,      FormularDefinitions.Muster61Rev1_FormFields},
                {FormularDefinitions.Muster61Rev2,      FormularDefinitions.Muster61Rev2_FormFields},
                {FormularDefinitions.Muster62A,      FormularDefinitions.Muster62A_FormFields},
                {FormularDefinitions.Muster62B,     FormularDefinitions.Muster62B_FormFields},
                {FormularDefinitions.Muster62C,     FormularDefinitions.Muster62C_FormFields},
                {FormularDefinitions.Muster63,      FormularDefinitions.Muster63_FormFields},
                {FormularDefinitions.Muster80,      FormularDefinitions.Muster80_FormFields},
                {FormularDefinitions.Muster81,      FormularDefinitions.Muster81_FormFields},
                {FormularDefinitions.MusterVKurA,  FormularDefinitions.MusterVKurA_FormFields},
                {FormularDefinitions.MusterAFK,     FormularDefinitions.MusterAFK_FormFields}
            };
        /// <summary>
        /// Runs CopyFormular. UltraTreeResults_MouseDown enables it separately for each row.
        /// </summary>
        private ToolStripMenuItem tsmiFormularCopy;

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularsSearchResultsControlPatient));
            this._SearchResultsControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsFormular = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFormularCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFormularOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFormularCopy = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.cmsFormular.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            //             
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowDockingAndMixed;
            this.ultraTreeResults.ContextMenuStrip = this.cmsFormular;
            this.ultraTreeResults.AfterSortChange += new Infragistics.Win.UltraWinTree.AfterSortChangeEventHandler(this.UltraTreeResults_AfterSortChange);
            this.ultraTreeResults.MouseEnterElement += UltraTreeResults_MouseEnterElement;
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            this.ultraTreeResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraTreeResults_KeyDown);
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Left
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SearchResultsControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Left, "_SearchResultsControl_Toolbars_Dock_Area_Left");
            this._SearchResultsControl_Toolbars_Dock_Area_Left.Name = "_SearchResultsControl_Toolbars_Dock_Area_Left";
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Right
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SearchResultsControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Right, "_SearchResultsControl_Toolbars_Dock_Area_Right");
            this._SearchResultsControl_Toolbars_Dock_Area_Right.Name = "_SearchResultsControl_Toolbars_Dock_Area_Right";
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Top
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SearchResultsControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Top, "_SearchResultsControl_Toolbars_Dock_Area_Top");
            this._SearchResultsControl_Toolbars_Dock_Area_Top.Name = "_SearchResultsControl_Toolbars_Dock_Area_Top";
            // 
            // _SearchResultsControl_Toolbars_Dock_Area_Bottom
            // 
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchResultsControl_Toolbars_Dock_Area_Bottom, "_SearchResultsControl_Toolbars_Dock_Area_Bottom");
            this._SearchResultsControl_Toolbars_Dock_Area_Bottom.Name = "_SearchResultsControl_Toolbars_Dock_Area_Bottom";
            // 
            // cmsFormular
            // 
            this.cmsFormular.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFormularCreate,
            this.tsmiFormularOpen,
            this.tsmiFormularCopy});
            this.cmsFormular.Name = "cmsFormular";
            resources.ApplyResources(this.cmsFormular, "cmsFormular");
            // 
            // tsmiFormularCreate
            // 
            this.tsmiFormularCreate.Name = "tsmiFormularCreate";
            resources.ApplyResources(this.tsmiFormularCreate, "tsmiFormularCreate");
            this.tsmiFormularCreate.Click += new System.EventHandler(this.tsmiFormularCreate_Click);
            // 
            // tsmiFormularOpen
            // 
            this.tsmiFormularOpen.Name = "tsmiFormularOpen";
            resources.ApplyResources(this.tsmiFormularOpen, "tsmiFormularOpen");
            this.tsmiFormularOpen.Click += new System.EventHandler(this.tsmiFormularOpen_Click);
            // 
            // tsmiFormularCopy
            // 
            this.tsmiFormularCopy.Name = "tsmiFormularCopy";
            resources.ApplyResources(this.tsmiFormularCopy, "tsmiFormularCopy");
            this.tsmiFormularCopy.Click += new System.EventHandler(this.tsmiFormularCopy_Click);
            // 
            // FormularsSearchResultsControlPatient
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SearchResultsControl_Toolbars_Dock_Area_Bottom);
            this.Name = "FormularsSearchResultsControlPatient";
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._SearchResultsControl_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.ultraTreeResults, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.cmsFormular.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }


}
