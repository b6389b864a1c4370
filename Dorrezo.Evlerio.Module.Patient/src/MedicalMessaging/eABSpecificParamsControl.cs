/*
 * Shows the selected patient and doctor's-letter entry, and builds the
 * eArztbriefSpecificRequestParameters that a sender reads through eABSpecificParams. The PDF comes
 * from the entry's form-print files. An external signing program can be run on each PDF through an
 * exchange folder. Its output is checked with SignatureUtilities.IsPDFASigned and kept in
 * signedPdfAttachments. When the parameters are read, the first signed PDF is preferred, otherwise
 * the first unsigned one is used. The signing program's path, folder and arguments are read per
 * workstation from the property service each time the button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Cryptography;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient.MedicalMessaging
{
    public class eABSpecificParamsControl : UserControl
    {
        #region fields
        private Label lblABPDFA;
        private Label lblPatient;
        private CheckBox cbSignPDFA;
        private Label label1;
        private CheckBox cbRequestMDN;
        private Button btnCallSigningApp;

        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _eABPatient = null;
        private PatientRecordEntry _pre = null;

        /// <summary>
        /// Filled only by signing continuations on the UI thread, in the order the signers finish,
        /// and only with PDFs that pass IsPDFASigned. It is cleared whenever SelectedABPre is
        /// assigned.
        /// </summary>
        private List<byte[]> signedPdfAttachments = new List<byte[]>();

        private IContainer components = null;
		#endregion

		#region constructor
		public eABSpecificParamsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() creates the designer controls first; the labels pick up these values
        /// later in the Load handler.
        /// </summary>
        public eABSpecificParamsControl(Dorrezo.Evlerio.Beo.PatientManagement.Patient patientToUse, PatientRecordEntry ABPre)
            : this()
        {
            _eABPatient = patientToUse;
            _pre = ABPre;
        }
        #endregion

        #region public properties
        public PatientRecordEntry SelectedABPre
        {
            get { return this._pre; }
            // Clearing stops PDFs signed for a previously selected letter from being sent with the
            // new one.
            set { this._pre = value; this.signedPdfAttachments.Clear(); this.RefreshDependentControls(); }
        }
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient
        {
            get { return this._eABPatient; }
            set { this._eABPatient = value; this.RefreshDependentControls(); }
        }

        /// <summary>
        /// Only reflects the checkbox, which starts checked; nothing in this control reads it.
        /// </summary>
        internal bool ArztbriefShallBeSigned
        {
            get { return this.cbSignPDFA.Checked; }
        }

        /// <summary>
        /// Builds a new parameter object on every read, so the result reflects the current
        /// selections, checkbox states and signed list at that moment.
        /// </summary>
        public SOLVORO.Evlerio.Services.Communication.Contract.eArztbriefSpecificRequestParameters eABSpecificParams
        {
            get
            {
                eArztbriefSpecificRequestParameters returnValue = new eArztbriefSpecificRequestParameters();

                // The signature of the preferred signed PDF is checked again here, so PDFAIsSigned
                // is true only if IsPDFASigned returns true rather than false or null.
                if (!this.signedPdfAttachments.IsNullOrEmpty())
                {
                    returnValue.ArztbriefPDFA = this.signedPdfAttachments[0];
                    bool? isSigned = SignatureUtilities.IsPDFASigned(this.signedPdfAttachments[0]);
                    returnValue.PDFAIsSigned = isSigned.HasValue && isSigned.Value;
                }
                else
                {
                    // Requires the current entry to be an eArztbrief with at least one PDF form
                    // print, since element 0 is taken without a count check.
                    List<byte[]> pdfAttachmentsForArztbrief = getPdfAttachmentsForCurrentArztbrief();

                    returnValue.ArztbriefPDFA = pdfAttachmentsForArztbrief[0];
                    returnValue.PDFAIsSigned = false;
                }

                if (this._eABPatient != null)
                {
                    returnValue.PatientId = this._eABPatient != null ? this._eABPatient.PatientID : -1;
                    returnValue.CostCenterId = this._eABPatient != null ? this._eABPatient.CostCenterId : -1;
                    // BSNR is only looked up for positive ids; for a CostCenterId of 0 or -1 it
                    // stays unset.
                    if (returnValue.CostCenterId > 0)
                    {
                        CostCenterBase ccb = CostCenterBase.FindCCBaseById(returnValue.CostCenterId);
                        returnValue.BSNR = ccb.BSNR;
                    }
                }
                else
                {
                    returnValue.PatientId = -1;
                    returnValue.CostCenterId = -1;
                }

                returnValue.RequestMDN = cbRequestMDN.Checked;

                return returnValue;
            }
        }
        #endregion

        #region private methods (eArztbrief Signing)
        /// <summary>
        /// Settings are re-read and validated on every click, so changed options take effect
        /// without reopening the control.
        /// </summary>
        private void btnCallSigningApp_Click(object sender, EventArgs e)
        {
            eABSignatureAppConfiguration sigAppSettings = GetSignatureAppSettings();

            if (sigAppSettings.DataIsValid)
            {
                Prepare_eAB_PDFAndCallSigApp(sigAppSettings);
            }
            else
            {
                MessageBox.Show("Die Einstellungen für die Signaturanwendung sind ungültig oder unvollständig. " +
                        "Bitte korrigieren Sie die Einstellungen unter Einstellungen => Optionen => Externe Programme " +
                        "=> eArztbrief-Signaturmodul", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each PDF gets its own background signer run, so several runs can be in flight at once
        /// and their results land in signedPdfAttachments in completion order.
        /// </summary>
        private void Prepare_eAB_PDFAndCallSigApp(eABSignatureAppConfiguration sigAppConfig)
        {
            List<byte[]> pdfAttachmentsForArztbrief = getPdfAttachmentsForCurrentArztbrief();

            foreach (byte[] attachmentPdf in pdfAttachmentsForArztbrief)
            {
                CallSignerApplicationInBackGround(sigAppConfig, attachmentPdf);
            }
        }

        /// <summary>
        /// Returns an empty list when no entry is selected, when its detail is not a
        /// PatientWriting, or when it is not an eArztbrief. Names are lower-cased before the
        /// extension test, so "Brief.PDF" matches.
        /// </summary>
        private List<byte[]> getPdfAttachmentsForCurrentArztbrief()
        {
            List<byte[]> attachmentsForArztbrief = new List<byte[]>();

            if (this._pre != null && this._pre.EntryDetail is PatientWriting
                && this._pre.EntryType.SystemEntryType == SystemEntryType.eArztbrief)
            {
                using (var FileService = ServiceManager.GetService<IPhrService>())
                {
                    var files = FileService.GetEntryFilesByEntryID(this._pre.IdEntry, false, true);

                    foreach (var file in files.DictionaryList)
                    {
                        if (file.Value.MetaData.FileType == EntryFileType.FormPrint
                            && file.Value.FileName.ToLower().EndsWith(".pdf", StringComparison.InvariantCulture))
                        {
                            attachmentsForArztbrief.Add(file.Value.File);
                        }
                    }
                }
            }

            return attachmentsForArztbrief;
        }

        /// <summary>
        /// Writes the PDF to the exchange folder and starts the signer on a worker task, then
        /// returns at once. A UI-thread continuation picks up the signed file and stores it in
        /// signedPdfAttachments.
        /// </summary>
        private byte[] CallSignerApplicationInBackGround(eABSignatureAppConfiguration sigAppConfig, byte[] fileBytes)
        {
            // Stays disabled until the continuation runs, or until the catch branch re-enables it.
            btnCallSigningApp.Enabled = false;

            CancellationTokenSource ctSource = new CancellationTokenSource();
            CancellationToken ct = ctSource.Token;

            string filePathWithoutExtension = null;

            Task<bool> SigApp_Task = null;

            try
            {
                // LongRunning because WaitForExit blocks until the external program exits, which
                // can take as long as the user needs to sign.
                SigApp_Task = Task.Factory.StartNew(func =>
                {
                    if (sigAppConfig.DataIsValid)
                    {
                        // A timestamp plus a GUID keeps concurrent runs from colliding. The
                        // captured variable is read by the continuation, which only runs after
                        // this task has set it.
                        filePathWithoutExtension = Path.Combine(sigAppConfig.ExchangePath.FullName, DateTime.Now.ToString("eAByyyyMMddHHmmssffff") + "_" + Guid.NewGuid().ToString("N"));

                        string newFilePath = filePathWithoutExtension + ".pdf";

                        FileStream fs = new FileStream(newFilePath, FileMode.Create);
                        fs.Write(fileBytes, 0, fileBytes.Length);
                        fs.Flush();
                        fs.Close();

                        string startupParmsToUse = sigAppConfig.StartupParametersSignature;

                        // The placeholder is replaced by the full PDF path; without it the
                        // arguments are passed unchanged and carry no file path.
                        if (!String.IsNullOrWhiteSpace(startupParmsToUse) && startupParmsToUse.Contains("%PDFFileName%"))
                        {
                            startupParmsToUse = sigAppConfig.StartupParametersSignature.Replace("%PDFFileName%", newFilePath);
                        }

                        ProcessStartInfo procStartInfo =
                            new ProcessStartInfo(sigAppConfig.StartupPath.FullName, startupParmsToUse);

                        using (Process proc = new Process())
                        {
                            proc.StartInfo = procStartInfo;

                            // Start's result, not the program's exit code, decides success, so a
                            // signer that exits with an error still counts as true.
                            bool returnValue = proc.Start();
                            proc.WaitForExit();

                            return returnValue;
                        }
                    }
                    else
                    {
                        return false;
                    }
                },
                ct, TaskCreationOptions.LongRunning);
            }
            catch (AggregateException ex)
            {
                MessageBox.Show("Fehler beim Signieren der Arztbriefdatei:\n" + ex.Message + "\nBitte passen Sie ggf. die Einstellungen an!",
                    "Fehler beim Signieren", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                btnCallSigningApp.Enabled = true;

                return new byte[0];
            }

            // Runs on the caller's synchronization context so the button and MessageBox are
            // touched on the UI thread. This requires the method to be called from the UI thread,
            // as it is from the click handler.
            SigApp_Task.ContinueWith(antecedent =>
            {
                btnCallSigningApp.Enabled = true;

                // Faults come from the worker, for example a failing file write or process start;
                // the error dialog shows the innermost exception's message.
                if (antecedent.IsFaulted)
                {
                    MessageBox.Show("Fehler beim Signieren der Arztbriefdatei:\n" + antecedent.Exception.GetBaseException().Message + "\nBitte passen Sie ggf. die Einstellungen an!",
                        "Fehler beim Signieren", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return new byte[0];
                }

                bool noErrorsExpected = antecedent.Result;

                if (!noErrorsExpected)
                    return new byte[0];

                // The signer is expected to write its output beside the input with a "-signed"
                // suffix, e.g. X.pdf becomes X-signed.pdf.
                string originalFilePath = filePathWithoutExtension + "-signed.pdf";

                if (File.Exists(originalFilePath))
                {
                    //Jetzt die originale Datei durch die neue signierte Datei ersetzen

                    if (File.Exists(filePathWithoutExtension + ".pdf"))
                    {
                        //Ziel-Datei löschen, da die Datei bereits mit dem ursprünglichen
                        //Dateinamen existiert
                        File.Delete(filePathWithoutExtension + ".pdf");
                    }

                    // The bytes are read before the signed file is deleted, so no temporary file
                    // stays in the exchange folder.
                    byte[] fileBytesSigned = File.ReadAllBytes(originalFilePath);

                    File.Delete(originalFilePath);

                    //PDF/A testen:
                    bool? isPDFASigned = SignatureUtilities.IsPDFASigned(fileBytesSigned);

                    // Output that does not verify as signed is returned but not kept, so
                    // eABSpecificParams falls back to the unsigned PDF.
                    if (isPDFASigned.HasValue && isPDFASigned.Value)
                    {
                        this.signedPdfAttachments.Add(fileBytesSigned);
                    }

                    return fileBytesSigned;
                }
                else
                {
                    // When no signed file appears, only the input copy is removed and nothing is
                    // added.
                    if (File.Exists(filePathWithoutExtension + ".pdf"))
                    {
                        File.Delete(filePathWithoutExtension + ".pdf");
                    }

                    return new byte[0];
                }
            },
            ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

            // The continuation's result is not awaited; callers see signed bytes only through
            // signedPdfAttachments.
            return new byte[0];
        }
        #endregion

        #region private methods (Signaturprogramm konfigurieren)
        /// <summary>
        /// Values come from a per-workstation path under /KVConnect/eAB. The program path and
        /// folder are kept only if they exist on disk, and blank values are skipped. DataIsValid
        /// then judges whatever was filled.
        /// </summary>
        private eABSignatureAppConfiguration GetSignatureAppSettings()
        {
            eABSignatureAppConfiguration returnValue = new eABSignatureAppConfiguration();

            IPropertyContainer propContainer =
                AppRuntime.PropertyService.GetPropertyContainer(0,
                    UncPathHelper.BuildDbsUncPath("/KVConnect/eAB/ComputerName/" + AppRuntime.GetWorkStationName() + "/"),
                    false);

            string starterPath = propContainer.GetString("SignatureAppStartUpPath", String.Empty);

            if (!String.IsNullOrWhiteSpace(starterPath))
            {
                if (File.Exists(starterPath))
                {
                    returnValue.StartupPath = new FileInfo(starterPath);
                }
            }

            string expPath = propContainer.GetString("SignatureAppExchangePath", String.Empty);

            if (!String.IsNullOrWhiteSpace(expPath))
            {
                if (Directory.Exists(expPath))
                {
                    returnValue.ExchangePath = new DirectoryInfo(expPath);
                }
            }

            string startupParmsSig = propContainer.GetString("SignatureAppParameters", String.Empty);

            if (!String.IsNullOrWhiteSpace(startupParmsSig))
            {
                returnValue.StartupParametersSignature = startupParmsSig;
            }

            return returnValue;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Labels are refreshed on Load because the constructor assigns the fields directly,
        /// bypassing the property setters.
        /// </summary>
        private void eABSpecificParamsControl_Load(object sender, EventArgs e)
        {
            this.RefreshDependentControls();            
        }

        /// <summary>
        /// Also called from both property setters, so the labels follow later selection changes.
        /// </summary>
        private void RefreshDependentControls()
        {
            this.lblABPDFA.Text = "Arztbrief: " + (this._pre != null ? this._pre.DetailTextShort : "(kein Arztbrief ausgewählt)");
            this.lblPatient.Text = "Patient: " + (this._eABPatient != null ? this._eABPatient.NameFirstnameBirthDate : "(kein Patient ausgewählt)");
        }
        #endregion

        #region designer
        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both checkboxes start checked and the signing button starts hidden; label1's text comes
        /// from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(eABSpecificParamsControl));
            this.lblABPDFA = new Label();
            this.lblPatient = new Label();
            this.cbSignPDFA = new CheckBox();
            this.label1 = new Label();
            this.cbRequestMDN = new CheckBox();
            this.btnCallSigningApp = new Button();
            this.SuspendLayout();
            // 
            // lblABPDFA
            // 
            this.lblABPDFA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblABPDFA.AutoEllipsis = true;
            this.lblABPDFA.Location = new Point(3, 30);
            this.lblABPDFA.Name = "lblABPDFA";
            this.lblABPDFA.Size = new Size(721, 15);
            this.lblABPDFA.TabIndex = 0;
            this.lblABPDFA.Text = "Gewählter Arztbrief:";
            // 
            // lblPatient
            // 
            this.lblPatient.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPatient.AutoEllipsis = true;
            this.lblPatient.Location = new Point(3, 5);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new Size(721, 15);
            this.lblPatient.TabIndex = 1;
            this.lblPatient.Text = "Gewählter Patient:";
            // 
            // cbSignPDFA
            // 
            this.cbSignPDFA.AutoSize = true;
            this.cbSignPDFA.Checked = true;
            this.cbSignPDFA.CheckState = CheckState.Checked;
            this.cbSignPDFA.Location = new Point(6, 56);
            this.cbSignPDFA.Name = "cbSignPDFA";
            this.cbSignPDFA.Size = new Size(517, 17);
            this.cbSignPDFA.TabIndex = 2;
            this.cbSignPDFA.Text = "&Qualifizierte elektronische Signatur mit elektronischem Heilberufsausweis (HBA) in den Arztbrief einbetten";
            this.cbSignPDFA.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(19, 81);
            this.label1.Name = "label1";
            this.label1.Size = new Size(689, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // cbRequestMDN
            // 
            this.cbRequestMDN.AutoSize = true;
            this.cbRequestMDN.Checked = true;
            this.cbRequestMDN.CheckState = CheckState.Checked;
            this.cbRequestMDN.Location = new Point(6, 124);
            this.cbRequestMDN.Name = "cbRequestMDN";
            this.cbRequestMDN.Size = new Size(173, 17);
            this.cbRequestMDN.TabIndex = 4;
            this.cbRequestMDN.Text = "Eingangs&bestätigung anfordern";
            this.cbRequestMDN.UseVisualStyleBackColor = true;
            // 
            // btnCallSigningApp
            // 
            this.btnCallSigningApp.Location = new Point(529, 48);
            this.btnCallSigningApp.Name = "btnCallSigningApp";
            this.btnCallSigningApp.Size = new Size(179, 30);
            this.btnCallSigningApp.TabIndex = 5;
            this.btnCallSigningApp.Text = "Si&gnierungs-Applikation aufrufen...";
            this.btnCallSigningApp.UseVisualStyleBackColor = true;
            this.btnCallSigningApp.Visible = false;
            this.btnCallSigningApp.Click += new EventHandler(this.btnCallSigningApp_Click);
            // 
            // eABSpecificParamsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCallSigningApp);
            this.Controls.Add(this.cbRequestMDN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSignPDFA);
            this.Controls.Add(this.lblPatient);
            this.Controls.Add(this.lblABPDFA);
            this.Name = "eABSpecificParamsControl";
            this.Size = new Size(727, 146);
            this.Load += new EventHandler(this.eABSpecificParamsControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
