/*
 * A document sub-view for one OBVINOR document owned by eABController. The constructor has the
 * controller load the document and then builds the view in one of two ways. For every data type
 * except ALL, it fills tlpData with one OBVINORSelectControl per allowed data type. For ALL, it
 * shows the stored PDF bytes in the image viewer. Edits flow back into Document.Data through
 * GetData, and save, send, preview and signature actions all call the controller after
 * CheckMandatoryFields. The Changed flag is the shared state: setting it enables or disables the
 * ribbon Save command, and OnClosing asks to save while it is set.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinTree;
using Vintasoft.Imaging.Utils;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Decoders;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR
{
    public partial class eABView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        /// <summary>
        /// Assigned once in the constructor after the null check. Every property and action reads
        /// the current document through it.
        /// </summary>
        private eABController _Controller;
        /// <summary>
        /// Initialised before the constructor body runs. It is used to look up the ribbon commands
        /// and to bind, show or hide them.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IHausarztPlusService _haService = ServiceManager.GetService<IHausarztPlusService>();
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        /// <summary>
        /// Looked up by InitUICommands. Their handlers are attached only when OnShowUI runs.
        /// </summary>
        private ApplicationCommand _CmdCancel;
        private ApplicationCommand _CmdSave;
        /// <summary>
        /// Backing field for Changed. Write through the property so the Save command follows the
        /// value.
        /// </summary>
        private bool _Changed;
        
        #region Public Properties
        /// <summary>
        /// InitializeComponent runs first so the designer controls exist before anything touches
        /// them. InitUICommands runs before FillGrid so that the Changed assignment inside FillGrid
        /// can set the Save command; EnableRibbonButtons skips that step while _CmdSave is still
        /// null.
        /// </summary>
        internal eABView(eABController controller)
        {
            InitializeComponent();

            if (controller == null)
                throw new ArgumentNullException("controller");

            _Controller = controller;

            InitUICommands();

            // Document must be populated before SetRecipientInfo and FillGrid read recipients,
            // data type and data.
            _Controller.LoadData();
            SetRecipientInfo();
            
            FillGrid();

            // This runs after FillGrid because it walks the OBVINORSelectControl rows that FillGrid
            // adds; before that, tlpData holds none.
            string strError = CheckAttachments();
            if (!string.IsNullOrEmpty(strError))
            {
                // Attachment problems are only reported here. The view still opens, and the same
                // check runs again before send.
                MessageDialog.ShowError(strError);
            }

            // The signature details tool is shown and enabled only for imported documents.
            // RefreshControlsAndLabels may then disable recipientmain again.
            ultraToolbarsManager1.Tools["preview"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["recipientmain"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["signaturedetails"].SharedProps.Visible = IsImported;
            ultraToolbarsManager1.Tools["signaturedetails"].SharedProps.Enabled = IsImported;
            RefreshControlsAndLabels();
        }

        /// <summary>
        /// Returns an empty string when there is nothing to report. Only the BeilagenAnhang rows
        /// are checked, and only for data types other than ALL and ZRAD. A non-empty path to a
        /// missing file adds the row's display text plus a message. Existing files add their size
        /// to a running total. With add true, each missing-file block is preceded by a "Weitere
        /// Probleme:" heading, because CheckMandatoryFields appends this text after its own list of
        /// fields.
        /// </summary>
        internal string CheckAttachments(bool add = false)
        {
            StringBuilder sbError = new StringBuilder();
            
            long lengthOfAttachments = 0;

            // For ALL or ZRAD no row is visited, so the total stays 0 and the method returns an
            // empty string.
            if (_Controller.Document.DataType != OBVINORDataType.ALL)
            {
                if (_Controller.Document.DataType != OBVINORDataType.ZRAD) 
                {
                    for (int i = 0; i < tlpData.RowCount; i++)
                    {
                        if (tlpData.Controls[i] is OBVINORSelectControl)
                        {
                            OBVINORSelectControl control = (OBVINORSelectControl)tlpData.Controls[i];
                            if (control != null)
                            {
                                if (control.DataType == ITVEeDataTypes.BeilagenAnhang)
                                {
                                    foreach (OBVINORDocumentData dataItem in control.Data)
                                    {
                                        if (!string.IsNullOrEmpty(dataItem.Text))
                                        {
                                            FileInfo fi = new FileInfo(dataItem.Text);
                                            // Missing files are reported but do not count toward
                                            // the size total.
                                            if (!fi.Exists)
                                            {
                                                if (add)
                                                {
                                                    sbError.AppendLine(Environment.NewLine);
                                                    sbError.AppendLine("Weitere Probleme:");
                                                }
                                                sbError.AppendLine(ContainerTools.GetDisplayText(control.DataType));
                                                sbError.AppendLine("Die Datei '" + dataItem.Text + "' konnte nicht gefunden werden. Bitte entfernen bzw. korrigieren Sie den entsprechenden Eintrag.");
                                            }
                                            else
                                            {
                                                lengthOfAttachments = lengthOfAttachments + fi.Length;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }

            // The limit is decimal: 10 * 1000 * 1000 = 10,000,000 bytes. Files of 6,000,000 and
            // 5,000,000 bytes give 11,000,000, which adds the message. A total of exactly
            // 10,000,000 passes because the test is strict.
            if (lengthOfAttachments > 10 * 1000 * 1000)
            {
                sbError.AppendLine();
                sbError.AppendLine("Die Größe der Beilagen/Anhänge übersteigt die zulässige Größe von 10 MB.");
                sbError.AppendLine("Bitte entfernen Sie einzelne Dateien, so dass die zulässige Größe von 10 MB nicht mehr überschritten wird.");
            }

            return sbError.ToString();
        }

        /// <summary>
        /// The setter calls EnableRibbonButtons on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; EnableRibbonButtons(); }
        }

        public OBVINORDataType DataType
        {
            get { return _Controller.Document.DataType; }
        }

        public OBVINORContext Context
        {
            get { return _Controller.Document.Context; }
        }

        public bool IsSigned
        {
            get { return _Controller.Document.State == OBVINORDocumentState.Signature; }
        }
        public bool IsSent
        {
            get { return _Controller.Document.State == OBVINORDocumentState.Sent; }
        }
        /// <summary>
        /// Any state other than Signature or Sent counts as editable. Both recipient search methods
        /// test this before opening the dialog.
        /// </summary>
        public bool IsEditable
        {
            get { return !IsSigned && !IsSent; }
        }

        /// <summary>
        /// Either of these two WELDELOR states marks the document as imported.
        /// </summary>
        public bool IsImported
        {
            get { return _Controller.Document.WELDELORState == OBVINORDocumentWELDELORState.IMPORT_PROCESSED || _Controller.Document.WELDELORState == OBVINORDocumentWELDELORState.RRN_OR_ARZT_IN_PRAXIS_PROZESSIERT; }
        }

        /// <summary>
        /// Builds one comma-separated line: main recipient, recipient doctor, recipient groups,
        /// then the second recipient. A separator is added only after existing text, e.g. "A (1), B
        /// (2)". The main recipient is shown as Description/BSNR for VALRODEX and as Name/IK for KVNO.
        /// In any other context the main recipient is omitted.
        /// </summary>
        public void SetRecipientInfo()
        {            
            string text = string.Empty;

            // Main Recipient
            if (_Controller.Document.Recipient != null)
            {
                switch (_Controller.Document.Context)
                {
                    case OBVINORContext.VALRODEX:
                        {
                            text = _Controller.Document.Recipient.Description + " (" + _Controller.Document.Recipient.BSNR + ")";
                            break;
                        }
                    case OBVINORContext.KVNO:
                        {
                            text = _Controller.Document.Recipient.Name + " (" + _Controller.Document.Recipient.IK + ")";
                            break;
                        }
                    default:
                        break;
                }
            }
            if (_Controller.Document.RecipientDoctor != null)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    text += ", ";
                }
                text += _Controller.Document.RecipientDoctor.Name + " (" + _Controller.Document.RecipientDoctor.LANR + ")";
            }
            // Each group adds "Description (RecipientGroupId)". An empty list adds nothing and no
            // separator.
            if (_Controller.Document.RecipientGroups != null)
            {
                foreach (OBVINORNetworkingSearchResult item in _Controller.Document.RecipientGroups)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        text += ", ";
                    }
                    text += item.Description + " (" + item.RecipientGroupId + ")";
                }
            }
            // 2nd Recipient
            if (_Controller.Document.SecRecipient != null)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    text += ", ";
                }
                switch (_Controller.Document.Context)
                {
                    case OBVINORContext.VALRODEX:
                        {                            
                            text = text + _Controller.Document.SecRecipient.Description + " (" + _Controller.Document.SecRecipient.BSNR + ")";
                            break;
                        }
                    case OBVINORContext.KVNO:
                        {
                            text += _Controller.Document.SecRecipient.Description + " (" + _Controller.Document.SecRecipient.BSNR + ")";
                            break;
                        }
                    default:
                        break;
                }
            }

            // The text can be empty when the document has no recipients. The hover handler copies
            // it into the tooltip.
            lblRecipient.Text = text;
        }
        #endregion

        /// <summary>
        /// This method only ever disables btOBVINORSend; it never re-enables it. The recipient tool
        /// locks once the document is sent, signed or imported.
        /// </summary>
        public void RefreshControlsAndLabels()
        {
            ultraToolbarsManager1.Tools["preview"].SharedProps.Enabled = true;
            if (IsSent || IsSigned || IsImported)
            {
                ultraToolbarsManager1.Tools["recipientmain"].SharedProps.Enabled = false;
            }
            else
            {
                ultraToolbarsManager1.Tools["recipientmain"].SharedProps.Enabled = true;
            }
            // A sent document keeps its button state if it is also imported. A ZRAD document
            // always has the button disabled.
            if (IsSent && !IsImported)
            {
                btOBVINORSend.Enabled = false;
            }
            else if (_Controller.Document.DataType == OBVINORDataType.ZRAD)
            {
                btOBVINORSend.Enabled = false;
            }

            // Cleared first so a document that is neither sent nor imported shows no state instead
            // of the designer text.
            lblWELDELORState.Text = string.Empty;
            if (IsSent || IsImported)
            {                
                lblWELDELORState.Text = ContainerTools.GetDisplayText(_Controller.Document.WELDELORState);
                // The copy state is appended only when it is not KEINE_KOPIE, giving "<state>,
                // Kopie: <copy state>".
                if (_Controller.Document.WELDELORState1 != OBVINORDocumentWELDELORState.KEINE_KOPIE)
                {
                    lblWELDELORState.Text += ", Kopie: " + ContainerTools.GetDisplayText(_Controller.Document.WELDELORState1);
                }
            }           
        }





        #region Events
        /// <summary>
        /// Rebuilds Document.Data from scratch from the select controls, in row order. Items not
        /// held by a control are not kept. CheckMandatoryFields calls this first so the controller
        /// works on the current edits.
        /// </summary>
        public void GetData()
        {
            _Controller.Document.Data.Clear();

            for (int i = 0; i < tlpData.RowCount; i++)
            {
                if (tlpData.Controls[i] is OBVINORSelectControl)
                {
                    OBVINORSelectControl control = (OBVINORSelectControl)tlpData.Controls[i];
                    if (control != null)
                    {
                        _Controller.Document.Data.AddRange(control.Data);
                    }
                }
            }
            
        }

        /// <summary>
        /// Non-ALL types get a data grid. ALL with PDF bytes gets the viewer and hides the send
        /// button. Either way Changed is recomputed at the end.
        /// </summary>
        public void FillGrid()
        {
            SetWaitCursor(true);

            if (!_Controller.Document.DataType.Equals(OBVINORDataType.ALL))
            {
                tlpData.Visible = true;
                _Viewer.Visible = false;

                btOBVINORSend.Visible = (_Controller.Document.DataType != OBVINORDataType.ZRAD);
                // One row per allowed type. Each control receives only the Document.Data items
                // whose DataType equals that type, so an item of a type that is not allowed gets
                // no control.
                tlpData.RowCount = _Controller.AllowedDataTypes.Count;
                foreach (ITVEeDataTypes dt in _Controller.AllowedDataTypes)
                {
                    tlpData.Controls.Add(new OBVINORSelectControl(this, _Controller.Patient, dt, _Controller.Document.Data.FindAll((OBVINORDocumentData p) => { return p.DataType.Equals(dt); })));
                }
            }
            else
            {
                if (_Controller.Document.DataPDF != null)
                {
                    tlpData.Visible = false;
                    _Viewer.Visible = true;
                    btOBVINORSend.Visible = false;

                    // The PDF pages are rendered at 300 by 300 dpi before the bytes are added to
                    // the viewer.
                    _Viewer.ImageRenderingSettings = new PdfRenderingSettings();
                    _Viewer.ImageRenderingSettings.Resolution = new Resolution(300, 300);

                    MemoryStream ms = new MemoryStream(_Controller.Document.DataPDF);

                    _Viewer.Images.Add(ms, true);

                    _Viewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.SelectionZoom;
                }
            }
                
            // True only for an unsaved document (ID 0) that already carries data. A prefilled new
            // document therefore enables Save and triggers the close prompt; a loaded one starts
            // unchanged.
            Changed = (_Controller.Document.ID == 0 && _Controller.Document.Data.Count > 0);

            SetWaitCursor(false);
        }

        /// <summary>
        /// Runs after sending. It pushes the controller's current Document.Data back into each
        /// control, filtered by that control's DataType. It then refreshes the state labels and
        /// tools and clears Changed.
        /// </summary>
        public void UpdateGrid()
        {
            SetWaitCursor(true);
            for (int i = 0; i < tlpData.RowCount; i++)
            {
                if (tlpData.Controls[i] is OBVINORSelectControl)
                {
                    OBVINORSelectControl control = (OBVINORSelectControl)tlpData.Controls[i];
                    control.Data = _Controller.Document.Data.FindAll(delegate(OBVINORDocumentData p) { return p.DataType.Equals(control.DataType); });
                }
            }

            RefreshControlsAndLabels();
            Changed = false;

            SetWaitCursor(false);
        }

        /// <summary>
        /// Asks only while Changed is set. Cancel keeps the view open. No drops the edits and
        /// disposes the controller. Yes disposes the controller only if SaveData succeeds, and
        /// otherwise keeps the view open. An unchanged view closes without a prompt and without
        /// disposing the controller here. base.OnClosing runs in every case.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (Changed)
            {
                DialogResult result = MessageDialog.YesNoCancel(this, "Wollen Sie Ihre Änderungen speichern");
                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.No:
                        Changed = false;
                        _Controller.Dispose();
                        break;
                    case DialogResult.Yes:
                        if (SaveData())
                        {
                            _Controller.Dispose();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Rebinds cancel and save on every show. The print, preview, settings and central print
        /// commands are bound to controller handlers but start disabled, and the CPV preview and
        /// settings entries are hidden.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            _CmdCancel.CommandHandler = new CommandEventHandler(this.CloseView);
            _UIService.BindCommand("ribbon.cancel", _CmdCancel.Name);
            _CmdCancel.Enabled = true;

            _CmdSave.CommandHandler = new CommandEventHandler(this.SaveDataHandler);
            _UIService.BindCommand("ribbon.save", _CmdSave.Name);

            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;
            _UIService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(_Controller.PrinteAB)).Enabled = false;
            _UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(_Controller.PrintPrevieweAB)).Enabled = false;
            _UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(_Controller.PrintSettingseAB)).Enabled = false;
            _UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(_Controller.PrinteAB2CentralPrint)).Enabled = false;
        }

        /// <summary>
        /// Disables the print commands and hides the CPV entries again before the base hide. Cancel
        /// and save are not unbound here.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            _UIService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// A mandatory row passes when at least one of its items is not Deleted and has non-empty
        /// GetText; a row whose only item is deleted fails. Failing rows are listed by display text
        /// and colored. Attachment errors are appended, and any message shows one error dialog and
        /// returns false.
        /// </summary>
        private bool CheckMandatoryFields()
        {
            bool result = true;
            SetWaitCursor(true);
            GetData();
            SetWaitCursor(false);

            StringBuilder sbMandatoryErrorMessage = new StringBuilder();
            for (int i = 0; i < tlpData.RowCount; i++)
            {
                if (tlpData.Controls[i] is OBVINORSelectControl)
                {
                    OBVINORSelectControl control = (OBVINORSelectControl)tlpData.Controls[i];
                    if (control != null)
                    {
                        if (control.IsMandatory)
                        {
                            List<OBVINORDocumentData> lstDataTmp = control.Data;
                            bool dataError = true;
                            if (lstDataTmp != null)
                            {
                                if (lstDataTmp.Count > 0 && lstDataTmp.Exists(p => !p.Deleted && !string.IsNullOrEmpty(p.GetText)))
                                {
                                    dataError = false;
                                }
                            }

                            if (dataError)
                            {
                                sbMandatoryErrorMessage.AppendLine(ContainerTools.GetDisplayText(control.DataType));
                                control.ColorAsMandatory();
                            }
                        }
                    }
                }
            }

            string strError = CheckAttachments(true);
            if (!string.IsNullOrEmpty(strError))
            {
                sbMandatoryErrorMessage.AppendLine(strError);
            }

            if (!string.IsNullOrEmpty(sbMandatoryErrorMessage.ToString()))
            {
                MessageDialog.ShowError(string.Format(SR.OBVINOR1607_MandatoryFields.ToString(), sbMandatoryErrorMessage.ToString()));
                result = false;
            }            

            return result;
        }

        /// <summary>
        /// Shows the mandatory-field dialog if anything is missing. The return value is the
        /// controller's SaveDocument(false, false) result.
        /// </summary>
        internal bool SaveData()
        {
            CheckMandatoryFields();
            return _Controller.SaveDocument(false, false);
        }

        internal void SetFocusToGrid()
        {
        }

        /// <summary>
        /// Also assigned as the Save command handler in OnShowUI. If the save fails, e.Handled
        /// stays false and Changed stays true, so the close prompt still fires.
        /// </summary>
        [ExecuteHandler("Patient.RootData.Save")]
        private void SaveDataHandler(object sender, CommandEventArgs e)
        {
            if (SaveData())
            {
                e.Handled = true;
                Changed = false;
            }            
        }

        /// <summary>
        /// The Save command is enabled exactly when Changed is set. It does nothing before
        /// InitUICommands has run.
        /// </summary>
        internal void EnableRibbonButtons()
        {
            if (_CmdSave != null)
            {
                _CmdSave.Enabled = Changed;
            }
        }

        /// <summary>
        /// Commands are looked up by name. This must run before OnShowUI attaches their handlers.
        /// </summary>
        private void InitUICommands()
        {
            _CmdCancel = _UIService["Patient.RootData.Cancel"];
            _CmdSave = _UIService["Patient.RootData.Save"];
        }

        /// <summary>
        /// Callers pair true and false around longer work. Both the cursor and UseWaitCursor are
        /// switched, so child controls show the wait cursor too.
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

        /// <summary>
        /// Closing is left to the controller. The unsaved-changes prompt is in OnClosing.
        /// </summary>
        internal void CloseView(object sender, CommandEventArgs e)
        {
            this._Controller.CloseeABView();
        }

        /// <summary>
        /// Runs only for documents that are not yet sent. A changed document is saved first; if
        /// that save fails, checkSuccess stays false and the stop message is shown. After a
        /// successful send, UpdateGrid reloads the data and RefreshControlsAndLabels locks the send
        /// button.
        /// </summary>
        private void btOBVINORSend_Click(object sender, EventArgs e)
        {
            if (!IsSent) 
            {
                bool checkSuccess = false;

                // Den relevanten State herausfinden:
                if (Changed)
                {
                    if (SaveData())
                    {
                        checkSuccess = CheckMandatoryFields();
                    }
                }
                else
                {
                    checkSuccess = CheckMandatoryFields();
                }

                if (checkSuccess)
                {
                    _Controller.SendDocument();
                    UpdateGrid();
                }
                else
                {
                    MessageDialog.ShowStop("Vor dem Senden müssen die rot markierten Pflichtfelder ausgefüllt werden.");
                }
            }
            else
            {
                MessageDialog.ShowStop("Der " + _Controller.Document.DataTypeText + " wurde bereits gesendet. Ein erneutes Senden ist nicht möglich");
            }
        }

        /// <summary>
        /// Saves first only when Changed is set. An unchanged document previews without the
        /// mandatory check. The red-field message is shown when the save fails, and a separate
        /// message when ShowPdf(false) returns false.
        /// </summary>
        private void ShowPreview()
        {
            bool checkSuccess = false;

            // Den relevanten State herausfinden:
            if (Changed)
            {
                if (SaveData())
                {
                    checkSuccess = true;
                }
            }
            else
            {
                checkSuccess = true;
            }

            if (checkSuccess)
            {
                bool ok = _Controller.ShowPdf(false);
                if (!ok)
                {
                    MessageDialog.ShowStop("Beim Anzeigen des " + _Controller.Document.DataTypeText + "es ist ein Fehler aufgetreten.");
                }
            }
            else
            {
                MessageDialog.ShowStop("Vor der Anzeige des PDFs müssen die rot markierten Pflichtfelder ausgefüllt werden.");
            }
        }

        /// <summary>
        /// Same save-before-action rule as ShowPreview. The details come from the controller, and
        /// this method reports no controller result.
        /// </summary>
        private void ShowSignatureDetails()
        {
            bool checkSuccess = false;

            // Den relevanten State herausfinden:
            if (Changed)
            {
                if (SaveData())
                {
                    checkSuccess = true;
                }
            }
            else
            {
                checkSuccess = true;
            }

            if (checkSuccess)
            {
                _Controller.GetDocumentSignatureDetails();
            }
            else
            {
                MessageDialog.ShowStop("Vor der Anzeige des PDFs müssen die rot markierten Pflichtfelder ausgefüllt werden.");
            }
        }

        /// <summary>
        /// Passes false to the recipient dialog. A confirmed dialog marks the view changed and
        /// rebuilds the recipient label.
        /// </summary>
        private void SearchRecepientMain()
        {
            if (IsEditable)
            {
                if (_Controller.ShowNetworkRecipientDialog(false))
                {
                    Changed = true;
                    SetRecipientInfo();
                }
            }
            else
            {
                MessageDialog.ShowStop("Der " + _Controller.Document.DataTypeText + " wurde bereits gesendet. Ein Ändern der Empfänger ist nicht möglich");
            }
        }

        /// <summary>
        /// Same as SearchRecepientMain, but passes true to the recipient dialog.
        /// </summary>
        private void SearchRecepient2nd()
        {
            if (IsEditable)
            {
                if (_Controller.ShowNetworkRecipientDialog(true))
                {
                    Changed = true;
                    SetRecipientInfo();
                }
            }
            else
            {
                MessageDialog.ShowStop("Der " + _Controller.Document.DataTypeText + " wurde bereits gesendet. Ein Ändern der Empfänger ist nicht möglich");
            }
        }

        /// <summary>
        /// The label has a fixed width. The tooltip lets a long recipient list be read in full.
        /// </summary>
        private void lblRecipient_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblRecipient, lblRecipient.Text);
        }

        private void lblWELDELORState_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblWELDELORState, lblWELDELORState.Text);
        }

        /// <summary>
        /// The button's own click goes straight to preview. Its drop-down part opens the "Options"
        /// popup from ultraToolbarsManager1, whose tools end in the ToolClick handler below.
        /// </summary>
        private void ultraDropDownButton1_Click(object sender, EventArgs e)
        {
            ShowPreview();
        }

        /// <summary>
        /// The keys are the tool keys created in InitializeComponent. The tools in the Options
        /// popup share keys with the root tools, so both routes arrive at the same case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "preview":
                    ShowPreview();
                    break;
                case "recipientmain":
                    SearchRecepientMain();
                    break;
                case "signaturedetails":
                    ShowSignatureDetails();
                    break;
                default:
                    break;
            }            
        }
        #endregion


    }
}
