/*
 * Builds a WinForms user control that stacks a header control above a tab control. The tab control
 * has one page for administrative data and further pages whose sub-controls edit the individual
 * documentations held by a DmpDocumentationDocument. The Document setter must run first: it links
 * the document back to this control and creates the shared DmpGuiValidationTool that every
 * sub-control later receives. InitializeControls then wires the administrative data and header
 * and, according to the document's view mode, removes pages or disables their controls.
 * InitializeDocumentation hands document and validator to the sub-controls of each documentation
 * that exists and disposes the rest, and ShowHiddenTabPages puts back pages that Create mode took
 * away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Hks;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations {
    #region Public Class DmpMainControl - TabControl für die DMP-Schnittstelle

    /// <summary>
    /// Zeigt die Administrativen-, Stamm- und Anamnesisdaten des Dmp
    /// </summary>
    [ToolboxItem(false)]
    public class DmpMainControl : UserControl {

        #region Fields

        /// <summary>
        /// Document - Verbindung zum DmpDocumentationDocument
        /// </summary>
        DmpDocumentationDocument _Document;

        /// <summary>
        /// Das zentrale GuiValidationTool
        /// </summary>
        DmpGuiValidationTool _GuiValidationTool;

        /// <summary>
        /// So wird geprüft, ob die HKS-Dokumentationen angezeigt werden müssen
        /// </summary>
        bool _IsHKS;

        /// <summary>
        /// Hält die Information, ob die Aufgabe geöffnet wurde, um eine Dokumentation zu aktualisieren.
        /// </summary>
        public DmpDocumentationViewMode _DocViewMode;

        #endregion Fields


        #region Constructor

        /// <summary>
        /// Überschreibter Konstruktor, gedacht für Forms und Custom Controls
        /// </summary>
        public DmpMainControl()
        {

            // Must come before the subscription below, because _ucDmpHeader is only created inside
            // InitializeComponent; reading SignatureDatePicker earlier would throw a
            // NullReferenceException.
            InitializeComponent();

            //Handling für SignatureDate und CreationDate
            _ucDmpHeader.SignatureDatePicker.ValueChanged += new EventHandler(_dtpSignatureDate_ValueChanged);

        }



        #endregion Constructor

        #region Properties

        #region GenderPanel   

        /// <summary>
        /// GenderPanel
        /// </summary>
        public Panel GenderPanel {
            get {
                // Hands out the administrative data control's own panel, so callers work on the
                // live panel shown on the first tab.
                return this._ucAdministrativeData.GenderPanel;
            }
        }



        #endregion GenderPanel

        #region GuiValidationTool


        /// <summary>
        /// GuiValidationTool
        /// </summary>
        public DmpGuiValidationTool GuiValidationTool {
            get {
                // Stays null until the Document setter has run, because that setter is the only
                // place the tool is created.
                return this._GuiValidationTool;
            }
        }



        #endregion GuiValidationTool

        #region HeaderControl


        /// <summary>
        /// HeaderControl
        /// </summary>
        public DmpHeaderControl HeaderControl {
            get {
                // Exposes the header so callers can reach members not wrapped here; the same
                // instance receives validator and document during initialization.
                return this._ucDmpHeader;
            }
        }



        #endregion HeaderControl

        #region Administrative Data  

        /// <summary>
        /// Administrative Data
        /// </summary>
        public DmpAdministrativeDataControl AdministrativeData {
            get {
                // Same instance that InitializeControls fills and that the signature-date handler
                // re-initializes.
                return this._ucAdministrativeData;
            }
        }
        #endregion Administrative Data

        #region CreationDate

        /// <summary>
        /// CreationDate
        /// </summary>
        public DateTime? CreationDate {
            get {
                // Read from the header on every access, so it reflects whatever the header editor
                // currently holds, including null.
                return this._ucDmpHeader.CreationDate;
            }
        }

        #endregion CreationDate

        #region Creation DatePicker

        /// <summary>
        /// Creation DatePicker
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor CreationDatePicker {
            get {
                // Pass-through to the header's editor; no separate editor exists on this control.
                return this._ucDmpHeader.CreationDatePicker;
            }
        }

        #endregion Creation DatePicker

        #region SignatureDate

        /// <summary>
        /// SignatureDate
        /// </summary>
        public DateTime? SignatureDate {
            get {
                // Read live from the header; InitializeDocumentation copies this value into every
                // existing documentation and uses it to choose version-dependent layouts.
                return this._ucDmpHeader.SignatureDate;
            }
        }

        #endregion SignatureDate

        #region Signature DatePicker

        /// <summary>
        /// Signature DatePicker
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor SignatureDatePicker {
            get {
                // This is the editor whose ValueChanged event the constructor subscribes to; the
                // handler reads it again through Document.ParentControl, which the Document setter
                // points at this control.
                return this._ucDmpHeader.SignatureDatePicker;
            }
        }

        #endregion Signature DatePicker




        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Ruft die Methode auf die Bedienelemente auf der Form zu füllen
        /// </summary>
        public void InitializeControls() {

            // Non-HKS default: the disease-specific pages are the ones kept.
            InitializeControls(false);
        }

        /// <summary>
        /// Initialisiert die einzelnen Controls
        /// </summary>
        /// <param name="IsHKS"></param>
        public void InitializeControls(bool IsHKS) {

            // Stored for later use by GetDmpDocumentations, RemovePagesBasedOnDocumentation,
            // ShowHiddenTabPages and the signature-date handler, all of which branch on it.
            _IsHKS = IsHKS;

            // Requires the Document setter to have run; with _Document still null this line throws
            // a NullReferenceException.
            _Document.IsHKS = _IsHKS;
            // Document and validator are assigned before the control's own InitializeControls
            // call, the same order used for every sub-control in this class.
            this._ucAdministrativeData.Document = this._Document;
            this._ucAdministrativeData.Validator = this._GuiValidationTool;
            this._ucAdministrativeData.InitializeControls(this._IsHKS);

            // Only the validator is set here; the header receives the document at the very end of
            // InitializeDocumentation.
            this._ucDmpHeader.Validator = this._GuiValidationTool;

            // Any view mode other than the three handled leaves _DocViewMode at its previous value
            // and keeps every designer-added page in place.
            switch(_Document.ViewMode) {
                case DmpDocumentationViewMode.Create:
                    _DocViewMode = DmpDocumentationViewMode.Create;
                    // Create mode removes every page except the administrative data page;
                    // ShowHiddenTabPages must be called later to bring the relevant pages back.
                    InitCreateMode();
                    break;
                case DmpDocumentationViewMode.Update:
                    _DocViewMode = DmpDocumentationViewMode.Update;
                    // Update mode prunes pages by documentation type instead of removing all, and
                    // it clears the signature dates.
                    InitUpdateMode();
                    break;
                case DmpDocumentationViewMode.ReadOnly:
                    _DocViewMode = DmpDocumentationViewMode.ReadOnly;
                    // ReadOnly mode disables the editable controls on every page before pruning,
                    // so nothing on the remaining pages can be changed.
                    InitReadonlyMode();
                    break;
            }
        }

        /// <summary>
        /// Füllt die einzelnen Documente mit den entsprechenden Daten.
        /// </summary>
        public void InitializeDocumentation() {
            // Non-HKS default, matching the parameterless InitializeControls.
            InitializeDocumentation(false);
        }

        /// <summary>
        /// Initialisiert die Dokument
        /// </summary>
        /// <param name="IsHKS"></param>
        public void InitializeDocumentation(bool IsHKS) {

            // Overwrites the flag set by InitializeControls, so callers should pass the same value
            // to both methods or page pruning and documentation wiring will disagree.
            _IsHKS = IsHKS;

            // Each of the six non-HKS documentation types follows one pattern: when present, its
            // documentation gets the header's signature date and its sub-controls get document and
            // validator before InitializeControls; when absent, its controls are hidden, removed
            // and disposed.
            if(!_IsHKS) {
                if(_Document.DocumentationDiabetes != null) {
                    // Copied before the sub-controls initialize, so they see the same signature
                    // date as the header.
                    this._Document.DocumentationDiabetes.SignatureDate = this.SignatureDate;
                    // Called once for every present type among the first five; each call
                    // re-assigns the same document and validator to the shared common controls and
                    // initializes them again.
                    InitializeDocumentationDMP();
                    this._ucRelevantOccurencesDiabetes.Document = this._Document;
                    this._ucRelevantOccurencesDiabetes.Validator = this._GuiValidationTool;
                    this._ucRelevantOccurencesDiabetes.InitializeControls();
                    this._ucMedicationDiabetes.Document = this._Document;
                    this._ucMedicationDiabetes.Validator = this._GuiValidationTool;
                    // The next check uses the signature date and falls back to the creation date
                    // when no signature date is set, and exactly one of the two diabetes anamnesis
                    // controls survives it.
                    this._ucMedicationDiabetes.InitializeControls();
                    // Anamnesis DM2 => DMP-5
                    if(DmpUtilities.IsPreQ32017(this.SignatureDate ?? this.CreationDate)) {
                        // disable DMP-6
                        this._ucAnamnesisDm2_v5.Visible = false;
                        // The hidden alternative is removed and disposed, so once this branch has
                        // run it cannot be shown again by this instance.
                        this.Controls.Remove(this._ucAnamnesisDm2_v5);
                        this._ucAnamnesisDm2_v5.Dispose();
                        // use DMP-5
                        this._ucAnamnesisDm2.Document = this._Document;
                        this._ucAnamnesisDm2.Validator = this._GuiValidationTool;
                        this._ucAnamnesisDm2.InitializeControls();
                    }
                    // Anamnesis DM2 => DMP-6
                    else {
                        // disable DMP-5
                        this._ucAnamnesisDm2.Visible = false;
                        this.Controls.Remove(this._ucAnamnesisDm2);
                        // Mirror of the other branch: the older anamnesis control is disposed and
                        // the newer one is wired in its place.
                        this._ucAnamnesisDm2.Dispose();
                        // use DMP-6
                        this._ucAnamnesisDm2_v5.Document = this._Document;
                        this._ucAnamnesisDm2_v5.Validator = this._GuiValidationTool;
                        this._ucAnamnesisDm2_v5.InitializeControls();
                    }

                    // Training and treatment plan are wired the same way in both version branches;
                    // only the anamnesis control depends on the date.
                    this._ucTrainingDiabetes.Document = this._Document;
                    this._ucTrainingDiabetes.Validator = this._GuiValidationTool;
                    this._ucTrainingDiabetes.InitializeControls();
                    this._ucTreatmentPlanDm2.Document = this._Document;
                    this._ucTreatmentPlanDm2.Validator = this._GuiValidationTool;
                    this._ucTreatmentPlanDm2.InitializeControls();
                }
                else {
                    // No diabetes documentation: all six diabetes controls, both anamnesis
                    // variants included, are hidden, detached and disposed so they leave no empty
                    // space on the shared pages.
                    this._ucAnamnesisDm2.Visible = false;
                    this.Controls.Remove(this._ucAnamnesisDm2);
                    this._ucAnamnesisDm2.Dispose();
                    this._ucAnamnesisDm2_v5.Visible = false;
                    this.Controls.Remove(this._ucAnamnesisDm2_v5);
                    this._ucAnamnesisDm2_v5.Dispose();
                    this._ucRelevantOccurencesDiabetes.Visible = false;
                    this.Controls.Remove(this._ucRelevantOccurencesDiabetes);
                    this._ucRelevantOccurencesDiabetes.Dispose();
                    this._ucMedicationDiabetes.Visible = false;
                    this.Controls.Remove(this._ucMedicationDiabetes);
                    this._ucMedicationDiabetes.Dispose();
                    this._ucTrainingDiabetes.Visible = false;
                    this.Controls.Remove(this._ucTrainingDiabetes);
                    this._ucTrainingDiabetes.Dispose();
                    this._ucTreatmentPlanDm2.Visible = false;
                    this.Controls.Remove(this._ucTreatmentPlanDm2);
                    this._ucTreatmentPlanDm2.Dispose();
                }

                // Same pattern for the Khk documentation, which has controls on all five shared
                // pages.
                if(_Document.DocumentationKhk != null) {
                    this._Document.DocumentationKhk.SignatureDate = this.SignatureDate;
                    InitializeDocumentationDMP();
                    this._ucAnamnesisKhk.Document = this._Document;
                    this._ucAnamnesisKhk.Validator = this._GuiValidationTool;
                    this._ucAnamnesisKhk.InitializeControls();
                    this._ucRelevantOccurencesKhk.Document = this._Document;
                    this._ucRelevantOccurencesKhk.Validator = this._GuiValidationTool;
                    this._ucRelevantOccurencesKhk.InitializeControls();
                    this._ucMedicationKhk.Document = this._Document;
                    this._ucMedicationKhk.Validator = this._GuiValidationTool;
                    this._ucMedicationKhk.InitializeControls();
                    this._ucTrainingKhk.Document = this._Document;
                    this._ucTrainingKhk.Validator = this._GuiValidationTool;
                    this._ucTrainingKhk.InitializeControls();
                    this._ucTreatmentPlanKhk.Document = this._Document;
                    this._ucTreatmentPlanKhk.Validator = this._GuiValidationTool;
                    this._ucTreatmentPlanKhk.InitializeControls();
                } else {
                    // Khk controls are disposed here, yet the signature-date handler still
                    // addresses _ucAnamnesisKhk and _ucTreatmentPlanKhk by field.
                    this._ucAnamnesisKhk.Visible = false;
                    this.Controls.Remove(this._ucAnamnesisKhk);
                    this._ucAnamnesisKhk.Dispose();
                    this._ucRelevantOccurencesKhk.Visible = false;
                    this.Controls.Remove(this._ucRelevantOccurencesKhk);
                    this._ucRelevantOccurencesKhk.Dispose();
                    this._ucMedicationKhk.Visible = false;
                    this.Controls.Remove(this._ucMedicationKhk);
                    this._ucMedicationKhk.Dispose();
                    this._ucTrainingKhk.Visible = false;
                    this.Controls.Remove(this._ucTrainingKhk);
                    this._ucTrainingKhk.Dispose();
                    this._ucTreatmentPlanKhk.Visible = false;
                    this.Controls.Remove(this._ucTreatmentPlanKhk);
                    this._ucTreatmentPlanKhk.Dispose();
                }

                // The Osteoporose documentation has only three controls: anamnesis, medication and
                // training, with no relevant-occurrences or treatment-plan control.
                if(_Document.DocumentationOsteoporose != null) {
                    this._Document.DocumentationOsteoporose.SignatureDate = this.SignatureDate;
                    InitializeDocumentationDMP();
                    this._ucAnamnesisOst.Document = this._Document;
                    this._ucAnamnesisOst.Validator = this._GuiValidationTool;
                    this._ucAnamnesisOst.InitializeControls();
                    this._ucMedicationOst.Document = this._Document;
                    this._ucMedicationOst.Validator = this._GuiValidationTool;
                    this._ucMedicationOst.InitializeControls();
                    this._ucTrainingOst.Document = this._Document;
                    this._ucTrainingOst.Validator = this._GuiValidationTool;
                    this._ucTrainingOst.InitializeControls();
                } else {
                    this._ucAnamnesisOst.Visible = false;
                    // These controls are removed from the tab pages that hold them, rather than
                    // from this control's own collection as the other branches do.
                    this._tpgAnamnesis.Controls.Remove(this._ucAnamnesisOst);
                    this._ucAnamnesisOst.Dispose();
                    this._ucMedicationOst.Visible = false;
                    this._tpgMedications.Controls.Remove(this._ucMedicationOst);
                    this._ucMedicationOst.Dispose();
                    this._ucTrainingOst.Visible = false;
                    this._tpgTrainings.Controls.Remove(this._ucTrainingOst);
                    this._ucTrainingOst.Dispose();
                }

                // Asthma wires the same five kinds of control as Khk, with sizes chosen by the
                // documentation's version.
                if(_Document.DocumentationAsthma != null) {
                    this._Document.DocumentationAsthma.SignatureDate = this.SignatureDate;
                    InitializeDocumentationDMP();
                    this._ucAnamnesisAsthma.Document = this._Document;
                    this._ucAnamnesisAsthma.Validator = this._GuiValidationTool;
                    this._ucAnamnesisAsthma.InitializeControls();
                    // The sizes are decided by the documentation itself rather than by the header
                    // date; for example, a documentation passing the check keeps the anamnesis at
                    // 749x75, otherwise it grows to 1384x166 and the treatment plan from 743x76 to
                    // 740x158.
                    if(Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._Document.DocumentationAsthma)) {
                        this._ucAnamnesisAsthma.Size = new Size(749, 75);
                        this._ucTrainingAsthma.Size = new Size(706, 185);
                        this._ucTreatmentPlanAsthma.Size = new Size(743, 76);
                    }
                    else {
                        this._ucAnamnesisAsthma.Size = new Size(1384, 166);
                        this._ucTrainingAsthma.Size = new Size(706, 229);
                        this._ucTreatmentPlanAsthma.Size = new Size(740, 158);
                    }
                    this._ucRelevantOccurencesAsthma.Document = this._Document;
                    this._ucRelevantOccurencesAsthma.Validator = this._GuiValidationTool;
                    this._ucRelevantOccurencesAsthma.InitializeControls();
                    this._ucMedicationAsthma.Document = this._Document;
                    this._ucMedicationAsthma.Validator = this._GuiValidationTool;
                    this._ucMedicationAsthma.InitializeControls();
                    this._ucTrainingAsthma.Document = this._Document;
                    this._ucTrainingAsthma.Validator = this._GuiValidationTool;
                    this._ucTrainingAsthma.InitializeControls();
                    this._ucTreatmentPlanAsthma.Document = this._Document;
                    this._ucTreatmentPlanAsthma.Validator = this._GuiValidationTool;
                    this._ucTreatmentPlanAsthma.InitializeControls();
                } else {
                    this._ucAnamnesisAsthma.Visible = false;
                    this.Controls.Remove(this._ucAnamnesisAsthma);
                    this._ucAnamnesisAsthma.Dispose();
                    this._ucRelevantOccurencesAsthma.Visible = false;
                    this.Controls.Remove(this._ucRelevantOccurencesAsthma);
                    this._ucRelevantOccurencesAsthma.Dispose();
                    this._ucMedicationAsthma.Visible = false;
                    this.Controls.Remove(this._ucMedicationAsthma);
                    this._ucMedicationAsthma.Dispose();
                    this._ucTrainingAsthma.Visible = false;
                    this.Controls.Remove(this._ucTrainingAsthma);
                    this._ucTrainingAsthma.Dispose();
                    this._ucTreatmentPlanAsthma.Visible = false;
                    this.Controls.Remove(this._ucTreatmentPlanAsthma);
                    this._ucTreatmentPlanAsthma.Dispose();
                }

                // COPD follows the Asthma pattern, but the version check looks at the header's
                // signature date alone.
                if(_Document.DocumentationCopd != null) {
                    this._Document.DocumentationCopd.SignatureDate = this.SignatureDate;
                    InitializeDocumentationDMP();
                    this._ucAnamnesisCopd.Validator = this._GuiValidationTool;
                    this._ucAnamnesisCopd.Document = this._Document;
                    this._ucAnamnesisCopd.InitializeControls();
                    // Only heights change here; widths stay at the designer value of 743 or 749.
                    // Passing the check gives 51, 180 and 53; otherwise 80, 225 and 150 for
                    // anamnesis, training and treatment plan.
                    if(DmpUtilities.IsPreQ12018(this.SignatureDate)) {
                        this._ucAnamnesisCopd.Height = 51;
                        this._ucTrainingCopd.Height = 180;
                        this._ucTreatmentPlanCopd.Height = 53;
                    }
                    else {
                        this._ucAnamnesisCopd.Height = 80;
                        this._ucTrainingCopd.Height = 225;
                        this._ucTreatmentPlanCopd.Height = 150;
                    }
                    this._ucRelevantOccurencesCopd.Document = this._Document;
                    this._ucRelevantOccurencesCopd.Validator = this._GuiValidationTool;
                    this._ucRelevantOccurencesCopd.InitializeControls();
                    this._ucMedicationCopd.Document = this._Document;
                    this._ucMedicationCopd.Validator = this._GuiValidationTool;
                    this._ucMedicationCopd.InitializeControls();
                    this._ucTrainingCopd.Document = this._Document;
                    this._ucTrainingCopd.Validator = this._GuiValidationTool;
                    this._ucTrainingCopd.InitializeControls();
                    this._ucTreatmentPlanCopd.Document = this._Document;
                    this._ucTreatmentPlanCopd.Validator = this._GuiValidationTool;
                    this._ucTreatmentPlanCopd.InitializeControls();
                } else {
                    this._ucAnamnesisCopd.Visible = false;
                    this.Controls.Remove(this._ucAnamnesisCopd);
                    this._ucAnamnesisCopd.Dispose();
                    this._ucRelevantOccurencesCopd.Visible = false;
                    this.Controls.Remove(this._ucRelevantOccurencesCopd);
                    this._ucRelevantOccurencesCopd.Dispose();
                    this._ucMedicationCopd.Visible = false;
                    this.Controls.Remove(this._ucMedicationCopd);
                    this._ucMedicationCopd.Dispose();
                    this._ucTrainingCopd.Visible = false;
                    this.Controls.Remove(this._ucTrainingCopd);
                    this._ucTrainingCopd.Dispose();
                    this._ucTreatmentPlanCopd.Visible = false;
                    this.Controls.Remove(this._ucTreatmentPlanCopd);
                    this._ucTreatmentPlanCopd.Dispose();
                }

                // The Brk documentation uses its own pages and the top-down flow panel on the
                // treatment page instead of the shared disease pages, and it does not call
                // InitializeDocumentationDMP.
                if(_Document.DocumentationBrk != null) {
                    this._Document.DocumentationBrk.SignatureDate = this.SignatureDate;
                    // A true flag selects the first-documentation control set; false or null falls
                    // through to the follow-up set.
                    if(this._Document.DocumentationBrk.IsFirstDocumentation == true) {
                        // Only validator and document are assigned for these two; their
                        // InitializeControls runs after SelectTab(1) further down.
                        this._ucBrkEinschreibung.Validator = this._GuiValidationTool;
                        this._ucBrkEinschreibung.Document = this._Document;
                        this._ucBrkAnamnesis.Validator = this._GuiValidationTool;
                        this._ucBrkAnamnesis.Document = this._Document;

                        // Taking a control out of the top-down flow panel lets the following
                        // controls move up, so no blank gap is left.
                        this.behandlungFlow.Controls.Remove(this._ucBrkBehandFortErkControl);
                        // The local-recurrence control is kept and initialized only for
                        // documentations passing this check; otherwise it is removed from the flow
                        // panel.
                        if(Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(this._Document.DocumentationBrk)) {
                            this._ucBrkBefuTheraLokoRezControl.Validator = this._GuiValidationTool;
                            this._ucBrkBefuTheraLokoRezControl.Document = this._Document;
                            this._ucBrkBefuTheraLokoRezControl.InitializeControls();
                        }
                        else {
                            this.behandlungFlow.Controls.Remove(this._ucBrkBefuTheraLokoRezControl);
                        }
                        // Distant-metastasis, primary-tumour findings and other-findings controls
                        // are always initialized for a first documentation.
                        this._ucBrkBefuTheraFernmControl.Validator = this._GuiValidationTool;
                        this._ucBrkBefuTheraFernmControl.Document = this._Document;
                        this._ucBrkBefuTheraFernmControl.InitializeControls();

                        this._ucBrkBefuStatPrimTu.Validator = this._GuiValidationTool;
                        this._ucBrkBefuStatPrimTu.Document = this._Document;
                        this._ucBrkBefuStatPrimTu.InitializeControls();

                        this._ucBrkSonstigeBefundeControl.Validator = this._GuiValidationTool;
                        this._ucBrkSonstigeBefundeControl.Document = this._Document;
                        this._ucBrkSonstigeBefundeControl.InitializeControls();

                    } else {
                        // Follow-up documentation: validator and document are set now;
                        // initialization is deferred to the block after SelectTab(1), as in the
                        // first-documentation case.
                        this._ucBrkFdEinschreibungControl.Validator = this._GuiValidationTool;
                        this._ucBrkFdEinschreibungControl.Document = this._Document;
                        this._ucBrkLetzteDokEreignisseControl.Validator = this._GuiValidationTool;
                        this._ucBrkLetzteDokEreignisseControl.Document = this._Document;

                        // Both therapy-findings controls are dropped from the flow panel for
                        // follow-up documentations regardless of version.
                        this.behandlungFlow.Controls.Remove(this._ucBrkBefuTheraLokoRezControl);
                        this.behandlungFlow.Controls.Remove(this._ucBrkBefuTheraFernmControl);
                        // For follow-ups the other-findings control survives only when the check
                        // fails, the reverse of the local-recurrence rule in the
                        // first-documentation branch.
                        if(Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(this._Document.DocumentationBrk)) {
                            this.behandlungFlow.Controls.Remove(_ucBrkSonstigeBefundeControl);
                        } else {
                            this._ucBrkSonstigeBefundeControl.Validator = this._GuiValidationTool;
                            this._ucBrkSonstigeBefundeControl.Document = this._Document;
                            this._ucBrkSonstigeBefundeControl.InitializeControls();
                        }

                        this._ucBrkBehandFortErkControl.Validator = this._GuiValidationTool;
                        this._ucBrkBehandFortErkControl.Document = this._Document;
                        this._ucBrkBehandFortErkControl.InitializeControls();
                        // Height forced to 180 after initialization, below the designer height of
                        // 260, so the controls below it in the flow panel move up.
                        this._ucBrkBehandFortErkControl.Height = 180;
                    }

                    // Wired for both first and follow-up documentations.
                    this._ucBrkBehandPrimTumorControl.Validator = this._GuiValidationTool;
                    this._ucBrkBehandPrimTumorControl.Document = this._Document;
                    this._ucBrkBehandPrimTumorControl.InitializeControls();


                    // Same check that ShowHiddenTabPages and RemovePagesBasedOnDocumentation use
                    // for the plan page, so the plan control is initialized exactly when its page
                    // can be shown.
                    if(!DmpUtilities.IsPreQ42024(_Document.DocumentationBrk)) {
                        this._ucBrkBehandPlanControl.Validator = this._GuiValidationTool;
                        this._ucBrkBehandPlanControl.Document = this._Document;
                        this._ucBrkBehandPlanControl.InitializeControls();

                        this._ucBrkBehandPlanControl.Visible = true;
                    }
                    else {
                        this._ucBrkBehandPlanControl.Visible = false;
                    }
                }
                else {
                    // Without a Brk documentation the plan control is only hidden, not removed or
                    // disposed.
                    this._ucBrkBehandPlanControl.Visible = false;
                }
            }

            // HKS documentations get validator and document here; their InitializeControls waits
            // until after SelectTab(1).
            if(this._IsHKS) {

                if(this._Document.DocumentationHksD != null) {
                    this._ucHksDermatologe.Validator = this._GuiValidationTool;
                    this._ucHksDermatologe.Document = this._Document;
                }
                if(this._Document.DocumentationHksND != null) {
                    this._ucHksNichtDermatologe.Validator = this._GuiValidationTool;
                    this._ucHksNichtDermatologe.Document = this._Document;
                }
            }

            // Index eins wichtig für Anzeige der Administrativen Daten ansonsten overlapping oder verschwinden!
            this.SelectTab(1);

            // Because of the else, when both HKS documentations exist only the dermatology control
            // is initialized.
            if(this._IsHKS) {
                if(this._Document.DocumentationHksD != null) {
                    this._ucHksDermatologe.InitializeControls();
                }
                else
                    if(this._Document.DocumentationHksND != null) {
                    this._ucHksNichtDermatologe.InitializeControls();

                }
            }

            // Deferred Brk initialization; reading IsFirstDocumentation.Value throws
            // InvalidOperationException when the flag is null.
            if(this._Document.DocumentationBrk != null) {
                if(this._Document.DocumentationBrk.IsFirstDocumentation.Value) {
                    _ucBrkEinschreibung.InitializeControls();
                    _ucBrkAnamnesis.InitializeControls();
                }
                else {
                    _ucBrkFdEinschreibungControl.InitializeControls();
                    _ucBrkLetzteDokEreignisseControl.InitializeControls();
                }
            }

            // The header receives the document last, after every sub-control is ready;
            // GetDmpDocumentations may hand it null when no documentation exists.
            this._ucDmpHeader.Document = this._Document;
            this._ucDmpHeader.InitHeaderControlForDocumentations(this.GetDmpDocumentations());

        }

        /// <summary>
        /// Initialisiert alle Documente mit ihren allgemeinen Felder bzw. fast allen allgemeinen Feldern
        /// </summary>
        private void InitializeDocumentationDMP() {
            // Shared anamnesis and treatment-plan controls used by every non-Brk, non-HKS
            // documentation type; both get document and validator before initializing.
            this._ucCommonDataAnamnesis.Document = this._Document;
            this._ucCommonDataAnamnesis.Validator = this._GuiValidationTool;
            this._ucCommonDataAnamnesis.InitializeControls();
            this._ucCommonDataTreatmentPlan.Document = this._Document;
            this._ucCommonDataTreatmentPlan.Validator = this._GuiValidationTool;
            this._ucCommonDataTreatmentPlan.InitializeControls();
        }

        /// <summary>
        /// Aktualisiert die Statusanzeigen im DmpHeader
        /// </summary>
        public void RefreshStatusInfo() {
            // Rebuilds the documentation list on every call, so the header reflects documentations
            // present now, or receives null when there are none.
            this._ucDmpHeader.RefreshStatusInfoControls(this.GetDmpDocumentations());
        }

        /// <summary>
        /// Zeigt die gewünschte Tab-Seite
        /// </summary>
        /// <param name="tabIndex"></param>
        public void SelectTab(int tabIndex) {
            // Index 0 is the administrative data page; the _tplMain_Selecting handler can cancel a
            // change away from it.
            this._tplMain.SelectedIndex = tabIndex;
        }

        /// <summary>
        /// Zeigt die verdeckten Tabseiten auf dem Tabcontrol an
        /// </summary>
        public void ShowHiddenTabPages() {

            // TabPages.Add appends at the end, so the page order after Create mode follows the
            // order of these calls, not the designer order.
            if(_IsHKS) {
                if(_Document.DocumentationHksD != null) {
                    _tplMain.TabPages.Add(this._tpgHksD);
                }
                if(_Document.DocumentationHksND != null) {
                    _tplMain.TabPages.Add(this._tpgHksND);
                }
            }
            else if(!_IsHKS) {

                // Any of the five standard types brings back the shared pages; Brk is considered
                // only when none of them is present.
                if(_Document.DocumentationAsthma != null || _Document.DocumentationCopd != null || _Document.DocumentationDiabetes != null ||
                    _Document.DocumentationKhk != null || _Document.DocumentationOsteoporose != null) {
                    this._tplMain.TabPages.Add(this._tpgAnamnesis);
                    // Relevant occurrences needs one of the four types that have such a control;
                    // with only Osteoporose this yields Anamnesis, Medications, Trainings and
                    // Treatment planning.
                    if(_Document.DocumentationAsthma != null || _Document.DocumentationCopd != null || _Document.DocumentationDiabetes != null ||
                       _Document.DocumentationKhk != null) {
                        this._tplMain.TabPages.Add(this._tpgRelevantOccurences);
                    }
                    this._tplMain.TabPages.Add(this._tpgMedications);
                    this._tplMain.TabPages.Add(this._tpgTrainings);
                    this._tplMain.TabPages.Add(this._tpgTreatmentPlanning);
                }
                else if(_Document.DocumentationBrk != null) {
                    // Reads the flag with .Value, so a null flag throws here.
                    if(_Document.DocumentationBrk.IsFirstDocumentation.Value) {
                        this._tplMain.TabPages.Add(_tpgBrkAnamnese);
                        this._tplMain.TabPages.Add(_tpgBrkBefPrimTumor);
                    }
                    else {
                        this._tplMain.TabPages.Add(_tpgBrkAnamneseFD);
                    }
                    this._tplMain.TabPages.Add(_tpgBrkBehandThera);
                    // Same version check as in InitializeDocumentation, keeping page and plan
                    // control in step.
                    if(!DmpUtilities.IsPreQ42024(_Document.DocumentationBrk)) {
                        this._tplMain.TabPages.Add(_tpgBrkBehandPlan);
                    }
                }
            }
        }

        /// <summary>
        /// Syncronisiert alle implementierten Controls des Tabcontrols
        /// </summary>
        public void SynchronizeTabControl() {

            // Runs over the pages currently in the collection; pages already removed keep their
            // previous Enabled state.
            foreach(TabPage page in this._tplMain.TabPages)
                this.SynchronizeControlsOnTabPage(page);
        }

        /// <summary>
        /// Validiert das CreationDate
        /// </summary>
        /// <returns></returns>
        public string ValidateCreationDate() {
            // Delegates to the header and returns its result string unchanged.
            return this._ucDmpHeader.ValidateCreationDate();
        }

        /// <summary>
        /// Validiert das SignatureDate
        /// </summary>
        /// <returns></returns>
        public string ValidateSignatureDate() {
            // Delegates to the header and returns its result string unchanged.
            return this._ucDmpHeader.ValidateSignatureDate();
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Diese Eigenschaft muss im Konstruktor von DmpMainFrame gesetzt werden!
        /// </summary>
        internal DmpDocumentationDocument Document {
            get {
                return this._Document;
            }
            set {
                // A null value makes the next line throw a NullReferenceException.
                this._Document = value;
                // Back-reference that the signature-date handler uses to reach
                // SignatureDatePicker, so it points at this same control.
                this._Document.ParentControl = this;
                // A new tool is built on every assignment, bound to this tab control and the new
                // document; sub-controls wired earlier keep the tool they were given, so set
                // Document before any initialization.
                this._GuiValidationTool = new DmpGuiValidationTool(this._tplMain, this._Document);
            }
        }


        #endregion Internal Methods

        #region EventHandler "Custom Events"


        private void _tplMain_Selecting(object sender, TabControlCancelEventArgs e) {
            // Blocks switching to any page other than index 0 while the document holds none of the
            // eight documentation types; with no document at all nothing is cancelled.
            if(_Document != null && e.TabPageIndex > 0 && this._Document.DocumentationDiabetes == null && this._Document.DocumentationKhk == null
                && this._Document.DocumentationOsteoporose == null && this._Document.DocumentationAsthma == null
                && this._Document.DocumentationCopd == null && _Document.DocumentationBrk == null && this._Document.DocumentationHksD == null && this._Document.DocumentationHksND == null) {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Gibt aktuell verfügbare DMP-Dokumentationen zurück
        /// </summary>
        /// <returns></returns>
        private List<DmpDocumentation> GetDmpDocumentations() {
            // Non-HKS and HKS documentations never mix in the result: the flag decides which six
            // or two fields are read, in a fixed order.
            var docList = new List<DmpDocumentation>();
            if(!this._IsHKS) {
                if(this._Document.DocumentationDiabetes != null)
                    docList.Add(this._Document.DocumentationDiabetes);
                if(this._Document.DocumentationKhk != null)
                    docList.Add(this._Document.DocumentationKhk);
                if(this._Document.DocumentationOsteoporose != null)
                    docList.Add(this._Document.DocumentationOsteoporose);
                if(this._Document.DocumentationAsthma != null)
                    docList.Add(this._Document.DocumentationAsthma);
                if(this._Document.DocumentationCopd != null)
                    docList.Add(this._Document.DocumentationCopd);
                if(this._Document.DocumentationBrk != null)
                    docList.Add(this._Document.DocumentationBrk);
            }
            else if(this._IsHKS) {
                if(this._Document.DocumentationHksD != null)
                    docList.Add(this._Document.DocumentationHksD);
                if(this._Document.DocumentationHksND != null)
                    docList.Add(this._Document.DocumentationHksND);
            }

            // Returns null instead of an empty list, so callers must handle null when no
            // documentation exists.
            return docList.Count > 0 ? docList : null;
        }

        /// <summary>
        /// Initialisiert die Fenstersteuelemente für die erste Aufgabe
        /// </summary>
        private void InitCreateMode() {
            // Synchronizing first touches every page while all are still in the collection; in
            // Create mode the view mode is never ReadOnly, so all controls end up enabled.
            this.SynchronizeTabControl();
            this._tplMain.TabPages.Remove(this._tpgAnamnesis);
            this._tplMain.TabPages.Remove(this._tpgRelevantOccurences);
            this._tplMain.TabPages.Remove(this._tpgMedications);
            this._tplMain.TabPages.Remove(this._tpgTrainings);
            this._tplMain.TabPages.Remove(this._tpgTreatmentPlanning);
            this._tplMain.TabPages.Remove(this._tpgHksD);
            this._tplMain.TabPages.Remove(this._tpgHksND);
            this._tplMain.TabPages.Remove(this._tpgBrkAnamnese);
            this._tplMain.TabPages.Remove(this._tpgBrkAnamneseFD);
            this._tplMain.TabPages.Remove(this._tpgBrkBefPrimTumor);
            this._tplMain.TabPages.Remove(this._tpgBrkBehandThera);
            this._tplMain.TabPages.Remove(this._tpgBrkBehandPlan);
        }

        /// <summary>
        /// Trims the full designer page set down to the pages that match the documentation types
        /// held, for Update and ReadOnly mode.
        /// </summary>
        private void RemovePagesBasedOnDocumentation() {

            // HKS mode drops every disease and Brk page and keeps one HKS page: with the
            // dermatology documentation present the other HKS page goes, even if both
            // documentations exist.
            if(_IsHKS) {
                _tplMain.TabPages.Remove(_tpgAnamnesis);
                _tplMain.TabPages.Remove(_tpgRelevantOccurences);
                _tplMain.TabPages.Remove(_tpgMedications);
                _tplMain.TabPages.Remove(_tpgTrainings);
                _tplMain.TabPages.Remove(_tpgTreatmentPlanning);
                _tplMain.TabPages.Remove(_tpgBrkAnamnese);
                _tplMain.TabPages.Remove(_tpgBrkAnamneseFD);
                _tplMain.TabPages.Remove(_tpgBrkBefPrimTumor);
                _tplMain.TabPages.Remove(_tpgBrkBehandThera);
                _tplMain.TabPages.Remove(_tpgBrkBehandPlan);

                if(this._Document.DocumentationHksD != null) {
                    _tplMain.TabPages.Remove(_tpgHksND);
                }
                else {
                    _tplMain.TabPages.Remove(_tpgHksD);
                }

            }
            else {

                // Non-HKS mode never shows HKS pages.
                _tplMain.TabPages.Remove(_tpgHksND);
                _tplMain.TabPages.Remove(_tpgHksD);

                // A Brk documentation replaces the shared disease pages, keeping only the
                // anamnesis page that matches the first-documentation flag.
                if(_Document.DocumentationBrk != null) {
                    _tplMain.TabPages.Remove(_tpgAnamnesis);
                    _tplMain.TabPages.Remove(_tpgRelevantOccurences);
                    _tplMain.TabPages.Remove(_tpgMedications);
                    _tplMain.TabPages.Remove(_tpgTrainings);
                    _tplMain.TabPages.Remove(_tpgTreatmentPlanning);

                    if(DmpUtilities.IsPreQ42024(_Document.DocumentationBrk)) {
                        _tplMain.TabPages.Remove(_tpgBrkBehandPlan);
                    }

                    if(_Document.DocumentationBrk.IsFirstDocumentation.Value) {
                        _tplMain.TabPages.Remove(_tpgBrkAnamneseFD);
                    }
                    else {
                        _tplMain.TabPages.Remove(_tpgBrkAnamnese);
                        _tplMain.TabPages.Remove(_tpgBrkBefPrimTumor);
                    }
                }
                else {
                    _tplMain.TabPages.Remove(_tpgBrkAnamnese);
                    _tplMain.TabPages.Remove(_tpgBrkAnamneseFD);
                    _tplMain.TabPages.Remove(_tpgBrkBefPrimTumor);
                    _tplMain.TabPages.Remove(_tpgBrkBehandThera);
                    _tplMain.TabPages.Remove(_tpgBrkBehandPlan);
                }


                // With Osteoporose as the only standard type there is no relevant-occurrences
                // control, so its page is removed.
                if(_Document.DocumentationOsteoporose != null &&
                    this._Document.DocumentationAsthma == null && this._Document.DocumentationCopd == null &&
                    this._Document.DocumentationDiabetes == null && this._Document.DocumentationKhk == null) {
                    _tplMain.TabPages.Remove(_tpgRelevantOccurences);
                }
            }

        }

        /// <summary>
        /// Initialisiert den Readonlymode
        /// </summary>
        private void InitReadonlyMode() {
            // In ReadOnly mode the synchronize step disables every direct UserControl and flow
            // panel on every page before the page set is pruned.
            this.SynchronizeTabControl();
            DateTime? createdDate = null;
            DateTime? signatureDate = null;

            // Each present documentation overwrites the dates, so the last one in this order wins;
            // with Asthma and Diabetes both present, the header shows the Diabetes dates.
            if(_Document.DocumentationAsthma != null) {
                createdDate = _Document.DocumentationAsthma.CreatedDate;
                signatureDate = _Document.DocumentationAsthma.SignatureDate;
            }
            if(_Document.DocumentationCopd != null) {
                createdDate = _Document.DocumentationCopd.CreatedDate;
                signatureDate = _Document.DocumentationCopd.SignatureDate;
            }
            if(_Document.DocumentationKhk != null) {
                createdDate = _Document.DocumentationKhk.CreatedDate;
                signatureDate = _Document.DocumentationKhk.SignatureDate;

            }
            if(_Document.DocumentationOsteoporose != null) {
                createdDate = _Document.DocumentationOsteoporose.CreatedDate;
                signatureDate = _Document.DocumentationOsteoporose.SignatureDate;
            }
            if(_Document.DocumentationDiabetes != null) {
                createdDate = _Document.DocumentationDiabetes.CreatedDate;
                signatureDate = _Document.DocumentationDiabetes.SignatureDate;
            }
            if(_Document.DocumentationHksD != null) {
                createdDate = _Document.DocumentationHksD.CreatedDate;
                signatureDate = _Document.DocumentationHksD.SignatureDate;
            }
            if(_Document.DocumentationHksND != null) {
                createdDate = _Document.DocumentationHksND.CreatedDate;
                signatureDate = _Document.DocumentationHksND.SignatureDate;
            }
            if(_Document.DocumentationBrk != null) {
                createdDate = _Document.DocumentationBrk.CreatedDate;
                signatureDate = _Document.DocumentationBrk.SignatureDate;
            }

            // The signature date is always written, even as null, while the creation date is
            // written only when known, so the header otherwise keeps its designer default.
            this._ucDmpHeader.SignatureDate = signatureDate;
            if(createdDate.HasValue)
                this._ucDmpHeader.CreationDate = createdDate.Value;

            // Locking happens after the values are assigned, so the displayed dates cannot be
            // edited afterwards.
            this._ucDmpHeader.SetSignatureDateReadOnly();
            this._ucDmpHeader.SetCreationDateReadOnly();

            RemovePagesBasedOnDocumentation();
        }

        /// <summary>
        /// Initialisert den Modus für das Update
        /// </summary>
        private void InitUpdateMode() {
            // Unlike ReadOnly, the update path leaves controls enabled, since the view mode is not
            // ReadOnly.
            this.SynchronizeTabControl();
            DateTime? createdDate = null;
            // SignatureDate auf null setzen, da es bei den ausgeklappten Tabs andernfalls zu Problemen mit der Validierung kommt
            if(_Document.DocumentationAsthma != null) {
                this._Document.DocumentationAsthma.SignatureDate = null;
                createdDate = _Document.DocumentationAsthma.CreatedDate;
            }
            if(_Document.DocumentationCopd != null) {
                this._Document.DocumentationCopd.SignatureDate = null;
                createdDate = _Document.DocumentationCopd.CreatedDate;
            }
            if(_Document.DocumentationKhk != null) {
                this._Document.DocumentationKhk.SignatureDate = null;
                createdDate = _Document.DocumentationKhk.CreatedDate;
            }
            if(_Document.DocumentationOsteoporose != null) {
                this._Document.DocumentationOsteoporose.SignatureDate = null;
                createdDate = _Document.DocumentationOsteoporose.CreatedDate;
            }
            if(_Document.DocumentationDiabetes != null) {
                this._Document.DocumentationDiabetes.SignatureDate = null;
                createdDate = _Document.DocumentationDiabetes.CreatedDate;
            }
            if(_Document.DocumentationHksD != null) {
                this._Document.DocumentationHksD.SignatureDate = null;
                createdDate = _Document.DocumentationHksD.CreatedDate;
            }
            if(_Document.DocumentationHksND != null) {
                this._Document.DocumentationHksND.SignatureDate = null;
                createdDate = _Document.DocumentationHksND.CreatedDate;
            }
            if(_Document.DocumentationBrk != null) {
                this._Document.DocumentationBrk.SignatureDate = null;
                createdDate = _Document.DocumentationBrk.CreatedDate;
            }

            // The header's signature date is cleared too, so the user must enter it again before
            // saving.
            this._ucDmpHeader.SignatureDate = null;
            if(createdDate.HasValue) {
                this._ucDmpHeader.CreationDate = createdDate.Value;
            }
            // Save and validation commands are enabled explicitly in Update mode.
            this._Document.SaveCommand.Enabled = true;
            this._Document.ValidationCommand.Enabled = true;
            // Called with true before the pages are pruned.
            _ucAdministrativeData.ToggleExportedStates(true);
            RemovePagesBasedOnDocumentation();
        }

        /// <summary>
        /// Syncronisiert die implementierten Controls auf dem TabControl.TabPages
        /// </summary>
        /// <param name="tabPage"></param>
        private void SynchronizeControlsOnTabPage(TabPage tabPage) {
            // Only direct children are checked; nested controls follow their parent's Enabled
            // state, and direct children of other types are left untouched.
            foreach(Control control in tabPage.Controls)
                if(control is UserControl || control is FlowLayoutPanel) {
                    // Enabled is false only in ReadOnly view mode; Create and Update both enable.
                    control.Enabled = this._Document.ViewMode != DmpDocumentationViewMode.ReadOnly;
                }
        }

        /// <summary>
        /// EventHandler was aufgerufen wird, wenn sich das Änderungsdatum ändert. GOÄ Ziffern für Schulungen müssen um entsprechendes GOÄ Datum ergänzt werden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dtpSignatureDate_ValueChanged(object sender, EventArgs e) {
            // Skipped in HKS mode. Otherwise the administrative data are re-initialized and the
            // two Khk controls are told the new date, or today when the picker is empty.
            if(!_IsHKS) {
                AdministrativeData.InitializeControls(_IsHKS);
                // Document.ParentControl is this control, so this reads the same picker that
                // raised the event.
                _ucAnamnesisKhk.HideShowAfterQ12018(_Document.ParentControl.SignatureDatePicker.Value != null ? _Document.ParentControl.SignatureDatePicker.DateTime : DateTime.Today);
                _ucTreatmentPlanKhk.HideShowAfterQ12018(_Document.ParentControl.SignatureDatePicker.Value != null ? _Document.ParentControl.SignatureDatePicker.DateTime : DateTime.Today);
            }
        }

        #endregion EventHandler "Custom Events"

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer adds all thirteen pages here; the view-mode methods and ShowHiddenTabPages
        /// later remove and re-add them.
        /// </summary>
        private System.Windows.Forms.TabControl _tplMain;
        private System.Windows.Forms.TabPage _tpgAdmininstrativeData;
        private System.Windows.Forms.TabPage _tpgAnamnesis;
        private System.Windows.Forms.TabPage _tpgRelevantOccurences;
        private System.Windows.Forms.TabPage _tpgMedications;
        private System.Windows.Forms.TabPage _tpgTrainings;
        private System.Windows.Forms.TabPage _tpgTreatmentPlanning;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DmpAdministrativeDataControl _ucAdministrativeData;
        private DmpCommonDataTreatmentPlanControl _ucCommonDataTreatmentPlan;
        private DmpCommonDataAnamnesisControl _ucCommonDataAnamnesis;
        private DmpHeaderControl _ucDmpHeader;
        private DmpAnamnesisKhkControl _ucAnamnesisKhk;
        private DmpAnamnesisOstControl _ucAnamnesisOst;
        /// <summary>
        /// One of two alternative diabetes anamnesis controls; InitializeDocumentation disposes
        /// whichever the date check does not select.
        /// </summary>
        private DmpAnamnesisDiabetesControlv5_v6 _ucAnamnesisDm2_v5;
        private DmpAnamnesisDiabetesControl _ucAnamnesisDm2;
        private DmpAnamnesisCopdControl _ucAnamnesisCopd;
        private DmpAnamnesisAsthmaControl _ucAnamnesisAsthma;
        private DmpRelevantOccurencesKhkControl _ucRelevantOccurencesKhk;
        private DmpRelevantOccurencesDiabetesControl _ucRelevantOccurencesDiabetes;
        private DmpRelevantOccurencesCopdControl _ucRelevantOccurencesCopd;
        private DmpRelevantOccurencesAsthmaControl _ucRelevantOccurencesAsthma;
        private MedicationKhkControl _ucMedicationKhk;
        private MedicationOstControl _ucMedicationOst;
        private MedicationDiabetesControl _ucMedicationDiabetes;
        private MedicationCopdControl _ucMedicationCopd;
        private MedicationAsthmaControl _ucMedicationAsthma;
        private TrainingKhkControl _ucTrainingKhk;
        private TrainingOstControl _ucTrainingOst;
        private TrainingDiabetesControl _ucTrainingDiabetes;
        private TrainingCopdControl _ucTrainingCopd;
        private TrainingAsthmaControl _ucTrainingAsthma;
        private DmpTreatmentPlanKhkControl _ucTreatmentPlanKhk;
        private DmpTreatmentPlanDiabetesControl _ucTreatmentPlanDm2;
        private DmpTreatmentPlanCopdControl _ucTreatmentPlanCopd;
        private DmpTreatmentPlanAsthmaControl _ucTreatmentPlanAsthma;
        private System.Windows.Forms.TabPage _tpgHksD;
        private System.Windows.Forms.TabPage _tpgHksND;
        private HksDermaControl _ucHksDermatologe;
        private HksNoDermaControl _ucHksNichtDermatologe;
        private DmpBrkEinschreibungControl _ucBrkEinschreibung;
        private DmpBrkAnamneseControl _ucBrkAnamnesis;
        private DmpBrkBefuStatPrimTuControl _ucBrkBefuStatPrimTu;
        private TabPage _tpgBrkAnamnese;
        private TabPage _tpgBrkBefPrimTumor;
        private TabPage _tpgBrkBehandThera;
        private DmpBrkBehandPrimTumorControl _ucBrkBehandPrimTumorControl;
        private DmpBrkBefuTheraLokoRezControl _ucBrkBefuTheraLokoRezControl;
        private DmpBrkBefuTheraFernmControl _ucBrkBefuTheraFernmControl;
        private DmpBrkBehandFortErkControl _ucBrkBehandFortErkControl;
        /// <summary>
        /// Sits last in the flow panel; whether it stays depends on the first-documentation flag
        /// and the version check.
        /// </summary>
        private DmpBrkSonstigeBefundeControl _ucBrkSonstigeBefundeControl;
        private TabPage _tpgBrkBehandPlan;
        private DmpBrkBehandPlanControl _ucBrkBehandPlanControl;
        private DmpBrkFdEinschreibungControl _ucBrkFdEinschreibungControl;
        private DmpBrkLetzteDokEreignisseControl _ucBrkLetzteDokEreignisseControl;
        private TabPage _tpgBrkAnamneseFD;
        /// <summary>
        /// Top-down flow panel on the Brk treatment page; controls removed from it let the
        /// remaining ones close up.
        /// </summary>
        private FlowLayoutPanel behandlungFlow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer component container when present; child controls still in this
            // control's collection are disposed by the base call.
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._tplMain = new System.Windows.Forms.TabControl();
            this._tpgAdmininstrativeData = new System.Windows.Forms.TabPage();
            this._ucAdministrativeData = new DmpAdministrativeDataControl();
            this._tpgAnamnesis = new System.Windows.Forms.TabPage();
            this._ucAnamnesisOst = new DmpAnamnesisOstControl();
            this._ucAnamnesisKhk = new DmpAnamnesisKhkControl();
            this._ucAnamnesisDm2 = new DmpAnamnesisDiabetesControl();
            this._ucAnamnesisDm2_v5 = new DmpAnamnesisDiabetesControlv5_v6();
            this._ucAnamnesisCopd = new DmpAnamnesisCopdControl();
            this._ucAnamnesisAsthma = new DmpAnamnesisAsthmaControl();
            this._ucCommonDataAnamnesis = new DmpCommonDataAnamnesisControl();
            this._tpgRelevantOccurences = new System.Windows.Forms.TabPage();
            this._ucRelevantOccurencesKhk = new DmpRelevantOccurencesKhkControl();
            this._ucRelevantOccurencesDiabetes = new DmpRelevantOccurencesDiabetesControl();
            this._ucRelevantOccurencesCopd = new DmpRelevantOccurencesCopdControl();
            this._ucRelevantOccurencesAsthma = new DmpRelevantOccurencesAsthmaControl();
            this._tpgMedications = new System.Windows.Forms.TabPage();
            this._ucMedicationOst = new MedicationOstControl();
            this._ucMedicationKhk = new MedicationKhkControl();
            this._ucMedicationDiabetes = new MedicationDiabetesControl();
            this._ucMedicationCopd = new MedicationCopdControl();
            this._ucMedicationAsthma = new MedicationAsthmaControl();
            this._tpgTrainings = new System.Windows.Forms.TabPage();
            this._ucTrainingOst = new TrainingOstControl();
            this._ucTrainingKhk = new TrainingKhkControl();
            this._ucTrainingDiabetes = new TrainingDiabetesControl();
            this._ucTrainingCopd = new TrainingCopdControl();
            this._ucTrainingAsthma = new TrainingAsthmaControl();
            this._tpgTreatmentPlanning = new System.Windows.Forms.TabPage();
            this._ucTreatmentPlanKhk = new DmpTreatmentPlanKhkControl();
            this._ucTreatmentPlanDm2 = new DmpTreatmentPlanDiabetesControl();
            this._ucTreatmentPlanCopd = new DmpTreatmentPlanCopdControl();
            this._ucTreatmentPlanAsthma = new DmpTreatmentPlanAsthmaControl();
            this._ucCommonDataTreatmentPlan = new DmpCommonDataTreatmentPlanControl();
            this._tpgHksD = new System.Windows.Forms.TabPage();
            this._ucHksDermatologe = new HksDermaControl();
            this._tpgHksND = new System.Windows.Forms.TabPage();
            this._ucHksNichtDermatologe = new HksNoDermaControl();
            this._tpgBrkAnamnese = new System.Windows.Forms.TabPage();
            this._ucBrkEinschreibung = new DmpBrkEinschreibungControl();
            this._ucBrkAnamnesis = new DmpBrkAnamneseControl();
            this._tpgBrkAnamneseFD = new System.Windows.Forms.TabPage();
            this._ucBrkFdEinschreibungControl = new DmpBrkFdEinschreibungControl();
            this._ucBrkLetzteDokEreignisseControl = new DmpBrkLetzteDokEreignisseControl();
            this._tpgBrkBefPrimTumor = new System.Windows.Forms.TabPage();
            this._ucBrkBefuStatPrimTu = new DmpBrkBefuStatPrimTuControl();
            this._tpgBrkBehandThera = new System.Windows.Forms.TabPage();
            this.behandlungFlow = new System.Windows.Forms.FlowLayoutPanel();
            this._ucBrkBehandFortErkControl = new DmpBrkBehandFortErkControl();
            this._ucBrkBehandPrimTumorControl = new DmpBrkBehandPrimTumorControl();
            this._ucBrkBefuTheraLokoRezControl = new DmpBrkBefuTheraLokoRezControl();
            this._ucBrkBefuTheraFernmControl = new DmpBrkBefuTheraFernmControl();
            this._ucBrkSonstigeBefundeControl = new DmpBrkSonstigeBefundeControl();
            this._tpgBrkBehandPlan = new System.Windows.Forms.TabPage();
            this._ucBrkBehandPlanControl = new DmpBrkBehandPlanControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this._ucDmpHeader = new DmpHeaderControl();
            this._tplMain.SuspendLayout();
            this._tpgAdmininstrativeData.SuspendLayout();
            this._tpgAnamnesis.SuspendLayout();
            this._tpgRelevantOccurences.SuspendLayout();
            this._tpgMedications.SuspendLayout();
            this._tpgTrainings.SuspendLayout();
            this._tpgTreatmentPlanning.SuspendLayout();
            this._tpgHksD.SuspendLayout();
            this._tpgHksND.SuspendLayout();
            this._tpgBrkAnamnese.SuspendLayout();
            this._tpgBrkAnamneseFD.SuspendLayout();
            this._tpgBrkBefPrimTumor.SuspendLayout();
            this._tpgBrkBehandThera.SuspendLayout();
            this.behandlungFlow.SuspendLayout();
            this._tpgBrkBehandPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tplMain
            // 
            this._tplMain.Controls.Add(this._tpgAdmininstrativeData);
            this._tplMain.Controls.Add(this._tpgAnamnesis);
            this._tplMain.Controls.Add(this._tpgRelevantOccurences);
            this._tplMain.Controls.Add(this._tpgMedications);
            this._tplMain.Controls.Add(this._tpgTrainings);
            this._tplMain.Controls.Add(this._tpgTreatmentPlanning);
            this._tplMain.Controls.Add(this._tpgHksD);
            this._tplMain.Controls.Add(this._tpgHksND);
            this._tplMain.Controls.Add(this._tpgBrkAnamnese);
            this._tplMain.Controls.Add(this._tpgBrkAnamneseFD);
            this._tplMain.Controls.Add(this._tpgBrkBefPrimTumor);
            this._tplMain.Controls.Add(this._tpgBrkBehandThera);
            this._tplMain.Controls.Add(this._tpgBrkBehandPlan);
            this._tplMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tplMain.Location = new System.Drawing.Point(0, 123);
            this._tplMain.Name = "_tplMain";
            this._tplMain.SelectedIndex = 0;
            this._tplMain.Size = new System.Drawing.Size(774, 547);
            this._tplMain.TabIndex = 1;
            this._tplMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this._tplMain_Selecting);
            // 
            // _tpgAdmininstrativeData
            // 
            this._tpgAdmininstrativeData.BackColor = System.Drawing.Color.White;
            this._tpgAdmininstrativeData.Controls.Add(this._ucAdministrativeData);
            this._tpgAdmininstrativeData.Location = new System.Drawing.Point(4, 22);
            this._tpgAdmininstrativeData.Name = "_tpgAdmininstrativeData";
            this._tpgAdmininstrativeData.Padding = new System.Windows.Forms.Padding(3);
            this._tpgAdmininstrativeData.Size = new System.Drawing.Size(766, 521);
            this._tpgAdmininstrativeData.TabIndex = 0;
            this._tpgAdmininstrativeData.Text = "Administrative Daten";
            this._tpgAdmininstrativeData.UseVisualStyleBackColor = true;
            // 
            // _ucAdministrativeData
            // 
            this._ucAdministrativeData.BackColor = System.Drawing.Color.White;
            this._ucAdministrativeData.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAdministrativeData.Location = new System.Drawing.Point(3, 3);
            this._ucAdministrativeData.Margin = new System.Windows.Forms.Padding(6);
            this._ucAdministrativeData.MinimumSize = new System.Drawing.Size(740, 266);
            this._ucAdministrativeData.Name = "_ucAdministrativeData";
            this._ucAdministrativeData.Padding = new System.Windows.Forms.Padding(3);
            this._ucAdministrativeData.Size = new System.Drawing.Size(760, 325);
            this._ucAdministrativeData.TabIndex = 0;
            // 
            // _tpgAnamnesis
            // 
            this._tpgAnamnesis.AutoScroll = true;
            this._tpgAnamnesis.BackColor = System.Drawing.Color.White;
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisKhk);
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisOst);
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisDm2);
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisDm2_v5);
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisCopd);
            this._tpgAnamnesis.Controls.Add(this._ucAnamnesisAsthma);
            this._tpgAnamnesis.Controls.Add(this._ucCommonDataAnamnesis);
            this._tpgAnamnesis.Location = new System.Drawing.Point(4, 22);
            this._tpgAnamnesis.Name = "_tpgAnamnesis";
            this._tpgAnamnesis.Size = new System.Drawing.Size(766, 521);
            this._tpgAnamnesis.TabIndex = 1;
            this._tpgAnamnesis.Text = "Anamnese, Befunddaten";
            // 
            // _ucAnamnesisOst
            // 
            this._ucAnamnesisOst.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisOst.Name = "_ucAnamnesisOst";
            this._ucAnamnesisOst.TabIndex = 6;
            // 
            // _ucAnamnesisKhk
            // 
            this._ucAnamnesisKhk.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisKhk.Location = new System.Drawing.Point(0, 864);
            this._ucAnamnesisKhk.Margin = new System.Windows.Forms.Padding(6);
            this._ucAnamnesisKhk.Name = "_ucAnamnesisKhk";
            this._ucAnamnesisKhk.Padding = new System.Windows.Forms.Padding(3);
            this._ucAnamnesisKhk.Size = new System.Drawing.Size(749, 135);
            this._ucAnamnesisKhk.TabIndex = 5;
            // 
            // _ucAnamnesisDm2
            // 
            this._ucAnamnesisDm2.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisDm2.Location = new System.Drawing.Point(0, 614);
            this._ucAnamnesisDm2.Margin = new System.Windows.Forms.Padding(6);
            this._ucAnamnesisDm2.Name = "_ucAnamnesisDm2";
            this._ucAnamnesisDm2.Padding = new System.Windows.Forms.Padding(3);
            this._ucAnamnesisDm2.Size = new System.Drawing.Size(749, 250);
            this._ucAnamnesisDm2.TabIndex = 3;
            // 
            // _ucAnamnesisDm2_v5
            // 
            this._ucAnamnesisDm2_v5.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisDm2_v5.Location = new System.Drawing.Point(0, 316);
            this._ucAnamnesisDm2_v5.Margin = new System.Windows.Forms.Padding(6);
            this._ucAnamnesisDm2_v5.Name = "_ucAnamnesisDm2_v5";
            this._ucAnamnesisDm2_v5.Padding = new System.Windows.Forms.Padding(3);
            this._ucAnamnesisDm2_v5.Size = new System.Drawing.Size(749, 298);
            this._ucAnamnesisDm2_v5.TabIndex = 4;
            // 
            // _ucAnamnesisCopd
            // 
            this._ucAnamnesisCopd.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisCopd.Location = new System.Drawing.Point(0, 265);
            this._ucAnamnesisCopd.Margin = new System.Windows.Forms.Padding(6);
            this._ucAnamnesisCopd.Name = "_ucAnamnesisCopd";
            this._ucAnamnesisCopd.Padding = new System.Windows.Forms.Padding(3);
            this._ucAnamnesisCopd.Size = new System.Drawing.Size(749, 51);
            this._ucAnamnesisCopd.TabIndex = 2;
            this._ucAnamnesisCopd.Validator = null;
            // 
            // _ucAnamnesisAsthma
            // 
            this._ucAnamnesisAsthma.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucAnamnesisAsthma.Location = new System.Drawing.Point(0, 190);
            this._ucAnamnesisAsthma.Margin = new System.Windows.Forms.Padding(6);
            this._ucAnamnesisAsthma.Name = "_ucAnamnesisAsthma";
            this._ucAnamnesisAsthma.Padding = new System.Windows.Forms.Padding(3);
            this._ucAnamnesisAsthma.Size = new System.Drawing.Size(749, 75);
            this._ucAnamnesisAsthma.TabIndex = 1;
            // 
            // _ucCommonDataAnamnesis
            // 
            this._ucCommonDataAnamnesis.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucCommonDataAnamnesis.Location = new System.Drawing.Point(0, 0);
            this._ucCommonDataAnamnesis.Margin = new System.Windows.Forms.Padding(6);
            this._ucCommonDataAnamnesis.Name = "_ucCommonDataAnamnesis";
            this._ucCommonDataAnamnesis.Padding = new System.Windows.Forms.Padding(3);
            this._ucCommonDataAnamnesis.Size = new System.Drawing.Size(749, 190);
            this._ucCommonDataAnamnesis.TabIndex = 0;
            // 
            // _tpgRelevantOccurences
            // 
            this._tpgRelevantOccurences.AutoScroll = true;
            this._tpgRelevantOccurences.BackColor = System.Drawing.Color.White;
            this._tpgRelevantOccurences.Controls.Add(this._ucRelevantOccurencesKhk);
            this._tpgRelevantOccurences.Controls.Add(this._ucRelevantOccurencesDiabetes);
            this._tpgRelevantOccurences.Controls.Add(this._ucRelevantOccurencesCopd);
            this._tpgRelevantOccurences.Controls.Add(this._ucRelevantOccurencesAsthma);
            this._tpgRelevantOccurences.Location = new System.Drawing.Point(4, 22);
            this._tpgRelevantOccurences.Name = "_tpgRelevantOccurences";
            this._tpgRelevantOccurences.Padding = new System.Windows.Forms.Padding(3);
            this._tpgRelevantOccurences.Size = new System.Drawing.Size(766, 521);
            this._tpgRelevantOccurences.TabIndex = 2;
            this._tpgRelevantOccurences.Text = "Relevante Ereignisse";
            // 
            // _ucRelevantOccurencesKhk
            // 
            this._ucRelevantOccurencesKhk.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucRelevantOccurencesKhk.Location = new System.Drawing.Point(3, 283);
            this._ucRelevantOccurencesKhk.Margin = new System.Windows.Forms.Padding(6);
            this._ucRelevantOccurencesKhk.Name = "_ucRelevantOccurencesKhk";
            this._ucRelevantOccurencesKhk.Padding = new System.Windows.Forms.Padding(3);
            this._ucRelevantOccurencesKhk.Size = new System.Drawing.Size(760, 200);
            this._ucRelevantOccurencesKhk.TabIndex = 3;
            // 
            // _ucRelevantOccurencesDiabetes
            // 
            this._ucRelevantOccurencesDiabetes.AutoSize = true;
            this._ucRelevantOccurencesDiabetes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucRelevantOccurencesDiabetes.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucRelevantOccurencesDiabetes.Location = new System.Drawing.Point(3, 136);
            this._ucRelevantOccurencesDiabetes.Margin = new System.Windows.Forms.Padding(6);
            this._ucRelevantOccurencesDiabetes.Name = "_ucRelevantOccurencesDiabetes";
            this._ucRelevantOccurencesDiabetes.Padding = new System.Windows.Forms.Padding(3);
            this._ucRelevantOccurencesDiabetes.Size = new System.Drawing.Size(760, 147);
            this._ucRelevantOccurencesDiabetes.TabIndex = 2;
            // 
            // _ucRelevantOccurencesCopd
            // 
            this._ucRelevantOccurencesCopd.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucRelevantOccurencesCopd.Location = new System.Drawing.Point(3, 69);
            this._ucRelevantOccurencesCopd.Margin = new System.Windows.Forms.Padding(6);
            this._ucRelevantOccurencesCopd.Name = "_ucRelevantOccurencesCopd";
            this._ucRelevantOccurencesCopd.Padding = new System.Windows.Forms.Padding(3);
            this._ucRelevantOccurencesCopd.Size = new System.Drawing.Size(760, 67);
            this._ucRelevantOccurencesCopd.TabIndex = 1;
            // 
            // _ucRelevantOccurencesAsthma
            // 
            this._ucRelevantOccurencesAsthma.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucRelevantOccurencesAsthma.Location = new System.Drawing.Point(3, 3);
            this._ucRelevantOccurencesAsthma.Margin = new System.Windows.Forms.Padding(6);
            this._ucRelevantOccurencesAsthma.Name = "_ucRelevantOccurencesAsthma";
            this._ucRelevantOccurencesAsthma.Padding = new System.Windows.Forms.Padding(3);
            this._ucRelevantOccurencesAsthma.Size = new System.Drawing.Size(760, 66);
            this._ucRelevantOccurencesAsthma.TabIndex = 0;
            // 
            // _tpgMedications
            // 
            this._tpgMedications.AutoScroll = true;
            this._tpgMedications.BackColor = System.Drawing.Color.White;
            this._tpgMedications.Controls.Add(this._ucMedicationKhk);
            this._tpgMedications.Controls.Add(this._ucMedicationOst);
            this._tpgMedications.Controls.Add(this._ucMedicationDiabetes);
            this._tpgMedications.Controls.Add(this._ucMedicationCopd);
            this._tpgMedications.Controls.Add(this._ucMedicationAsthma);
            this._tpgMedications.Location = new System.Drawing.Point(4, 22);
            this._tpgMedications.Name = "_tpgMedications";
            this._tpgMedications.Padding = new System.Windows.Forms.Padding(3);
            this._tpgMedications.Size = new System.Drawing.Size(766, 521);
            this._tpgMedications.TabIndex = 3;
            this._tpgMedications.Text = "Medikamente";
            // 
            // _ucMedicationOst
            // 
            this._ucMedicationOst.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucMedicationOst.Name = "_ucMedicationOst";
            this._ucMedicationOst.TabIndex = 4;
            // 
            // _ucMedicationKhk
            // 
            this._ucMedicationKhk.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucMedicationKhk.Location = new System.Drawing.Point(3, 743);
            this._ucMedicationKhk.Margin = new System.Windows.Forms.Padding(6);
            this._ucMedicationKhk.Name = "_ucMedicationKhk";
            this._ucMedicationKhk.Padding = new System.Windows.Forms.Padding(3);
            this._ucMedicationKhk.Size = new System.Drawing.Size(743, 210);
            this._ucMedicationKhk.TabIndex = 3;
            this._ucMedicationKhk.Validator = null;
            // 
            // _ucMedicationDiabetes
            // 
            this._ucMedicationDiabetes.AutoSize = true;
            this._ucMedicationDiabetes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucMedicationDiabetes.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucMedicationDiabetes.Location = new System.Drawing.Point(3, 441);
            this._ucMedicationDiabetes.Margin = new System.Windows.Forms.Padding(6);
            this._ucMedicationDiabetes.Name = "_ucMedicationDiabetes";
            this._ucMedicationDiabetes.Padding = new System.Windows.Forms.Padding(3);
            this._ucMedicationDiabetes.Size = new System.Drawing.Size(743, 302);
            this._ucMedicationDiabetes.TabIndex = 2;
            // 
            // _ucMedicationCopd
            // 
            this._ucMedicationCopd.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucMedicationCopd.Location = new System.Drawing.Point(3, 183);
            this._ucMedicationCopd.Margin = new System.Windows.Forms.Padding(6);
            this._ucMedicationCopd.Name = "_ucMedicationCopd";
            this._ucMedicationCopd.Padding = new System.Windows.Forms.Padding(3);
            this._ucMedicationCopd.Size = new System.Drawing.Size(743, 258);
            this._ucMedicationCopd.TabIndex = 1;
            this._ucMedicationCopd.Validator = null;
            // 
            // _ucMedicationAsthma
            // 
            this._ucMedicationAsthma.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucMedicationAsthma.Location = new System.Drawing.Point(3, 3);
            this._ucMedicationAsthma.Margin = new System.Windows.Forms.Padding(6);
            this._ucMedicationAsthma.Name = "_ucMedicationAsthma";
            this._ucMedicationAsthma.Padding = new System.Windows.Forms.Padding(3);
            this._ucMedicationAsthma.Size = new System.Drawing.Size(743, 180);
            this._ucMedicationAsthma.TabIndex = 0;
            // 
            // _tpgTrainings
            // 
            this._tpgTrainings.AutoScroll = true;
            this._tpgTrainings.BackColor = System.Drawing.Color.White;
            this._tpgTrainings.Controls.Add(this._ucTrainingKhk);
            this._tpgTrainings.Controls.Add(this._ucTrainingOst);
            this._tpgTrainings.Controls.Add(this._ucTrainingDiabetes);
            this._tpgTrainings.Controls.Add(this._ucTrainingCopd);
            this._tpgTrainings.Controls.Add(this._ucTrainingAsthma);
            this._tpgTrainings.Location = new System.Drawing.Point(4, 22);
            this._tpgTrainings.Name = "_tpgTrainings";
            this._tpgTrainings.Padding = new System.Windows.Forms.Padding(3);
            this._tpgTrainings.Size = new System.Drawing.Size(766, 521);
            this._tpgTrainings.TabIndex = 4;
            this._tpgTrainings.Text = "Schulungen";
            // 
            // _ucTrainingOst
            // 
            this._ucTrainingOst.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTrainingOst.Name = "_ucTrainingOst";
            this._ucTrainingOst.TabIndex = 4;
            // 
            // _ucTrainingKhk
            // 
            this._ucTrainingKhk.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTrainingKhk.Location = new System.Drawing.Point(3, 518);
            this._ucTrainingKhk.Margin = new System.Windows.Forms.Padding(6);
            this._ucTrainingKhk.Name = "_ucTrainingKhk";
            this._ucTrainingKhk.Padding = new System.Windows.Forms.Padding(3);
            this._ucTrainingKhk.Size = new System.Drawing.Size(743, 203);
            this._ucTrainingKhk.TabIndex = 3;
            this._ucTrainingKhk.Validator = null;
            // 
            // _ucTrainingDiabetes
            // 
            this._ucTrainingDiabetes.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTrainingDiabetes.Location = new System.Drawing.Point(3, 320);
            this._ucTrainingDiabetes.Margin = new System.Windows.Forms.Padding(6);
            this._ucTrainingDiabetes.Name = "_ucTrainingDiabetes";
            this._ucTrainingDiabetes.Padding = new System.Windows.Forms.Padding(3);
            this._ucTrainingDiabetes.Size = new System.Drawing.Size(743, 198);
            this._ucTrainingDiabetes.TabIndex = 2;
            this._ucTrainingDiabetes.Validator = null;
            // 
            // _ucTrainingCopd
            // 
            this._ucTrainingCopd.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTrainingCopd.Location = new System.Drawing.Point(3, 140);
            this._ucTrainingCopd.Margin = new System.Windows.Forms.Padding(6);
            this._ucTrainingCopd.Name = "_ucTrainingCopd";
            this._ucTrainingCopd.Padding = new System.Windows.Forms.Padding(3);
            this._ucTrainingCopd.Size = new System.Drawing.Size(743, 180);
            this._ucTrainingCopd.TabIndex = 1;
            this._ucTrainingCopd.Validator = null;
            // 
            // _ucTrainingAsthma
            // 
            this._ucTrainingAsthma.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTrainingAsthma.Location = new System.Drawing.Point(3, 3);
            this._ucTrainingAsthma.Margin = new System.Windows.Forms.Padding(6);
            this._ucTrainingAsthma.Name = "_ucTrainingAsthma";
            this._ucTrainingAsthma.Padding = new System.Windows.Forms.Padding(3);
            this._ucTrainingAsthma.Size = new System.Drawing.Size(743, 137);
            this._ucTrainingAsthma.TabIndex = 0;
            this._ucTrainingAsthma.Validator = null;
            // 
            // _tpgTreatmentPlanning
            // 
            this._tpgTreatmentPlanning.AutoScroll = true;
            this._tpgTreatmentPlanning.BackColor = System.Drawing.Color.White;
            this._tpgTreatmentPlanning.Controls.Add(this._ucTreatmentPlanKhk);
            this._tpgTreatmentPlanning.Controls.Add(this._ucTreatmentPlanDm2);
            this._tpgTreatmentPlanning.Controls.Add(this._ucTreatmentPlanCopd);
            this._tpgTreatmentPlanning.Controls.Add(this._ucTreatmentPlanAsthma);
            this._tpgTreatmentPlanning.Controls.Add(this._ucCommonDataTreatmentPlan);
            this._tpgTreatmentPlanning.Location = new System.Drawing.Point(4, 22);
            this._tpgTreatmentPlanning.Name = "_tpgTreatmentPlanning";
            this._tpgTreatmentPlanning.Padding = new System.Windows.Forms.Padding(3);
            this._tpgTreatmentPlanning.Size = new System.Drawing.Size(766, 521);
            this._tpgTreatmentPlanning.TabIndex = 5;
            this._tpgTreatmentPlanning.Text = "Behandlungsplanung";
            // 
            // _ucTreatmentPlanKhk
            // 
            this._ucTreatmentPlanKhk.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTreatmentPlanKhk.Location = new System.Drawing.Point(3, 404);
            this._ucTreatmentPlanKhk.Margin = new System.Windows.Forms.Padding(6);
            this._ucTreatmentPlanKhk.Name = "_ucTreatmentPlanKhk";
            this._ucTreatmentPlanKhk.Padding = new System.Windows.Forms.Padding(3);
            this._ucTreatmentPlanKhk.Size = new System.Drawing.Size(743, 120);
            this._ucTreatmentPlanKhk.TabIndex = 4;
            this._ucTreatmentPlanKhk.Validator = null;
            // 
            // _ucTreatmentPlanDm2
            // 
            this._ucTreatmentPlanDm2.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTreatmentPlanDm2.Location = new System.Drawing.Point(3, 254);
            this._ucTreatmentPlanDm2.Margin = new System.Windows.Forms.Padding(6);
            this._ucTreatmentPlanDm2.Name = "_ucTreatmentPlanDm2";
            this._ucTreatmentPlanDm2.Padding = new System.Windows.Forms.Padding(3);
            this._ucTreatmentPlanDm2.Size = new System.Drawing.Size(743, 150);
            this._ucTreatmentPlanDm2.TabIndex = 3;
            this._ucTreatmentPlanDm2.Validator = null;
            // 
            // _ucTreatmentPlanCopd
            // 
            this._ucTreatmentPlanCopd.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTreatmentPlanCopd.Location = new System.Drawing.Point(3, 199);
            this._ucTreatmentPlanCopd.Margin = new System.Windows.Forms.Padding(6);
            this._ucTreatmentPlanCopd.Name = "_ucTreatmentPlanCopd";
            this._ucTreatmentPlanCopd.Padding = new System.Windows.Forms.Padding(3);
            this._ucTreatmentPlanCopd.Size = new System.Drawing.Size(743, 55);
            this._ucTreatmentPlanCopd.TabIndex = 2;
            this._ucTreatmentPlanCopd.Validator = null;
            // 
            // _ucTreatmentPlanAsthma
            // 
            this._ucTreatmentPlanAsthma.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucTreatmentPlanAsthma.Location = new System.Drawing.Point(3, 123);
            this._ucTreatmentPlanAsthma.Margin = new System.Windows.Forms.Padding(6);
            this._ucTreatmentPlanAsthma.Name = "_ucTreatmentPlanAsthma";
            this._ucTreatmentPlanAsthma.Padding = new System.Windows.Forms.Padding(3);
            this._ucTreatmentPlanAsthma.Size = new System.Drawing.Size(743, 76);
            this._ucTreatmentPlanAsthma.TabIndex = 1;
            this._ucTreatmentPlanAsthma.Validator = null;
            // 
            // _ucCommonDataTreatmentPlan
            // 
            this._ucCommonDataTreatmentPlan.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucCommonDataTreatmentPlan.Location = new System.Drawing.Point(3, 3);
            this._ucCommonDataTreatmentPlan.Margin = new System.Windows.Forms.Padding(6);
            this._ucCommonDataTreatmentPlan.Name = "_ucCommonDataTreatmentPlan";
            this._ucCommonDataTreatmentPlan.Padding = new System.Windows.Forms.Padding(3);
            this._ucCommonDataTreatmentPlan.Size = new System.Drawing.Size(743, 120);
            this._ucCommonDataTreatmentPlan.TabIndex = 0;
            this._ucCommonDataTreatmentPlan.Validator = null;
            // 
            // _tpgHksD
            // 
            this._tpgHksD.AutoScroll = true;
            this._tpgHksD.Controls.Add(this._ucHksDermatologe);
            this._tpgHksD.Location = new System.Drawing.Point(4, 22);
            this._tpgHksD.Name = "_tpgHksD";
            this._tpgHksD.Size = new System.Drawing.Size(766, 521);
            this._tpgHksD.TabIndex = 6;
            this._tpgHksD.Text = "HKS - Dermatologe";
            this._tpgHksD.UseVisualStyleBackColor = true;
            // 
            // _ucHksDermatologe
            // 
            this._ucHksDermatologe.Location = new System.Drawing.Point(3, 3);
            this._ucHksDermatologe.Margin = new System.Windows.Forms.Padding(6);
            this._ucHksDermatologe.Name = "_ucHksDermatologe";
            this._ucHksDermatologe.Padding = new System.Windows.Forms.Padding(3);
            this._ucHksDermatologe.Size = new System.Drawing.Size(759, 860);
            this._ucHksDermatologe.TabIndex = 0;
            // 
            // _tpgHksND
            // 
            this._tpgHksND.AutoScroll = true;
            this._tpgHksND.Controls.Add(this._ucHksNichtDermatologe);
            this._tpgHksND.Location = new System.Drawing.Point(4, 22);
            this._tpgHksND.Name = "_tpgHksND";
            this._tpgHksND.Size = new System.Drawing.Size(766, 521);
            this._tpgHksND.TabIndex = 7;
            this._tpgHksND.Text = "HKS - Nicht Dermatologe";
            this._tpgHksND.UseVisualStyleBackColor = true;
            // 
            // _ucHksNichtDermatologe
            // 
            this._ucHksNichtDermatologe.Location = new System.Drawing.Point(3, 0);
            this._ucHksNichtDermatologe.Margin = new System.Windows.Forms.Padding(6);
            this._ucHksNichtDermatologe.Name = "_ucHksNichtDermatologe";
            this._ucHksNichtDermatologe.Padding = new System.Windows.Forms.Padding(3);
            this._ucHksNichtDermatologe.Size = new System.Drawing.Size(759, 274);
            this._ucHksNichtDermatologe.TabIndex = 0;
            // 
            // _tpgBrkAnamnese
            // 
            this._tpgBrkAnamnese.AutoScroll = true;
            this._tpgBrkAnamnese.Controls.Add(this._ucBrkEinschreibung);
            this._tpgBrkAnamnese.Controls.Add(this._ucBrkAnamnesis);
            this._tpgBrkAnamnese.Location = new System.Drawing.Point(4, 22);
            this._tpgBrkAnamnese.Name = "_tpgBrkAnamnese";
            this._tpgBrkAnamnese.Size = new System.Drawing.Size(766, 521);
            this._tpgBrkAnamnese.TabIndex = 8;
            this._tpgBrkAnamnese.Text = "Einschreibung / Anamnese";
            this._tpgBrkAnamnese.UseVisualStyleBackColor = true;
            // 
            // _ucBrkEinschreibung
            // 
            this._ucBrkEinschreibung.Location = new System.Drawing.Point(3, 0);
            this._ucBrkEinschreibung.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkEinschreibung.Name = "_ucBrkEinschreibung";
            this._ucBrkEinschreibung.Padding = new System.Windows.Forms.Padding(3);
            this._ucBrkEinschreibung.Size = new System.Drawing.Size(759, 150);
            this._ucBrkEinschreibung.TabIndex = 0;
            this._ucBrkEinschreibung.Validator = null;
            // 
            // _ucBrkAnamnesis
            // 
            this._ucBrkAnamnesis.Location = new System.Drawing.Point(3, 155);
            this._ucBrkAnamnesis.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkAnamnesis.Name = "_ucBrkAnamnesis";
            this._ucBrkAnamnesis.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkAnamnesis.Size = new System.Drawing.Size(759, 149);
            this._ucBrkAnamnesis.TabIndex = 1;
            this._ucBrkAnamnesis.Validator = null;
            // 
            // _tpgBrkAnamneseFD
            // 
            this._tpgBrkAnamneseFD.AutoScroll = true;
            this._tpgBrkAnamneseFD.Controls.Add(this._ucBrkFdEinschreibungControl);
            this._tpgBrkAnamneseFD.Controls.Add(this._ucBrkLetzteDokEreignisseControl);
            this._tpgBrkAnamneseFD.Location = new System.Drawing.Point(4, 22);
            this._tpgBrkAnamneseFD.Name = "_tpgBrkAnamneseFD";
            this._tpgBrkAnamneseFD.Size = new System.Drawing.Size(766, 521);
            this._tpgBrkAnamneseFD.TabIndex = 12;
            this._tpgBrkAnamneseFD.Text = "Einschreibung / Anamnese";
            this._tpgBrkAnamneseFD.UseVisualStyleBackColor = true;
            // 
            // _ucBrkFdEinschreibungControl
            // 
            this._ucBrkFdEinschreibungControl.Location = new System.Drawing.Point(3, 0);
            this._ucBrkFdEinschreibungControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkFdEinschreibungControl.Name = "_ucBrkFdEinschreibungControl";
            this._ucBrkFdEinschreibungControl.Padding = new System.Windows.Forms.Padding(3);
            this._ucBrkFdEinschreibungControl.Size = new System.Drawing.Size(759, 129);
            this._ucBrkFdEinschreibungControl.TabIndex = 0;
            this._ucBrkFdEinschreibungControl.Validator = null;
            // 
            // _ucBrkLetzteDokEreignisseControl
            // 
            this._ucBrkLetzteDokEreignisseControl.Location = new System.Drawing.Point(3, 135);
            this._ucBrkLetzteDokEreignisseControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkLetzteDokEreignisseControl.Name = "_ucBrkLetzteDokEreignisseControl";
            this._ucBrkLetzteDokEreignisseControl.Padding = new System.Windows.Forms.Padding(3);
            this._ucBrkLetzteDokEreignisseControl.Size = new System.Drawing.Size(759, 257);
            this._ucBrkLetzteDokEreignisseControl.TabIndex = 0;
            this._ucBrkLetzteDokEreignisseControl.Validator = null;
            // 
            // _tpgBrkBefPrimTumor
            // 
            this._tpgBrkBefPrimTumor.AutoScroll = true;
            this._tpgBrkBefPrimTumor.Controls.Add(this._ucBrkBefuStatPrimTu);
            this._tpgBrkBefPrimTumor.Location = new System.Drawing.Point(4, 22);
            this._tpgBrkBefPrimTumor.Name = "_tpgBrkBefPrimTumor";
            this._tpgBrkBefPrimTumor.Size = new System.Drawing.Size(766, 521);
            this._tpgBrkBefPrimTumor.TabIndex = 9;
            this._tpgBrkBefPrimTumor.Text = "Befundstatus Primärtumor";
            this._tpgBrkBefPrimTumor.UseVisualStyleBackColor = true;
            // 
            // _ucBrkBefuStatPrimTu
            // 
            this._ucBrkBefuStatPrimTu.Location = new System.Drawing.Point(3, 0);
            this._ucBrkBefuStatPrimTu.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBefuStatPrimTu.Name = "_ucBrkBefuStatPrimTu";
            this._ucBrkBefuStatPrimTu.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkBefuStatPrimTu.Size = new System.Drawing.Size(759, 264);
            this._ucBrkBefuStatPrimTu.TabIndex = 1;
            this._ucBrkBefuStatPrimTu.Validator = null;
            // 
            // _tpgBrkBehandThera
            // 
            this._tpgBrkBehandThera.AutoScroll = true;
            this._tpgBrkBehandThera.Controls.Add(this.behandlungFlow);
            this._tpgBrkBehandThera.Location = new System.Drawing.Point(4, 22);
            this._tpgBrkBehandThera.Name = "_tpgBrkBehandThera";
            this._tpgBrkBehandThera.Size = new System.Drawing.Size(766, 521);
            this._tpgBrkBehandThera.TabIndex = 10;
            this._tpgBrkBehandThera.Text = "Behandlung / Therapie";
            this._tpgBrkBehandThera.UseVisualStyleBackColor = true;
            // 
            // behandlungFlow
            // 
            this.behandlungFlow.Controls.Add(this._ucBrkBehandFortErkControl);
            this.behandlungFlow.Controls.Add(this._ucBrkBehandPrimTumorControl);
            this.behandlungFlow.Controls.Add(this._ucBrkBefuTheraLokoRezControl);
            this.behandlungFlow.Controls.Add(this._ucBrkBefuTheraFernmControl);
            this.behandlungFlow.Controls.Add(this._ucBrkSonstigeBefundeControl);
            this.behandlungFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.behandlungFlow.Location = new System.Drawing.Point(0, 0);
            this.behandlungFlow.Margin = new System.Windows.Forms.Padding(2);
            this.behandlungFlow.Name = "behandlungFlow";
            this.behandlungFlow.Size = new System.Drawing.Size(735, 1348);
            this.behandlungFlow.TabIndex = 2;
            // 
            // _ucBrkBehandFortErkControl
            // 
            this._ucBrkBehandFortErkControl.Location = new System.Drawing.Point(6, 6);
            this._ucBrkBehandFortErkControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBehandFortErkControl.Name = "_ucBrkBehandFortErkControl";
            this._ucBrkBehandFortErkControl.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkBehandFortErkControl.Size = new System.Drawing.Size(712, 260);
            this._ucBrkBehandFortErkControl.TabIndex = 1;
            this._ucBrkBehandFortErkControl.Validator = null;
            // 
            // _ucBrkBehandPrimTumorControl
            // 
            this._ucBrkBehandPrimTumorControl.Location = new System.Drawing.Point(6, 278);
            this._ucBrkBehandPrimTumorControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBehandPrimTumorControl.Name = "_ucBrkBehandPrimTumorControl";
            this._ucBrkBehandPrimTumorControl.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkBehandPrimTumorControl.Size = new System.Drawing.Size(722, 424);
            this._ucBrkBehandPrimTumorControl.TabIndex = 1;
            this._ucBrkBehandPrimTumorControl.Validator = null;
            // 
            // _ucBrkBefuTheraLokoRezControl
            // 
            this._ucBrkBefuTheraLokoRezControl.Location = new System.Drawing.Point(6, 714);
            this._ucBrkBefuTheraLokoRezControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBefuTheraLokoRezControl.Name = "_ucBrkBefuTheraLokoRezControl";
            this._ucBrkBefuTheraLokoRezControl.Padding = new System.Windows.Forms.Padding(3);
            this._ucBrkBefuTheraLokoRezControl.Size = new System.Drawing.Size(722, 95);
            this._ucBrkBefuTheraLokoRezControl.TabIndex = 1;
            this._ucBrkBefuTheraLokoRezControl.Validator = null;
            // 
            // _ucBrkBefuTheraFernmControl
            // 
            this._ucBrkBefuTheraFernmControl.Location = new System.Drawing.Point(6, 821);
            this._ucBrkBefuTheraFernmControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBefuTheraFernmControl.Name = "_ucBrkBefuTheraFernmControl";
            this._ucBrkBefuTheraFernmControl.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkBefuTheraFernmControl.Size = new System.Drawing.Size(722, 187);
            this._ucBrkBefuTheraFernmControl.TabIndex = 1;
            this._ucBrkBefuTheraFernmControl.Validator = null;
            // 
            // _ucBrkSonstigeBefundeControl
            // 
            this._ucBrkSonstigeBefundeControl.Location = new System.Drawing.Point(6, 1020);
            this._ucBrkSonstigeBefundeControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkSonstigeBefundeControl.Name = "_ucBrkSonstigeBefundeControl";
            this._ucBrkSonstigeBefundeControl.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this._ucBrkSonstigeBefundeControl.Size = new System.Drawing.Size(706, 308);
            this._ucBrkSonstigeBefundeControl.TabIndex = 1;
            this._ucBrkSonstigeBefundeControl.Validator = null;
            // 
            // _tpgBrkBehandPlan
            // 
            this._tpgBrkBehandPlan.AutoScroll = true;
            this._tpgBrkBehandPlan.Controls.Add(this._ucBrkBehandPlanControl);
            this._tpgBrkBehandPlan.Location = new System.Drawing.Point(4, 22);
            this._tpgBrkBehandPlan.Name = "_tpgBrkBehandPlan";
            this._tpgBrkBehandPlan.Size = new System.Drawing.Size(766, 521);
            this._tpgBrkBehandPlan.TabIndex = 11;
            this._tpgBrkBehandPlan.Text = "Behandlungsplanung";
            this._tpgBrkBehandPlan.UseVisualStyleBackColor = true;
            // 
            // _ucBrkBehandPlanControl
            // 
            this._ucBrkBehandPlanControl.Location = new System.Drawing.Point(3, 0);
            this._ucBrkBehandPlanControl.Margin = new System.Windows.Forms.Padding(6);
            this._ucBrkBehandPlanControl.Name = "_ucBrkBehandPlanControl";
            this._ucBrkBehandPlanControl.Padding = new System.Windows.Forms.Padding(3);
            this._ucBrkBehandPlanControl.Size = new System.Drawing.Size(759, 72);
            this._ucBrkBehandPlanControl.TabIndex = 1;
            this._ucBrkBehandPlanControl.Validator = null;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(742, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Administrative Daten";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(742, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Anamnese, Befunddaten";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // _ucDmpHeader
            // 
            this._ucDmpHeader.AutoSize = true;
            this._ucDmpHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucDmpHeader.CreationDate = new System.DateTime(2021, 3, 27, 0, 0, 0, 0);
            this._ucDmpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ucDmpHeader.Location = new System.Drawing.Point(0, 0);
            this._ucDmpHeader.Margin = new System.Windows.Forms.Padding(6);
            this._ucDmpHeader.Name = "_ucDmpHeader";
            this._ucDmpHeader.Padding = new System.Windows.Forms.Padding(3);
            this._ucDmpHeader.SignatureDate = null;
            this._ucDmpHeader.Size = new System.Drawing.Size(774, 123);
            this._ucDmpHeader.TabIndex = 0;
            this._ucDmpHeader.Validator = null;
            // 
            // DmpMainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tplMain);
            this.Controls.Add(this._ucDmpHeader);
            this.Name = "DmpMainControl";
            this.Size = new System.Drawing.Size(774, 670);
            this._tplMain.ResumeLayout(false);
            this._tpgAdmininstrativeData.ResumeLayout(false);
            this._tpgAnamnesis.ResumeLayout(false);
            this._tpgRelevantOccurences.ResumeLayout(false);
            this._tpgRelevantOccurences.PerformLayout();
            this._tpgMedications.ResumeLayout(false);
            this._tpgMedications.PerformLayout();
            this._tpgTrainings.ResumeLayout(false);
            this._tpgTreatmentPlanning.ResumeLayout(false);
            this._tpgHksD.ResumeLayout(false);
            this._tpgHksND.ResumeLayout(false);
            this._tpgBrkAnamnese.ResumeLayout(false);
            this._tpgBrkAnamneseFD.ResumeLayout(false);
            this._tpgBrkBefPrimTumor.ResumeLayout(false);
            this._tpgBrkBehandThera.ResumeLayout(false);
            this.behandlungFlow.ResumeLayout(false);
            this._tpgBrkBehandPlan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }




        #endregion Component Designer generated code

    }

    #endregion Public Class DmpMainControl - TabControl für die DMP-Schnittstelle
}
