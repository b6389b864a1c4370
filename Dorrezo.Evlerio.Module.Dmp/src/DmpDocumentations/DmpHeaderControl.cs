/*
 * Shows the header of a DMP documentation: a row of per-indication status controls, a creation
 * date, a signature date with a matching quarter selector, and a drop-down of fill-in guide PDFs.
 * InitHeaderControlForDocumentations builds one status control per documentation and keys it by
 * the participation's IdentifyingName in a Hashtable, which SetStatus, SetIndicationInfo and
 * RefreshStatusInfoControls later look up. The Load handler fills the guide list and the quarter
 * list, then seeds the creation date. Changes to either date editor or the quarter combo end in
 * ValidateMandatoryFields, which recolours the labels, and signature date changes are also copied
 * into every indication documentation held by the assigned Document. ValidateCreationDate and
 * ValidateSignatureDate return an empty string when valid and a message otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations {
    /// <summary>
    /// This UserControl contains header information of the DMP documentations for 
    /// an patient receiving services.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpHeaderControl : UserControl
    {
        /// <summary>
        /// Private member variables for header content
        /// </summary>
        private Hashtable _StatusInfoControls;
        /// <summary>
        /// Read by both date ValueChanged handlers to clear the error shown on the picker, so it
        /// must be assigned before a user edits a date or SignatureDate is set.
        /// </summary>
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool _Validator;
        /// <summary>
        /// Target of signature date changes; while it is null the signature handler only validates
        /// and updates nothing else.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// True only while the CreationDate setter writes the editor, so the creation handler can
        /// tell program writes from user edits.
        /// </summary>
        private bool _SetByPrg;

        /// <summary>
        /// Resolved from ServiceManager when the control is constructed, before the constructor
        /// body runs; used only to open the selected fill-in guide.
        /// </summary>
        IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        public DmpHeaderControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Passing null hides the designer's placeholder status control and empties the flow
            // panel, but leaves the status table null until InitHeaderControlForDocumentations is
            // called with a list.
            this.InitStatusInfoControls(null);
        }

        /// <summary>
        /// Write-only; the value is only read in _dtpSignatureDate_ValueChanged.
        /// </summary>
        public DmpDocumentationDocument Document
        {
            set
            {
                // No event or refresh runs here, so documentations already in the header get the
                // signature date only on its next change.
                _Document = value;
            }
        }

        public DateTime CreationDate
        {
            get
            {
                return _dtpCreationDate.DateTime;
            }
            set
            {
                // The flag makes _dtpCreationDate_ValueChanged skip its future-date dialog and
                // validation if the editor raises ValueChanged during this assignment; validation
                // is then run once below.
                _SetByPrg = true;
                _dtpCreationDate.DateTime = value;
                _SetByPrg = false;
                ValidateMandatoryFields();
            }
        }
        /// <summary>
        /// Erstelldatum (bei Nacherfassung manueller korrekter Wert 
        /// richtiges Erstellungsdatum des Dokumentes. Aenderungen muessen beim Speichern dieses DMP-Dokuments auch in der Datenbank gespeichert werden.
        /// (Typ: Datum/Uhrzeit)
        /// </summary>
        public UltraDateTimeEditor CreationDatePicker
        {
            get
            {
                return _dtpCreationDate;
            }
        }

        public Panel ErrorPanel
        {
            get
            {
                return _pnlErrorList;
            }
        }

        public DateTime? SignatureDate
        {
            get
            {
                // Yields null when the editor holds no value or a non-DateTime value.
                return _dtpSignatureDate.Value as DateTime?;
            }
            set
            {
                // A null value clears the editor and unlocks both the editor and the quarter combo
                // so the user can pick them.
                if (value.HasValue == false)
                {
                    _dtpSignatureDate.Value = null;
                    _dtpSignatureDate.Enabled = true;
                    this.cboQuarter.Enabled = true;
                }
                else
                {
                    // The editor is written before syncing because syncQuarterWithSignatureDate
                    // reads the date back from the editor; this write can also raise the editor's
                    // ValueChanged handler.
                    _dtpSignatureDate.Value = value.Value;
                    _dtpSignatureDate.Enabled = false;
                    this.syncQuarterWithSignatureDate();
                    // The combo is locked after syncing, so the quarter always follows a date set
                    // through this property.
                    this.cboQuarter.Enabled = false;
                }
                this.ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Sets the quarter combobox automatically to the corresponding quarter of the set signature date.
        /// The quarter combobox is not managing an own property anymore. 
        /// </summary>
        private void syncQuarterWithSignatureDate()
        {
            var signatureDate = this._dtpSignatureDate.Value as DateTime?;
            if (signatureDate.HasValue)
            {
                // Builds the quarter of the signature date and selects the equal item in
                // cboQuarter; if Items.IndexOf finds none it returns -1, which clears the
                // selection.
                var q = new Quarter(signatureDate.Value);
                var idx = this.cboQuarter.Items.IndexOf(q);
                // Changing the selection raises cboQuarter_SelectedIndexChanged, which revalidates
                // the labels.
                this.cboQuarter.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Erstelldatum (bei Nacherfassung manueller korrekter Wert 
        /// richtiges Erstellungsdatum des Dokumentes. Aenderungen muessen beim 
        /// Speichern dieses DMP-Dokuments auch in der Datenbank gespeichert werden.
        /// (Typ: Datum/Uhrzeit)
        /// </summary>
        public UltraDateTimeEditor SignatureDatePicker
        {
            get
            {
                return _dtpSignatureDate;
            }
        }

        public Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool Validator
        {
            get
            {
                return _Validator;
            }
            set
            {
                _Validator = value;
            }
        }

        /// <summary>
        /// This method sets the control in the correct state for a list of new dmp documents, which should be created..
        /// </summary>
        public void InitHeaderControlForDocumentations(IList dmpDocumentations)
        {
            // Replaces all status controls; call this before SetStatus, SetIndicationInfo or
            // RefreshStatusInfoControls, which depend on the table it builds.
            InitStatusInfoControls(dmpDocumentations);
        }

        /// <summary>
        /// This method refresh the informations of the indiaction status controls with the informations of the passed list.
        /// </summary>
        public void RefreshStatusInfoControls(IList dmpDocumentations)
        {
            foreach (DmpDocumentation dmpDocumentation in dmpDocumentations)
            {
                // Each documentation's IdentifyingName must have been registered by
                // InitHeaderControlForDocumentations; an unknown name gives a null lookup, and the
                // call on it throws.
                DmpIndicationStatusInfoControl statusControl = (DmpIndicationStatusInfoControl)_StatusInfoControls[dmpDocumentation.DmpPatientParticipation.IdentifyingName];
                statusControl.SetStatus(dmpDocumentation.Status);
            }
        }

        /// <summary>
        /// Same lookup rule as SetStatus: identifyingName must be a key created by
        /// InitStatusInfoControls.
        /// </summary>
        public void SetIndicationInfo(string identifyingName, string infoText)
        {
            ((DmpIndicationStatusInfoControl)_StatusInfoControls[identifyingName]).SetIndicationInfo(infoText);
        }

        /// <summary>
        /// Only disables the editor; the designer already starts it disabled and read-only.
        /// </summary>
        public void SetCreationDateReadOnly()
        {
            _dtpCreationDate.Enabled = false;
        }

        public void SetSignatureDateReadOnly()
        {
            _dtpSignatureDate.Enabled = false;
        }

        public void SetStatus(string identifyingName, DmpDocumentStatus? status)
        {
            DmpIndicationStatusInfoControl statusControl = (DmpIndicationStatusInfoControl)_StatusInfoControls[identifyingName];
            // Layout is suspended around the update so the status control lays itself out once
            // afterwards.
            statusControl.SuspendLayout();
            statusControl.SetStatus(status);
            statusControl.ResumeLayout();
        }


        /// <summary>
        /// Validate the creation date for correctness
        /// </summary>
        public string ValidateCreationDate()
        {
            // Null is checked first because the DateTime comparison below needs a set value.
            if (_dtpCreationDate.Value == null)
            {
                return SR.ValMsg_CreationDateNotValid;
            }
            if (_dtpCreationDate.DateTime > DateTime.Now)
            {
                return SR.ValMsg_CreationDateIsInFuture;
            }
            // Empty string means valid; a set creation date of today at any time before now
            // returns "" here.
            return "";
        }

        /// <summary>
        /// Validate the signature date for correctness
        /// </summary>
        public string ValidateSignatureDate()
        {
            // Checks run in order null, future, then a fixed lower bound, and the first failure's
            // message is returned.
            if (_dtpSignatureDate.Value == null)
            {
                return SR.ValMsg_SignatureDateNotValid;
            }
            // Value is unboxed through Nullable<DateTime>; null was already excluded above.
            if (((Nullable<DateTime>)_dtpSignatureDate.Value).Value > DateTime.Now)
            {
                return SR.ValMsg_SignatureDateLiesInFuture;
            }
            // Any date earlier than this fixed bound is rejected even if it is in the past.
            if (((Nullable<DateTime>)_dtpSignatureDate.Value).Value < new DateTime(2008, 7, 1))
            {
                return SR.ValMsg_SignatureDateBeforeJuly2008;
            }
            return "";
        }

        private void _btnFillInInstruction_Click(object sender, EventArgs e)
        {
            // The placeholder string at index 0 is not a FillInInstructionLink, so choosing it
            // opens nothing.
            if (_cboFillInInstruction.SelectedItem != null && _cboFillInInstruction.SelectedItem is FillInInstructionLink)
            {
                FillInInstructionLink fiInstrLink = (FillInInstructionLink)_cboFillInInstruction.SelectedItem;
                _PdfService.ShowPDFInAnyViewer(fiInstrLink.File, false);
            }
        }

        private void _cboFillInInstruction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder added in Load, so the button is enabled only for a real
            // guide entry, e.g. index 2.
            _btnFillInInstruction.Enabled = _cboFillInInstruction.SelectedIndex > 0;
        }

        private void _dtpSignatureDate_ValueChanged(object sender, EventArgs e)
        {
            // Pushes the picker's date into each indication documentation the document holds;
            // indications that are null are skipped.
            if (_Document != null)
            {
                if (_Document.DocumentationAsthma != null)
                {
                    _Document.DocumentationAsthma.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationBrk != null)
                {
                    _Document.DocumentationBrk.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationCopd != null)
                {
                    _Document.DocumentationCopd.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationDiabetes != null)
                {
                    _Document.DocumentationDiabetes.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationHksD != null)
                {
                    _Document.DocumentationHksD.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationHksND != null)
                {
                    _Document.DocumentationHksND.SignatureDate = _dtpSignatureDate.DateTime;
                }
                if (_Document.DocumentationKhk != null)
                {
                    _Document.DocumentationKhk.SignatureDate = _dtpSignatureDate.DateTime;
                    // For KHK the administrative data controls are also reinitialised, passing
                    // false, after the date is stored.
                    _Document.ParentControl.AdministrativeData.InitializeControls(false);
                }
                if (_Document.DocumentationOsteoporose != null)
                {
                    _Document.DocumentationOsteoporose.SignatureDate = _dtpSignatureDate.DateTime;
                }
            }
            // Relabels the mandatory fields and then clears any error the validator shows on this
            // picker.
            ValidateMandatoryFields();
            Validator.ValidationErrorProvider.SetError(_dtpSignatureDate, string.Empty);
        }

        private void _dtpCreationDate_ValueChanged(object sender, EventArgs e)
        {
            // Runs only on user edits; the CreationDate setter sets _SetByPrg to skip this block.
            if (!_SetByPrg)
            {
                if (_dtpCreationDate.DateTime > DateTime.Now)
                {
                    // A future date only shows an information dialog and is kept in the editor;
                    // ValidateCreationDate reports it as an error later.
                    MessageDialog.ShowInformation(Dorrezo.Evlerio.Module.Dmp.SR.ValMsg_CreationDateIsInFuture);
                }
                ValidateMandatoryFields();
                Validator.ValidationErrorProvider.SetError(_dtpCreationDate, string.Empty);
            }
        }
        private void DmpHeaderControl_Load(object sender, EventArgs e)
        {
            // The button stays disabled until a guide entry is picked, since the placeholder is
            // selected first.
            _btnFillInInstruction.Enabled = false;
            string notSetText = "<" + Dorrezo.Evlerio.Module.Dmp.SR.PleaseChoose + ">";
            _cboFillInInstruction.Items.Add(notSetText);
            _cboFillInInstruction.SelectedItem = notSetText;

            // Guide PDFs are looked up in a PDF folder under the application base directory.
            string pdfFolderPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "PDF");

            FileInfo pdffile = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_eDMP_General.pdf"));
            
            // The IsPreQ32015 check picks between the older and newer general guide file name.
            if(DmpUtilities.IsPreQ32015()){
                pdffile = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_eDMP_General.pdf")); 
            } else {
                pdffile = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_eDMP_General_2015.pdf")); 
            }
            
            // Each guide is added only if its file exists, so the list may hold just the
            // placeholder; entries keep the order general, DM1u2, KHK, OST, Asthma, COPD,
            // Brustkrebs.
            if (pdffile.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_eDMP_General,
                    pdffile.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }

            FileInfo dm1u2 = null;
            
            // The DM1u2 guide also switches on IsPreQ32015, between its old and current file.
            if(DmpUtilities.IsPreQ32015()){
                dm1u2 = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_DM1u2_old.pdf"));
            } else {
                dm1u2 = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_DM1u2.pdf"));
            }
            
            if (dm1u2.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_DM1u2,
                    dm1u2.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }
       
            FileInfo khk = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_KHK.pdf"));
            
            // KHK follows the same IsPreQ32015 switch.
            if(DmpUtilities.IsPreQ32015()){
                khk = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_KHK.pdf"));
            } else {
                khk = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_KHK_2015.pdf"));
            }
            
            if (khk.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_KHK,
                    khk.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }

            FileInfo ost = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_OST.pdf"));
            if (ost.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_OST,
                    ost.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }

            FileInfo asthma = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_Asthma.pdf"));
            if (asthma.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_Asthma,
                    asthma.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }

            FileInfo copd;
            DateTime cutoff = new DateTime(2024, 4, 1);
            DateTime now = DateTime.Today;

            // Unlike the others, the COPD guide is chosen by comparing today against a fixed
            // cutoff date.
            if (now.Date < cutoff.Date)
            {
                copd = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_COPD_old.pdf"));
            }
            else
            {
                copd = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_COPD.pdf"));
            }

            if (copd.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_COPD,
                    copd.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }
            FileInfo bk = new FileInfo(Path.Combine(pdfFolderPath, "FillInInstruction_Brustkrebs.pdf"));
            if (bk.Exists)
            {
                FillInInstructionLink fil = new FillInInstructionLink(SR.FillInInstruction_Brustkrebs,
                    bk.FullName);
                _cboFillInInstruction.Items.Add(fil);
            }

            // Fill in the quarterly drop down box
            var cur = new Quarter(DateTime.Today);

            for (var i = 0; i < 9; i++) // las 9 quartale werden angezeigt
            {
                // The entries are cur - 0 through cur - 8, so index 0 holds the quarter built from
                // today.
                var row = cur - i;
                this.cboQuarter.Items.Add(row);
            }

            // Selecting index 0 raises cboQuarter_SelectedIndexChanged, which runs
            // ValidateMandatoryFields.
            this.cboQuarter.SelectedIndex = 0;

            ((UltraDateTimeEditor)_dtpSignatureDate).Focus();
            // Goes through the setter, so _SetByPrg suppresses the future-date dialog and the
            // Validator use in the creation handler while seeding today's date.
            this.CreationDate = DateTime.Today;
        }

        private string GetDocumentationName(DmpDocumentation dmpDocumentation)
        {
            // Unknown identifying names keep this empty base, so only the first/follow-up suffix
            // can appear.
            string documentationName = String.Empty;
            switch (dmpDocumentation.DmpPatientParticipation.IdentifyingName)
            {
                case "DMP_KHK":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.DmpKHK;
                    break;
                case "DMP_OST":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.Dmp_IndicationNameOST;
                    break;

                case "DMP_DIA1":
                case "DMP_DIA2":
                    {
                        documentationName = Dorrezo.Evlerio.Module.Dmp.SR.DmpDiabetes;
                        // The type suffix is added only when the object is a
                        // DmpDocumentationDiabetes; otherwise the plain diabetes name is used.
                        if (dmpDocumentation is DmpDocumentationDiabetes)
                        {
                            DmpDocumentationDiabetes docDiabetes = (DmpDocumentationDiabetes)dmpDocumentation;
                            switch (docDiabetes.DiabetesType)
                            {
                                case DmpDiabetesType.Type1:
                                    documentationName += Dorrezo.Evlerio.Module.Dmp.SR.DmpType1;
                                    break;
                                case DmpDiabetesType.Type2:
                                    documentationName += Dorrezo.Evlerio.Module.Dmp.SR.DmpType2;
                                    break;
                            }
                        }
                        break;
                    }
                case "DMP_ASTHMA":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.DmpAsthma;
                    break;
                case "DMP_COPD":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.DmpCopd;
                    break;
                case "DMP_BRK":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.DmpBrustkrebs;
                    break;
                case "HKSD":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.HksDerma;
                    break;
                case "HKSND":
                    documentationName = Dorrezo.Evlerio.Module.Dmp.SR.HksNoDerma; 
                    break;
            }
            // Appends DmpFirst or DmpFollowDoc only when IsFirstDocumentation has a value; e.g.
            // DMP_DIA2, Type2, true gives DmpDiabetes + DmpType2 + DmpFirst.
            documentationName += dmpDocumentation.IsFirstDocumentation.HasValue ? (dmpDocumentation.IsFirstDocumentation.Value ? SR.DmpFirst : SR.DmpFollowDoc) : String.Empty;
            return documentationName;
        }

        /// <summary>
        /// Initializes the set of controls which inform about the indication status.
        /// If documentationType is null all the controls are removed.
        /// </summary>
        /// <param name="dmpDocumentations"> List of dmpDocumentations by which the tipToolInfo items of the indication controls should be set.</param>
        private void InitStatusInfoControls(IList dmpDocumentations)
        {
            // The designer's sample status control is hidden; Controls.Clear below also removes it
            // from the panel.
            dmpIndicationStatusInfoControl.Visible = false;

            if (_pnlIndicationStatusFlow.Controls.Count > 0)
            {
                _pnlIndicationStatusFlow.Controls.Clear();
            }

            // With null the table keeps whatever it held before, and the panel stays empty.
            if (dmpDocumentations != null)
            {
                _StatusInfoControls = new Hashtable();
                DmpIndicationStatusInfoControl statusInfoControl = null;
                foreach (DmpDocumentation dmpDocumentation in dmpDocumentations)
                {
                    statusInfoControl = new DmpIndicationStatusInfoControl();
                    statusInfoControl.SetIndicationInfo(GetDocumentationName(dmpDocumentation));
                    statusInfoControl.SetStatus(dmpDocumentation.Status);
                    // Hashtable.Add throws ArgumentException on a duplicate IdentifyingName,
                    // leaving the earlier controls already in the panel.
                    _StatusInfoControls.Add(dmpDocumentation.DmpPatientParticipation.IdentifyingName, statusInfoControl);
                    _pnlIndicationStatusFlow.Controls.Add(statusInfoControl);
                }
            }
        }


        /// <summary>
        /// Only recolours labels and reports nothing; MANDATORY_COLOR marks a field that needs
        /// attention.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Creation Date
            if (this._dtpCreationDate.Value != null)
            {
                // The header date label follows the creation date editor.
                this._lblHeaderDate.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                this._lblHeaderDate.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // SIgnature Date
            if (this._dtpSignatureDate.Value != null)
            {
                this._lblSignatureDate.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

                // Quarter
                if (this.cboQuarter.SelectedItem != null)
                {
                    // The selected quarter is compared with the quarter of the signature date;
                    // when they differ both labels get the mandatory colour.
                    var sel = (Quarter)this.cboQuarter.SelectedItem;
                    var eff = new Quarter(this._dtpSignatureDate.DateTime);

                    if (sel != eff)
                    {
                        this._lblSignatureDate.ForeColor = DmpUtilities.MANDATORY_COLOR;
                        this._lblQuarter.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblSignatureDate.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        this._lblQuarter.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    // When no quarter is selected, only the quarter label is reset, and the
                    // signature label keeps the colour set above.
                    this._lblQuarter.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                // With no signature date the quarter label is left as it was.
                this._lblSignatureDate.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        private void _btnShowHeaderDateMsg_Click(object sender, EventArgs e)
        {
            // Shows a fixed hint text about the header date.
            MessageBox.Show(Dorrezo.Evlerio.Module.Dmp.SR.HeaderDateMessage, "Hinweis", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private void _btnShowCreationDateMsg_Click_1(object sender, EventArgs e)
        {
            // Shows a fixed hint text about the creation date.
            MessageBox.Show(Dorrezo.Evlerio.Module.Dmp.SR.CreationDateMessage, "Hinweis", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        private void cboQuarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A quarter that differs from the signature date's quarter marks both labels here.
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Combo item for a guide PDF; ToString returns the display name so the ComboBox shows it,
        /// while File holds the full path passed to the PDF service.
        /// </summary>
        private class FillInInstructionLink
        {
            private string _DisplayName;
            private string _File;
            public FillInInstructionLink(string displayName, string file)
            {
                _DisplayName = displayName;
                _File = file;
            }

            public string DisplayName
            {
                get { return _DisplayName; }
                set { _DisplayName = value; }
            }

            public string File
            {
                get { return _File; }
                set { _File = value; }
            }

            public override string ToString()
            {
                return _DisplayName;
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
