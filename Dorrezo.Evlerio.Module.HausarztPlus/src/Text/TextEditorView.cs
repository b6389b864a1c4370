/*
 * Hosts a TX Text Control editor for one patient writing, with description, category, region and
 * addressee fields, and leaves loading, saving, printing and cleanup to the TextEditorController
 * passed in at construction. The calls must come in order: construct with a controller, call
 * Initialize to fetch the ribbon commands and wrap the editor in the controller's TextEditor, then
 * call SetValues to load a TextData. SetValues picks a field collection from the text type and
 * mode, can show a TextOptions dialog, merges any header/footer template into the text through two
 * hidden text controls, and hands the merged bytes to the editor. The Changed flag drives the
 * ribbon Save button and is set by editor DataChanged events and by edits to the side fields.
 * OnShowUI and OnHideUI bind and release the ribbon command handlers, and OnClosing asks about
 * unsaved changes before it disposes the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using System.Globalization;
using Dorrezo.Common.EventHelper;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo;
using TXTextControl;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Forms;



namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
    /// <summary>
    /// A view to edit, save and print patient writings such as physician letters and text blocks.
    /// </summary>
    [ToolboxItem(false)]
    public partial class TextEditorView : SubView
    {

        #region Members

        /// <summary>
        /// Only the internal constructor sets this. The parameterless designer constructor leaves
        /// it null, and nearly every method below dereferences it without a check.
        /// </summary>
        private TextEditorController _Controller;
        /// <summary>
        /// Looked up by name in Initialize. OnShowUI routes it to CloseTextEditorView and OnHideUI
        /// clears its handler again.
        /// </summary>
        private ApplicationCommand _CmdCancel;
        /// <summary>
        /// Looked up in Initialize and linked to the ribbon save button in OnShowUI. Its Enabled
        /// state is kept equal to Changed by EnableRibbonButtons.
        /// </summary>
        private ApplicationCommand _CmdSave;
        /// <summary>
        /// Backing field for Changed. Write it through the property so the Save button is updated
        /// at the same time.
        /// </summary>
        private bool _Changed = false;
        /// <summary>
        /// When true, closing with no unsaved changes disposes only the controller's TextEditor
        /// wrapper and keeps the controller alive. OnClosing sets it back to false afterwards, so
        /// it affects one close only.
        /// </summary>
        public bool reOpenFlag = false;

        #endregion

        #region Controls

        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsText;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiBold;
        private System.Windows.Forms.ToolStripMenuItem tsmiItalic;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnderline;
        private System.Windows.Forms.ToolStripSeparator tsmiStyle;
        private System.Windows.Forms.ToolStripMenuItem tsmiFont;
        private System.Windows.Forms.ToolStripMenuItem tsmiParagraph;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiFields;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// The visible editor. Initialize wraps it in the controller's TextEditor, and the toolbar
        /// handlers call it directly.
        /// </summary>
        private TXTextControl.TextControl ufTextEditor;
        private TXTextControl.ButtonBar buttonBar1;
        private TXTextControl.RulerBar rulerBar2;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBar1;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton tsPrintPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsCut;
        private System.Windows.Forms.ToolStripButton tsCopy;
        private System.Windows.Forms.ToolStripButton tsPaste;
        private System.Windows.Forms.ToolStripButton tsDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsUndo;
        private System.Windows.Forms.ToolStripButton tsRedo;
        private System.Windows.Forms.ToolStripButton tsFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator444;
        private System.Windows.Forms.ToolStripButton tsMarginsAndPaper;
        private System.Windows.Forms.ToolStripButton tsHeadersAndFooters;
        private System.Windows.Forms.ToolStripButton tsColumns;
        private System.Windows.Forms.ToolStripButton tsPageBorders;
        private System.Windows.Forms.ToolStripButton tsSpellCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsTabs;
        /// <summary>
        /// These five drop-down buttons each get their field menu from TextEditor.SetMenu in
        /// SetValues. MenuClicked stores the last inserted field name in the button's Tag.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton tsGeneral;
        private System.Windows.Forms.ToolStripDropDownButton tsPHR;
        private System.Windows.Forms.ToolStripDropDownButton tsPatient;
        private System.Windows.Forms.ToolStripDropDownButton tsAddressee;
        private System.Windows.Forms.ToolStripDropDownButton tsPositioning;
        /// <summary>
        /// Hidden working controls for MergeHeaderFooterWithText. Control 1 holds the header/footer
        /// template, and control 2 holds the writing's text and produces the merged bytes.
        /// </summary>
        private TXTextControl.TextControl txHiddenControl2;
        private TXTextControl.TextControl txHiddenControl1;
        private System.Windows.Forms.TextBox tbAddressees;
        private System.Windows.Forms.Label lblAddressee;
        /// <summary>
        /// Toggles text block processing on the editor wrapper. ShowTBActiveStatus keeps its check
        /// mark and caption equal to that state.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsTextbausteine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Context menu twin of tsTextbausteine, updated together with it by ShowTBActiveStatus.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmi_TBActive;

        #endregion


        /// <summary>
        /// Gets a value indicating whether this instance is changed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is changed; otherwise, <c>false</c>.
        /// </value>
        public bool Changed
        {
            get { return _Changed; }
            // The setter also refreshes the Save button, so every assignment, including the reset
            // at the end of SetValues, updates the ribbon.
            set { _Changed = value; EnableRibbonButtons(); }
        }

        /// <summary>
        /// The setter moves the caret and then focuses the editor so the new position is visible
        /// and typing goes there.
        /// </summary>
        public InputPosition InputPosition
        {
            get { return ufTextEditor.InputPosition; }
            set
            {
                ufTextEditor.InputPosition = value;
                ufTextEditor.Focus();
            }

        }

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TextEditorView"/> class.
        /// </summary>
        public TextEditorView()
        {
            // Builds the designer controls of this partial class. _Controller stays null when only
            // this constructor runs.
            InitializeComponent();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TextEditorView"/> class.
        /// </summary>

        /// <param name="controller">The controller.</param>
        /// <exception cref="ArgumentException">Parameter cannot be null;. </exception>
        internal TextEditorView(TextEditorController controller)
            : this()
        {
            // A null controller is rejected at once, because the view cannot load, save or close
            // without it.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            _Controller = controller;
        }
        #endregion

        /// <summary>
        /// Switch on / off the controls 
        /// </summary>
        internal void EnableControls(bool enable)
        {
            tbDescription.Enabled = enable;
            // Disabling does not blank the editor: ReadAndSelect keeps the text readable and
            // selectable but not editable.
            ufTextEditor.EditMode = (enable ? TXTextControl.EditMode.Edit : TXTextControl.EditMode.ReadAndSelect);
            cmbRegion.Enabled = enable;
            // The text context menu is disabled together with the inputs, so its edit commands are
            // also off in read-only state.
            cmsText.Enabled = enable;

            // ShowUI/HideUI on the wrapper need Initialize to have created _Controller.TextEditor
            // first, otherwise this call fails.
            if (enable == true)
                _Controller.TextEditor.ShowUI();
            else
                _Controller.TextEditor.HideUI();
        }

        /// <summary>
        /// Does nothing until Initialize has assigned _CmdSave, so a call made earlier, such as the
        /// Changed setter during construction, is ignored.
        /// </summary>
        internal void EnableRibbonButtons()
        {
            if (_CmdSave != null)
                _CmdSave.Enabled = Changed;
        }

        /// <summary>
        /// Inserts the field whose name is tag.ToString() at the caret through the editor wrapper,
        /// then stores that name in the Tag of the region's drop-down button. The drop-down
        /// handlers below pass that same button's current Tag as tag.
        /// </summary>
        internal void MenuClicked(FieldRegion fr, object tag)
        {
            // A null tag, or one whose text is empty, inserts nothing and leaves all Tags
            // unchanged.
            if (tag != null && string.IsNullOrEmpty(tag.ToString()) == false)
            {
                string fn = tag.ToString();
                _Controller.TextEditor.Insert(fn);

                // FieldRegion values not listed in the switch still insert the field but update no
                // button Tag.
                switch (fr)
                {
                    case FieldRegion.Addressee:
                        tsAddressee.Tag = fn;
                        break;
                    case FieldRegion.General:
                        tsGeneral.Tag = fn;
                        break;
                    case FieldRegion.Patient:
                        tsPatient.Tag = fn;
                        break;
                    case FieldRegion.PatientRecord:
                        tsPHR.Tag = fn;
                        break;
                    case FieldRegion.Positioning:
                        tsPositioning.Tag = fn;
                        break;
                }

            }
        }

        /// <summary>
        /// Handlermethode für onSaveClick
        /// </summary>
        [ExecuteHandler("Patient.RootData.Save")]
        private void SaveDataHandler(object sender, CommandEventArgs e)
        {
            // Saves the trimmed description and the region chosen in cmbRegion. The region is
            // passed even when the combo is hidden, in which case it still holds the value
            // SetValues put there.
            _Controller.SaveData(tbDescription.Text.Trim(), (TextRegion)cmbRegion.SelectedValue);
            // Marks the ribbon command as handled so it is not processed further.
            e.Handled = true;
            IPropertyContainer propertyContainerDB = null;
            // Reads the current user's property container under the PhysicianLetter path. When
            // none is found, the view simply stays open.
            propertyContainerDB = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/System/UserManagement/PhysicianLetter/"), false);
            if (propertyContainerDB != null)
            {
                // A missing key counts as false. When the setting is true the view closes through
                // the same path as the Cancel command. OnPrintDocument checks the same setting.
                if (propertyContainerDB.GetBoolean("CloseWindowAfterSaveOrPrint", false))
                    CloseTextEditorView(null, null);
            }
        }

        internal bool SetValues(TextData td, Dorrezo.Evlerio.Beo.Text.TextMode tm, bool? dontShowOptions = null)
        {
            // result is the return value and gates loading the editor. It stays false for unknown
            // text types, for modes other than those handled, and when the options dialog is not
            // confirmed.
            bool result = false;
            // Takes the dialog's Changed flag. It becomes the view's Changed state at the end, so
            // the Save button can start enabled after options were changed.
            bool changedHF = false;


            // The wait cursor is restored near the end. If an exception is thrown in between, the
            // cursor stays as the wait cursor.
            Cursor = Cursors.WaitCursor;
            tbDescription.Text = td.Description;
            BindingList<ComboBoxItem> lstTextCategories = null;
            // Passed to TextEditor.SetValues. It is true for Create/Edit of certificate and letter
            // types and for every Textbewegung, Email and XLetter load, and false in Input mode.
            bool sendEvent = false;

            // The category list gets exactly one entry, the writing's own category, and the combo
            // is disabled, so the category cannot be changed here.
            this.cmbCategory.Enabled = false;
            lstTextCategories = new BindingList<ComboBoxItem>();
            lstTextCategories.Add(new ComboBoxItem(td.TextCategory.Description, td.TextCategory.TextCategoryId));
            cmbCategory.DataSource = lstTextCategories;
            cmbCategory.DisplayMember = "Text";
            cmbCategory.ValueMember = "Tag";
            cmbCategory.SelectedIndex = 0;

            // The region combo is filled with all TextRegion values, and the writing's region is
            // then selected.
            Dorrezo.Evlerio.Beo.Common.ContainerTools.FillComboBoxEnum(cmbRegion, typeof(Dorrezo.Evlerio.Beo.Text.TextRegion));
            // The region can be picked only when a Textbewegung is being created. In every other
            // case the combo and its label are hidden but still carry td.TextRegion for saving.
            cmbRegion.Enabled = (tm.Equals(TextMode.Create) && (td.TextType == TextType.Textbewegung));
            cmbRegion.Visible = cmbRegion.Enabled;
            lblRegion.Visible = cmbRegion.Visible;
            cmbRegion.SelectedValue = td.TextRegion;

            // Each branch sets _Controller.FieldCollection to the collection type the text type
            // needs, and sets result to true when loading should go on.
            switch (td.TextType)
            {
                #region TextType.Textbaustein
                case TextType.Textbaustein:
                case TextType.Bescheinigung:
                    // Input mode for Textbaustein and Bescheinigung. The TextOptions dialog is
                    // shown unless dontShowOptions is true; null counts as show.
                    if (tm.Equals(TextMode.Input))
                    {
                        if (!dontShowOptions.HasValue || dontShowOptions.Value == false)
                        {
                            Dorrezo.Evlerio.Module.HausarztPlus.Text.Search.TextOptions frmTextOptions = new Text.Search.TextOptions();

                            // Any result other than OK breaks out of the switch with result still
                            // false, so nothing is loaded and the controls are not enabled.
                            if (System.Windows.Forms.DialogResult.OK != frmTextOptions.ShowDialog(this, _Controller.Patient))
                            {
                                break;
                            }
                            // The dialog's choices are copied into the controller before the field
                            // collection is built from its patient, care provider and cost center.
                            _Controller.Addressees = frmTextOptions.SelectedAddressees;
                            _Controller.CopyToPatient = frmTextOptions.CopyToPatient;
                            _Controller.InformationTo = frmTextOptions.InformationTo;
                            _Controller.HFTemplate = frmTextOptions.SelectedHFTemplate;
                            _Controller.Margins = _Controller.GetMargins();
                            _Controller.FieldCollection = new FieldCollectionAttestation(_Controller.Patient,
                                _Controller.UmService.SelectedCareProvider, _Controller.UmService.GetSelectedCostCenter());
                            changedHF = frmTextOptions.Changed;
                            result = true;
                        }
                        else
                        {
                            // Skipping the dialog keeps whatever addressees, template and field
                            // collection the controller already holds, and loading goes on.
                            result = true;
                        }
                    }
                    else if (tm.Equals(TextMode.Create) || tm.Equals(TextMode.Edit))
                    {
                        //TextMode -> Create
                        _Controller.FieldCollection = new FieldCollectionAttestation(_Controller.Patient,
                            _Controller.UmService.SelectedCareProvider, _Controller.UmService.GetSelectedCostCenter());
                        // Create and Edit build an attestation field collection without a dialog.
                        // For any other mode result stays false.
                        sendEvent = true;
                        result = true;

                    }
                    break;
                #endregion
                #region TextType.Arztbrief
                case TextType.Arztbrief:
                    // Input mode for physician letters works like the branch above, but the dialog
                    // also gets the letter entry types and the patient record entries referenced
                    // by the current writing, or null when there is no writing.
                    if (tm.Equals(TextMode.Input))
                    {
                        if (!dontShowOptions.HasValue || dontShowOptions.Value == false)
                        {
                            Dorrezo.Evlerio.Module.HausarztPlus.Text.Search.TextOptions frmTextOptions = new Text.Search.TextOptions();

                            if (System.Windows.Forms.DialogResult.OK != frmTextOptions.ShowDialog(this,
                                _Controller.PhysicianLetterEntryTypes, _Controller.Patient,
                                _Controller.PatientWriting == null ? null : _Controller.PatientWriting.GetReferenceIDs(DataReferenceType.PatientRecordEntry)))
                            {
                                // Cancelling the letter options leaves result false, so the editor
                                // is not loaded.
                                break;
                            }
                            _Controller.Addressees = frmTextOptions.SelectedAddressees;
                            _Controller.CopyToPatient = frmTextOptions.CopyToPatient;
                            // Duplicate is taken from the dialog only for physician letters.
                            _Controller.Duplicate = frmTextOptions.Duplicate;
                            _Controller.InformationTo = frmTextOptions.InformationTo;
                            _Controller.HFTemplate = frmTextOptions.SelectedHFTemplate;
                            _Controller.Margins = _Controller.GetMargins();
                            // Besides the data sources, the letter field collection gets the
                            // formatting and ordering options chosen in the dialog, such as date
                            // placement, bold/italic/underline and lab norm values.
                            _Controller.FieldCollection = new FieldCollectionPhysicianLetter(_Controller.Patient,
                                _Controller.UmService.SelectedCareProvider, _Controller.UmService.GetSelectedCostCenter(),
                                _Controller.PhysicianLetterEntryTypes, _Controller.PatientRecordEntries, _Controller.Medications,
                                frmTextOptions.DateBeforeEntry, frmTextOptions.DateInParenthesis, frmTextOptions.EntryDirectlyAfterHeadline,
                                frmTextOptions.InformationTo, frmTextOptions.ETBold, frmTextOptions.ETItalic, frmTextOptions.ETUnderlined,
                                frmTextOptions.LaborWithNormValues, frmTextOptions.PatientRecordEntryOrder);
                            // The dialog's change flag decides the initial Changed state, as in
                            // the attestation branch.
                            changedHF = frmTextOptions.Changed;

                            result = true;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    else if (tm.Equals(TextMode.Create) || tm.Equals(TextMode.Edit))
                    {
                        //TextMode -> Create
                        _Controller.FieldCollection = new FieldCollectionPhysicianLetter(_Controller.Patient,
                                _Controller.UmService.SelectedCareProvider, _Controller.UmService.GetSelectedCostCenter(),
                                _Controller.PhysicianLetterEntryTypes, _Controller.PatientRecordEntries, _Controller.Medications);
                        // Create and Edit build the letter field collection without dialog
                        // options, and the editor is told to send its event.
                        sendEvent = true;
                        result = true;

                    }
                    break;
                #endregion
                #region TextType.Textbewegung
                // Textbewegung, Email and XLetter are handled the same way in every mode: a plain
                // FieldCollection, text block processing switched off, and loading always goes on.
                case TextType.Textbewegung:
                    _Controller.FieldCollection = new FieldCollection(_Controller.Patient, _Controller.UmService.SelectedCareProvider,
                        _Controller.UmService.GetSelectedCostCenter());
                    _Controller.TextEditor.TBProcessingActive = false;
                    sendEvent = true;
                    result = true;
                    break;
                #endregion
                #region TextType.Email
                case TextType.Email:
                    _Controller.FieldCollection = new FieldCollection(_Controller.Patient, _Controller.UmService.SelectedCareProvider,
                        _Controller.UmService.GetSelectedCostCenter());
                    _Controller.TextEditor.TBProcessingActive = false;
                    sendEvent = true;
                    result = true;
                    break;
                #endregion
                #region TextType.XLetter
                case TextType.XLetter:
                    _Controller.FieldCollection = new FieldCollection(_Controller.Patient, _Controller.UmService.SelectedCareProvider,
                        _Controller.UmService.GetSelectedCostCenter());
                    _Controller.TextEditor.TBProcessingActive = false;
                    sendEvent = true;
                    result = true;
                    break;
                #endregion
                // Unknown text types leave result false, so the method returns false without
                // loading anything.
                default:
                    break;
            }



            if (result)
            {

                //Load TextData and Template
                byte[] mergedData;

                // Binary data wins over the RTF string. The merged result is always in
                // InternalUnicodeFormat, whether or not a template was applied.
                mergedData = this.MergeHeaderFooterWithText(td.Data, td.DataBin);

                // Loads the merged document with the chosen field collection and mode.
                // String.Empty is passed as the third argument.
                _Controller.TextEditor.SetValues(_Controller.FieldCollection, _Controller.TextMode, String.Empty, mergedData, sendEvent);
                // Fills each field drop-down with the fields of its region from the current field
                // collection.
                _Controller.TextEditor.SetMenu(tsGeneral, FieldRegion.General);
                _Controller.TextEditor.SetMenu(tsPHR, FieldRegion.PatientRecord);
                _Controller.TextEditor.SetMenu(tsPatient, FieldRegion.Patient);
                _Controller.TextEditor.SetMenu(tsAddressee, FieldRegion.Addressee);
                _Controller.TextEditor.SetMenu(tsPositioning, FieldRegion.Positioning);

                // Anzeige der Adressaten
                string s = String.Empty;
                // Builds the addressee line: short names of the addressees joined by ", ", then
                // the patient's TitleName when a copy goes to the patient. For example, two
                // contacts plus CopyToPatient give three names separated by two commas.
                if ((_Controller.Addressees != null && _Controller.Addressees.Count > 0) || _Controller.CopyToPatient)
                {
                    if (_Controller.Addressees != null && _Controller.Addressees.Count > 0)
                        foreach (Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact con in _Controller.Addressees)
                        {
                            s += (!String.IsNullOrEmpty(s) ? ", " : String.Empty) + con.ToStringShort();
                        }
                    if (_Controller.CopyToPatient)
                        s += (!String.IsNullOrEmpty(s) ? ", " : String.Empty) + _Controller.Patient.TitleName;
                }
                // The addressee box is hidden when there is no addressee and no copy to the
                // patient.
                tbAddressees.Visible = !String.IsNullOrEmpty(s);
                tbAddressees.Text = s;
                // Only a successful load enables editing, which also switches the editor to Edit
                // mode and shows the wrapper's UI.
                EnableControls(true);
            }
            // Set after all fields and the editor are filled, so change events raised while
            // loading are overridden. Changed then reflects only the options dialog.
            Changed = changedHF;
            Cursor = Cursors.Default;

            // Refreshes the text block indicators, since some branches above switch processing
            // off.
            ShowTBActiveStatus();
            return result;
        }

        /// <summary>
        /// Merges the header footer with text.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="dataBin">The data bin.</param>
        /// <returns></returns>
        internal byte[] MergeHeaderFooterWithText(String data, byte[] dataBin)
        {
            // Loads the text into hidden control 2. If a header/footer template is set, each
            // template section's page format, borders, margins, size and headers/footers are
            // copied onto the text section with the same number; without a template the page
            // becomes A4. All text is then set to German culture and saved to
            // InternalUnicodeFormat bytes.
            byte[] resultData = null;

            if (_Controller.HFTemplate != null && _Controller.HFTemplate.HeaderFooter != null)
            {
                txHiddenControl1.CreateControl();

                try
                {
                    // The template is expected in InternalUnicodeFormat, which is the format the
                    // controller stores it in.
                    txHiddenControl1.Load(_Controller.HFTemplate.HeaderFooter, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

                    // A non-empty binary payload is loaded. Otherwise the string is loaded as RTF.
                    if (dataBin != null && dataBin.Length > 0)
                    {
                        txHiddenControl2.Load(dataBin, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                    }
                    else
                    {
                        txHiddenControl2.Load(data, TXTextControl.StringStreamType.RichTextFormat);
                    }

                    // All headers and footers already in the text are removed, so only those from
                    // the template remain after merging.
                    txHiddenControl2.HeadersAndFooters.Remove(HeaderFooterType.All);

                    // merge sections
                    if (txHiddenControl1.Sections != null && txHiddenControl1.Sections.Count > 0)
                    {
                        foreach (Section s1 in txHiddenControl1.Sections)
                        {
                            Section foundSection = null;

                            // Sections are matched by Number, not by position in the collection.
                            foreach (Section s2 in txHiddenControl2.Sections)
                            {
                                if (s2.Number == s1.Number)
                                {
                                    foundSection = s2;
                                    break;
                                }
                            }

                            // When the text has fewer sections than the template, a section with
                            // the template's break kind is appended and then looked up again by
                            // number. If it still cannot be found, that template section is
                            // skipped.
                            if (foundSection == null)
                            {
                                txHiddenControl2.Sections.Add(s1.Format.BreakKind);

                                foreach (Section s3 in txHiddenControl2.Sections)
                                {
                                    if (s3.Number == s1.Number)
                                    {
                                        foundSection = s3;
                                        break;
                                    }
                                }
                            }

                            if (foundSection != null)
                            {
                                // set section format
                                foundSection.Format.BreakKind = s1.Format.BreakKind;
                                foundSection.Format.Landscape = s1.Format.Landscape;
                                // A new PageBorder is built and each property is copied one by
                                // one, rather than sharing the template section's border object.
                                foundSection.Format.PageBorder = new PageBorder();
                                foundSection.Format.PageBorder.BottomDistance = s1.Format.PageBorder.BottomDistance;
                                foundSection.Format.PageBorder.BottomLineColor = s1.Format.PageBorder.BottomLineColor;
                                foundSection.Format.PageBorder.BottomLineWidth = s1.Format.PageBorder.BottomLineWidth;
                                foundSection.Format.PageBorder.FirstPageOnly = s1.Format.PageBorder.FirstPageOnly;
                                foundSection.Format.PageBorder.LeftDistance = s1.Format.PageBorder.LeftDistance;
                                foundSection.Format.PageBorder.LeftLineColor = s1.Format.PageBorder.LeftLineColor;
                                foundSection.Format.PageBorder.LeftLineWidth = s1.Format.PageBorder.LeftLineWidth;
                                foundSection.Format.PageBorder.MeasureFromText = s1.Format.PageBorder.MeasureFromText;
                                foundSection.Format.PageBorder.OmitFirstPage = s1.Format.PageBorder.OmitFirstPage;
                                foundSection.Format.PageBorder.RightDistance = s1.Format.PageBorder.RightDistance;
                                foundSection.Format.PageBorder.RightLineColor = s1.Format.PageBorder.RightLineColor;
                                foundSection.Format.PageBorder.RightLineWidth = s1.Format.PageBorder.RightLineWidth;
                                foundSection.Format.PageBorder.SurroundFooter = s1.Format.PageBorder.SurroundFooter;
                                foundSection.Format.PageBorder.SurroundHeader = s1.Format.PageBorder.SurroundHeader;
                                foundSection.Format.PageBorder.TopDistance = s1.Format.PageBorder.TopDistance;
                                foundSection.Format.PageBorder.TopLineColor = s1.Format.PageBorder.TopLineColor;
                                foundSection.Format.PageBorder.TopLineWidth = s1.Format.PageBorder.TopLineWidth;
                                // Margins and page size are rebuilt from the template's values in
                                // the template's page units.
                                foundSection.Format.PageMargins = new PageMargins(s1.Format.PageMargins.Left, s1.Format.PageMargins.Top,
                                    s1.Format.PageMargins.Right, s1.Format.PageMargins.Bottom);
                                foundSection.Format.PageSize = new PageSize(s1.Format.PageSize.Width, s1.Format.PageSize.Height);
                                foundSection.Format.RestartPageNumbering = s1.Format.RestartPageNumbering;

                                // set headers and footers
                                if (s1.HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                                {
                                    HeaderFooter hf = s1.HeadersAndFooters.GetItem(HeaderFooterType.Header);
                                    AddHeader(foundSection, hf);
                                }

                                if (s1.HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                                {
                                    HeaderFooter hf = s1.HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                                    AddHeader(foundSection, hf);
                                }


                                foreach (HeaderFooter hf in s1.HeadersAndFooters)
                                {
                                    if (hf.Type != HeaderFooterType.Header && hf.Type != HeaderFooterType.Footer)
                                    {
                                        AddHeader(foundSection, hf);
                                    }
                                }
                            }
                        }
                    } // end of merge sections

                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (dataBin != null && dataBin.Length > 0)
                {
                    // Without a template, the same binary-before-RTF rule applies.
                    txHiddenControl2.Load(dataBin, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                }
                else
                {
                    txHiddenControl2.Load(data, TXTextControl.StringStreamType.RichTextFormat);
                }


                // The unit is switched to millimetres first, so 210 by 297 is read as A4 in
                // millimetres.
                txHiddenControl2.PageUnit = TXTextControl.MeasuringUnit.Millimeter;
                txHiddenControl2.PageSize = new PageSize(210, 297); // 210 x 297 = Paper.A4
            }

            // Everything is selected so the German culture applies to the whole text. The
            // selection is then collapsed to the start before saving.
            txHiddenControl2.SelectAll();
            if (txHiddenControl2.Selection != null)
            {
                txHiddenControl2.Selection.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            }
            txHiddenControl2.Select(0, 0);
            // The merged document is written out as InternalUnicodeFormat bytes, which is the
            // format SetValues passes on to the editor.
            txHiddenControl2.Save(out resultData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

            return resultData;
        }

        /// <summary>
        /// Adds the header.
        /// </summary>
        /// <param name="s2">The s2.</param>
        /// <param name="hf1">The hf1.</param>
        internal void AddHeader(Section s2, HeaderFooter hf1)
        {
            // Copies one header or footer into section s2. A new entry of the same type is added
            // there, and when the source has content, that content is moved as
            // InternalUnicodeFormat bytes and ConnectedToPrevious is copied. If the source has no
            // selection, the added entry stays empty.
            byte[] saveData = null;
            if (hf1.Selection != null)
            {
                hf1.Selection.Save(out saveData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            }

            // The entry must exist on the target section before GetItem can return it to receive
            // the content.
            s2.HeadersAndFooters.Add(hf1.Type);

            if (saveData != null)
            {
                HeaderFooter hf2 = s2.HeadersAndFooters.GetItem(hf1.Type);
                hf2.ConnectedToPrevious = hf1.ConnectedToPrevious;
                hf2.Selection.Load(saveData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            }
        }

        /// <summary>
        /// Sets the wait cursor.
        /// </summary>
        /// <param name="set">set = true -> WaitCursor</param>
        internal void SetWaitCursor(bool set)
        {
            // Cursor sets the cursor on this control, and UseWaitCursor also makes its child
            // controls show the wait cursor.
            if (set == true)
            {
                Cursor = Cursors.WaitCursor;
                UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        internal void ShowPdfViewer(byte[] data, string title)
        {
            // Null or empty data opens no viewer.
            if (data != null && data.Length > 0)
            {
                _Controller.PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }

        /// <summary>
        /// Sets the focus on text.
        /// </summary>
        internal void SetFocusOnText()
        {
            ufTextEditor.Focus();
        }

        /// <summary>
        /// Removes the controller's view from the active child window by its key. The arguments are
        /// not used, which is why other handlers call it with nulls.
        /// </summary>
        internal void CloseTextEditorView(object sender, Evlerio.Client.DocumentView.CommandEventArgs e)
        {

            if (_Controller.TextEditorView != null)
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_Controller.TextEditorView.Key);
            }
        }

        /// <summary>
        /// Unsaved changes bring up a Yes/No/Cancel prompt. Cancel keeps the view open; No discards
        /// the changes; Yes saves with two extra flags. Both No and Yes unsubscribe DataChanged and
        /// dispose the controller. Without unsaved changes the controller is disposed unless
        /// reOpenFlag is set.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (Changed)
            {
                //Cancel Close if the user cancels the yes/no/cancel box
                DialogResult dr = MessageDialog.YesNoCancel(this, SR.TextView_SaveChanges);
                switch (dr)
                {
                    case DialogResult.Cancel:
                        // Cancelling only sets e.Cancel. The controller and its subscriptions stay
                        // untouched, so editing can go on.
                        e.Cancel = true;
                        break;
                    case DialogResult.No:
                        // Reset before disposing so nothing else sees pending changes.
                        Changed = false;
                        // Removing a freshly built delegate works because delegate equality
                        // compares the target and the method.
                        _Controller.TextEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
                        _Controller.Dispose();
                        break;
                    case DialogResult.Yes:
                        // Saves with false and true as the extra arguments, unlike the ribbon
                        // Save, which passes only description and region.
                        _Controller.SaveData(tbDescription.Text.Trim(), (TextRegion)cmbRegion.SelectedValue, false, true);
                        _Controller.TextEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
                        _Controller.Dispose();
                        break;
                }
            }
            else
            {
                // Normal close: the handler is removed and the controller disposed, with null
                // checks because this path can run when the view was never fully set up.
                if (!reOpenFlag)
                {
                    if (_Controller != null)
                    {
                        if (_Controller.TextEditor != null)
                        {
                            _Controller.TextEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
                        }
                        _Controller.Dispose();
                    }
                }
                else
                {
                    // Reopen close: only the editor wrapper is disposed and the controller is
                    // kept. This branch assumes _Controller is set.
                    if (_Controller.TextEditor != null)
                    {
                        _Controller.TextEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
                        _Controller.TextEditor.Dispose();
                    }
                }

                reOpenFlag = false;

            }
            // The base class runs in every branch, including a cancelled close with e.Cancel set.
            base.OnClosing(e);
        }

        internal void Initialize()
        {
            // Register commands
            _CmdCancel = _Controller.UiService["Patient.RootData.Cancel"];
            _CmdSave = _Controller.UiService["Patient.RootData.Save"];

            // Errors while attaching the shared spell checker are ignored. Spell checking is
            // switched on only when a checker was actually assigned.
            try
            {
                ufTextEditor.SpellChecker = SpellCheckerSingleton.SpellChecker;
                this.ufTextEditor.IsSpellCheckingEnabled = (this.ufTextEditor.SpellChecker != null);
            }
            catch
            {
            }

            // The wrapper gets the same shared spell checker, the image list, an empty string and
            // true. It must exist before SetValues, EnableControls, OnShowUI or ShowTBActiveStatus
            // run, since all of them use it without a null check.
            _Controller.TextEditor = new TextEditor(this.ufTextEditor, SpellCheckerSingleton.SpellChecker,
                this.imageList1,
                String.Empty, true);
            // DataChanged drives Changed, and TBProcessingChanged refreshes the text block
            // indicators. Only DataChanged is removed again in OnClosing and Dispose.
            _Controller.TextEditor.DataChanged += new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
            _Controller.TextEditor.TBProcessingChanged += new GenericEventHandler<EventArgs>(TextEditor_TBProcessingChanged);
        }

        void TextEditor_TBProcessingChanged(EventArgs t)
        {
            // Keeps the toolbar button and the menu item in step when the wrapper reports a
            // processing change.
            ShowTBActiveStatus();
        }

        protected override void OnShowUI(EventArgs e)
        {
            // Each time the view is shown, the shared ribbon commands are pointed at this view's
            // handlers, and OnHideUI releases them again.
            base.OnShowUI(e);

            // Cancel closes this view through CloseTextEditorView, and the command is bound to the
            // ribbon cancel button by its name.
            _CmdCancel.CommandHandler = new CommandEventHandler(CloseTextEditorView);
            _Controller.UiService.BindCommand("ribbon.cancel", _CmdCancel.Name);
            _CmdCancel.Enabled = true;

            // Linking the ribbon save button to _CmdSave makes the button follow _CmdSave.Enabled,
            // which EnableRibbonButtons keeps equal to Changed.
            _Controller.UiService.GetButton("ribbon.save").LinkedCommand = _CmdSave;
            _CmdSave.CommandHandler = new CommandEventHandler(SaveDataHandler);

            // Runs after the handlers are set, so Save is enabled only when there are unsaved
            // changes.
            EnableRibbonButtons();
            _Controller.TextEditor.ShowUI();
            ShowTBActiveStatus();

            // Print, preview and print settings are shared application commands. They get this
            // view's handlers and are made enabled, and preview and settings also visible.
            ApplicationCommand appcmdPrint = _Controller.UiService["CPV.Print"];
            appcmdPrint.CommandHandler = new CommandEventHandler(OnPrintDocument);
            appcmdPrint.Enabled = true;

            ApplicationCommand appcmdPreview = _Controller.UiService["CPV.Preview"];
            appcmdPreview.CommandHandler = new CommandEventHandler(OnPreviewDocument);
            appcmdPreview.Enabled = true;
            appcmdPreview.Visible = true;

            ApplicationCommand appcmdPrintSettings = _Controller.UiService["CPV.Settings"];
            appcmdPrintSettings.CommandHandler = new CommandEventHandler(OnPrintSettings);
            appcmdPrintSettings.Enabled = true;
            appcmdPrintSettings.Visible = true;
        }

        void ShowTBActiveStatus()
        {
            // Both the toolbar button and the context menu item show the same check state and
            // German caption for the wrapper's text block processing flag.
            bool textBlocksActive = _Controller.TextEditor.TBProcessingActive;
            tsTextbausteine.Checked = textBlocksActive;
            tsTextbausteine.Text = textBlocksActive ? "Textbausteine aktiv" : "Textbausteine nicht aktiv";
            tsmi_TBActive.Checked = textBlocksActive;
            tsmi_TBActive.Text = textBlocksActive ? "Textbausteine aktiv" : "Textbausteine nicht aktiv";
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Clears the handlers so a hidden view no longer receives the shared ribbon commands,
            // and hides preview and settings again.
            base.OnHideUI(e);

            // The null check covers only the wrapper and the print commands. _CmdCancel and
            // _CmdSave are used afterwards without a check, so Initialize must have run.
            if (_Controller != null)
            {
                if (_Controller.TextEditor != null)
                {
                    _Controller.TextEditor.HideUI();
                }

                ApplicationCommand appcmdPrint = _Controller.UiService["CPV.Print"];
                appcmdPrint.Enabled = false;
                appcmdPrint.CommandHandler = null;

                ApplicationCommand appcmdPreview = _Controller.UiService["CPV.Preview"];
                appcmdPreview.Enabled = false;
                appcmdPreview.Visible = false;
                appcmdPreview.CommandHandler = null;

                ApplicationCommand appcmdPrintSettings = _Controller.UiService["CPV.Settings"];
                appcmdPrintSettings.Enabled = false;
                appcmdPrintSettings.Visible = false;
                appcmdPrintSettings.CommandHandler = null;
            }
            _CmdCancel.CommandHandler = null;
            _CmdSave.CommandHandler = null;
        }


        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivateView(e);
        }
        #region User Events

        private void TextEditor_DataChanged(TextEditorTextChangedEventArgs args)
        {
            // Copies the editor's own flag, so the editor can also report false and clear Changed.
            this.Changed = args.Changed;
            this.EnableRibbonButtons();
        }

        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the description, category or region marks the writing as changed by
            // raising the same path with true.
            TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        #endregion

        #region Print

        /// <summary>
        /// Bound to CPV.Print in OnShowUI. The attribute ties it to PatientView.Print as well.
        /// </summary>
        [ExecuteHandler("PatientView.Print")]
        private void OnPrintDocument(object sender, EventArgs e)
        {
            // The three print handlers differ only in the first two flags: print passes
            // false,false, preview true,false and settings false,true, each with the trimmed
            // description and the selected region.
            _Controller.PrintPatientWriting(false, false, tbDescription.Text.Trim(), (TextRegion)cmbRegion.SelectedValue);
            IPropertyContainer propertyContainerDB = null;
            propertyContainerDB = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/System/UserManagement/PhysicianLetter/"), false);
            if (propertyContainerDB != null)
            {
                // As after saving, the user setting can close the view after printing. Preview and
                // settings do not check it.
                if (propertyContainerDB.GetBoolean("CloseWindowAfterSaveOrPrint", false))
                    CloseTextEditorView(null, null);
            }
        }
        private void OnPreviewDocument(object sender, EventArgs e)
        {
            _Controller.PrintPatientWriting(true, false, tbDescription.Text.Trim(), (TextRegion)cmbRegion.SelectedValue);
        }

        private void OnPrintSettings(object sender, EventArgs e)
        {
            _Controller.PrintPatientWriting(false, true, tbDescription.Text.Trim(), (TextRegion)cmbRegion.SelectedValue);
        }


        #endregion

        #region Events Ribbon

        private void tsPrintPreview_Click(object sender, EventArgs e)
        {
            // The toolbar preview uses the text control's own preview with the title "Vorschau",
            // without going through the controller's print path.
            ufTextEditor.PrintPreview("Vorschau");
        }

        private void tsCut_Click(object sender, EventArgs e)
        {
            ufTextEditor.Cut();
        }

        private void tsCopy_Click(object sender, EventArgs e)
        {
            ufTextEditor.Copy();

        }

        private void tsPaste_Click(object sender, EventArgs e)
        {
            ufTextEditor.Paste();
        }

        private void tsDelete_Click(object sender, EventArgs e)
        {
            ufTextEditor.Clear();
        }

        private void tsUndo_Click(object sender, EventArgs e)
        {
            ufTextEditor.Undo();
        }

        private void tsRedo_Click(object sender, EventArgs e)
        {
            ufTextEditor.Redo();

        }

        private void tsFind_Click(object sender, EventArgs e)
        {
            ufTextEditor.Find();

        }

        private void tsMarginsAndPaper_Click(object sender, EventArgs e)
        {
            try
            {
                // Each section button opens the section format dialog at a different tab index, as
                // the inline comments list. Any error is shown in a message box instead of being
                // passed on.
                ufTextEditor.SectionFormatDialog(0); // 0 = Format, 1 = Headers/Footers, 2 = Columns, 3 = Borders
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsHeadersAndFooters_Click(object sender, EventArgs e)
        {
            try
            {
                ufTextEditor.SectionFormatDialog(1); // 0 = Format, 1 = Headers/Footers, 2 = Columns, 3 = Borders
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsColumns_Click(object sender, EventArgs e)
        {
            try
            {
                ufTextEditor.SectionFormatDialog(2); // 0 = Format, 1 = Headers/Footers, 2 = Columns, 3 = Borders
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsPageBorders_Click(object sender, EventArgs e)
        {
            try
            {
                ufTextEditor.SectionFormatDialog(3); // 0 = Format, 1 = Headers/Footers, 2 = Columns, 3 = Borders
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsSpellCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Spell check errors, for example when no checker could be attached in Initialize,
                // are shown in a message box.
                ufTextEditor.SpellCheckDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsTabs_Click(object sender, EventArgs e)
        {
            try
            {
                ufTextEditor.TabDialog();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        private void tsGeneral_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item in e is not read. The field inserted is the button's current Tag,
            // passed on to MenuClicked.
            MenuClicked(FieldRegion.General, tsGeneral.Tag);
        }

        private void tsPHR_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MenuClicked(FieldRegion.PatientRecord, tsPHR.Tag);
        }

        private void tsPatient_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MenuClicked(FieldRegion.Patient, tsPatient.Tag);
        }

        private void tsAddressee_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MenuClicked(FieldRegion.Addressee, tsAddressee.Tag);
        }

        private void tsPositioning_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MenuClicked(FieldRegion.Positioning, tsPositioning.Tag);
        }

        private void tsTextbausteine_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips text block processing on the wrapper and refreshes the indicators
                // directly. Any exception is shown to the user, and the indicators are left
                // unchanged.
                _Controller.TextEditor.TBProcessingActive = !_Controller.TextEditor.TBProcessingActive;
                ShowTBActiveStatus();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler");
            }
        }

        #endregion

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="T:System.Windows.Forms.Control"></see> is reclaimed by garbage collection.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the DataChanged subscription so the wrapper no longer calls into a
                // disposed view. The controller itself is disposed in OnClosing, not here.
                if (_Controller != null && _Controller.TextEditor != null)
                    this._Controller.TextEditor.DataChanged -= new GenericEventHandler<TextEditorTextChangedEventArgs>(TextEditor_DataChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
