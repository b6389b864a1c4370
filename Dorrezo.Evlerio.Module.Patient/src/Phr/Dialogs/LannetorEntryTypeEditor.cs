/*
 * Shows every entry type returned by IPhrService in a read-only grid and edits one of them at a
 * time in the detail panel beside it. The constructor loads all types into _EntryTypes, from which
 * FillGrid rebuilds the grid after each change; picking a row first lets CheckAndSave save or undo
 * pending edits, then BindData binds the text boxes to the chosen object and snapshots its fields.
 * SaveData validates the boxes, writes category, color and sort number back, stores the type
 * through the service and refreshes the list. The _ChangedByPrg flag is shared by all handlers:
 * code that changes bindings, rows or selection itself sets it so that change tracking, validation
 * and selection handling stay quiet. Saves and deletes go to the service at once, while OK and
 * Cancel only report them through IPatientRecordService.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using System.Data;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    ///     Dialog zum Anzeigen und bearbeiten von Eintragstypen
    /// </summary>
	public partial class LannetorEntryTypeEditor : DialogBase
	{
        #region fields
        /// <summary>
        /// The type bound to the detail panel, or null before the first pick and after a delete or
        /// a discarded new type. It is the same instance that _EntryTypes holds and that the grid's
        /// hidden container cell returns, so text the bindings write back changes the listed object
        /// itself.
        /// </summary>
        private EntryType _EntryType;
        /// <summary>
        /// Backing field of _IsChanged. Writing it directly, as InitializeUsercontrols does, leaves
        /// the accept button's Enabled state untouched.
        /// </summary>
        private bool _Changed = false;
        /// <summary>
        /// Verdict of the last validation run in SaveData. SaveData stops at the first check that
        /// leaves it false, BtnAcceptChanges_Click shows its confirmation only when it is true, and
        /// OnOkButtonClick cancels the click when it is false.
        /// </summary>
        private bool _Savable = true;
        /// <summary>
        /// Set once a save or delete has reached the service and never reset, so OK and Cancel both
        /// report the change through ThrowEntryTypesChanged even if later edits were discarded.
        /// </summary>
        private bool _HasChanges = false;
        /// <summary>
        /// True while the dialog itself changes bindings, grid rows or the selection. While it is
        /// set, EntryType_Changed ignores control events, the three validators skip their checks,
        /// CheckAndSave does nothing and ugData_AfterSelectChange does not load a new type. Each
        /// method that sets it clears it again on its normal path, and SaveData also clears it when
        /// the service call throws.
        /// </summary>
        private bool _ChangedByPrg = false;
        /// <summary>
        /// Maps each category found among the loaded types to the IsDetailEditable flag of the
        /// first loaded type with that category. SaveData copies the flag onto a type whenever its
        /// category is in the map, so changing a type's category also carries over that category's
        /// flag.
        /// </summary>
        private Dictionary<SystemEntryType, bool> _EditableSystemTypes = new Dictionary<SystemEntryType, bool>();
        /// <summary>
        /// Working copy of all entry types and the only source FillGrid reads. New types are added
        /// here before they are stored; saves, deletes and discards remove entries by TypeShort.
        /// </summary>
        private List<EntryType> _EntryTypes = new List<EntryType>();
        /// <summary>
        /// These hold the values of the loaded type as they were when it was bound or last saved.
        /// </summary>
        private string _OrigTypeShort;
        private string _OrigTypeLong;
        private string _OrigDescription;
        private Color _OrigEntryColor;
        private SystemEntryType _OrigSystemEntryType;
        #endregion

        #region constructor
        public LannetorEntryTypeEditor()
        {
            InitializeComponent();
            // InitializeUsercontrols fills the grid and combo created by InitializeComponent, so
            // it has to run second.
            InitializeUsercontrols();
        }

        /// <summary>
        ///     Ladevorgang der Usercontrols
        /// </summary>
        private void InitializeUsercontrols()
        {
            Dictionary<long, EntryType> _dic_Entries = null;
            using (IPhrService svc = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // The service is disposed right after this call; only the values of the returned
                // dictionary are used, so its keys play no part in this dialog.
                _dic_Entries = svc.GetAllEntryTypesBool(true).Dictionary;
            }

            // Each loaded type goes into _EntryTypes and, when its category is not yet in
            // _EditableSystemTypes, also sets that category's flag.
            foreach (EntryType _entry in _dic_Entries.Values)
            {
                // First one wins: if two Diagnosis types carry true and then false, the map keeps
                // true for Diagnosis.
                if (!_EditableSystemTypes.ContainsKey(_entry.SystemEntryType))
                    _EditableSystemTypes.Add(_entry.SystemEntryType, _entry.IsDetailEditable);

                this._EntryTypes.Add(_entry);
            }

            // Builds the category combo from the SystemEntryType members in the order
            // Enum.GetValues returns them, which is by value, so the list order follows the enum
            // values and not the display text.
            foreach (SystemEntryType _set in Enum.GetValues(typeof(SystemEntryType)))
            {
                    // These members are left out of the combo. A stored type with one of them
                    // still keeps it: GetSystemEntryTypeName gives null for them, so BindData
                    // clears the combo selection and SaveData leaves the category as it is when
                    // nothing is selected.
                    switch (_set)
                    {
                        case SystemEntryType.MedVerlegung:
                        case SystemEntryType.OARZBrief:
                        case SystemEntryType.RechtlicheBetreuung:
                            continue;
                    }

                    // WELDELOREntlassmanagement is left out of the combo the same way.
                    if (_set == SystemEntryType.WELDELOREntlassmanagement)
                        continue;

                // Members without a case in GetSystemEntryTypeName, such as DynFormAKI,
                // DynFormEEEP and DynFormBBM, yield null and are skipped, so every combo item is a
                // string for which GetSystemEntryType has a branch.
                string _name = this.GetSystemEntryTypeName(_set);

                if (!string.IsNullOrEmpty(_name))
                {
                    this.cbSystemEntryType.Items.Add(_name);
                }
            }

            // FillGrid runs under _ChangedByPrg so that grid events raised while it rebinds are
            // not taken as user actions.
            _ChangedByPrg = true;
            this.FillGrid();
            _ChangedByPrg = false;

            // The detail panel and delete button stay disabled until ugData_AfterSelectChange
            // loads a type or a new one is created.
            this.splitContainer1.Panel2.Enabled = false;
            this.btnDeleteEntryType.Enabled = false;

            // ugData_AfterSelectChange switches OkButtonEnabled on once a row is active and off
            // again when no row is active.
            OkButtonEnabled = false;

            _Changed = false;

            SetWaitCursor(false);
        }

        /// <summary>
        ///     Befüllt den Grid mit den Eintragstypen
        /// </summary>
        internal void FillGrid()
        {
            // Rebuilds the grid from _EntryTypes with a new DataSet each time, so any row
            // activation or selection is lost and callers restore it through setSelectedEntry. The
            // wait cursor is shown while it runs and reset at the end.
            SetWaitCursor(true);

            DataSet _ds_Main = new DataSet("List");
            DataTable _dt = new DataTable("EntryTypes");

            // The hidden container column holds the EntryType object itself; getSelectedEntry,
            // setSelectedEntry and TbTypeShort_Validating all read the type back from it. The
            // description column is filled from TypeLong, not from Description.
            _dt.Columns.Add("container", typeof(EntryType));
            _dt.Columns.Add("number", typeof(long));
            _dt.Columns.Add("short", typeof(string));
            _dt.Columns.Add("description", typeof(string));

            if (this._EntryTypes != null && this._EntryTypes.Count > 0)
            {
                foreach (EntryType ET in this._EntryTypes)
                {
                    // A sort number of 0 is written back into the object as 999999, so such a type
                    // lists after the numbered ones under the ascending number sort, tbSortNumber
                    // shows 999999 once it is bound, and SaveData then stores that value.
                    if (ET.SortNumber == 0)
                        ET.SortNumber = 999999;

                    var _row = _dt.NewRow();
                    _row["container"] = ET;
                    _row["number"] = ET.SortNumber;
                    _row["short"] = ET.TypeShort;
                    _row["description"] = ET.TypeLong;
                    _dt.Rows.Add(_row);
                }
            }

            _ds_Main.Tables.Add(_dt);

            ugData.DataSource = _ds_Main;
            // With no active row, hasSelectedEntry stays false until a caller selects a row again.
            ugData.ActiveRow = null;
            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns the object in the hidden container cell of the active row, or null when no row
        /// is active or the active row is not in the first band. It reads ActiveRow, not the
        /// collection of selected rows.
        /// </summary>
        internal EntryType getSelectedEntry()
        {
            EntryType ET = null;

            UltraGridRow _row = ugData.ActiveRow;

            if (_row != null)
            {
                if (_row.Band.Index == 0)
                {
                    ET = (EntryType)_row.Cells["container"].Value;
                }
            }

            return ET;
        }

        /// <summary>
        /// Activates and selects the row whose TypeShort equals key under a case-sensitive ordinal
        /// comparison. Every row is visited, so if two rows share the key the later one in grid
        /// order ends up active; with no match the active row is left as it was, which right after
        /// FillGrid means none.
        /// </summary>
        internal void setSelectedEntry(string key)
        {
            foreach (UltraGridRow _row in this.ugData.Rows)
            {
                EntryType _temp = (EntryType)_row.Cells["container"].Value;

                if (_temp.TypeShort.Equals(key))
                {
                    this.ugData.ActiveRow = _row;
                    this.ugData.ActiveRow.Selected = true;
                }
            }
        }

        /// <summary>
        /// True exactly when getSelectedEntry finds an object, so it follows the active row.
        /// </summary>
        internal bool hasSelectedEntry
        {
            get
            {
                return (this.getSelectedEntry() != null);
            }
        }

        /// <summary>
        /// Maps a display name from the category combo back to its SystemEntryType by testing the
        /// strings GetSystemEntryTypeName returns, in the order written, with case-sensitive
        /// equality. The first matching branch wins, and a name matching none of them becomes
        /// Other. The argument must not be null; SaveData only passes a value it has checked to be
        /// a string.
        /// </summary>
        private SystemEntryType GetSystemEntryType(string set)
        {
            if (set.Equals(SR.LannetorEntryTypeEditor_Allergy))
                return SystemEntryType.Allergy;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Anamnesis))
                return SystemEntryType.Anamnesis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Attestation))
                return SystemEntryType.Attestation;
            else if (set.Equals(SR.LannetorEntryTypeEditor_CertificateOfDisability))
                return SystemEntryType.CertificateOfDisability;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ContinuousMedication))
                return SystemEntryType.ContinuousMedication;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Diagnosis))
                return SystemEntryType.Diagnosis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Dunning))
                return SystemEntryType.Dunning;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAfK))
                return SystemEntryType.DynFormAfK;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAKO))
                return SystemEntryType.DynFormAKO;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAMTHO))
                return SystemEntryType.DynFormAMTHO;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAs))
                return SystemEntryType.DynFormAs;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAUK))
                return SystemEntryType.DynFormAUK;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAw))
                return SystemEntryType.DynFormAw;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBCE))
                return SystemEntryType.DynFormBCE;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBe))
                return SystemEntryType.DynFormBe;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBMD))
                return SystemEntryType.DynFormBMD;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBRP))
                return SystemEntryType.DynFormBRP;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBRPV))
                return SystemEntryType.DynFormBRPV;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBtmPrescription))
                return SystemEntryType.DynFormBtmPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DebtOrder))
                return SystemEntryType.DebtOrder;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormElr))
                return SystemEntryType.DynFormElr;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormGreenPrescription))
                return SystemEntryType.DynFormGreenPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormGu))
                return SystemEntryType.DynFormGu;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormHe))
                return SystemEntryType.DynFormHe;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormHo))
                return SystemEntryType.DynFormHo;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormHp))
                return SystemEntryType.DynFormHp;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormHs))
                return SystemEntryType.DynFormHs;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormHV))
                return SystemEntryType.DynFormHV;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormKff))
                return SystemEntryType.DynFormKff;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormKfm))
                return SystemEntryType.DynFormKfm;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormKUR))
                return SystemEntryType.DynFormKUR;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormKvPrescription))
                return SystemEntryType.DynFormKvPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormLue))
                return SystemEntryType.DynFormLue;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormNotf))
                return SystemEntryType.DynFormNotf;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormOAV))
                return SystemEntryType.DynFormOAV;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormPrivatePrescription))
                return SystemEntryType.DynFormPrivatePrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormSAPV))
                return SystemEntryType.DynFormSAPV;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormSOZB))
                return SystemEntryType.DynFormSOZB;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormSSBPrescription))
                return SystemEntryType.DynFormSSBPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormUPT))
                return SystemEntryType.DynFormUPT;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormVSO))
                return SystemEntryType.DynFormVSO;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormVhk))
                return SystemEntryType.DynFormVhk;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormVk))
                return SystemEntryType.DynFormVk;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormVmr))
                return SystemEntryType.DynFormVmr;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormWEP))
                return SystemEntryType.DynFormWEP;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynForm))
                return SystemEntryType.DynForm;
            else if (set.Equals(SR.LannetorEntryTypeEditor_EasyForms))
                return SystemEntryType.EasyForms;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PatientCluster))
                return SystemEntryType.PatientCluster;
            else if (set.Equals(SR.LannetorEntryTypeEditor_EmergencyData))
                return SystemEntryType.EmergencyData;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Ergo))
                return SystemEntryType.Ergo;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ExternalDiagnosis))
                return SystemEntryType.ExternalDiagnosis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ExternalMedication))
                return SystemEntryType.ExternalMedication;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ExternalPermanentDiagnosis))
                return SystemEntryType.ExternalPermanentDiagnosis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ExternalPermanentMedication))
                return SystemEntryType.ExternalPermanentMedication;
            else if (set.Equals(SR.LannetorEntryTypeEditor_File))
                return SystemEntryType.File;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Finding))
                return SystemEntryType.Finding;
            else if (set.Equals(SR.LannetorEntryTypeEditor_HAEVGVEL))
                return SystemEntryType.HAEVGVEL;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Hospitalisation))
                return SystemEntryType.Hospitalisation;
            else if (set.Equals(SR.LannetorEntryTypeEditor_HypertoniaDocumentation))
                return SystemEntryType.HypertoniaDocumentation;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Invoice))
                return SystemEntryType.Invoice;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Kinderuntersuchungsheft))
                return SystemEntryType.Kinderuntersuchungsheft;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Laboratory))
                return SystemEntryType.Laboratory;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Leistung))
                return SystemEntryType.Leistung;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Logo))
                return SystemEntryType.Logo;
            else if (set.Equals(SR.LannetorEntryTypeEditor_MD))
                return SystemEntryType.MD;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Mep))
                return SystemEntryType.Mep;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Map))
                return SystemEntryType.Map;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Mutterpass))
                return SystemEntryType.Mutterpass;
            else if (set.Equals(SR.LannetorEntryTypeEditor_OperationProcedureKey))
                return SystemEntryType.OperationProcedureKey;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Other))
                return SystemEntryType.Other;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PatientReceipt))
                return SystemEntryType.PatientReceipt;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PD))
                return SystemEntryType.PD;
            else if (set.Equals(SR.LannetorEntryEditor_PermanentDiagnosis))
                return SystemEntryType.PermanentDiagnosis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Phys))
                return SystemEntryType.Phys;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PhysicianLetter))
                return SystemEntryType.PhysicianLetter;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Podo))
                return SystemEntryType.Podo;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Prescription))
                return SystemEntryType.Prescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PXS))
                return SystemEntryType.PXS;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsAnamnesis))
                return SystemEntryType.PxsAnamnesis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsDiagnosis))
                return SystemEntryType.PxsDiagnosis;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsFinding))
                return SystemEntryType.PxsFinding;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsLeistung))
                return SystemEntryType.PxsLeistung;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsMedication))
                return SystemEntryType.PxsMedication;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsOther))
                return SystemEntryType.PxsOther;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsPrescription))
                return SystemEntryType.PxsPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_PxsWoundDocumentation))
                return SystemEntryType.PxsWoundDocumentation;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Referral))
                return SystemEntryType.Referral;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Vaccination))
                return SystemEntryType.Vaccination;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Vertrag))
                return SystemEntryType.Vertrag;
            else if (set.Equals(SR.LannetorEntryTypeEditor_WoundDocumentation))
                return SystemEntryType.WoundDocumentation;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAnf))
                return SystemEntryType.DynFormAnf;
            else if (set.Equals(SR.LannetorEntryTypeEditor_XRayBookEntry))
                return SystemEntryType.XrayBookEntry;
            else if (set.Equals(SR.LannetorEntryTypeEditor_BVBLHMPrescription))
                return SystemEntryType.BVBLHMPrescription;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ApptProtocol))
                return SystemEntryType.ApptProtocol;
            else if (set.Equals(SR.LannetorEntryTypeEditor_eArztbrief))
                return SystemEntryType.EArztbrief;
            else if (set.Equals(SR.LannetorEntryTypeEditor_Einweisungsbrief))
                return SystemEntryType.Verlegungsbrief;
            else if (set.Equals(SR.LannetorEntryTypeEditor_eEmpfangenerArztBrief))
                return SystemEntryType.EEmpfangenerArztBrief;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAnfCov))
                return SystemEntryType.DynFormAnfCOV19;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormOEGD))
                return SystemEntryType.DynFormOEGD;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormAKI))
                return SystemEntryType.DynFormAKI;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormEEEP))
                return SystemEntryType.DynFormEEEP;
            else if (set.Equals(SR.LannetorEntryTypeEditor_DynFormBBM))
                return SystemEntryType.DynFormBBM;
            else if (set.Equals(SR.LannetorEntryTypeEditor_eRezept))
                return SystemEntryType.ERezept;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaVD))
                return SystemEntryType.EPaVD;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaVP))
                return SystemEntryType.EPaVp;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaMP))
                return SystemEntryType.EPaMP;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaEB))
                return SystemEntryType.EPaEB;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaLB))
                return SystemEntryType.EPaLB;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaBB))
                return SystemEntryType.EPaBB;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaBF))
                return SystemEntryType.EPaBF;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaAB))
                return SystemEntryType.EPaAB;
            else if (set.Equals(SR.LannetorEntryTypeEditor_ePaDI))
                return SystemEntryType.EPaDI;
            else
                return SystemEntryType.Other;
        }

        /// <summary>
        /// Gives the combo display name for a category. Members without a case fall to default and
        /// get null, which keeps them out of the combo in InitializeUsercontrols and clears the
        /// combo selection when BindData shows a type with such a category.
        /// </summary>
        private string GetSystemEntryTypeName(SystemEntryType set)
        {
            switch (set)
            {
                case SystemEntryType.Anamnesis:
                    return SR.LannetorEntryTypeEditor_Anamnesis;
                case SystemEntryType.CertificateOfDisability:
                    return SR.LannetorEntryTypeEditor_CertificateOfDisability;
                case SystemEntryType.Finding:
                    return SR.LannetorEntryTypeEditor_Finding;
                case SystemEntryType.Diagnosis:
                    return SR.LannetorEntryTypeEditor_Diagnosis;
                case SystemEntryType.Laboratory:
                    return SR.LannetorEntryTypeEditor_Laboratory;
                case SystemEntryType.Leistung:
                    return SR.LannetorEntryTypeEditor_Leistung;
                case SystemEntryType.Prescription:
                    return SR.LannetorEntryTypeEditor_Prescription;
                case SystemEntryType.Other:
                    return SR.LannetorEntryTypeEditor_Other;
                case SystemEntryType.File:
                    return SR.LannetorEntryTypeEditor_File;
                case SystemEntryType.Referral:
                    return SR.LannetorEntryTypeEditor_Referral;
                case SystemEntryType.DebtOrder:
                    return SR.LannetorEntryTypeEditor_DebtOrder;
                case SystemEntryType.WoundDocumentation:
                    return SR.LannetorEntryTypeEditor_WoundDocumentation;
                case SystemEntryType.OperationProcedureKey:
                    return SR.LannetorEntryTypeEditor_OperationProcedureKey;
                case SystemEntryType.HypertoniaDocumentation:
                    return SR.LannetorEntryTypeEditor_HypertoniaDocumentation;
                case SystemEntryType.PermanentDiagnosis:
                    // PermanentDiagnosis uses a string with a different prefix from its
                    // neighbours; GetSystemEntryType tests that same string, so the name maps back
                    // to this member.
                    return SR.LannetorEntryEditor_PermanentDiagnosis;
                case SystemEntryType.PatientReceipt:
                    return SR.LannetorEntryTypeEditor_PatientReceipt;
                case SystemEntryType.DynForm:
                    return SR.LannetorEntryTypeEditor_DynForm;
                case SystemEntryType.Mutterpass:
                    return SR.LannetorEntryTypeEditor_Mutterpass;
                case SystemEntryType.Kinderuntersuchungsheft:
                    return SR.LannetorEntryTypeEditor_Kinderuntersuchungsheft;
                case SystemEntryType.EmergencyData:
                    return SR.LannetorEntryTypeEditor_EmergencyData;
                case SystemEntryType.ContinuousMedication:
                    return SR.LannetorEntryTypeEditor_ContinuousMedication;
                case SystemEntryType.ExternalDiagnosis:
                    return SR.LannetorEntryTypeEditor_ExternalDiagnosis;
                case SystemEntryType.ExternalMedication:
                    return SR.LannetorEntryTypeEditor_ExternalMedication;
                case SystemEntryType.PXS:
                    return SR.LannetorEntryTypeEditor_PXS;
                case SystemEntryType.PxsAnamnesis:
                    return SR.LannetorEntryTypeEditor_PxsAnamnesis;
                case SystemEntryType.PxsFinding:
                    return SR.LannetorEntryTypeEditor_PxsFinding;
                case SystemEntryType.PxsDiagnosis:
                    return SR.LannetorEntryTypeEditor_PxsDiagnosis;
                case SystemEntryType.PxsLeistung:
                    return SR.LannetorEntryTypeEditor_PxsLeistung;
                case SystemEntryType.PxsMedication:
                    return SR.LannetorEntryTypeEditor_PxsMedication;
                case SystemEntryType.PxsPrescription:
                    return SR.LannetorEntryTypeEditor_PxsPrescription;
                case SystemEntryType.PxsOther:
                    return SR.LannetorEntryTypeEditor_PxsOther;
                case SystemEntryType.PxsWoundDocumentation:
                    return SR.LannetorEntryTypeEditor_PxsWoundDocumentation;
                case SystemEntryType.MD:
                    return SR.LannetorEntryTypeEditor_MD;
                case SystemEntryType.Vertrag:
                    return SR.LannetorEntryTypeEditor_Vertrag;
                case SystemEntryType.Mep:
                    return SR.LannetorEntryTypeEditor_Mep;
                case SystemEntryType.Map:
                    return SR.LannetorEntryTypeEditor_Map;
                case SystemEntryType.DynFormNotf:
                    return SR.LannetorEntryTypeEditor_DynFormNotf;
                case SystemEntryType.Hospitalisation:
                    return SR.LannetorEntryTypeEditor_Hospitalisation;
                case SystemEntryType.DynFormAs:
                    return SR.LannetorEntryTypeEditor_DynFormAs;
                case SystemEntryType.DynFormBe:
                    return SR.LannetorEntryTypeEditor_DynFormBe;
                case SystemEntryType.DynFormVhk:
                    return SR.LannetorEntryTypeEditor_DynFormVhk;
                case SystemEntryType.DynFormVk:
                    return SR.LannetorEntryTypeEditor_DynFormVk;
                case SystemEntryType.DynFormLue:
                    return SR.LannetorEntryTypeEditor_DynFormLue;
                case SystemEntryType.DynFormElr:
                    return SR.LannetorEntryTypeEditor_DynFormElr;
                case SystemEntryType.DynFormVmr:
                    return SR.LannetorEntryTypeEditor_DynFormVmr;
                case SystemEntryType.DynFormHs:
                    return SR.LannetorEntryTypeEditor_DynFormHs;
                case SystemEntryType.DynFormGu:
                    return SR.LannetorEntryTypeEditor_DynFormGu;
                case SystemEntryType.DynFormHe:
                    return SR.LannetorEntryTypeEditor_DynFormHe;
                case SystemEntryType.DynFormHV:
                    return SR.LannetorEntryTypeEditor_DynFormHV;
                case SystemEntryType.DynFormHo:
                    return SR.LannetorEntryTypeEditor_DynFormHo;
                case SystemEntryType.DynFormHp:
                    return SR.LannetorEntryTypeEditor_DynFormHp;
                case SystemEntryType.DynFormKff:
                    return SR.LannetorEntryTypeEditor_DynFormKff;
                case SystemEntryType.DynFormKfm:
                    return SR.LannetorEntryTypeEditor_DynFormKfm;
                case SystemEntryType.DynFormBtmPrescription:
                    return SR.LannetorEntryTypeEditor_DynFormBtmPrescription;
                case SystemEntryType.DynFormKvPrescription:
                    return SR.LannetorEntryTypeEditor_DynFormKvPrescription;
                case SystemEntryType.DynFormGreenPrescription:
                    return SR.LannetorEntryTypeEditor_DynFormGreenPrescription;
                case SystemEntryType.DynFormPrivatePrescription:
                    return SR.LannetorEntryTypeEditor_DynFormPrivatePrescription;
                case SystemEntryType.DynFormAw:
                    return SR.LannetorEntryTypeEditor_DynFormAw;
                case SystemEntryType.DynFormSSBPrescription:
                    return SR.LannetorEntryTypeEditor_DynFormSSBPrescription;
                case SystemEntryType.ExternalPermanentDiagnosis:
                    return SR.LannetorEntryTypeEditor_ExternalPermanentDiagnosis;
                case SystemEntryType.ExternalPermanentMedication:
                    return SR.LannetorEntryTypeEditor_ExternalPermanentMedication;
                case SystemEntryType.Allergy:
                    return SR.LannetorEntryTypeEditor_Allergy;
                case SystemEntryType.Vaccination:
                    return SR.LannetorEntryTypeEditor_Vaccination;
                case SystemEntryType.Phys:
                    return SR.LannetorEntryTypeEditor_Phys;
                case SystemEntryType.Podo:
                    return SR.LannetorEntryTypeEditor_Podo;
                case SystemEntryType.Logo:
                    return SR.LannetorEntryTypeEditor_Logo;
                case SystemEntryType.Ergo:
                    return SR.LannetorEntryTypeEditor_Ergo;
                case SystemEntryType.DynFormWEP:
                    return SR.LannetorEntryTypeEditor_DynFormWEP;
                case SystemEntryType.DynFormAfK:
                    return SR.LannetorEntryTypeEditor_DynFormAfK;
                case SystemEntryType.Invoice:
                    return SR.LannetorEntryTypeEditor_Invoice;
                case SystemEntryType.Dunning:
                    return SR.LannetorEntryTypeEditor_Dunning;
                case SystemEntryType.DynFormAnf:
                    return SR.LannetorEntryTypeEditor_DynFormAnf;
                case SystemEntryType.DynFormAKO:
                    return SR.LannetorEntryTypeEditor_DynFormAKO;
                case SystemEntryType.DynFormBCE:
                    return SR.LannetorEntryTypeEditor_DynFormBCE;
                case SystemEntryType.Attestation:
                    return SR.LannetorEntryTypeEditor_Attestation;
                case SystemEntryType.PhysicianLetter:
                    return SR.LannetorEntryTypeEditor_PhysicianLetter;
                case SystemEntryType.DynFormKUR:
                    return SR.LannetorEntryTypeEditor_DynFormKUR;
                case SystemEntryType.DynFormAUK:
                    return SR.LannetorEntryTypeEditor_DynFormAUK;
                case SystemEntryType.DynFormAMTHO:
                    return SR.LannetorEntryTypeEditor_DynFormAMTHO;
                case SystemEntryType.DynFormUPT:
                    return SR.LannetorEntryTypeEditor_DynFormUPT;
                case SystemEntryType.DynFormBRP:
                    return SR.LannetorEntryTypeEditor_DynFormBRP;
                case SystemEntryType.DynFormBRPV:
                    return SR.LannetorEntryTypeEditor_DynFormBRPV;
                case SystemEntryType.DynFormBMD:
                    return SR.LannetorEntryTypeEditor_DynFormBMD;
                case SystemEntryType.DynFormOAV:
                    return SR.LannetorEntryTypeEditor_DynFormOAV;
                case SystemEntryType.DynFormVSO:
                    return SR.LannetorEntryTypeEditor_DynFormVSO;
                case SystemEntryType.DynFormSOZB:
                    return SR.LannetorEntryTypeEditor_DynFormSOZB;
                case SystemEntryType.DynFormSAPV:
                    return SR.LannetorEntryTypeEditor_DynFormSAPV;
                case SystemEntryType.HAEVGVEL:
                    return SR.LannetorEntryTypeEditor_HAEVGVEL;
                case SystemEntryType.PD:
                    return SR.LannetorEntryTypeEditor_PD;
                case SystemEntryType.EasyForms:
                    return SR.LannetorEntryTypeEditor_EasyForms;
                case SystemEntryType.PatientCluster:
                    return SR.LannetorEntryTypeEditor_PatientCluster;
                case SystemEntryType.XrayBookEntry:
                    return SR.LannetorEntryTypeEditor_XRayBookEntry;
                case SystemEntryType.BVBLHMPrescription:
                    return SR.LannetorEntryTypeEditor_BVBLHMPrescription;
                case SystemEntryType.ApptProtocol:
                    return SR.LannetorEntryTypeEditor_ApptProtocol;
                case SystemEntryType.EArztbrief:
                    return SR.LannetorEntryTypeEditor_eArztbrief;
                // Verlegungsbrief is shown under the Einweisungsbrief string, and
                // GetSystemEntryType maps that string back to Verlegungsbrief, so the two methods
                // stay in step.
                case SystemEntryType.Verlegungsbrief:
                    return SR.LannetorEntryTypeEditor_Einweisungsbrief;
                case SystemEntryType.EEmpfangenerArztBrief:
                    return SR.LannetorEntryTypeEditor_eEmpfangenerArztBrief;
                case SystemEntryType.DynFormAnfCOV19:
                    return SR.LannetorEntryTypeEditor_DynFormAnfCov;
                case SystemEntryType.DynFormOEGD:
                    return SR.LannetorEntryTypeEditor_DynFormOEGD;
                case SystemEntryType.EPaVD:
                    return SR.LannetorEntryTypeEditor_ePaVD;
                case SystemEntryType.EPaVp:
                    return SR.LannetorEntryTypeEditor_ePaVP;
                case SystemEntryType.EPaMP:
                    return SR.LannetorEntryTypeEditor_ePaMP;
                case SystemEntryType.EPaEB:
                    return SR.LannetorEntryTypeEditor_ePaEB;
                case SystemEntryType.EPaLB:
                    return SR.LannetorEntryTypeEditor_ePaLB;
                case SystemEntryType.EPaBB:
                    return SR.LannetorEntryTypeEditor_ePaBB;
                case SystemEntryType.EPaBF:
                    return SR.LannetorEntryTypeEditor_ePaBF;
                case SystemEntryType.EPaAB:
                    return SR.LannetorEntryTypeEditor_ePaAB;
                case SystemEntryType.EPaDI:
                    return SR.LannetorEntryTypeEditor_ePaDI;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Shows _EntryType in the detail panel and must only be called while it is set. Old
        /// bindings go first, then the four text boxes are bound two-way to the object, while color
        /// and category are copied into their controls by hand and only written back by SaveData.
        /// Callers set _ChangedByPrg around it because each new value can raise the TextChanged,
        /// ColorChanged or SelectedIndexChanged events wired to EntryType_Changed.
        /// </summary>
        private void BindData()
        {
            this.ClearBindings();

            this.tbTypeShort.DataBindings.Add("Text", this._EntryType, "TypeShort");
            this.tbTypeLong.DataBindings.Add("Text", this._EntryType, "TypeLong");
            this.tbDescription.DataBindings.Add("Text", this._EntryType, "Description");
            this.tbSortNumber.DataBindings.Add("Text", this._EntryType, "SortNumber");

            // The stored color is forced to full alpha, so a value stored with alpha 0 still shows
            // as an opaque color; SaveData later copies the picker color, with that alpha of 255,
            // back into EntryColor.
            this.colorPickerMarker.Color = Color.FromArgb(255, _EntryType.EntryColor);

            // Selecting by display name finds the item added in InitializeUsercontrols; a null
            // name clears the selection.
            this.cbSystemEntryType.SelectedItem = this.GetSystemEntryTypeName(this._EntryType.SystemEntryType);

            // Taken after binding, so the snapshot matches what the panel shows; CheckAndSave
            // restores from it when the user declines to save.
            this.RememberOriginal();
        }

        /// <summary>
        /// Snapshots the fields CheckAndSave copies back on a declined save. It is called from
        /// BindData and from SaveData after each successful store.
        /// </summary>
        private void RememberOriginal()
        {
            _OrigTypeShort = this._EntryType.TypeShort;
            _OrigTypeLong = this._EntryType.TypeLong;
            _OrigDescription = this._EntryType.Description;
            _OrigEntryColor = this._EntryType.EntryColor;
            _OrigSystemEntryType = this._EntryType.SystemEntryType;
        }

        /// <summary>
        /// Removes every binding from the detail controls so the next BindData can bind them to
        /// another object, and so text later put into the boxes no longer reaches the previous
        /// type.
        /// </summary>
        private void ClearBindings()
        {
            // Mono leaves a cleared binding listening to its box, so it wrote the box's text into
            // the type shown before as well; it is set to write nothing first.
            foreach (Control box in new Control[] { this.tbTypeShort, this.tbTypeLong, this.tbDescription, this.tbSortNumber })
                foreach (Binding binding in box.DataBindings)
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            // Clearing is also needed before rebinding, because WinForms rejects a second binding
            // for the same control property such as Text.
            this.tbTypeShort.DataBindings.Clear();
            this.tbTypeLong.DataBindings.Clear();
            this.tbDescription.DataBindings.Clear();
            this.colorPickerMarker.DataBindings.Clear();
            this.cbSystemEntryType.DataBindings.Clear();
            this.tbSortNumber.DataBindings.Clear();
        }

        /// <summary>
        /// Resolves unsaved edits of the bound type before another action replaces it: the user
        /// either saves them through SaveData or discards them. It does nothing while _ChangedByPrg
        /// is set, when nothing changed, when no type is bound or when no grid row is active.
        /// </summary>
        private void CheckAndSave()
        {
            if (!_ChangedByPrg)
            {
                // The two IdEntryType branches together cover every id, so the test comes down to
                // _IsChanged, a bound type and an active row.
                if (_IsChanged && this._EntryType != null && (_EntryType.IdEntryType > 0 && hasSelectedEntry || _EntryType.IdEntryType <= 0 && hasSelectedEntry))
                {
                    // Yes is the default button, so Enter saves. If SaveData fails validation it
                    // returns early and _IsChanged stays true, which ugData_AfterSelectChange
                    // checks right after this method.
                    if (MessageDialog.YesNo(this, SR.LannetorEntryTypeEditor_SaveChanges, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        //Save
                        SaveData();
                    }
                    else
                    {
                        // A type with a negative id is dropped from the list and the grid instead
                        // of being restored.
                        if (_EntryType.IdEntryType < 0)
                        {
                            this._ChangedByPrg = true;

                            // Removal uses the current TypeShort with case-sensitive equality, so
                            // every listed type with exactly that short name is dropped.
                            this._EntryTypes.RemoveAll(p => p.TypeShort.Equals(_EntryType.TypeShort));
                            this.FillGrid();

                            _IsChanged = false;
                            // _EntryType becomes null, but the boxes keep their text and bindings
                            // until the next BindData or ClearBindings.
                            this._EntryType = null;

                            _ChangedByPrg = false;
                        }
                        else
                        {
                            // For a saved type, the listed fields are copied back from the values
                            // remembered when it was bound or last saved. The sort number is not
                            // part of this copy.
                            _EntryType.TypeShort = _OrigTypeShort;
                            _EntryType.TypeLong = _OrigTypeLong;
                            _EntryType.Description = _OrigDescription;
                            _EntryType.EntryColor = _OrigEntryColor;
                            _EntryType.SystemEntryType = _OrigSystemEntryType;

                            // With the flag cleared, the caller goes on to load the newly chosen
                            // type.
                            _IsChanged = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Cursor and UseWaitCursor together; FillGrid brackets its work with a true and a
        /// false call.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        #endregion

        #region events

        /// <summary>
        ///     Erstellt einen neuen Standard-Eintragstyp
        /// </summary>
        private void BtnNewEntryType_Click(object sender, EventArgs e)
        {
            // Pending edits of the bound type are saved or discarded before the new type takes its
            // place.
            this.CheckAndSave();

            // The flag covers FillGrid, the reselect and BindData, whose control changes would
            // otherwise mark the type changed and run the selection handler's loading path.
            this._ChangedByPrg = true;

            // The new object is built from the default new-type strings, an empty string, white,
            // the Other category and fixed flag values; nothing is stored until SaveData runs.
            _EntryType = new EntryType(
                SR.LannetorEntryTypeEditor_NewTypeShort,
                SR.LannetorEntryTypeEditor_NewTypeLong,
                string.Empty,
                Color.White,
                true,
                SystemEntryType.Other,
                false,
                BooleanOrUnknown.NoSet,
                true,
                0);

            // Only the working list gets the new type. While its id is not above zero,
            // ugData_AfterSelectChange moves any other pick back to it.
            this._EntryTypes.Add(_EntryType);

            this.FillGrid();
            // The new row is found by the default short name; if a row with that exact name
            // already exists, whichever comes later in grid order becomes active.
            this.setSelectedEntry(_EntryType.TypeShort);

            this.BindData();

            // The panel and delete button are enabled at once, although the new type has not been
            // stored yet.
            this.splitContainer1.Panel2.Enabled = true;
            this.btnDeleteEntryType.Enabled = true;

            this.tbTypeShort.Focus();

            this._ChangedByPrg = false;
            // Set after the flag is cleared, so the accept button is enabled and CheckAndSave asks
            // before the type is replaced, even if the user edits nothing.
            _IsChanged = true;
        }

        /// <summary>
        ///     Löscht den aktuellen Eintragstyp
        /// </summary>
        private void BtnDeleteEntryType_Click(object sender, EventArgs e)
        {
            // A type whose IsUsedType is Yes is refused with an error naming its long name; any
            // other value goes on to the confirmation.
            if (_EntryType.IsUsedType == BooleanOrUnknown.Yes)
            {
                MessageDialog.ShowError(this, string.Format(SR.LannetorEntryTypeEditor_EntryTypeUsed, _EntryType.TypeLong));
            }
            else
            {
                // The second button is the default, so Enter declines the delete.
                if (MessageDialog.YesNo(this, SR.LannetorEntryTypeEditor_QDeleteEntryType, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this._ChangedByPrg = true;

                    // The delete reaches the service at once; cancelling the dialog afterwards
                    // does not undo it.
                    using (IPhrService svc = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                    { svc.DeleteEntryType(this._EntryType.IdEntryType); }

                    // The list entry is removed by case-sensitive TypeShort match.
                    this._EntryTypes.RemoveAll(p => p.TypeShort.Equals(_EntryType.TypeShort));

                    // Bindings are cleared before the boxes are blanked so the empty text is not
                    // written into the deleted object.
                    this.ClearBindings();
                    this.tbTypeShort.Text = string.Empty;
                    this.tbTypeLong.Text = string.Empty;
                    this.tbDescription.Text = string.Empty;
                    this.colorPickerMarker.Color = Color.Empty;
                    this.cbSystemEntryType.SelectedItem = null;
                    this.tbSortNumber.Text = string.Empty;
                    this.btnDeleteEntryType.Enabled = false;

                    this._EntryType = null;
                    _Savable = false;
                    _IsChanged = false;

                    // The grid is refilled from the shortened list, so the deleted row disappears
                    // and no row is active.
                    this.FillGrid();

                    // Recorded so that OK or Cancel reports the delete through
                    // ThrowEntryTypesChanged.
                    this._HasChanges = true;

                    this._ChangedByPrg = false;
                }
            }
        }

        /// <summary>
        ///     Speichert den aktuellen Eintragstype
        /// </summary>
        private void SaveData()
        {
            // The three checks run in this order, and each leaves its verdict in _Savable, which
            // is read right after it; the first failure ends the save with an error already shown.
            TbTypeShort_Validating();

            if (!_Savable) {return;}

            TbTypeLong_Validating();

            if (!_Savable) { return; }

            TbSortNumber_Validating();

            if (!_Savable) {return;}

            // The category is mapped back from the selected display name. Names without a match
            // become Other. Without a selection the category stays as it is.
            if (this.cbSystemEntryType.SelectedItem is string)
                this._EntryType.SystemEntryType = GetSystemEntryType((string)this.cbSystemEntryType.SelectedItem);
            // The picker color is copied as it is, including the full alpha BindData gave it.
            this._EntryType.EntryColor = this.colorPickerMarker.Color;

            // The text is parsed again; an empty box fails to parse and leaves SortNumber at its
            // current value, so clearing the box does not reset the number.
            int _sortNumber = 0;
            if (int.TryParse(this.tbSortNumber.Text, out _sortNumber))
                this._EntryType.SortNumber = _sortNumber;

            // A category absent from the map, because no loaded type had it, leaves
            // IsDetailEditable as it was.
            if (this._EditableSystemTypes.ContainsKey(_EntryType.SystemEntryType))
            {
                _EntryType.IsDetailEditable = this._EditableSystemTypes[_EntryType.SystemEntryType];
            }

            try
            {
                // Set before the service call so the control updates during the refresh below do
                // not count as edits.
                this._ChangedByPrg = true;

                // The service's return value becomes the object's id, which is how a new type gets
                // its id.
                using (IPhrService svc = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                { this._EntryType.IdEntryType = svc.SaveEntryType(this._EntryType); }

                // After a successful store the accept button is disabled, the snapshot is retaken
                // and the delete button is enabled.
                this._IsChanged = false;
                this.RememberOriginal();
                this.btnDeleteEntryType.Enabled = true;

                // Replaces the list entry: everything with the same case-sensitive TypeShort is
                // removed, which is normally just this object because TbTypeShort_Validating
                // rejects duplicates case-insensitively, and the object is appended again.
                this._EntryTypes.RemoveAll(p => p.TypeShort.Equals(_EntryType.TypeShort));
                this._EntryTypes.Add(_EntryType);

                // Refill and reselect so the grid shows the stored values and the saved row stays
                // active.
                this.FillGrid();
                this.setSelectedEntry(_EntryType.TypeShort);

                this._ChangedByPrg = false;

                // Recorded so that OK and Cancel report the save.
                this._HasChanges = true;
            }
            catch (Exception ex)
            {
                // The flag is cleared before the exception goes on to the caller, so the dialog
                // does not stay with change tracking and selection handling switched off.
                this._ChangedByPrg = false;
                throw ex;
            }
        }

        /// <summary>
        /// Saves the bound type and shows the confirmation only when validation passed; an
        /// exception from the service is not caught here.
        /// </summary>
        private void BtnAcceptChanges_Click(object sender, EventArgs e)
        {
            this.SaveData();

            if (this._Savable)
                MessageDialog.Show(this, SR.LannetorEntryTypeEditor_EntryAddedOrUpdatedMessage);
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // OK runs the same save as the accept button, so the bound type is validated, sent to
            // the service and confirmed even when nothing was edited.
            this.BtnAcceptChanges_Click(this, EventArgs.Empty);

            // A failed validation sets Cancel and returns before the change notice is sent.
            if (!this._Savable)
            {
                e.Cancel = true;
                return;
            }
            // Only a dialog that saved or deleted something calls ThrowEntryTypesChanged, and it
            // is skipped when no IPatientRecordService is returned.
            if (this._HasChanges)
            {
                IPatientRecordService svc = ServiceManager.GetService<IPatientRecordService>();

                if (svc != null)
                {
                    svc.ThrowEntryTypesChanged();
                }
            }
        }

        /// <summary>
        /// Saves and deletes were already sent to the service, so closing with Cancel still reports
        /// them before the base handling runs.
        /// </summary>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            if (this._HasChanges)
            {
                IPatientRecordService svc = ServiceManager.GetService<IPatientRecordService>();

                if (svc != null)
                {
                    svc.ThrowEntryTypesChanged();
                }
            }

            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Edit state of the bound type; every write through this property also enables or disables
        /// the accept button to match.
        /// </summary>
        private bool _IsChanged 
        {
            get
            {
                return _Changed;
            }
            set
            {
                _Changed = value;
                this.btnAcceptChanges.Enabled = _Changed;
            }
        }

        /// <summary>
        /// Shared handler for the four text boxes and the category combo, and through
        /// ColorPickerMarker_ColorChanged for the color picker. Changes made while _ChangedByPrg is
        /// set do not count.
        /// </summary>
        private void EntryType_Changed(object sender, EventArgs e)
        {
            if (!this._ChangedByPrg)
                _IsChanged = true;
        }

        private void ColorPickerMarker_ColorChanged(object sender, EventArgs e)
        {
            this.EntryType_Changed(sender, e);
        }

        /// <summary>
        /// Checks the short name box, not the object: empty text fails, and so does text equal to
        /// the short name of another grid row, ignoring case under the current culture. For
        /// example, with a row LAB listed, typing lab for another type fails. SaveData calls it
        /// directly; it is not wired to a control event.
        /// </summary>
        private void TbTypeShort_Validating()
        {
            if (!this._ChangedByPrg)
            {
                if (string.IsNullOrEmpty(this.tbTypeShort.Text))
                {
                    MessageDialog.ShowError(this, SR.LannetorEntryTypeEditor_NoTypeShortException);

                    _Savable = false;

                    this.tbTypeShort.Focus();
                    this.tbTypeShort.SelectAll();

                    return;
                }
                else
                {
                    // _Savable is set true after each row that does not clash, so with no grid
                    // rows at all it keeps the value it had before.
                    for (int _pos = 0; _pos < this.ugData.Rows.Count; _pos++)
                    {
                        EntryType et = (EntryType)this.ugData.Rows[_pos].Cells["container"].Value;

                        // The row holding the bound object itself is skipped, so a type keeping
                        // its own short name passes.
                        if (this._EntryType != et)
                        {
                            if (et.TypeShort.Equals(this.tbTypeShort.Text, StringComparison.CurrentCultureIgnoreCase))
                            {
                                MessageDialog.ShowError(this, string.Format(SR.LannetorEntryTypeEditor_TypeShortExists, this.tbTypeShort.Text)
                                    + Environment.NewLine + SR.LannetorEntryTypeEditor_EnterDifferentTypeShort);

                                _Savable = false;

                                this.tbTypeShort.Focus();
                                this.tbTypeShort.SelectAll();

                                return;
                            }
                        }

                        _Savable = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fails only on an empty long name; any other text passes.
        /// </summary>
        private void TbTypeLong_Validating()
        {
            if (!this._ChangedByPrg)
            {
                if (string.IsNullOrEmpty(this.tbTypeLong.Text))
                {
                    MessageDialog.ShowError(this, SR.LannetorEntryTypeEditor_NoTypeLongException);

                    _Savable = false;

                    this.tbTypeLong.Focus();
                    this.tbTypeLong.SelectAll();
                }
                else
                _Savable = true;
            }
        }

        /// <summary>
        /// An empty box passes, and SaveData then keeps the old sort number. Otherwise the text
        /// must parse as an int, so 12 and -3 pass while 1a, or 3000000000 which overflows int,
        /// fail.
        /// </summary>
        private void TbSortNumber_Validating()
        {
            if (!this._ChangedByPrg)
            {
                if (!string.IsNullOrEmpty(this.tbSortNumber.Text))
                {
                    int _sortNumber = 0;
                    if(!int.TryParse(this.tbSortNumber.Text, out _sortNumber))
                    {
                        MessageDialog.ShowError(this, SR.LannetorEntryTypeEditor_NoTypeShortException);

                        _Savable = false;

                        this.tbSortNumber.Focus();
                        this.tbSortNumber.SelectAll();

                        return;
                    }
                }

                _Savable = true;
            }
        }

        #region GridEvents

        /// <summary>
        /// Sets the grid up as a read-only, single-row pick list: cells cannot be edited, clicking
        /// a cell selects its row, and rows show no selectors or expansion indicators. Any
        /// exception is only written to the trace, so a layout problem leaves the grid with
        /// whatever was set before it instead of stopping the dialog.
        /// </summary>
        private void GridInitializeLayout(object sender,
            InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;

                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                // A header click sorts by that one column, replacing the default order set below.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

                e.Layout.Override.MergedCellStyle = MergedCellStyle.Never;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;

                // Rows size to their content up to three lines of text.
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);

                e.Layout.Override.SelectTypeCell = SelectType.Default;
                // Only one row can be selected at a time, which matches the one type the detail
                // panel edits.
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                // Hauptband
                // ========================================================
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                // The container column holding the object stays hidden, and the visible columns
                // get fixed captions written here rather than taken from resources.
                e.Layout.Bands[0].Columns["container"].Hidden = true;

                e.Layout.Bands[0].Columns["number"].Header.Caption = "Nummer";
                e.Layout.Bands[0].Columns["short"].Header.Caption = "Kürzel";
                e.Layout.Bands[0].Columns["description"].Header.Caption = "Beschreibung";

                // The number column is held at 50 pixels and right-aligned.
                e.Layout.Bands[0].Columns["number"].MinWidth = 50;
                e.Layout.Bands[0].Columns["number"].MaxWidth = 50;
                e.Layout.Bands[0].Columns["number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // Each column is sized to the rows currently visible and made non-editable.
                foreach (UltraGridColumn _column in e.Layout.Bands[0].Columns)
                {
                    _column.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                    _column.CellActivation = Activation.NoEdit;
                }

                // The default order is ascending by number, then by short name, so rows (5, B),
                // (5, A) and (999999, C) read A, B, C.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("number", false);
                e.Layout.Bands[0].SortedColumns.Add("short", false);

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
        }
        #endregion

        #region GridClickEvents

        /// <summary>
        /// A right click activates and selects the row under the pointer, so it picks a row just as
        /// a left click does; clicks outside any row change nothing.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow _row = GridHelper.GetRowAtPoint(ugData, e.Location);

                if (_row != null)
                {
                    _row.Selected = true;
                    this.ugData.ActiveRow = _row;
                }
            }
        }

        /// <summary>
        /// Loads the row the user picked into the detail panel and keeps an unsaved bound type
        /// selected. With no active row the detail panel and OK are disabled.
        /// </summary>
        private void ugData_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (this.hasSelectedEntry)
            {
                OkButtonEnabled = true;

                // A type is loaded only for a user pick while nothing is bound or the bound type
                // has an id above zero; otherwise the else branch moves the selection back to the
                // bound type.
                if (!_ChangedByPrg && (this._EntryType == null || this._EntryType.IdEntryType > 0))
                {
                    // Pending edits of the loaded type are saved or discarded before the chosen
                    // row is loaded.
                    EntryType _target = this.getSelectedEntry();
                    // _target is read before this call because a save or discard rebuilds the grid
                    // through FillGrid, which clears the active row.
                    this.CheckAndSave();

                    // The flag covers the reselect and BindData so their control and grid changes
                    // are not taken as edits or as another pick.
                    this._ChangedByPrg = true;

                    if (_IsChanged)
                    {
                        // The save did not pass validation, so the edited type stays selected.
                        this.setSelectedEntry(this._EntryType.TypeShort);
                        this._ChangedByPrg = false;
                        return;
                    }

                    // A save refills the grid, so the chosen row is selected again.
                    this._EntryType = _target;
                    this.setSelectedEntry(_target.TypeShort);

                    this._EntryType = this.getSelectedEntry();

                    this.BindData();

                    this._ChangedByPrg = false;

                    // Binding raised no tracked change because of the flag; this clears any
                    // earlier edit state so the accept button starts disabled.
                    _IsChanged = false;

                    this.splitContainer1.Panel2.Enabled = true;

                    if (this._EntryType != null)
                    {
                        // When a type is loaded, the category combo and delete button are enabled
                        // for custom types and disabled for the rest, while names, description,
                        // color and sort number stay editable.
                        if (_EntryType.IsCustomType)
                        {
                            this.cbSystemEntryType.Enabled = true;
                            this.btnDeleteEntryType.Enabled = true;
                        }
                        else
                        {
                            this.cbSystemEntryType.Enabled = false;
                            this.btnDeleteEntryType.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Reached for selection changes made by the dialog itself and while the bound
                    // type's id is zero or less. If the active row is another type, the bound
                    // type's row is selected again; for example, after New, clicking an older row
                    // jumps back to the new one until a save gives it an id above zero.
                    EntryType ET = this.getSelectedEntry();

                    if (ET != this._EntryType)
                    {
                        this.setSelectedEntry(this._EntryType.TypeShort);
                    }
                }
            }
            else
            {
                // Losing the active row disables the detail panel and OK but keeps _EntryType and
                // its bindings.
                this.splitContainer1.Panel2.Enabled = false;
                OkButtonEnabled = false;
            }
        }
        #endregion
        #endregion
    }
}
