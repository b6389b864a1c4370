/*
 * Shows and edits the administrative part of a DMP or HKS documentation: the patient's gender, the
 * Arztwechsel and deputy flags, and up to eight indication rows. After the Document property is
 * set, InitializeControls fills the rows in one of two ways. In create mode each row comes from a
 * possible documentation, filtered by the HKS flag. In read-only and update mode a single row is
 * built from the stored documentation. Changes to a selection's properties, to the row events, to
 * the gender radios and to the parent's signature date all end in EnableDisableArztWechsel and
 * EnableDisableStartbutton, which gate the start button through MayStartDocumentation. The start
 * click runs MayDocument, which creates the documentations and maps the result codes to error
 * messages. It then locks the rows through ToggleExportedStates and starts the documentation.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
    using Infragistics.Win.Misc;
    using SR = Dorrezo.Evlerio.Module.Dmp.SR;

    /// <summary>
    /// Zeigte die Administrativen Daten zu einer DMP-Dokumentation
    /// an oder läßt sie editieren.
    /// </summary>
    [ToolboxItem(false)]
    public class DmpAdministrativeDataControl : UserControl
    {
        #region Private Variables

        /// <summary>
        /// Source of nearly all state used here: view mode, current patient, possible
        /// documentations, stored documentations and the parent control. It must be set through
        /// Document before InitializeControls, because that method and most handlers dereference it
        /// without a null check; only Dispose checks it for null.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Chooses which family of selections is shown and counted. When true, only the "HKSD" and
        /// "HKSND" types are used; when false, every other type. It also picks the Fallnummer
        /// length (8 or 7) and whether the start click asks for old values. In read-only and update
        /// mode InitializeControls overwrites it from the type of the stored documentation.
        /// </summary>
        private bool _IsHKS;

        /// <summary>
        /// Resolved when the control is created; it is used only after a successful start, to call
        /// SynchronizeDmpRibbon.
        /// </summary>
        private IDmpClientService _ClientService = ServiceManager.GetService<IDmpClientService>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpAdministrativeDataControl"/> class.
        /// Erzeugt die UserControl Instanz.
        /// </summary>
        public DmpAdministrativeDataControl()
            : base()
        {
            // Creates the child controls and wires their events. Every indication row starts with
            // Data null, so FetchIndicationRow ignores each row until InitializeControls binds a
            // selection to it.
            InitializeComponent();
        }

        #endregion

        #region private methods

        /// <summary>
        /// MayStartDocumentation requires a signature date on the parent control, so every date
        /// change re-evaluates the start button. InitializeControls subscribes this handler and
        /// Dispose removes it.
        /// </summary>
        private void SignatureDatePicker_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableStartbutton();
        }

        /// <summary>
        /// Linear search that returns the first entry whose KbvIdentifier belongs to the given
        /// indication name, or null if none matches or the array is empty. The caller passes
        /// DocumentationIndicationName, so the comparisons are against the localized SR names.
        /// Example: passing SR.Dmp_IndicationNameKHK returns the first entry with
        /// DmpKbvIdentifier.KHK.
        /// </summary>
        private Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.FirstDocumentationPresent FetchFirstDocumentationPresent(FirstDocumentationPresent[] firstDocsPresent, string documentationType)
        {
            foreach (FirstDocumentationPresent f in firstDocsPresent)
            {
                // The two HKS names are matched by casting the identifier to int and comparing it
                // with 999 and 998. Every other indication is compared with a named
                // DmpKbvIdentifier member.
                if ((documentationType == SR.Dmp_IndicationNameASTHMA && f.KbvIdentifier == DmpKbvIdentifier.Asthma) ||
                    (documentationType == SR.Dmp_IndicationNameCOPD && f.KbvIdentifier == DmpKbvIdentifier.COPD) ||
                    (documentationType == SR.Dmp_IndicationNameKHK && f.KbvIdentifier == DmpKbvIdentifier.KHK) ||
                    (documentationType == SR.Dmp_IndicationNameOST && f.KbvIdentifier == DmpKbvIdentifier.Osteoporose) ||
                    (documentationType == SR.Dmp_IndicationNameDM2 && f.KbvIdentifier == DmpKbvIdentifier.DM2) ||
                    (documentationType == SR.Dmp_IndicationNameBRK && f.KbvIdentifier == DmpKbvIdentifier.BRK) ||
                    (documentationType == SR.Hks_IndicationNameDerma && (int)f.KbvIdentifier == 999) ||
                    (documentationType == SR.Hks_IndicationNameNoDerma && (int)f.KbvIdentifier == 998) ||
                    (documentationType == SR.Dmp_IndicationNameDM1 && f.KbvIdentifier == DmpKbvIdentifier.DM1))
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Initializes the Controls
        /// </summary>
        public void InitializeControls()
        {
            // The parameterless overload is the non-HKS case.
            this.InitializeControls(false);
        }

        /// <summary>
        /// Initializes the Controls.
        /// </summary>
        public void InitializeControls(bool IsHKS)
        {
            // Stored before the create branch because that branch filters on it. The read-only and
            // update branch may replace it with a value derived from the stored documentation.
            this._IsHKS = IsHKS;

            // Initialize all INDICATIONROWS to Visible = false
            _ucIndicationRow1.Visible = false;
            _ucIndicationRow2.Visible = false;
            _ucIndicationRow3.Visible = false;
            _ucIndicationRow4.Visible = false;
            _ucIndicationRow5.Visible = false;
            _ucIndicationRow6.Visible = false;
            _ucIndicationRow7.Visible = false;
            _ucIndicationRow8.Visible = false;

            // Counts the rows filled in the create branch and picks the slot for the next
            // selection. It stays 0 in read-only and update mode and when every selection is
            // filtered out.
            int rowAnker = 0;

            // Stays null in create mode, so BindData then leaves the Arztwechsel and deputy
            // checkboxes as they are.
            DmpDocumentation doc = null;

            // The create branch covers every view mode other than ReadOnly and Update.
            if (this._Document.ViewMode != DmpDocumentationViewMode.ReadOnly && this._Document.ViewMode != DmpDocumentationViewMode.Update)
            {
                // Lege mögliche Indikationen fest, die der Arzt erstellen kann
                // Hierzu prüfe zunächst für alle möglichen Dokus, ob das Datum passt
                // Für jedes mögliche Datum sind noch alle bisher von dem Arzt abgeschlossenen
                // Indikationshauptschlüssel auszuschließen

                FirstDocumentationPresent[] firstDocsPresent = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>().AreFirstDocumentationPresent(_Document.CurrentPatient.PatientID);

                // Rows are filled in the enumeration order of PossibleDocumentations.Values. A
                // row's slot therefore follows that order, not the Indication text the designer
                // gives each row.
                foreach (DmpDocumentationSelection doc_selection in this._Document.PossibleDocumentations.Values)
                {
                    // In DMP mode the HKS types are skipped. The check below does the reverse, so
                    // the two modes show disjoint sets of rows.
                    if (_IsHKS == false && (doc_selection.DocumentationType == "HKSD" || doc_selection.DocumentationType == "HKSND"))
                    {
                        continue;
                    }
                    if (_IsHKS == true && doc_selection.DocumentationType != "HKSD" && doc_selection.DocumentationType != "HKSND")
                    {
                        continue;
                    }
                    // Attaches this patient's first-documentation information to the selection. It
                    // stays null when the service returned no entry for that indication.
                    doc_selection.FirstDocumentationPresent = FetchFirstDocumentationPresent(firstDocsPresent, doc_selection.DocumentationIndicationName);

                    DmpIndicationRowUC indicationUc = new DmpIndicationRowUC();

                    // Maps rowAnker 0 to 7 onto the eight fixed row controls. Example: the third
                    // accepted selection (rowAnker 2) lands in _ucIndicationRow3.
                    switch (rowAnker)
                    {
                        case 0:
                            indicationUc = _ucIndicationRow1;
                            break;
                        case 1:
                            indicationUc = _ucIndicationRow2;
                            break;
                        case 2:
                            indicationUc = _ucIndicationRow3;
                            break;
                        case 3:
                            indicationUc = _ucIndicationRow4;
                            break;
                        case 4:
                            indicationUc = _ucIndicationRow5;
                            break;
                        case 5:
                            indicationUc = _ucIndicationRow6;
                            break;
                        case 6:
                            indicationUc = _ucIndicationRow7;
                            break;
                        case 7:
                            indicationUc = _ucIndicationRow8;
                            break;
                    }
                    // Data is assigned before BindData so that the row binds this selection.
                    indicationUc.Data = doc_selection;
                    indicationUc.Visible = true;
                    indicationUc.BindData();

                    if (_IsHKS)
                    {
                        // HKS case numbers may have 8 characters; DMP case numbers are limited to
                        // 7.
                        indicationUc.FallnummerMaxLength = 8;
                    }
                    else
                    {
                        indicationUc.FallnummerMaxLength = 7;
                    }

                    if (doc_selection.DocumentationType == "DMP_KHK")
                    {
                        // Uses today when the picker has no value. This visibility is decided only
                        // here: a later change of the signature date only re-evaluates the start
                        // button and does not update this row.
                        DateTime signatureDate = this._Document.ParentControl.SignatureDatePicker.Value != null ? this._Document.ParentControl.SignatureDatePicker.DateTime : DateTime.Today;

                        if (DmpUtilities.IsPreQ22018(signatureDate))
                        {
                            indicationUc.ModuleParticipationVisible = true;
                        }
                        else
                        {
                            indicationUc.ModuleParticipationVisible = false;
                        }
                    }
                    else
                    {
                        indicationUc.ModuleParticipationVisible = false;
                    }

                    // The PNP option is shown only on the DMP_BRK row and hidden on every other
                    // row.
                    if (doc_selection.DocumentationType == "DMP_BRK")
                    {
                        indicationUc.PnpVisible = true;
                    }
                    else
                    {
                        indicationUc.PnpVisible = false;
                    }

                    // Only the first filled row shows the column header.
                    if (rowAnker == 0)
                    {
                        indicationUc.HeaderVisible = true;
                    }
                    else
                    {
                        indicationUc.HeaderVisible = false;
                    }

                    // Changes to FirstDocumentation, FollowupDocumentation or
                    // SelectedDmpFallnummer then recompute the Arztwechsel checkbox and the start
                    // button through DocumentationSelection_Changed.
                    doc_selection.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DocumentationSelection_Changed);

                    rowAnker++;
                }
            }
            else
            {
                // Read-only and update mode show exactly one stored documentation. It is the first
                // non-null one in this order: diabetes, KHK, osteoporosis, asthma, COPD, BRK,
                // HksD, HksND. The HKS flag follows its type, whatever the caller passed.
                if (this._Document.DocumentationDiabetes != null)
                {
                    doc = this._Document.DocumentationDiabetes;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationKhk != null)
                {
                    doc = this._Document.DocumentationKhk;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationOsteoporose != null)
                {
                    doc = this._Document.DocumentationOsteoporose;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationAsthma != null)
                {
                    doc = this._Document.DocumentationAsthma;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationCopd != null)
                {
                    doc = this._Document.DocumentationCopd;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationBrk != null)
                {
                    doc = this._Document.DocumentationBrk;
                    this._IsHKS = false;
                }
                else if (this._Document.DocumentationHksD != null)
                {
                    doc = this._Document.DocumentationHksD;
                    this._IsHKS = true;
                }
                else if (this._Document.DocumentationHksND != null)
                {
                    doc = this._Document.DocumentationHksND;
                    this._IsHKS = true;
                }

                // When no documentation is stored, no row is bound and all eight stay hidden.
                if (doc != null)
                {
                    // The selection is built from the stored documentation instead of being taken
                    // from PossibleDocumentations, and no DocumentationSelection_Changed handler
                    // is attached to it.
                    DmpDocumentationSelection doc_select = new DmpDocumentationSelection();
                    doc_select.Arztwechsel = doc.Arztwechsel;
                    doc_select.Deputy = doc.Deputy;
                    // Module participation is read from the ChronicHeartFailure entry for every
                    // documentation type, not only for KHK.
                    doc_select.ModuleParticipation = doc.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure;
                    // The list holds only the stored number, so the row offers that single
                    // Fallnummer.
                    doc_select.DmpFallnummern = new List<string>();
                    doc_select.DmpFallnummern.Add(doc.DmpPatientParticipation.DmpFallNummer);

                    // Maps the runtime type to the type code and the localized indication name.
                    // Any diabetes type other than Type2 is treated as DMP_DIA1.
                    if (doc is DmpDocumentationDiabetes)
                    {
                        if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type2)
                        {
                            doc_select.DocumentationType = "DMP_DIA2";
                            doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameDM2;
                        }
                        else
                        {
                            doc_select.DocumentationType = "DMP_DIA1";
                            doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameDM1;
                        }
                    }
                    else if (doc is DmpDocumentationKhk)
                    {
                        doc_select.DocumentationType = "DMP_KHK";
                        doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameKHK;
                    }
                    else if (doc is DmpDocumentationOsteoporose)
                    {
                        doc_select.DocumentationType = "DMP_OST";
                        doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameOST;
                    }
                    else if (doc is DmpDocumentationAsthma)
                    {
                        doc_select.DocumentationType = "DMP_ASTHMA";
                        doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameASTHMA;
                    }
                    else if (doc is DmpDocumentationCopd)
                    {
                        doc_select.DocumentationType = "DMP_COPD";
                        doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameCOPD;
                    }
                    else if (doc is DmpDocumentationBrustkrebs)
                    {
                        doc_select.DocumentationType = "DMP_BRK";
                        doc_select.DocumentationIndicationName = SR.Dmp_IndicationNameBRK;
                        // A null IsPnp is treated as false.
                        doc_select.PnpDocumentation = ((DmpDocumentationBrustkrebs)doc).IsPnp ?? false;
                    }
                    else if (doc is HksDocumentation)
                    {
                        HksDocumentation hksdoc = (HksDocumentation)doc;
                        if (hksdoc.DocumentationType == "HKSD")
                        {
                            doc_select.DocumentationType = "HKSD";
                            doc_select.DocumentationIndicationName = SR.Hks_IndicationNameDerma;
                        }
                        else if (hksdoc.DocumentationType == "HKSND")
                        {
                            doc_select.DocumentationType = "HKSND";
                            doc_select.DocumentationIndicationName = SR.Hks_IndicationNameNoDerma;
                        }
                    }

                    // A null IsFirstDocumentation leaves both flags at their defaults. true sets
                    // only FirstDocumentation; false sets only FollowupDocumentation.
                    if (doc.IsFirstDocumentation != null)
                    {
                        doc_select.FirstDocumentation = (bool)doc.IsFirstDocumentation;
                        doc_select.FollowupDocumentation = !(bool)doc.IsFirstDocumentation;
                    }

                    doc_select.RevisionValidFrom = doc.DmpPatientParticipation.RevisionValidFrom;
                    doc_select.SelectedDmpFallnummer = doc.DmpPatientParticipation.DmpFallNummer;
                    // In this mode the single selection always goes into the first row.
                    _ucIndicationRow1.Data = doc_select;

                    this._ucIndicationRow1.HeaderVisible = true;
                    this._ucIndicationRow1.Visible = true;
                    this._ucIndicationRow1.BindData();
                }

                this._btnStart.Enabled = false;
            }

            if (rowAnker == 0)
            {
                this._btnStart.Enabled = false;
            }
            // In create mode doc is null here, so only the gender part is bound.
            this.BindData(doc);
            // Runs after BindData because the start button also needs a checked gender radio,
            // which BindData sets.
            this.EnableDisableArztWechsel();
            this.EnableDisableStartbutton();

            // Runs after the rows are bound so that it sees their final Indication values.
            this.DisableAntiquatedIndications();

            // This subscription is paired with the removal in Dispose.
            this._Document.ParentControl.SignatureDatePicker.ValueChanged += new EventHandler(this.SignatureDatePicker_ValueChanged);
        }

        /// <summary>
        /// Disables the Indications, that are outdated. Sets the Enabled-Property of the IndicationUCS
        /// too false. E.g. if the the date indicates that DMP-Asthma does no longer exist, the
        /// according combobox is disabled
        /// </summary>
        private void DisableAntiquatedIndications()
        {
            // Registration causes that are valid in the current year; a row whose indication is
            // missing from this list is affected below.
            List<string> indications = _Document.GetIndicationsOfThisYear();

            // All eight indication rows are children of _grpAdminData, so this loop reaches every
            // row.
            foreach (Control c in this._grpAdminData.Controls)
            {
                if (c is DmpIndicationRowUC)
                {
                    DmpIndicationRowUC ucIndicationRow = (DmpIndicationRowUC)c;

                    // Only the asthma, COPD, DM2, KHK, osteoporosis and DM1 rows are checked; BRK
                    // and HKS rows never match. A matching row whose cause is missing from the
                    // list gets CheckAll(false).
                    if ((ucIndicationRow.Indication == SR.Dmp_IndicationNameASTHMA && !indications.Contains(Results.RegistrationCauseAsthma)) ||
                        (ucIndicationRow.Indication == SR.Dmp_IndicationNameCOPD && !indications.Contains(Results.RegistrationCauseCOPD)) ||
                        (ucIndicationRow.Indication == SR.Dmp_IndicationNameDM2 && !indications.Contains(Results.RegistrationCauseDia2)) ||
                        (ucIndicationRow.Indication == SR.Dmp_IndicationNameKHK && !indications.Contains(Results.RegistrationCauseKHK)) ||
                        (ucIndicationRow.Indication == SR.Dmp_IndicationNameOST && !indications.Contains(Results.RegistrationCauseOsteoporose)) ||
                        (ucIndicationRow.Indication == SR.Dmp_IndicationNameDM1 && !indications.Contains(Results.RegistrationCauseDia1)))
                    {
                        ucIndicationRow.CheckAll(false);
                    }
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Gets or sets the Validator (GuiValidationTool) that was set in the containing control
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            // Must be set by the containing control before ReportDmpNumbersEmpty runs, because
            // that method passes it to every visible row.
            get;
            set;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The setter only stores the value; InitializeControls must be called afterwards to build
        /// the rows.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return this._Document; }
            set { this._Document = value; }
        }

        /// <summary>
        /// Exposes the gender panel to the containing control.
        /// </summary>
        internal Panel GenderPanel
        {
            get { return this._pnlGender; }
        }

        #endregion

        #region Events

        #region UI events

        /// <summary>
        /// DMP documentations ask the user to fill in old values and HKS documentations do not.
        /// Because of the short-circuit &amp;&amp;, CreateDocumentations runs only after
        /// MayStartDocumentation passes. Controls are locked before StartDocumentation, and the
        /// ribbon is synchronized last.
        /// </summary>
        private void _btnStart_Click(object sender, EventArgs e)
        {
            bool askUserToFillOldValues;

            if (this._IsHKS)
            {
                askUserToFillOldValues = false;
            }
            else
            {
                askUserToFillOldValues = true;
            }

            if (this.MayStartDocumentation() && this.MayDocument(askUserToFillOldValues, false))
            {
                this.DisableControls();
                this._Document.StartDocumentation();
                this._ClientService.SynchronizeDmpRibbon();
            }
        }

        /// <summary>
        /// Führt die Dokumentationserstellung aus
        /// Spricht die Create-Methode der Doc an
        /// Setzt den IsFirstDocumentation/IsFollowUp Wert des DmpDocumentationDocuments
        /// Schließt Mehrfacherstellung einer passenden DMP-Doku
        /// Setzt das DmpFallNummern Datum auf das ausgewählte Datum.
        /// Setzt ggf. das Arztwechsel Bedürfnis Datum auf das Unterschriftsdatum.
        /// </summary>
        /// <returns>true, wenn die Erstellung erfolgreich bestätigt wurde</returns>
        private bool MayDocument(bool askUserToFillOldValues, bool inEditMode)
        {
            // Disabled before creation and not re-enabled on any return path here. It becomes
            // enabled again only when EnableDisableStartbutton runs after a later change.
            this._btnStart.Enabled = false;

            // The result is compared with four string codes. Any other value, including null,
            // because Equals on a literal returns false for null, counts as a successful creation.
            var createResult = this._Document.CreateDocumentations(askUserToFillOldValues);

            if ("DMPCREATION_NOPOSSIBLECOMBINATION".Equals(createResult))
            {
                return false;
            }
            else if ("DMPCREATION_FALLNUMMERUSED".Equals(createResult))
            {
                // A case number that is already in use is reported by the document's own error
                // message.
                ReportDmpNumberErrors();
                return false;
            }
            else if ("DMPCREATION_SCHEINISMISSING".Equals(createResult))
            {
                MessageDialog.ShowError(SR.DMP_ScheinIsMissing);
                return false;
            }
            else if ("MANDATORY_MODULE_PARTICIPATION_CHOICE".Equals(createResult))
            {
                MessageDialog.ShowError(SR.ValMsg_ModuleParticipation);
                return false;
            }

            ////In der KBV-Referenzsoftware ist ein Sonderverhalten umgesetzt, um
            ////sicherzustellen, dass (mindestens) für alle existenten Dokumentationen von
            ////einer/dieser (ersten) Dokumentation aus die Forsetzten der DMP (Selbstidentifizierung)
            ////durchgeführt werden können. Wird also stattdessen eine andere Dokumentation zum
            ////ersten Mal erstellt, müssen die für die anderen Dokumentationen des Patienten ggf.
            ////noch benötigten Fälle (hausarztwechsel Vergangenheit oder Zukunft, keine Revision)
            ////einzig und alleine vor der ersten Speicherung abgefragt werden. Später erstellte weitere
            ////Dokumentationen dürfen keine vormals noch nicht ausgefüllten DMP-Fallnummern nachträglich
            ////erhalten.

            // problemfreie (weitere) Erstellung bestätigt
            this.ToggleExportedStates(inEditMode);

            return true;
        }
        /// <summary>
        /// Toggles States to exported, by disabling all controls which dont matter for this patient
        /// </summary>
        /// <param name="inEditMode"></param>
        public void ToggleExportedStates(bool inEditMode)
        {
            // Every possible documentation is matched to its bound row by indication name;
            // selections without a bound row are skipped.
            foreach (DmpDocumentationSelection doc in this._Document.PossibleDocumentations.Values)
            {
                DmpIndicationRowUC indicationRow = this.FetchIndicationRow(doc.DocumentationIndicationName);

                if (indicationRow != null)
                {
                    // A row where neither first nor follow-up documentation was chosen is disabled
                    // completely.
                    if (doc.FirstDocumentation == false && doc.FollowupDocumentation == false)
                    {
                        indicationRow.Enabled = false;
                    }
                    else
                    {
                        // In edit mode a selected number that has not been exported stays
                        // editable.
                        if (inEditMode && !doc.HasSelectedDmpFallnummerBeenExported)
                        {
                            indicationRow.FallnummerEnabled = true;
                        }
                        else
                        {
                            // Otherwise the number stays editable if the indication was never
                            // exported, or if the selected number was not exported and the row is
                            // not a follow-up. Example: indication exported, number not exported,
                            // FirstDocumentation true gives enabled; the same state with
                            // FollowupDocumentation true gives disabled.
                            indicationRow.FallnummerEnabled = !doc.HasIndicationBeenExported || (!doc.HasSelectedDmpFallnummerBeenExported && doc.FollowupDocumentation == false);
                        }
                        // Once a row takes part in the documentation, its module participation and
                        // documentation choice can no longer change.
                        indicationRow.ModuleParticipationEnabled = false;
                        indicationRow.DocumentationChoiceEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first bound row, in slot order 1 to 8, whose Indication equals the name, or
        /// null. Rows with null Data are skipped even if their designer text matches, such as "KHK"
        /// on row 2.
        /// </summary>
        private DmpIndicationRowUC FetchIndicationRow(string indication)
        {
            if (_ucIndicationRow1.Data != null && _ucIndicationRow1.Indication == indication)
            {
                return _ucIndicationRow1;
            }
            else if (_ucIndicationRow2.Data != null && _ucIndicationRow2.Indication == indication)
            {
                return _ucIndicationRow2;
            }
            else if (_ucIndicationRow3.Data != null && _ucIndicationRow3.Indication == indication)
            {
                return _ucIndicationRow3;
            }
            else if (_ucIndicationRow4.Data != null && _ucIndicationRow4.Indication == indication)
            {
                return _ucIndicationRow4;
            }
            else if (_ucIndicationRow5.Data != null && _ucIndicationRow5.Indication == indication)
            {
                return _ucIndicationRow5;
            }
            else if (_ucIndicationRow6.Data != null && _ucIndicationRow6.Indication == indication)
            {
                return _ucIndicationRow6;
            }
            else if (_ucIndicationRow7.Data != null && _ucIndicationRow7.Indication == indication)
            {
                return _ucIndicationRow7;
            }
            else if (_ucIndicationRow8.Data != null && _ucIndicationRow8.Indication == indication)
            {
                return _ucIndicationRow8;
            }
            return null;
        }

        /// <summary>
        /// Shows the Error-Messageing for the DMP Number duplications
        /// </summary>
        private void ReportDmpNumberErrors()
        {
            this._Document.ShowDmpNumberErrorMessage();
        }

        /// <summary>
        /// Shows a Gui-Error if any DMP-Numbers are Empty.
        /// <returns>true, wenn inhaltliche Prüffehler</returns>
        /// </summary>
        private bool ReportDmpNumbersEmpty()
        {
            // The non-short-circuit |= means ReportDmpNumberEmpty runs on every visible row, so
            // each row reports to the Validator, not only the first row that fails.
            bool total = false;

            if (this._ucIndicationRow1.Visible)
            {
                total |= this._ucIndicationRow1.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow2.Visible)
            {
                total |= this._ucIndicationRow2.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow3.Visible)
            {
                total |= this._ucIndicationRow3.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow4.Visible)
            {
                total |= this._ucIndicationRow4.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow5.Visible)
            {
                total |= this._ucIndicationRow5.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow6.Visible)
            {
                total |= this._ucIndicationRow6.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow7.Visible)
            {
                total |= this._ucIndicationRow7.ReportDmpNumberEmpty(this.Validator);
            }
            if (this._ucIndicationRow8.Visible)
            {
                total |= this._ucIndicationRow8.ReportDmpNumberEmpty(this.Validator);
            }

            return total;
        }

        /// <summary>
        /// Both the Arztwechsel and the deputy checkbox are wired to this handler, so a change to
        /// either copies both current states into every possible selection.
        /// </summary>
        private void _chkArztwechsel_CheckedChanged(object sender, EventArgs e)
        {
            // Set Arztwechsel für alle vorhandenen Dokus
            foreach (DmpDocumentationSelection doc_select in this._Document.PossibleDocumentations.Values)
            {
                doc_select.Arztwechsel = this._chkArztwechsel.Checked;
                doc_select.Deputy = this._chkDeputy.Checked;
            }
        }

        /// <summary>
        /// In the designer, all four gender radios are wired to this handler. When
        /// BindData sets Checked itself, the result matches the patient's stored gender, so no
        /// update happens.
        /// </summary>
        private void _optGender_CheckedChanged(object sender, EventArgs e)
        {
            // The radios can be deselected, so none may be checked. selectedGender then keeps
            // default(GenderDef) for the comparison below.
            var selectedGender = default(GenderDef);
            var oldGender = this._Document.CurrentPatient.Gender;

            if (this._optGenderMale.Checked)
            {
                selectedGender = GenderDef.Male;
            }
            else if (this._optGenderFemale.Checked)
            {
                selectedGender = GenderDef.Female;
            }
            else if (this._optGenderUndefined.Checked)
            {
                selectedGender = GenderDef.Unknown;
            }
            else if (this._optGenderDivers.Checked)
            {
                selectedGender = GenderDef.Divers;
            }

            // On a real change the user is informed and the patient is saved through the patient
            // service. The label colour is updated and all four radios are locked, so the gender
            // can be set only once here before the start button is re-evaluated.
            if (oldGender != selectedGender)
            {
                MessageDialog.Show(this, SR.Msg_ChangeGender);
                this._Document.CurrentPatient.Gender = selectedGender;
                ServiceManager.GetService<IPatientManagementService>().UpdatePatient(this._Document.CurrentPatient);
                this.ValidateMandatoryFields();
                this._optGenderMale.Enabled = false;
                this._optGenderFemale.Enabled = false;
                this._optGenderUndefined.Enabled = false;
                this._optGenderDivers.Enabled = false;
                this.EnableDisableStartbutton();
            }
        }

        #endregion

        #region display handling

        /// <summary>
        /// Bindet den administrativen Teil des Dokumentationsbaums an die UI-Controls
        /// einer bestehenden Dokumentation bzw. holt die Daten und bindet sie an die UI-Controls
        /// einer neuen Dokumentation.
        /// Bindet die Daten an die UI-Steuerelemente.
        /// </summary>
        /// <param name="doc"></param>
        private void BindData(DmpDocumentation doc)
        {
            // The radios are disabled first. Only the default case below re-enables them, so the
            // user can choose a gender only while the stored gender is none of the four known
            // values.
            this._optGenderMale.Enabled = false;
            this._optGenderFemale.Enabled = false;
            this._optGenderUndefined.Enabled = false;
            this._optGenderDivers.Enabled = false;

            switch (this._Document.CurrentPatient.Gender)
            {
                case GenderDef.Male:
                    this._optGenderMale.Checked = true;
                    this._optGenderFemale.Checked = false;
                    this._optGenderUndefined.Checked = false;
                    this._optGenderDivers.Checked = false;
                    break;

                case GenderDef.Female:
                    this._optGenderFemale.Checked = true;
                    this._optGenderMale.Checked = false;
                    this._optGenderUndefined.Checked = false;
                    this._optGenderDivers.Checked = false;
                    break;

                case GenderDef.Unknown:
                    this._optGenderUndefined.Checked = true;
                    this._optGenderFemale.Checked = false;
                    this._optGenderMale.Checked = false;
                    this._optGenderDivers.Checked = false;
                    break;

                case GenderDef.Divers:
                    this._optGenderDivers.Checked = true;
                    this._optGenderUndefined.Checked = false;
                    this._optGenderFemale.Checked = false;
                    this._optGenderMale.Checked = false;
                    break;

                // For an unknown stored gender every radio is left unchecked.
                // ValidateMandatoryFields then shows the mandatory colour, and
                // EnableDisableStartbutton keeps the start button disabled until a choice is made.
                default:
                    this._optGenderMale.Enabled = true;
                    this._optGenderFemale.Enabled = true;
                    this._optGenderUndefined.Enabled = true;
                    this._optGenderDivers.Enabled = true;

                    this._optGenderMale.Checked = false;
                    this._optGenderFemale.Checked = false;
                    this._optGenderUndefined.Checked = false;
                    this._optGenderDivers.Checked = false;
                    break;
            }

            if (doc != null)
            {
                // A null Arztwechsel is shown as unchecked. Setting Checked to a new value raises
                // _chkArztwechsel_CheckedChanged, which copies both flags into all possible
                // selections.
                this._chkArztwechsel.Checked = doc.Arztwechsel ?? false;
                this._chkDeputy.Checked = doc.Deputy;
            }

            this.ValidateMandatoryFields();
        }

        private void DisableControls()
        {
            // Locks the gender and the two flags after the start; the indication rows are locked
            // separately by ToggleExportedStates.
            this._pnlGender.Enabled = false;
            this._chkArztwechsel.Enabled = false;
            this._chkDeputy.Enabled = false;
        }

        #endregion

        #region Event Handling

        private void DocumentationSelection_Changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName == "FirstDocumentation" || e.PropertyName == "FollowupDocumentation" || e.PropertyName == "SelectedDmpFallnummer")
            {
                this.EnableDisableArztWechsel();
                this.EnableDisableStartbutton();
            }
        }

        /// <summary>
        /// Setzt den Wert des ASCheckbox anhand der Indicator-Items der zu erstellenden Dokumentationen
        /// </summary>
        private void EnableDisableArztWechsel()
        {
            // In create mode the checkbox is enabled as soon as one selection is a follow-up. In
            // other modes the result comes from the stored documentations and is the same on every
            // pass. With no possible documentations the loop body never runs, so the checkbox ends
            // up disabled and unchecked.
            foreach (DmpDocumentationSelection doc_select in this._Document.PossibleDocumentations.Values)
            {
                bool arztWechsel = false;

                if (this._Document.ViewMode == DmpDocumentationViewMode.Create)
                {
                    arztWechsel = doc_select.FollowupDocumentation;
                }
                else
                {
                    arztWechsel = this.AreFollowUpDocumentationsCurrentlyDocumented();
                }

                if (arztWechsel)
                {
                    this._chkArztwechsel.Enabled = true;
                    return;
                }
            }

            this._chkArztwechsel.Enabled = false;
            // Unchecking raises the CheckedChanged handler, which writes false into every possible
            // selection.
            this._chkArztwechsel.Checked = false;
        }

        /// <summary>
        /// True, if currently at least one followUpDocumentation is documented.
        /// </summary>
        /// <returns></returns>
        private bool AreFollowUpDocumentationsCurrentlyDocumented()
        {
            // Returns true as soon as one of the checked stored documentations has
            // IsFirstDocumentation explicitly false. A null value counts as not a follow-up.
            if (this._Document.DocumentationAsthma != null)
            {
                if (this._Document.DocumentationAsthma.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationAsthma.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationCopd != null)
            {
                if (this._Document.DocumentationCopd.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationCopd.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationDiabetes != null)
            {
                if (this._Document.DocumentationDiabetes.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationDiabetes.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationKhk != null)
            {
                if (this._Document.DocumentationKhk.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationKhk.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationOsteoporose != null)
            {
                if (this._Document.DocumentationOsteoporose.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationOsteoporose.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationHksD != null)
            {
                if (this._Document.DocumentationHksD.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationHksD.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            if (this._Document.DocumentationHksND != null)
            {
                if (this._Document.DocumentationHksND.IsFirstDocumentation != null)
                {
                    if (this._Document.DocumentationHksND.IsFirstDocumentation == false)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft vor der Generierung die Gültigkeit der ausgewählten Indikationen in Bezug
        /// auf das gewählte Ausfertigungsdatum, prüft ob die evtl. vorhandene Vorgängerdoku
        /// dieselbe DMP-Number hat, prüft ob die Dokuart keine Mehrfach-Dokumentation ist
        /// bzw. die Mehrfach-Dok ausgewählte wurde und erlaubt der DMPDocumentationDocument-
        /// Klasse die Dokumentation zu starten.
        /// </summary>
        /// <returns>true, wenn keine Prüffehler</returns>
        private bool MayStartDocumentation()
        {
            // nrOfDocs counts chosen selections of the current mode that have no number;
            // numberOfFallnumbers counts the chosen ones that have a number. Example: two chosen
            // selections, one with a number and one empty, give nrOfDocs 1 and the start is
            // refused; if only the numbered one is chosen, the start passes this part.
            int nrOfDocs = 0;
            int numberOfFallnumbers = 0;

            foreach (DmpDocumentationSelection doc_select in this._Document.PossibleDocumentations.Values)
            {
                var isHksIndikation = false;

                if (doc_select.DocumentationType == "HKSD" || doc_select.DocumentationType == "HKSND")
                {
                    isHksIndikation = true;
                }

                // Uses the same mode filter as InitializeControls, so selections from the other
                // family never affect the result.
                if ((isHksIndikation && this._IsHKS) || (!isHksIndikation && !this._IsHKS))
                {
                    if (doc_select.FirstDocumentation || doc_select.FollowupDocumentation)
                    {
                        if (string.IsNullOrEmpty(doc_select.SelectedDmpFallnummer))
                        {
                            nrOfDocs++;
                            continue;
                        }
                    }

                    if (doc_select.FirstDocumentation || doc_select.FollowupDocumentation)
                    {
                        if (!string.IsNullOrEmpty(doc_select.SelectedDmpFallnummer))
                        {
                            numberOfFallnumbers++;
                        }
                    }
                }
            }

            bool newDocumentationPossible = (nrOfDocs == 0);
            bool possibleDocumentationsFound = (numberOfFallnumbers > 0);
            // Any pending change on the document blocks the start.
            bool noChangesByUsersFound = !this._Document.IsChanged;
            // The start also needs a signature date on the parent control;
            // SignatureDatePicker_ValueChanged re-runs this check when that date changes.
            bool preconditionsFulfilled = this._Document.ParentControl.SignatureDate != null;

            return newDocumentationPossible && possibleDocumentationsFound && noChangesByUsersFound && preconditionsFulfilled;
        }

        private void EnableDisableStartbutton()
        {
            // Combines two checks: MayStartDocumentation must pass and one gender radio must be
            // checked.
            this._btnStart.Enabled = this.MayStartDocumentation();
            if (this._btnStart.Enabled)
            {
                this._btnStart.Enabled = this._optGenderMale.Checked ||
                    this._optGenderFemale.Checked ||
                    this._optGenderUndefined.Checked ||
                    this._optGenderDivers.Checked;
            }
        }

        #region Control - Mandatory Fields Validation

        private void ValidateMandatoryFields()
        {
            // Shows the gender label in the mandatory colour while no radio is checked.
            if (!this._optGenderFemale.Checked && !this._optGenderMale.Checked && !this._optGenderUndefined.Checked && !this._optGenderDivers.Checked)
            {
                this._lblGender.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblGender.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }
        }

        #endregion

        #endregion

        private void _ucIndicationRow_SelectedFallNummerChanged(object sender, SelectedFallNummerChangedEventArgs e)
        {
            // e.Indication is a type key such as "DMP_KHK". For a known key the number is written
            // into the stored documentation's participation, if that documentation exists, and
            // into the selection. DMP_DIA1 and DMP_DIA2 both write to DocumentationDiabetes.
            if (this._Document.PossibleDocumentations.ContainsKey(e.Indication))
            {
                switch (e.Indication)
                {
                    case "DMP_DIA1":
                    case "DMP_DIA2":
                        if (this._Document.DocumentationDiabetes != null)
                        {
                            this._Document.DocumentationDiabetes.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "DMP_ASTHMA":
                        if (this._Document.DocumentationAsthma != null)
                        {
                            this._Document.DocumentationAsthma.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "DMP_COPD":
                        if (this._Document.DocumentationCopd != null)
                        {
                            this._Document.DocumentationCopd.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "DMP_KHK":
                        if (this._Document.DocumentationKhk != null)
                        {
                            this._Document.DocumentationKhk.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "DMP_OST":
                        if (this._Document.DocumentationOsteoporose != null)
                        {
                            this._Document.DocumentationOsteoporose.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "DMP_BRK":
                        if (this._Document.DocumentationBrk != null)
                        {
                            this._Document.DocumentationBrk.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "HKSD":
                        if (this._Document.DocumentationHksD != null)
                        {
                            this._Document.DocumentationHksD.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                    case "HKSND":
                        if (this._Document.DocumentationHksND != null)
                        {
                            this._Document.DocumentationHksND.DmpPatientParticipation.DmpFallNummer = e.Fallnummer;
                        }
                        this._Document.PossibleDocumentations[e.Indication].SelectedDmpFallnummer = e.Fallnummer;
                        break;
                }
            }

            // The check runs after the number has been written above, and this handler does not
            // revert those values. Only e.Cancel tells the row that the number is already used by
            // another patient.
            if (this._Document.FallnummerUsedByOtherPatient())
            {
                this.ReportDmpNumberErrors();
                e.Cancel = true;
            }

            // Runs in every case, so each visible row with an empty number is reported to the
            // Validator; the returned flag is not used here.
            this.ReportDmpNumbersEmpty();
        }

        private void _ucIndicationRow_SelectedModuleParticipationChanged(object sender, SelectedModuleParticipationChangedEventArgs e)
        {
            // Only a non-null participation choice re-evaluates the start button.
            if (e.ModuleParticipation != null)
            {
                this.EnableDisableStartbutton();
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Clean Up
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Guarded because Document may never have been set. Removing a new delegate works
            // because delegates compare equal by target and method, so it matches the one added in
            // InitializeControls.
            if (this._Document != null && this._Document.ParentControl != null)
            {
                this._Document.ParentControl.SignatureDatePicker.ValueChanged -= new EventHandler(this.SignatureDatePicker_ValueChanged);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private IContainer components = null;
        private UltraLabel _lblGender;
        private UltraGroupBox _grpAdminData;
        private DmpIndicationRowUC _ucIndicationRow2;
        private DmpIndicationRowUC _ucIndicationRow1;
        private Panel _pnlGender;
        private DeselectableRadioButton _optGenderFemale;
        private DeselectableRadioButton _optGenderMale;
        private CheckBox _chkDeputy;
        private DmpIndicationRowUC _ucIndicationRow4;
        private DmpIndicationRowUC _ucIndicationRow3;
        private DmpIndicationRowUC _ucIndicationRow6;
        private DmpIndicationRowUC _ucIndicationRow5;
        private DmpIndicationRowUC _ucIndicationRow7;
        private DeselectableRadioButton _optGenderUndefined;
        private DmpIndicationRowUC _ucIndicationRow8;
        private CheckBox _chkArztwechsel;
        private Button _btnStart;
        private DeselectableRadioButton _optGenderDivers;

        /// <summary>
        /// The Indication texts and the layout set here are defaults. Because every row starts with
        /// Data null, FetchIndicationRow ignores each row until InitializeControls binds a
        /// selection to it.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblGender = new UltraLabel();
            this._grpAdminData = new UltraGroupBox();
            this._pnlGender = new Panel();
            this._chkDeputy = new CheckBox();
            this._chkArztwechsel = new CheckBox();
            this._btnStart = new Button();
            this._optGenderDivers = new DeselectableRadioButton();
            this._optGenderUndefined = new DeselectableRadioButton();
            this._optGenderFemale = new DeselectableRadioButton();
            this._optGenderMale = new DeselectableRadioButton();
            this._ucIndicationRow8 = new DmpIndicationRowUC();
            this._ucIndicationRow7 = new DmpIndicationRowUC();
            this._ucIndicationRow6 = new DmpIndicationRowUC();
            this._ucIndicationRow5 = new DmpIndicationRowUC();
            this._ucIndicationRow4 = new DmpIndicationRowUC();
            this._ucIndicationRow3 = new DmpIndicationRowUC();
            this._ucIndicationRow2 = new DmpIndicationRowUC();
            this._ucIndicationRow1 = new DmpIndicationRowUC();
            ((ISupportInitialize)this._grpAdminData).BeginInit();
            this._grpAdminData.SuspendLayout();
            this._pnlGender.SuspendLayout();
            this.SuspendLayout();
            //
            // _lblGender
            //
            this._lblGender.AutoSize = true;
            this._lblGender.Location = new Point(6, 9);
            this._lblGender.Name = "_lblGender";
            this._lblGender.Size = new Size(64, 14);
            this._lblGender.TabIndex = 3;
            this._lblGender.Text = "Geschlecht:";
            //
            // _grpAdminData
            //
            this._grpAdminData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._grpAdminData.Controls.Add(this._ucIndicationRow8);
            this._grpAdminData.Controls.Add(this._ucIndicationRow7);
            this._grpAdminData.Controls.Add(this._ucIndicationRow6);
            this._grpAdminData.Controls.Add(this._ucIndicationRow5);
            this._grpAdminData.Controls.Add(this._ucIndicationRow4);
            this._grpAdminData.Controls.Add(this._ucIndicationRow3);
            this._grpAdminData.Controls.Add(this._ucIndicationRow2);
            this._grpAdminData.Controls.Add(this._ucIndicationRow1);
            this._grpAdminData.Location = new Point(3, 31);
            this._grpAdminData.Name = "_grpAdminData";
            this._grpAdminData.Size = new Size(726, 295);
            this._grpAdminData.TabIndex = 4;
            this._grpAdminData.Text = "Erstellung eMD-Dokumentation für";
            //
            // _pnlGender
            //
            this._pnlGender.AutoSize = true;
            this._pnlGender.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlGender.Controls.Add(this._optGenderDivers);
            this._pnlGender.Controls.Add(this._optGenderUndefined);
            this._pnlGender.Controls.Add(this._optGenderFemale);
            this._pnlGender.Controls.Add(this._optGenderMale);
            this._pnlGender.Location = new Point(76, 3);
            this._pnlGender.Name = "_pnlGender";
            this._pnlGender.Size = new Size(192, 24);
            this._pnlGender.TabIndex = 5;
            //
            // _chkDeputy
            //
            this._chkDeputy.AutoSize = true;
            this._chkDeputy.CheckAlign = ContentAlignment.MiddleRight;
            this._chkDeputy.Location = new Point(368, 8);
            this._chkDeputy.Name = "_chkDeputy";
            this._chkDeputy.Size = new Size(123, 17);
            this._chkDeputy.TabIndex = 6;
            this._chkDeputy.Text = "In Vertretung erstellt:";
            this._chkDeputy.UseVisualStyleBackColor = true;
            this._chkDeputy.CheckedChanged += new EventHandler(this._chkArztwechsel_CheckedChanged);
            //
            // _chkArztwechsel
            //
            this._chkArztwechsel.AutoSize = true;
            this._chkArztwechsel.CheckAlign = ContentAlignment.MiddleRight;
            this._chkArztwechsel.Location = new Point(268, 9);
            this._chkArztwechsel.Name = "_chkArztwechsel";
            this._chkArztwechsel.Size = new Size(86, 17);
            this._chkArztwechsel.TabIndex = 2;
            this._chkArztwechsel.Text = "Arztwechsel:";
            this._chkArztwechsel.UseVisualStyleBackColor = true;
            this._chkArztwechsel.CheckedChanged += new EventHandler(this._chkArztwechsel_CheckedChanged);
            //
            // _btnStart
            //
            this._btnStart.Location = new Point(499, 3);
            this._btnStart.Margin = new Padding(2);
            this._btnStart.Name = "_btnStart";
            this._btnStart.Size = new Size(224, 28);
            this._btnStart.TabIndex = 7;
            this._btnStart.Text = "Dokumentation starten";
            this._btnStart.UseVisualStyleBackColor = true;
            this._btnStart.Click += new EventHandler(this._btnStart_Click);
            //
            // _optGenderDivers
            //
            this._optGenderDivers.AutoSize = true;
            this._optGenderDivers.Location = new Point(136, 4);
            this._optGenderDivers.Name = "_optGenderDivers";
            this._optGenderDivers.Size = new Size(53, 17);
            this._optGenderDivers.TabIndex = 6;
            this._optGenderDivers.TabStop = true;
            this._optGenderDivers.Text = "divers";
            this._optGenderDivers.UseVisualStyleBackColor = true;
            this._optGenderDivers.CheckedChanged += new EventHandler(this._optGender_CheckedChanged);
            //
            // _optGenderUndefined
            //
            this._optGenderUndefined.AutoSize = true;
            this._optGenderUndefined.Location = new Point(76, 4);
            this._optGenderUndefined.Name = "_optGenderUndefined";
            this._optGenderUndefined.Size = new Size(60, 17);
            this._optGenderUndefined.TabIndex = 5;
            this._optGenderUndefined.TabStop = true;
            this._optGenderUndefined.Text = "unbest.";
            this._optGenderUndefined.UseVisualStyleBackColor = true;
            this._optGenderUndefined.CheckedChanged += new EventHandler(this._optGender_CheckedChanged);
            //
            // _optGenderFemale
            //
            this._optGenderFemale.AutoSize = true;
            this._optGenderFemale.Location = new Point(38, 4);
            this._optGenderFemale.Name = "_optGenderFemale";
            this._optGenderFemale.Size = new Size(33, 17);
            this._optGenderFemale.TabIndex = 3;
            this._optGenderFemale.TabStop = true;
            this._optGenderFemale.Text = "w";
            this._optGenderFemale.UseVisualStyleBackColor = true;
            this._optGenderFemale.CheckedChanged += new EventHandler(this._optGender_CheckedChanged);
            //
            // _optGenderMale
            //
            this._optGenderMale.AutoSize = true;
            this._optGenderMale.Location = new Point(0, 4);
            this._optGenderMale.Name = "_optGenderMale";
            this._optGenderMale.Size = new Size(33, 17);
            this._optGenderMale.TabIndex = 2;
            this._optGenderMale.TabStop = true;
            this._optGenderMale.Text = "m";
            this._optGenderMale.UseVisualStyleBackColor = true;
            this._optGenderMale.CheckedChanged += new EventHandler(this._optGender_CheckedChanged);
            //
            // _ucIndicationRow8
            //
            this._ucIndicationRow8.Data = null;
            this._ucIndicationRow8.DocumentationChoiceEnabled = true;
            this._ucIndicationRow8.FallnummerEnabled = true;
            this._ucIndicationRow8.HeaderVisible = false;
            this._ucIndicationRow8.Indication = "Diabetes mellitus 1";
            this._ucIndicationRow8.Location = new Point(3, 257);
            this._ucIndicationRow8.Margin = new Padding(6);
            this._ucIndicationRow8.ModuleParticipationEnabled = false;
            this._ucIndicationRow8.ModuleParticipationVisible = false;
            this._ucIndicationRow8.Name = "_ucIndicationRow8";
            this._ucIndicationRow8.PnpVisible = true;
            this._ucIndicationRow8.Size = new Size(505, 23);
            this._ucIndicationRow8.TabIndex = 8;
            this._ucIndicationRow8.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow8.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow7
            //
            this._ucIndicationRow7.Data = null;
            this._ucIndicationRow7.DocumentationChoiceEnabled = true;
            this._ucIndicationRow7.FallnummerEnabled = true;
            this._ucIndicationRow7.HeaderVisible = false;
            this._ucIndicationRow7.Indication = "Brustkrebs";
            this._ucIndicationRow7.Location = new Point(3, 229);
            this._ucIndicationRow7.Margin = new Padding(6);
            this._ucIndicationRow7.ModuleParticipationEnabled = false;
            this._ucIndicationRow7.ModuleParticipationVisible = false;
            this._ucIndicationRow7.Name = "_ucIndicationRow7";
            this._ucIndicationRow7.PnpVisible = true;
            this._ucIndicationRow7.Size = new Size(720, 23);
            this._ucIndicationRow7.TabIndex = 7;
            this._ucIndicationRow7.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow7.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow6
            //
            this._ucIndicationRow6.Data = null;
            this._ucIndicationRow6.DocumentationChoiceEnabled = true;
            this._ucIndicationRow6.FallnummerEnabled = true;
            this._ucIndicationRow6.HeaderVisible = false;
            this._ucIndicationRow6.Indication = "HKSND";
            this._ucIndicationRow6.Location = new Point(3, 200);
            this._ucIndicationRow6.Margin = new Padding(6);
            this._ucIndicationRow6.ModuleParticipationEnabled = false;
            this._ucIndicationRow6.ModuleParticipationVisible = false;
            this._ucIndicationRow6.Name = "_ucIndicationRow6";
            this._ucIndicationRow6.PnpVisible = true;
            this._ucIndicationRow6.Size = new Size(720, 23);
            this._ucIndicationRow6.TabIndex = 6;
            this._ucIndicationRow6.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow6.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow5
            //
            this._ucIndicationRow5.Data = null;
            this._ucIndicationRow5.DocumentationChoiceEnabled = true;
            this._ucIndicationRow5.FallnummerEnabled = true;
            this._ucIndicationRow5.HeaderVisible = false;
            this._ucIndicationRow5.Indication = "HKSD";
            this._ucIndicationRow5.Location = new Point(3, 171);
            this._ucIndicationRow5.Margin = new Padding(6);
            this._ucIndicationRow5.ModuleParticipationEnabled = false;
            this._ucIndicationRow5.ModuleParticipationVisible = false;
            this._ucIndicationRow5.Name = "_ucIndicationRow5";
            this._ucIndicationRow5.PnpVisible = true;
            this._ucIndicationRow5.Size = new Size(720, 23);
            this._ucIndicationRow5.TabIndex = 5;
            this._ucIndicationRow5.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow5.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow4
            //
            this._ucIndicationRow4.Data = null;
            this._ucIndicationRow4.DocumentationChoiceEnabled = true;
            this._ucIndicationRow4.FallnummerEnabled = true;
            this._ucIndicationRow4.HeaderVisible = false;
            this._ucIndicationRow4.Indication = "COPD";
            this._ucIndicationRow4.Location = new Point(3, 142);
            this._ucIndicationRow4.Margin = new Padding(6);
            this._ucIndicationRow4.ModuleParticipationEnabled = false;
            this._ucIndicationRow4.ModuleParticipationVisible = false;
            this._ucIndicationRow4.Name = "_ucIndicationRow4";
            this._ucIndicationRow4.PnpVisible = true;
            this._ucIndicationRow4.Size = new Size(720, 23);
            this._ucIndicationRow4.TabIndex = 4;
            this._ucIndicationRow4.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow4.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow3
            //
            this._ucIndicationRow3.Data = null;
            this._ucIndicationRow3.DocumentationChoiceEnabled = true;
            this._ucIndicationRow3.FallnummerEnabled = true;
            this._ucIndicationRow3.HeaderVisible = false;
            this._ucIndicationRow3.Indication = "Asthma bronchiale";
            this._ucIndicationRow3.Location = new Point(3, 113);
            this._ucIndicationRow3.Margin = new Padding(6);
            this._ucIndicationRow3.ModuleParticipationEnabled = false;
            this._ucIndicationRow3.ModuleParticipationVisible = false;
            this._ucIndicationRow3.Name = "_ucIndicationRow3";
            this._ucIndicationRow3.PnpVisible = true;
            this._ucIndicationRow3.Size = new Size(720, 23);
            this._ucIndicationRow3.TabIndex = 3;
            this._ucIndicationRow3.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow3.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow2
            //
            this._ucIndicationRow2.Data = null;
            this._ucIndicationRow2.DocumentationChoiceEnabled = true;
            this._ucIndicationRow2.FallnummerEnabled = true;
            this._ucIndicationRow2.HeaderVisible = false;
            this._ucIndicationRow2.Indication = "KHK";
            this._ucIndicationRow2.Location = new Point(3, 85);
            this._ucIndicationRow2.Margin = new Padding(6);
            this._ucIndicationRow2.ModuleParticipationEnabled = false;
            this._ucIndicationRow2.ModuleParticipationVisible = true;
            this._ucIndicationRow2.Name = "_ucIndicationRow2";
            this._ucIndicationRow2.PnpVisible = true;
            this._ucIndicationRow2.Size = new Size(720, 23);
            this._ucIndicationRow2.TabIndex = 1;
            this._ucIndicationRow2.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow2.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // _ucIndicationRow1
            //
            this._ucIndicationRow1.Data = null;
            this._ucIndicationRow1.DocumentationChoiceEnabled = true;
            this._ucIndicationRow1.FallnummerEnabled = true;
            this._ucIndicationRow1.HeaderVisible = true;
            this._ucIndicationRow1.Indication = "Diabetes mellitus 2";
            this._ucIndicationRow1.Location = new Point(3, 19);
            this._ucIndicationRow1.Margin = new Padding(6);
            this._ucIndicationRow1.ModuleParticipationEnabled = false;
            this._ucIndicationRow1.ModuleParticipationVisible = false;
            this._ucIndicationRow1.Name = "_ucIndicationRow1";
            this._ucIndicationRow1.PnpVisible = true;
            this._ucIndicationRow1.Size = new Size(720, 60);
            this._ucIndicationRow1.TabIndex = 0;
            this._ucIndicationRow1.SelectedFallNummerChanged += new DmpIndicationRowUC.SelectedFallnummerChangedEventHandler(this._ucIndicationRow_SelectedFallNummerChanged);
            this._ucIndicationRow1.SelectedModuleParticipationChanged += new DmpIndicationRowUC.SelectedModuleParticipationChangedEventHandler(this._ucIndicationRow_SelectedModuleParticipationChanged);
            //
            // DmpAdministrativeDataControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._btnStart);
            this.Controls.Add(this._chkArztwechsel);
            this.Controls.Add(this._chkDeputy);
            this.Controls.Add(this._pnlGender);
            this.Controls.Add(this._grpAdminData);
            this.Controls.Add(this._lblGender);
            this.Name = "DmpAdministrativeDataControl";
            this.Size = new Size(730, 326);
            ((ISupportInitialize)this._grpAdminData).EndInit();
            this._grpAdminData.ResumeLayout(false);
            this._pnlGender.ResumeLayout(false);
            this._pnlGender.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
