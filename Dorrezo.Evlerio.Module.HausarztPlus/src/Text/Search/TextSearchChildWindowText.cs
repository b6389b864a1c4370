/*
 * Hosts a rich-text editor that loads, edits, saves and prints one text at a time: a text record,
 * a chain of text lines, or a patient writing. OnLoad finds the parent TextSearchWindow, takes the
 * current patient, fetches the ribbon save and cancel commands and creates the TextEditor wrapper,
 * so it must run before any SetValues overload. SetValues fills the header controls, builds a
 * field collection for the text type and loads the editor. Edits and saves all pass through
 * _TextEditor_DataChanged, which sets Changed and toggles the ribbon buttons. SaveData writes back
 * according to _TextMode, and printing sends the saved writing's stored PDF to the print service.
 * ShowUI and HideUI, called on tab enter and leave, attach and detach the ribbon and print
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public partial class TextSearchChildWindowText : SearchCustomControl
    {
        #region fields

        /// <summary>
        /// Selects the branch SaveData takes; set by SetValues and reset to none by ClearData.
        /// </summary>
        private TextMode _TextMode;
        /// <summary>
        /// Copied from the parent TextSearchWindow in OnLoad.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Current patient from the record service at load time, or null if none is selected;
        /// passed to field collections and options dialogs, and its ID is stamped on new patient
        /// writings.
        /// </summary>
        private Patient _Patient;

        /// <summary>
        /// Wrapper around ufTextEditor, created in OnLoad; it is null until then, so SetValues,
        /// SaveData and ShowUI all depend on the control having loaded.
        /// </summary>
        private TextEditor _TextEditor;
        /// <summary>
        /// The text being edited; in PatientWriting mode this is a copy made from the writing, not
        /// the writing itself.
        /// </summary>
        private TextData _TextData;
        /// <summary>
        /// Set only when a TextChain is loaded; SaveData rewrites its entries for EmployerNotice
        /// and Ecg texts.
        /// </summary>
        private TextChain _TextChain;
        /// <summary>
        /// The writing being edited, or null until the first save in PatientWriting mode creates
        /// one from _TextData.
        /// </summary>
        private PatientWriting _PatientWriting;

        /// <summary>
        /// Ribbon commands fetched in OnLoad; EnableRibbonButtons keeps them enabled only while
        /// Changed is true.
        /// </summary>
        private ApplicationCommand _CmdCancel;
        private ApplicationCommand _CmdSave;

        /// <summary>
        /// Field provider built per text type in SetValues and handed to the editor.
        /// </summary>
        private FieldCollection _FieldCollection;
        /// <summary>
        /// When true, leaving the tab control does not call HideUI; ShowUI resets it to false.
        /// </summary>
        private bool _DontHide;

        #endregion

        #region services
        private IHausarztPlusService _HpService;
        private IPdfHandlingService _PdfService;
        private IPatientRecordService _PhrService;
        private IScheinManagementService _SmService;
        private IUIService _UiService;
        private IUserManagementService _UmService;
        #endregion
        #region service-accessors

        /// <summary>
        /// Each service accessor follows the same pattern: fetch on first use, cache in the backing
        /// field, and throw if the service manager returns nothing. In design mode the lookup is
        /// skipped and null is returned.
        /// </summary>
        private IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null && !DesignMode)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HpService == null)
                    {
                        throw new Exception("hp service not found.");
                    }
                }
                return _HpService;
            }
        }

        /// <summary>
        /// Unlike the other accessors, this one has no DesignMode check, so reading it in the
        /// designer still queries the service manager.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new Exception("pdf service not found.");
                    }
                }

                return _PdfService;
            }
        }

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

        private IUIService UiService
        {
            get
            {
                if (_UiService == null && !DesignMode)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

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

        #endregion

        public bool Changed { get; set; }

        /// <summary>
        /// Entry types allowed in physician letters; filled once by getPhysicianLetterEntryTypes
        /// and reused afterwards.
        /// </summary>
        List<EntryType> _PhysicianLetterEntryTypes;
        /// <summary>
        /// Record entries and medications supplied through the four-argument SetValues; used by
        /// letter field collections, and on save each entry's files become references of the
        /// writing.
        /// </summary>
        List<PatientRecordEntry> _PatientRecordEntries;
        SortedList<long, List<string>> _Medications;
        /// <summary>
        /// Addressees chosen in the letter options dialog.
        /// </summary>
        List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact> _Addressees;
        /// <summary>
        /// Header/footer template from the options dialog; GetMargins only checks whether it is
        /// null.
        /// </summary>
        HeaderFooterTemplate _HFTemplate;

        /// <summary>
        /// Starts with empty lists so letter field collections receive non-null entries and
        /// medications until a caller supplies its own or ClearData nulls them.
        /// </summary>
        public TextSearchChildWindowText()
        {
            this.InitializeComponent();

            _PatientRecordEntries = new List<PatientRecordEntry>();
            _Medications = new SortedList<long, List<string>>();
        }

        #region cancel

        /// <summary>
        /// Asks a yes/no question. A No answer calls SaveData; a Yes answer changes nothing here.
        /// In both cases the command is marked handled.
        /// </summary>
        private void CancelDataHandler(object sender, CommandEventArgs e)
        {
            if (MessageDialog.YesNo(this, SR.TextView_RedoChanges) == DialogResult.No)
            {
                SaveData();
            }

            e.Handled = true;
        }

        #endregion

        #region clear

        /// <summary>
        /// Drops all loaded state but keeps the editor and ribbon commands; a SetValues call is
        /// needed again before saving or printing. The entry and medication lists become null
        /// rather than empty.
        /// </summary>
        public void ClearData()
        {
            _Addressees = null;
            _FieldCollection = null;
            _PatientRecordEntries = null;
            _Medications = null;

            _PatientWriting = null;
            _HFTemplate = null;
            _TextMode = TextMode.none;
            _TextChain = null;
            _TextData = null;
        }

        #endregion

        #region controls

        /// <summary>
        /// The category combo is not touched here; it stays disabled from SetValues. The editor's
        /// own toolbars follow the same enable flag.
        /// </summary>
        private void EnableControls(bool enable)
        {
            tbDescription.Enabled = enable;

            ufTextEditor.EditMode = enable ? TXTextControl.EditMode.Edit : TXTextControl.EditMode.ReadOnly;
            cmbRegion.Enabled = enable;
            cmsText.Enabled = enable;
            if (enable)
            {
                _TextEditor.ShowUI();
            }
            else
            {
                _TextEditor.HideUI();
            }
        }

        #endregion

        /// <summary>
        /// Null checks cover calls made before OnLoad has fetched the commands.
        /// </summary>
        internal void EnableRibbonButtons()
        {
            if (_CmdCancel != null)
            {
                _CmdCancel.Enabled = Changed;
            }

            if (_CmdSave != null)
            {
                _CmdSave.Enabled = Changed;
            }
        }

        /// <summary>
        /// Finds the record entry linked to the writing by its ID and system entry type, then
        /// returns that entry's files keyed by ID; returns null when no entry exists.
        /// </summary>
        internal Dictionary<long, EntryFile> GetEntryFiles(PatientWriting pw)
        {
            var entry = PhrService.GetPatientRecordEntryByIdEntryDetail(pw.PatientWritingId, pw.SystemEntryType, this);
            if (entry != null)
            {
                return PhrService.GetEntryFilesByEntry(entry.IdEntry, this).Dictionary;
            }

            return null;
        }

        /// <summary>
        /// Looks only at the first file: it reloads that file by ID and returns its bytes if it is
        /// a blob, otherwise null. Both paths stop after the first file. The result is also null
        /// when there is no entry or no files.
        /// </summary>
        internal byte[] GetFileData(PatientWriting pw)
        {
            byte[] b = null;

            var entryFiles = GetEntryFiles(pw);
            if (entryFiles != null)
            {
                foreach (EntryFile entryFile in entryFiles.Values)
                {
                    EntryFile ef = PhrService.GetEntryFileById(entryFile.IdEntryFile);
                    if (!ef.IsBlob)
                    {
                        break;
                    }

                    b = ef.File;
                    break;
                }
            }

            return b;
        }

        /// <summary>
        /// Builds the cached list on first use, or whenever the list is still empty. For example,
        /// an entry type whose SystemEntryType is Diagnosis reaches the Add call through the break,
        /// while any type not listed hits continue and moves to the next entry type.
        /// </summary>
        private void getPhysicianLetterEntryTypes()
        {
            if (_PhysicianLetterEntryTypes == null)
            {
                _PhysicianLetterEntryTypes = new List<EntryType>();
            }
            if (_PhysicianLetterEntryTypes.Count == 0)
            {
                foreach (EntryType entryType in PhrService.GetAllEntryTypes().Values)
                {
                    SystemEntryType setT = entryType.SystemEntryType;

                    switch (setT)
                    {
                        case SystemEntryType.Request:
                        case SystemEntryType.Quotation:
                        case SystemEntryType.Certificate:
                        case SystemEntryType.ReferralPhysician:
                        case SystemEntryType.Diagnosis:
                        case SystemEntryType.Impella:
                        case SystemEntryType.Procedure:
                        case SystemEntryType.MedicalFindings:
                        case SystemEntryType.Examination:
                        case SystemEntryType.LeadMeasurementEntry:
                        case SystemEntryType.Monitoring:
                            break;
                        default:
                            continue;
                    }

                    _PhysicianLetterEntryTypes.Add(entryType);
                }
            }
        }

        /// <summary>
        /// sPath is empty on both branches here, so the result is Margins(10, 10, 10, 10).
        /// HpService.GetMarginsFromFile is consulted only when the path is non-empty.
        /// </summary>
        private System.Drawing.Printing.Margins GetMargins()
        {
            string sPath = string.Empty;
            if (_HFTemplate != null)
            {
                sPath = "";
            }

            if (!string.IsNullOrEmpty(sPath))
            {
                return HpService.GetMarginsFromFile(sPath, false);
            }
            return new System.Drawing.Printing.Margins(10, 10, 10, 10);
        }

        /// <summary>
        /// Walks up the Parent chain recursively until a TextSearchWindow is found, and returns
        /// null at the top. OnLoad uses the result without a null check, so this control must be
        /// placed inside a TextSearchWindow.
        /// </summary>
        private TextSearchWindow GetTextSearchWindow(Control dscicp)
        {
            if (dscicp.Parent == null)
            {
                return null;
            }

            if (dscicp.Parent is TextSearchWindow)
            {
                return (TextSearchWindow)dscicp.Parent;
            }

            return GetTextSearchWindow(dscicp.Parent);
        }

        /// <summary>
        /// Pending edits are saved first. Printing goes ahead only if that save cleared Changed and
        /// a writing exists. For example, a failed save leaves Changed true and nothing is printed.
        /// TextChain mode never has a writing, because SetValues nulls it. The editor is made
        /// read-only before printing.
        /// </summary>
        internal void PrintPatientWriting(bool preview, bool printSettings)
        {
            //Print options
            if (Changed)
            {
                SaveData();
            }

            if (!Changed && _PatientWriting != null)
            {
                EnableControls(false);
                AcceptResult(_PatientWriting);

                IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
                Print(descriptor, preview, printSettings);
            }
        }

        /// <summary>
        /// Returns true when nothing was changed or the write succeeded. Returns false only when a
        /// database write throws, in which case an error dialog is shown and Changed stays true.
        /// </summary>
        internal bool SaveData()
        {
            bool bOk = true;

            if (Changed)
            {
                switch (_TextMode)
                {
                    case TextMode.TextChain:
                        // EmployerNotice and Ecg chains are stored one entry per line. The plain
                        // text is split on newlines with empty lines dropped, so "A\r\n\r\nB"
                        // becomes two entries, "A" and "B".
                        if (_TextData.TextType.Equals(TextType.EmployerNotice) || _TextData.TextType.Equals(TextType.Ecg))
                        {
                            _TextChain.Description = tbDescription.Text.Trim();
                            _TextChain.TextRegion = (TextRegion)cmbRegion.SelectedValue;

                            string[] lines = _TextEditor.TextPlain.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService client = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                            {
                                // Entries already stored (ID > 0) are deleted on the server before
                                // the list is rebuilt, so the chain holds only the new lines
                                // afterwards.
                                foreach (TextChainEntry tce in _TextChain.TextChainEntries)
                                {
                                    if (tce.TextChainEntryId > 0)
                                    {
                                        client.TextChainEntryDelete(tce.TextChainEntryId);
                                    }
                                }
                                _TextChain.TextChainEntries.Clear();

                                // Each new entry points at the clone tcNew but is added to
                                // _TextChain itself.
                                TextChain tcNew = _TextChain.Clone();
                                foreach (string line in lines)
                                {
                                    TextChainEntry tce = new TextChainEntry();
                                    tce.TextChain = tcNew;
                                    tce.AdditionalText = line;
                                    tce.TextChainEntryType = TextChainEntryType.Undefined;
                                    _TextChain.AddChainEntry(tce);
                                }
                                // The chain returned by the service replaces the local one. The
                                // DataChanged(false) call then clears Changed and disables the
                                // ribbon buttons.
                                _TextChain = client.TextChainToDB(_TextChain);

                                _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(false));
                            }
                        }
                        else
                        {
                            // Other texts keep the editor's text and its internal binary form on
                            // _TextData. A failure reading the editor is caught and the save
                            // continues with whatever data _TextData already held.
                            _TextData.Description = tbDescription.Text.Trim();
                            _TextData.TextRegion = (TextRegion)cmbRegion.SelectedValue;
                            try
                            {
                                _TextData.Data = _TextEditor.Text;
                                _TextData.DataBin = _TextEditor.TextInternal;
                            }
                            catch (Exception ex)
                            {
                                string imExeption = ex.Message;
                            }

                            try
                            {
                                // The returned object replaces _TextData; on an exception, Changed
                                // is not cleared.
                                _TextData = HpService.TextDataToDB(_TextData, false, "");
                                _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(false));
                            }
                            catch (Exception ex)
                            {
                                string imExeption = ex.Message;

                                MessageDialog.ShowError(SR.TextView_SaveError);
                                bOk = false;
                            }
                        }
                        break;

                    case TextMode.PatientWriting:
                        // On the first save of a new writing, it is created from the text data and
                        // given the selected care provider's ID (0 when none is selected) and the
                        // patient's ID.
                        if (_PatientWriting == null)
                        {
                            _PatientWriting = _TextData.CopyToPatientWriting();
                            _PatientWriting.CareProviderId = UmService.SelectedCareProvider != null ? UmService.SelectedCareProvider.ID : 0x00L;
                            _PatientWriting.PatientId = _Patient.PatientID;
                        }

                        _PatientWriting.Description = tbDescription.Text.Trim();
                        try
                        {
                            _PatientWriting.Data = _TextEditor.Text;
                            _PatientWriting.DataBin = _TextEditor.TextInternal;

                            // Every save appends another PDF rendering of the editor, named after
                            // the writing's text type text.
                            _PatientWriting.PDFs.Add(new PDFData() { PDF = _TextEditor.PDFA, Name = _PatientWriting.TextTypeText + ".pdf" });
                        }
                        catch (Exception ex)
                        {
                            string doNothingWithExceptionInfo = ex.Message;
                        }

                        // Every file of every supplied record entry is added as a new file
                        // reference of the writing.
                        if (_PatientRecordEntries != null && _PatientRecordEntries.Count > 0)
                        {
                            foreach (PatientRecordEntry prEntry in _PatientRecordEntries)
                            {
                                if (prEntry.EntryFiles != null && prEntry.EntryFiles.Count > 0)
                                {
                                    foreach (EntryFile ef in prEntry.EntryFiles.Values)
                                    {
                                        _PatientWriting.AddReference(new DataReference() { IsNew = true, Id = _PatientWriting.PatientWritingId, ReferenceId = ef.IdEntryFile, ReferenceTyp = DataReferenceType.PatientWritingFile });
                                    }
                                }
                            }
                        }

                        try
                        {
                            // The writing returned by the service replaces the local one. Changed
                            // is cleared only when the returned ID is non-zero; with ID 0 Changed
                            // stays true, so PrintPatientWriting will not print.
                            _PatientWriting = HpService.PatientWritingToDB(_PatientWriting);
                            if (_PatientWriting.PatientWritingId != 0x00L)
                            {                                
                                _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(false));
                            }

                            AcceptResult(_PatientWriting);
                        }
                        catch (Exception ex)
                        {
                            string doNothingWithExceptionInfo = ex.Message;
                            MessageDialog.ShowError(SR.TextView_SaveError);
                            bOk = false;
                        }
                        break;
                }
            }

            return bOk;
        }

        /// <summary>
        /// Bound through the ExecuteHandler attribute and also assigned to _CmdSave in ShowUI.
        /// </summary>
        [ExecuteHandler("Patient.RootData.Save")]
        private void SaveDataHandler(object sender, CommandEventArgs e)
        {
            SaveData();

            e.Handled = true;
        }

        /// <summary>
        /// Builds a TextData from the chain's fields and joins the entries' AdditionalText in
        /// sorted order, each followed by a newline. Entries "A" and "B" give "A\r\nB\r\n", which
        /// is converted to HTML. _TextChain is set before the inner call, which does not reset it.
        /// </summary>
        internal bool SetValues(TextChain tc)
        {
            _TextChain = tc;
            TextData td = new TextData();
            td.Description = tc.Description;
            td.TextCategory = tc.TextCategory;
            td.TextType = tc.TextType;
            td.TextRegion = tc.TextRegion;
            string data = string.Empty;
            foreach (TextChainEntry tce in tc.SortedTextChainEntries.Values)
            {
                data += tce.AdditionalText + Environment.NewLine;
            }

            td.Data = _TextEditor.ConvertPlainToHTML(data);
            return SetValues(td, TextMode.TextChain);
        }

        /// <summary>
        /// Loads standalone text data in TextChain mode; _TextChain is cleared so no earlier chain
        /// stays attached.
        /// </summary>
        internal bool SetValues(TextData td)
        {
            _TextChain = null;

            return SetValues(td, TextMode.TextChain);
        }

        /// <summary>
        /// The writing is loaded as a TextData copy in PatientWriting mode. _PatientWriting is
        /// assigned only after the inner call, because that call resets it to null.
        /// </summary>
        internal bool SetValues(PatientWriting pw)
        {
            _TextChain = null;

            if (SetValues(pw.CopyToTextData(), TextMode.PatientWriting))
            {
                _PatientWriting = pw;

                EnableControls(true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The variant that supplies record entries and medications, which the physician letter
        /// field collections use.
        /// </summary>
        internal bool SetValues(TextData td, TextMode tm, List<PatientRecordEntry> list, SortedList<long, List<string>> medications)
        {
            _TextChain = null;
            _PatientRecordEntries = list;
            _Medications = medications;
            return SetValues(td, tm);
        }

        /// <summary>
        /// The main loader. It returns false for text types not handled below, or for a letter in
        /// PatientWriting mode when its options dialog is not confirmed; in that case the editor is
        /// not reloaded, although the header controls and _TextData are already updated.
        /// </summary>
        internal bool SetValues(TextData td, TextMode tm)
        {
            bool ok = false;

            // Wait cursor while the load runs; restored just before returning.
            Cursor = Cursors.WaitCursor;

            BindingList<ComboBoxItem> dsCc = new BindingList<ComboBoxItem>();

            _TextMode = tm;
            _TextData = td;
            _PatientWriting = null;

            tbDescription.Text = td.Description;

            cmbCategory.Enabled = false;
            // The category combo holds only the text's own category and stays disabled, so the
            // category cannot be changed here.
            dsCc.Add(new ComboBoxItem(td.TextCategory.Description, td.TextCategory.TextCategoryId));
            cmbCategory.DataSource = dsCc;
            cmbCategory.DisplayMember = "Text";
            cmbCategory.ValueMember = "Tag";
            cmbCategory.SelectedIndex = 0;

            Dorrezo.Evlerio.Beo.Common.ContainerTools.FillComboBoxEnum(cmbRegion, typeof(TextRegion));
            // The region selector is usable and visible only for RecirculatoryRegulationFormular
            // texts in TextChain mode.
            cmbRegion.Enabled = tm.Equals(TextMode.TextChain) && td.TextType.Equals(TextType.RecirculatoryRegulationFormular);
            cmbRegion.Visible = cmbRegion.Enabled;
            lblRegion.Visible = cmbRegion.Visible;
            cmbRegion.SelectedValue = td.TextRegion;

            // Either value stays null when nothing is selected, and the field collections receive
            // the null.
            CareProvider _cpSelected = null;
            CostCenter _ccSelected = null;

            if (UmService.SelectedCareProvider != null)
            {
                _cpSelected = UmService.SelectedCareProvider;
            }

            // The selected cost center is looked up again by ID through CostCenter.FindByID.
            if (UmService.GetSelectedCostCenter() != null)
            {
                _ccSelected = CostCenter.FindByID(UmService.GetSelectedCostCenter().ID);
            }

            getPhysicianLetterEntryTypes();
            switch (td.TextType)
            {
                // For an attestation, the options dialog appears only in PatientWriting mode and
                // affects only the template and margins; the load succeeds whatever the dialog
                // returns.
                case TextType.Bescheinigung:
                    // attest
                    if (tm.Equals(TextMode.PatientWriting))
                    {
                        TextOptions to = new TextOptions();
                        if (to.ShowDialog(this, _Patient) == DialogResult.OK)
                        {
                            _HFTemplate = to.SelectedHFTemplate; //Obsolet
                            _TextEditor.Margins = GetMargins();
                        }
                    }

                    _FieldCollection = new FieldCollectionAttestation(_Patient, _cpSelected, _ccSelected);
                    ok = true;
                    break;

                // In PatientWriting mode a letter loads only if its options dialog returns OK, and
                // the dialog's choices are passed to the field collection. In TextChain mode a
                // default letter field collection is used without a dialog.
                case TextType.Letter:
                    if (tm.Equals(TextMode.PatientWriting))
                    {
                        TextOptions to = new TextOptions();
                        if (to.ShowDialog(this, _PhysicianLetterEntryTypes, _Patient, _PatientWriting != null ? _PatientWriting.GetReferenceIDs(DataReferenceType.PatientWriting) : null) == DialogResult.OK)
                        {
                            _Addressees = to.SelectedAddressees;
                            _HFTemplate = to.SelectedHFTemplate; //Obsolet
                            _TextEditor.Margins = GetMargins();

                            _FieldCollection = new FieldCollectionPhysicianLetter(_Patient, UmService.SelectedCareProvider, UmService.GetSelectedCostCenter(), _PhysicianLetterEntryTypes, _PatientRecordEntries, _Medications, to.DateBeforeEntry, to.DateInParenthesis, to.EntryDirectlyAfterHeadline, to.InformationTo, to.ETBold, to.ETItalic, to.ETUnderlined, to.LaborWithNormValues, to.PatientRecordEntryOrder);
                            ok = true;
                        }
                    }
                    else if (tm.Equals(TextMode.TextChain))
                    {
                        _FieldCollection = new FieldCollectionPhysicianLetter(_Patient, _cpSelected, _ccSelected, _PhysicianLetterEntryTypes, _PatientRecordEntries, _Medications);
                        ok = true;
                    }
                    break;

                // These three text types use the generic field collection with the patient, care
                // provider and cost center.
                case TextType.RecirculatoryRegulationFormular:
                    _FieldCollection = new FieldCollection(_Patient, _cpSelected, _ccSelected);
                    ok = true;
                    break;

                case TextType.EmployerNotice:
                    _FieldCollection = new FieldCollection(_Patient, _cpSelected, _ccSelected);
                    ok = true;
                    break;

                case TextType.Ecg:
                    _FieldCollection = new FieldCollection(_Patient, _cpSelected, _ccSelected);
                    ok = true;
                    break;
            }

            if (ok)
            {
                // The editor receives the field collection, the mode, and both the HTML and binary
                // forms of the text.
                _TextEditor.SetValues(_FieldCollection, _TextMode, td.Data, td.DataBin, false);
                EnableControls(true);
            }

            Cursor = Cursors.Default;

            return ok;
        }

        /// <summary>
        /// Null or empty data is ignored, so no viewer opens.
        /// </summary>
        internal void ShowPdfViewer(byte[] data, string title)
        {
            if (data != null && data.Length > 0x00)
            {
                PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }

        internal void SetFocusOnText()
        {
            ufTextEditor.Focus();
        }

		#region UIControl

		/// <summary>
		/// Links the ribbon cancel and save buttons to this control's commands and handlers, syncs
		/// their enabled state with Changed, and enables the print, preview and settings commands.
		/// It requires OnLoad to have run, since _CmdCancel, _CmdSave and _TextEditor are
		/// dereferenced.
		/// </summary>
		internal void ShowUI()
        {

            UiService.GetButton("ribbon.cancel").LinkedCommand = _CmdCancel;
            _CmdCancel.CommandHandler = new CommandEventHandler(this.CancelDataHandler);

            UiService.GetButton("ribbon.save").LinkedCommand = _CmdSave;
            _CmdSave.CommandHandler = new CommandEventHandler(this.SaveDataHandler);

            EnableRibbonButtons();

            _TextEditor.ShowUI();

            //Drucken
            ApplicationCommand Print = UiService["CPV.Print"];

            Print.CommandHandler = new CommandEventHandler(OnPrintDocument);
            Print.Enabled = true;

            ApplicationCommand PrintPreview = UiService["CPV.Preview"];

            PrintPreview.CommandHandler = new CommandEventHandler(OnPreviewDocument);
            PrintPreview.Enabled = true;
            PrintPreview.Visible = true;

            ApplicationCommand PrintSettings = UiService["CPV.Settings"];

            PrintSettings.CommandHandler = new CommandEventHandler(OnPrintSettings);
            PrintSettings.Enabled = true;
            PrintSettings.Visible = true;

            _DontHide = false;
        }

        /// <summary>
        /// Detaches and hides only the print commands and the editor UI; the cancel and save button
        /// links set in ShowUI are left in place.
        /// </summary>
        internal void HideUI()
        {
            if (_TextEditor != null)
            {
                _TextEditor.HideUI();
            }
            //Drucken
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Print"].CommandHandler = null;

            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Preview"].CommandHandler = null;

            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["CPV.Settings"].CommandHandler = null;
        }


        #endregion

        #region central print

        /// <summary>
        /// Describes the print job for the print service. The selected cost center's ID is used as
        /// both DocumentID and CostCenterID, so a cost center must be selected or this throws.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem printitem = new CentralPrintItem();

            printitem.UserID = World.Instance.CurrentUser.ID;
            printitem.ServiceGUID = PdfService.ServiceID.ToString();

            printitem.DocumentID = UmService.GetSelectedCostCenter().ID;
            printitem.DocumentName = "Textbearbeitung";
            printitem.DocumentType = "Textbearbeitung".ToString();
            printitem.CostCenterID = UmService.GetSelectedCostCenter().ID;
            printitem.DocumentTypeCaption = "Textbearbeitung";

            return printitem;

        }

        /// <summary>
        /// Prints the PDF stored for the current writing, taken as the first file from GetFileData.
        /// Without PDF bytes, the descriptor is returned unchanged. Any exception shows an error
        /// dialog and sets SuccessfulPrinted to false.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            long _costCenterID = descriptor.DocumentID;
            try
            {

                byte[] _pdf = GetFileData(_PatientWriting);
                if (_pdf != null && _pdf.Length > 0)
                {
                    // A fixed file name in the temp folder, overwritten on every print.
                    string FilePath = System.IO.Path.Combine(Path.GetTempPath(), "Textbearbeitung");
                    System.IO.File.WriteAllBytes(FilePath, _pdf);
                    IPdfHandlingService pdfservice = ServiceManager.GetService<IPdfHandlingService>();


                    using (IPrintService ps = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>())
                    {
                        if (ps == null)
                        {
                            throw new Exception("print service not found.");
                        }

                        // Default settings are created first so that result is set even when the
                        // settings dialog is skipped.
                        var result = ps.CreatePrintSettings(descriptor);

                        // Preview opens the file in a viewer and counts as printed; otherwise the
                        // file is printed only if the settings allow it.
                        if (showPreview)
                        {
                            pdfservice.ShowPDFInAnyViewer(FilePath, true);
                            descriptor.SuccessfulPrinted = true;
                        }
                        else
                        {
                            if (showSettings)
                            {
                                result = ps.ShowPrintSettings(descriptor);
                            }

                            if (result.IsPrintingAllowed)
                            {
                                pdfservice.Print(FilePath, result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings);
                                descriptor.SuccessfulPrinted = true;
                            }
                        }
                    }

                   

                }


                return descriptor;
            }
            catch (Exception ex)
            {
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError("Fehler beim Drucken");
                return descriptor;
            }
        }


        #endregion

        #region form message

        /// <summary>
        /// The order matters: the parent window must exist, and the editor and ribbon commands
        /// created here are used by SetValues, SaveData and ShowUI.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            TextSearchWindow parent = GetTextSearchWindow(this);

            _UserId = parent.UserId;

            // _Patient is set only when the record service has a current patient; otherwise it
            // stays null.
            if (PhrService != null && PhrService.CurrentPatient != null)
            {
                _Patient = PhrService.CurrentPatient;
            }

            _CmdCancel = UiService["Patient.RootData.Cancel"];
            _CmdSave = UiService["Patient.RootData.Save"];

            _TextEditor = new TextEditor(ufTextEditor, txSpellChecker, imageList1, string.Empty, true);
            _TextEditor.DataChanged += _TextEditor_DataChanged;
        }

        /// <summary>
        /// Shared change sink for editor events, header field edits and SaveData, which passes
        /// false after a successful write.
        /// </summary>
        private void _TextEditor_DataChanged(TextEditorTextChangedEventArgs args)
        {
            Changed = args.Changed;
            EnableRibbonButtons();
        }

        private void ufTextEditor_TextContextMenuOpening(object sender, TXTextControl.TextContextMenuEventArgs e)
        {

        }

        /// <summary>
        /// Entering the tab control attaches the ribbon handlers; leaving it detaches the print
        /// handlers unless _DontHide is set.
        /// </summary>
        private void ultraTabControl1_Enter(object sender, EventArgs e)
        {
            ShowUI();
        }

        private void ultraTabControl1_Leave(object sender, EventArgs e)
        {
            if (!_DontHide)
            {
                HideUI();
            }
        }

        /// <summary>
        /// A change to the description, category or region marks the text as changed and enables
        /// save and cancel.
        /// </summary>
        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        private void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            _TextEditor_DataChanged(new TextEditorTextChangedEventArgs(true));
        }

        /// <summary>
        /// The three print entry points map to PrintPatientWriting flags: print (false, false),
        /// preview (true, false) and settings dialog (false, true).
        /// </summary>
        [ExecuteHandler("PatientView.Print")]
        void OnPrintDocument(object sender, EventArgs e)
        {
            PrintPatientWriting(false, false);
        }

        void OnPreviewDocument(object sender, EventArgs e)
        {
            PrintPatientWriting(true, false);
        }

        void OnPrintSettings(object sender, EventArgs e)
        {
            PrintPatientWriting(false, true);
        }
        #endregion

        #region designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsText;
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
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiFields;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.Label lblRegion;
        private TXTextControl.TextControl ufTextEditor;
        private TXTextControl.RulerBar rulerBar2;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBar1;
        private TXTextControl.Proofing.TXSpellChecker txSpellChecker;
        private TXTextControl.ButtonBar buttonBar1;

        /// <summary>
        /// Disposes the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
