/*
 * Lets the user pick a text template from a grid and, for bulk letters, turns it into one saved
 * and optionally printed patient writing for each patient. The constructor stores the region,
 * type, cost center and care provider. FillData then loads the matching TextData list into the
 * grid, and MyTextData fetches the active row's entry again with its content. On OK,
 * CreateBulkLetter merges the chosen header/footer template into that content through
 * MergeHeaderFooterWithText, fills the fields for each patient in the hidden text control
 * txHiddenControl2, and stores the result with a PDF. Services are resolved lazily from
 * ServiceManager and cached in fields.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TXTextControl;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Doppelklickdialog zur Auswahl von Userdata nach Region und letterdata.
    /// </summary>
    public class TextDataSelectDialog : DialogBase
    {
        /// <summary>
        /// Service handed in by the second constructor; MyTextData and FillData query templates
        /// through it, while saving goes through HaService instead. It stays null after the
        /// parameterless constructor alone.
        /// </summary>
        private Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService _Service;
        private IHausarztPlusService HaService
        {
            // Resolved on first access and cached. A missing service throws; in design mode
            // nothing is resolved and null is returned.
            get 
            {
                if (_HaService == null && !DesignMode)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null)
                    {
                        throw new Exception("hp service not found.");
                    }
                }
                return _HaService;
            }
        }
        private IHausarztPlusService _HaService;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            // Unlike the other service properties, this one has no design-mode guard, so a missing
            // PDF service throws even in the designer.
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
        private IPdfHandlingService _PdfService;
        /// <summary>
        /// Already resolved when the field is initialized; the getter below only resolves again if
        /// that lookup returned null.
        /// </summary>
        private IPatientManagementService _PmService = ServiceManager.GetService<IPatientManagementService>();
        private IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null & !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }
                return _PmService;
            }
        }
        private IScheinManagementService _SmService;
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null & !DesignMode)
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
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null & !DesignMode)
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
        /// <summary>
        /// Passed to the template service in every TextDataRequest, so list and detail queries use
        /// the same cost center.
        /// </summary>
        private long _CostCenterId;
        /// <summary>
        /// A value of 0 or less makes FillTemplateData skip the care provider lookup and pass an
        /// empty template file name.
        /// </summary>
        private long _CareProviderId;
        private TextRegion _TextRegion;
        private TextType _TextType;
        /// <summary>
        /// Only set for TextType.BulkLetter; CreateBulkLetter creates one writing for each id in
        /// this list.
        /// </summary>
        private List<long> _Patients;

        /// <summary>
        /// Ausgewählte Textvorlage inkl. Daten.
        /// </summary>
        public TextData MyTextData
        {
            // Works only on a band-0 active row. The grid copy comes from FillData's list request,
            // which does not set WithData. Here the same id is requested again with WithData =
            // true, and the first result replaces the grid copy. If that query returns nothing,
            // the grid copy is returned; with no active row the result is null.
            get
            {
                TextData td = null;

                if (ugData.ActiveRow != null)
                {
                    UltraGridRow ugr = ugData.ActiveRow;
                    if (ugr != null && ugr.Band.Index == 0)
                    {
                        td = ((TextData)ugr.Cells["container"].Value);

                        if (td != null)
                        {
                            TextDataRequest tdr = new TextDataRequest();
                            tdr.TextRegion = _TextRegion;
                            tdr.TextType = _TextType;
                            tdr.CostCenterId = _CostCenterId;
                            tdr.TextDataId = td.TextDataId;
                            tdr.WithData = true;
                            List<TextData> tds = new List<TextData>(_Service.GetTextDataList(tdr));
                            if (tds != null && tds.Count > 0)
                            {
                                td = tds[0];
                            }
                        }
                    }
                }

                return td;
            }
        }

        private System.ComponentModel.IContainer components;

        #region Konstruktoren

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public TextDataSelectDialog()
        {
            // Builds the controls and focuses the grid. The grid stays empty until a caller runs
            // FillData.
            InitializeComponent();
            InitControls();
            SetInitialFocus();
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public TextDataSelectDialog(Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service, string title, long costCenterId, long careProviderId, TextRegion tr, TextType tt, List<long> patients)
            : this()
        {
            _Service = service;
            this.Text = title;
            _CostCenterId = costCenterId;
            _CareProviderId = careProviderId;
            _TextRegion = tr;
            _TextType = tt;

            // Only bulk letters show the template panel (header/footer combo and print-direct
            // checkbox) and keep the patient list. For any other type _Patients stays null, so OK
            // closes the dialog without creating writings.
            if (tt == TextType.BulkLetter)
            {
                this.pnlTemplate.Visible = true;
                // Undocked so the visible template panel keeps its space beside the grid's group
                // box.
                this._gbDocData.Dock = DockStyle.None;

                this._Patients = patients;

                this.FillTemplateData(tt);
            }
            else
            {
                this.pnlTemplate.Visible = false;
                this._gbDocData.Dock = DockStyle.Fill;
            }
        }
        #endregion





        /// <summary>
        /// Runs on every OK, but returns without work unless the type is BulkLetter, patients are
        /// present and a template is selected. The wait cursor is reset on each exit path the
        /// method handles itself.
        /// </summary>
        private void CreateBulkLetter()
        {
            this.Cursor = Cursors.WaitCursor;
            if (_TextType == TextType.BulkLetter)
            {
                if (_Patients != null && _Patients.Count > 0)
                {
                    PatientWriting patientWriting = null;
                    TextData td = MyTextData;
                    if (td == null)
                    {
                        Cursor = Cursors.Default;
                        return;
                    }

                    FieldCollectionAttestation fcas = null;
                    CostCenterBase cc = this.UmService.GetSelectedCostCenter();
                    CareProvider cp = null;


                    // The editor wraps txHiddenControl2, the same control that
                    // MergeHeaderFooterWithText loads into. Each SetValues call below reloads it
                    // from the merged binary, so every patient starts from the same merged
                    // template.
                    TextEditor te = new TextEditor(this.txHiddenControl2, null, null, string.Empty, true);
                    try
                    {
                        // The header/footer merge runs once before the loop. On failure no writing
                        // is created for any patient, and the message is shown.
                        td.DataBin = this.MergeHeaderFooterWithText(td.Data, td.DataBin);
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        MessageDialog.ShowError(ex.Message);
                        return;
                    }

                    // Only the steps in the inner try are caught for each patient. In that case an
                    // error message names the patient and the loop moves on to the next id.
                    foreach (long patientId in _Patients)
                    {
                        Patient p = this.PmService.GetPatientByID(patientId, this);
                        // The care provider may be null. The writing then gets CareProviderId 0,
                        // and FieldCollectionAttestation receives null.
                        cp = this.UmService.GetCareProviderSelectionValue(p.PatientID);

                        fcas = new FieldCollectionAttestation(p, cp, cc);

                        te.SetValues(fcas, TextMode.Form, string.Empty, td.DataBin, false);

                        patientWriting = new PatientWriting();
                        // The template copy supplies the base values, such as text type; patient,
                        // care provider and description are set over it.
                        patientWriting = td.CopyToPatientWriting();
                        patientWriting.CareProviderId = cp != null ? cp.ID : 0;
                        patientWriting.PatientId = p.PatientID;
                        patientWriting.Description = td.Description;

                        try
                        {
                            patientWriting.Data = te.Text;
                            patientWriting.DataBin = te.TextInternal;

                            // Field descriptors are removed only after Text and TextInternal have
                            // been read, so the stored document keeps its fields and only the PDF
                            // lacks them.
                            te.RemoveFieldDescriptors();
                            PDFData pd = new PDFData
                            {
                                PDF = te.PDFA,
                                Name = patientWriting.TextTypeText + ".pdf"
                            };

                            patientWriting.PDFs.Add(pd);

                            // The returned object replaces the local one. A PatientWritingId other
                            // than 0 is taken as proof of a successful save and is required before
                            // printing.
                            patientWriting = this.HaService.PatientWritingToDB(patientWriting);

                            if (patientWriting.PatientWritingId != 0 && this.cbPrintDirect.Checked)
                            {
                                IPrintDocumentDescriptor document = CreateCentralPrintdocument();
                                // The file name carries the saved id, for example
                                // Serienbrief_42.pdf for id 42, so each patient's PDF gets its own
                                // temporary file.
                                string inputFile = Path.Combine(Path.GetTempPath(), "Serienbrief" + "_" + patientWriting.PatientWritingId.ToString() + ".pdf");
                                File.WriteAllBytes(inputFile, te.PDFA);
                                // A print service is requested and disposed separately for each
                                // patient. A missing service throws into the catch below and
                                // counts as that patient's error.
                                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                                {
                                    if (printService == null)
                                    {
                                        throw new Exception("print service not found.");
                                    }
                                    var printSettingsResult = printService.CreatePrintSettings(document);
                                    // When the central print settings forbid printing, the writing
                                    // remains saved and nothing is printed.
                                    if (printSettingsResult.IsPrintingAllowed)
                                    {
                                        PdfService.Print(inputFile, printSettingsResult.PrintingSettings.ProfilePrinterSettings, printSettingsResult.PrintingSettings.ProfilePageSettings);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string test = ex.Message;
                            MessageDialog.ShowError(string.Format(SR.BulkLetter_Error, p.ToString()));
                        }
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Describes the bulk print job for central printing. DocumentID and CostCenterID both take
        /// the currently selected cost center's ID.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            return new CentralPrintItem()
            {
                UserID = World.Instance.CurrentUser.ID,
                ServiceGUID = PdfService.ServiceID.ToString(),
                DocumentID = UmService.GetSelectedCostCenter().ID,
                DocumentName = "Serienbrief",
                DocumentType = "Serienbrief".ToString(),
                CostCenterID = UmService.GetSelectedCostCenter().ID,
                DocumentTypeCaption = "Serienbrief",
            };
        }

        /// <summary>
        /// Rebuilds the grid source on each call. The hidden "container" column keeps the TextData
        /// object so MyTextData can read its id back. The first row is then selected, made active
        /// and scrolled into view.
        /// </summary>
        public void FillData()
        {
            this.Cursor = Cursors.WaitCursor;



            DataSet ds = new DataSet("List");
            DataTable td = new DataTable("TextData");
            td.Columns.Add("container", typeof(TextData));
            td.Columns.Add("short", typeof(string));
            td.Columns.Add("description", typeof(string));



            TextDataRequest tdr = new TextDataRequest();
            tdr.TextRegion = _TextRegion;
            tdr.TextType = _TextType;
            tdr.CostCenterId = _CostCenterId;
            // This request leaves WithData unset, unlike the one in MyTextData.
            List<TextData> tds = new List<TextData>(_Service.GetTextDataList(tdr));
            if (tds != null)
            {
                for (int index = 0; index < tds.Count; index++)
                {
                    DataRow dr = td.NewRow();
                    dr["container"] = tds[index];
                    dr["short"] = tds[index].Short;
                    dr["description"] = tds[index].Description;
                    td.Rows.Add(dr);
                }
            }

            ds.Tables.Add(td);

            ugData.DataSource = ds;

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
                ugData.ActiveRowScrollRegion.FirstRow = ugData.ActiveRow;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lets the HausarztPlus service fill cmbTemplates with header/footer templates for the
        /// selected cost center and care provider. If either service is missing, the combo stays
        /// unfilled and no error is raised.
        /// </summary>
        private void FillTemplateData(TextType tt)
        {
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService haService = ServiceManager.GetService<IHausarztPlusService>();

            if (umService != null && haService != null)
            {
                string templateFile = string.Empty;

                // templateFile is filled from the care provider only for DoctorLetter and
                // Bescheinigung; every other type passes an empty string.
                if (_CareProviderId > 0)
                {
                    CareProvider cp = CareProvider.FindByID(_CareProviderId);

                    switch (tt)
                    {
                        case TextType.DoctorLetter:
                            templateFile = cp.PhysicianLetterTemplateFile;
                            break;
                        case TextType.Bescheinigung:
                            templateFile = cp.AttestationTemplateFile;
                            break;
                    }
                }

                haService.GetCareProviderHFTemplate(cmbTemplates, this._TextType, umService.GetSelectedCostCenter().ID, this._CareProviderId, templateFile);
            }
        }


        private void InitControls()
        {
        }

        /// <param name="data">Dokumentendaten im "Luki"-Format</param>
        /// <param name="dataBin">Dokumentendaten im "TXTextControl"-Format</param>
        internal byte[] MergeHeaderFooterWithText(string data, byte[] dataBin)
        {
            byte[] bin = null;
            HeaderFooterTemplate template = null;
            // Index 0 is treated as no template, so only later combo entries carry a
            // HeaderFooterTemplate in their Tag.
            if (cmbTemplates.SelectedIndex > 0)
            {
                template = (HeaderFooterTemplate)((ComboBoxItem)cmbTemplates.SelectedItem).Tag;
            }

            if (template != null && template.HeaderFooter != null)
            {
                // The template control is created explicitly before content is loaded into it.
                this.txHiddenControl1.CreateControl();
                // Every error inside this block is passed on to the caller.
                try
                {
                    this.txHiddenControl1.Load(template.HeaderFooter, BinaryStreamType.InternalUnicodeFormat);

                    // The binary form has priority. The HTML string is used only when dataBin is
                    // null or empty.
                    if (dataBin != null && dataBin.Length != 0)
                    {
                        this.txHiddenControl2.Load(dataBin, BinaryStreamType.InternalUnicodeFormat);
                    }
                    else
                    {
                        this.txHiddenControl2.Load(data, StringStreamType.HTMLFormat);
                    }

                    // die vorhandenen Kopf- und Fußzeilen aus dem Brief entfernen
                    this.txHiddenControl2.HeadersAndFooters.Remove(HeaderFooterType.All);

                    // nun die einzelnen Bereiche mit Eigenschaften, KF, FF
                    if (this.txHiddenControl1.Sections != null && this.txHiddenControl1.Sections.Count > 0)
                    {
                        // Sections are matched by Number. A template section with no matching
                        // letter section gets a new section added with the template's break kind,
                        // and the search is run again.
                        foreach (Section srcSection in this.txHiddenControl1.Sections)
                        {
                            Section destSection = null;

                            foreach (Section s in this.txHiddenControl2.Sections)
                            {
                                if (s.Number.Equals(srcSection.Number))
                                {
                                    destSection = s;
                                    break;
                                }
                            }

                            if (destSection == null)
                            {
                                this.txHiddenControl2.Sections.Add(srcSection.Format.BreakKind);

                                foreach (Section s in this.txHiddenControl2.Sections)
                                {
                                    if (s.Number.Equals(srcSection.Number))
                                    {
                                        destSection = s;
                                        break;
                                    }
                                }
                            }

                            if (destSection != null)
                            {
                                destSection.Format.BreakKind = srcSection.Format.BreakKind;
                                destSection.Format.Landscape = srcSection.Format.Landscape;
                                // The border and page size are built new from the source values,
                                // so the letter section takes the template's settings without
                                // sharing its objects.
                                destSection.Format.PageBorder = new PageBorder();
                                destSection.Format.PageBorder.BottomDistance = srcSection.Format.PageBorder.BottomDistance;
                                destSection.Format.PageBorder.BottomLineColor = srcSection.Format.PageBorder.BottomLineColor;
                                destSection.Format.PageBorder.BottomLineWidth = srcSection.Format.PageBorder.BottomLineWidth;
                                destSection.Format.PageBorder.FirstPageOnly = srcSection.Format.PageBorder.FirstPageOnly;
                                destSection.Format.PageBorder.LeftDistance = srcSection.Format.PageBorder.LeftDistance;
                                destSection.Format.PageBorder.LeftLineColor = srcSection.Format.PageBorder.LeftLineColor;
                                destSection.Format.PageBorder.LeftLineWidth = srcSection.Format.PageBorder.LeftLineWidth;
                                destSection.Format.PageBorder.MeasureFromText = srcSection.Format.PageBorder.MeasureFromText;
                                destSection.Format.PageBorder.OmitFirstPage = srcSection.Format.PageBorder.OmitFirstPage;
                                destSection.Format.PageBorder.RightDistance = srcSection.Format.PageBorder.RightDistance;
                                destSection.Format.PageBorder.RightLineColor = srcSection.Format.PageBorder.RightLineColor;
                                destSection.Format.PageBorder.RightLineWidth = srcSection.Format.PageBorder.RightLineWidth;
                                destSection.Format.PageBorder.SurroundFooter = srcSection.Format.PageBorder.SurroundFooter;
                                destSection.Format.PageBorder.SurroundHeader = srcSection.Format.PageBorder.SurroundHeader;
                                destSection.Format.PageBorder.TopDistance = srcSection.Format.PageBorder.TopDistance;
                                destSection.Format.PageBorder.TopLineColor = srcSection.Format.PageBorder.TopLineColor;
                                destSection.Format.PageBorder.TopLineWidth = srcSection.Format.PageBorder.TopLineWidth;
                                destSection.Format.PageMargins = new PageMargins(srcSection.Format.PageMargins.Left, srcSection.Format.PageMargins.Top, srcSection.Format.PageMargins.Right, srcSection.Format.PageMargins.Bottom);
                                destSection.Format.PageSize = new PageSize(srcSection.Format.PageSize.Width, srcSection.Format.PageSize.Height);
                                destSection.Format.RestartPageNumbering = srcSection.Format.RestartPageNumbering;

                                // Each template header/footer is saved to binary and loaded into a
                                // header/footer of the same type in the matching letter section. A
                                // header/footer whose Selection is null is still added, but it
                                // stays empty.
                                foreach (HeaderFooter hf in srcSection.HeadersAndFooters)
                                {
                                    byte[] binHF = null;
                                    if (hf.Selection != null)
                                    {
                                        hf.Selection.Save(out binHF, BinaryStreamType.InternalUnicodeFormat);
                                    }

                                    destSection.HeadersAndFooters.Add(hf.Type);

                                    if (binHF != null)
                                    {
                                        HeaderFooter destHF = destSection.HeadersAndFooters.GetItem(hf.Type);
                                        destHF.ConnectedToPrevious = hf.ConnectedToPrevious;
                                        destHF.Selection.Load(binHF, BinaryStreamType.InternalUnicodeFormat);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                // Without a template, the letter is loaded the same way as above, but its own
                // headers and footers are kept.
                if (dataBin != null && dataBin.Length != 0)
                {
                    this.txHiddenControl2.Load(dataBin, BinaryStreamType.InternalUnicodeFormat);
                }
                else
                {
                    this.txHiddenControl2.Load(data, StringStreamType.HTMLFormat);
                }
            }



            // The culture is set on a select-all, then the caret goes back to the start so the
            // saved document does not keep the selection.
            this.txHiddenControl2.SelectAll();
            if (this.txHiddenControl2.Selection != null)
            {
                this.txHiddenControl2.Selection.Culture = CultureInfo.CreateSpecificCulture("de-DE");
            }

            this.txHiddenControl2.Select(0, 0);

            // Brief mit Header/FooterTemplate einbetten in Binärform zurückgeben
            this.txHiddenControl2.Save(out bin, BinaryStreamType.InternalUnicodeFormat);

            return bin;
        }


        #region oberfläche

        /// <summary>
        /// Called from the constructor so keyboard input goes to the grid first.
        /// </summary>
        private void SetInitialFocus()
        {
            this.ugData.Focus();
        }

        #endregion

        #region grid

        /// <summary>
        /// The grid is used only for picking. The container column is hidden, cells are disabled,
        /// rows sort by the short name ascending, and any layout error is only traced.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                // set alternate row appearance
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["short"].Header.Caption = "Kürzel";
                e.Layout.Bands[0].Columns["description"].Header.Caption = "Beschreibung";

                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("short", false);

                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    c.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    c.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// A left double-click on a band-0 row behaves like OK: the bulk letter run happens first,
        /// and the dialog closes with OK only if the cancel flag is not set afterwards.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow ugr = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (ugr != null && ugr.Band.Index == 0)
                {
                    
                    CancelEventArgs ee = new CancelEventArgs();
                    OnOkButtonClick(ee);
                    if (!ee.Cancel)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// A right-click makes the row under the pointer active, so MyTextData reads the row that
        /// was clicked.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow ugr = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (ugr != null)
                {
                    ugr.Selected = true;
                    ugData.ActiveRow = ugr;
                }
            }
        }
        #endregion

        /// <summary>
        /// The bulk letters are created before the base OK handling. For non-bulk types
        /// CreateBulkLetter returns at once.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            this.CreateBulkLetter();
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private System.Windows.Forms.GroupBox _gbDocData;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.Panel pnlTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTemplates;
        /// <summary>
        /// Shared working document: it holds the merged letter and serves as the field-filling
        /// editor in CreateBulkLetter.
        /// </summary>
        private TextControl txHiddenControl2;
        /// <summary>
        /// Holds only the loaded header/footer template during a merge.
        /// </summary>
        private TextControl txHiddenControl1;
        /// <summary>
        /// Starts checked, so bulk letters are sent to printing unless the user unticks it.
        /// </summary>
        private CheckBox cbPrintDirect;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextDataSelectDialog));
            this._gbDocData = new System.Windows.Forms.GroupBox();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlTemplate = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.txHiddenControl1 = new TXTextControl.TextControl();
            this.txHiddenControl2 = new TXTextControl.TextControl();
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            this.cbPrintDirect = new System.Windows.Forms.CheckBox();


            this.ContentPanel.SuspendLayout();
            this._gbDocData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.pnlTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.pnlTemplate);
            this.ContentPanel.Controls.Add(this._gbDocData);
            this.ContentPanel.Controls.Add(this.txHiddenControl2);
            this.ContentPanel.Controls.Add(this.txHiddenControl1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _gbDocData
            // 
            resources.ApplyResources(this._gbDocData, "_gbDocData");
            this._gbDocData.Controls.Add(this.ugData);
            this._gbDocData.Name = "_gbDocData";
            this._gbDocData.TabStop = false;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            // 
            // pnlTemplate
            // 
            this.pnlTemplate.Controls.Add(this.cbPrintDirect);
            this.pnlTemplate.Controls.Add(this.label2);
            this.pnlTemplate.Controls.Add(this.cmbTemplates);
            resources.ApplyResources(this.pnlTemplate, "pnlTemplate");
            this.pnlTemplate.Name = "pnlTemplate";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbTemplates
            // 
            resources.ApplyResources(this.cmbTemplates, "cmbTemplates");
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.FormattingEnabled = true;
            this.cmbTemplates.Name = "cmbTemplates";
            // 
            // txHiddenControl1
            // 
            resources.ApplyResources(this.txHiddenControl1, "txHiddenControl1");
            this.txHiddenControl1.Name = "txHiddenControl1";
            // 
            // txHiddenControl2
            // 
            resources.ApplyResources(this.txHiddenControl2, "txHiddenControl2");
            this.txHiddenControl2.Name = "txHiddenControl2";
            // 
            // cbPrintDirect
            // 
            resources.ApplyResources(this.cbPrintDirect, "cbPrintDirect");
            this.cbPrintDirect.Checked = true;
            this.cbPrintDirect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrintDirect.Name = "cbPrintDirect";
            this.cbPrintDirect.UseVisualStyleBackColor = true;
            //
            // TextDataSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "TextDataSelectDialog";


            this.ContentPanel.ResumeLayout(false);
            this._gbDocData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.pnlTemplate.ResumeLayout(false);
            this.pnlTemplate.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
