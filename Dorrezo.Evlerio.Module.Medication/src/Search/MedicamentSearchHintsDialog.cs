/*
 * Shows one medication package's hints in a grid, for one of five kinds chosen by HintsDialog:
 * therapy hints, aut-idem hints, benefit assessments, Praxisbesonderheiten or AMR messages. The
 * viewType constructor lays out the grid and text control for that kind. The package constructor
 * fills the grid through the matching Show method, and most rows carry their AMRMessage as Tag. In
 * the AMR view, a click in the first column renders the message's HTML in the text control, and a
 * timer shows the first row once rows exist. The other views have a button column that fetches the
 * document through ICatalogsService and opens it as a PDF or through a temporary file.
 */
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using Dorrezo.Evlerio.Client.Dialogs;

    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Common.Services;
    using ClientServices = Dorrezo.Evlerio.Client.Services;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using Dorrezo.Common.Util;
    using TXTextControl;

    /// <summary>
    /// Summary description for MedicamentSearchHintsDialog.
    /// </summary>
    public class MedicamentSearchHintsDialog : DialogBase
    {
        /// <summary>
        /// Medicament package
        /// </summary>
        private PackageData MedPackage = null;

        /// <summary>
        /// View Type
        /// </summary>
        private HintsDialog _ViewType = HintsDialog.AMRMessages;

        /// <summary>
        /// Patient
        /// </summary>
        private Patient _Patient = null;
        /// <summary>
        /// Owns timer1, so disposing the container also stops and releases the timer.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private Label lblName;
        /// <summary>
        /// Column 0 holds the hint title. In every view except AMR messages, column 1 holds an
        /// "Anzeigen" button.
        /// </summary>
        private DataGridView dgvHints;
        /// <summary>
        /// Read-only text control that shows the selected AMR message as HTML. It is hidden in the
        /// document-based views.
        /// </summary>
        private TextControl tcAMRMessage;
        /// <summary>
        /// Runs every 300 ms from creation until the grid has rows.
        /// </summary>
        private Timer timer1;

        /// <summary>
        /// Initializes a new instance of the MedicamentSearchHintsDialog class.
        /// </summary>
        /// <param name="viewType">ViewType</param>
        public MedicamentSearchHintsDialog(HintsDialog viewType)
        {
            // Must run first because the grid and text control configured below are created there.
            // The title column is added first, so it is column 0.
            this.InitializeComponent();
            this.CancelButtonVisible = false;

            this._ViewType = viewType;
            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            txtCol.Width = 300;
            txtCol.HeaderText = "Hinweis";
            txtCol.ReadOnly = true;
            this.dgvHints.Columns.Add(txtCol);

            switch (viewType)
            {
                // The four document-based views hide the text control and let the grid fill the
                // dialog. They add a button column at index 1, which is the column DisplayDocument
                // reacts to.
                case HintsDialog.TherapyHints:
                case HintsDialog.AutIdemHints:
                case HintsDialog.Nutzenbewertungen:
                case HintsDialog.Praxisbesonderheiten:
                    this.tcAMRMessage.Visible = false;

                    this.tcAMRMessage.Dock = DockStyle.None;
                    this.dgvHints.Dock = DockStyle.Fill;
                    DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn();
                    btnCol.HeaderText = "Hinweisdokument";
                    btnCol.Text = "Anzeigen";
                    btnCol.Width = 100;
                    btnCol.ReadOnly = true;
                    // Every button shows the column text "Anzeigen", whatever the cell value is.
                    btnCol.UseColumnTextForButtonValue = true;
                    this.dgvHints.Columns.Add(btnCol);
                    break;

                // The AMR view keeps the grid at the top at its set height, lets the text control
                // fill the rest, and adds no button column.
                case HintsDialog.AMRMessages:
                    this.dgvHints.Dock = DockStyle.Top;

                    this.tcAMRMessage.Visible = true;
                    this.tcAMRMessage.Dock = DockStyle.Fill;
                    break;
            }

            // One handler serves all views and branches on _ViewType.
            this.dgvHints.CellContentClick += this.DisplayDocument;
        }

        /// <summary>
        /// Initializes a new instance of the MedicamentSearchHintsDialog class.
        /// </summary>
        /// <param name="medPackage">Medikamentenpackung</param>
        /// <param name="viewType">ViewType</param>
        public MedicamentSearchHintsDialog(PackageData medPackage, HintsDialog viewType)
            : this(medPackage, viewType, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MedicamentSearchHintsDialog class.
        /// </summary>
        /// <param name="medPackage">Medikamentenpackung</param>
        /// <param name="viewType">ViewType</param>
        /// <param name="patient">Patient</param>
        public MedicamentSearchHintsDialog(PackageData medPackage, HintsDialog viewType, Patient patient)
            : this(viewType)
        {
            // medPackage must not be null, because its Name is read immediately for the label.
            this.MedPackage = medPackage;
            // Only ShowAMRMessages reads the patient, to check each message against the patient's
            // current age.
            this._Patient = patient;

            this.lblName.Text = "Name: " + this.MedPackage.Name;

            // Each Show method sets the dialog title, clears the rows and adds one row per hint.
            switch (viewType)
            {
                case HintsDialog.TherapyHints:
                    this.ShowTherapyHints();
                    break;
                case HintsDialog.AMRMessages:
                    this.ShowAMRMessages();
                    break;
                case HintsDialog.AutIdemHints:
                    this.ShowAutIdemHints();
                    break;
                case HintsDialog.Nutzenbewertungen:
                    this.ShowNutzenbewertungen();
                    break;
                case HintsDialog.Praxisbesonderheiten:
                    this.ShowPraxisbesonderheiten();
                    break;
            }
        }

        /// <summary>
        /// BenefitAssessments take precedence. When that list has entries, the Nutzenbewertungen
        /// messages are not listed at all; they are listed only when BenefitAssessments is null or
        /// empty. Both lists need HasNutzenbewertungen to be set.
        /// </summary>
        private void ShowNutzenbewertungen()
        {
            Text = "Beschlüsse des G-BA zur Nutzenbewertung nach §35a SGB V";
            this.dgvHints.Rows.Clear();

            if ((this.MedPackage != null) && this.MedPackage.HasNutzenbewertungen)
            {
                // DiGA Benefit Assessments -> Anzeigetext ist der Betreff
                if (!this.MedPackage.BenefitAssessments.IsNullOrEmpty())
                {
                    foreach (BenefitAssessmentInfo msg in this.MedPackage.BenefitAssessments)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewButtonCell linkCell = new DataGridViewButtonCell();
                        // Fills column 0 with the decision heading and column 1 with a button cell
                        // whose caption comes from the column.
                        row.CreateCells(this.dgvHints, msg.UeberschriftBeschluss, linkCell);
                        // The row's Tag is the BenefitAssessmentInfo itself.
                        row.Tag = msg;
                        this.dgvHints.Rows.Add(row);
                    }
                }

                // Nutzenbewertung nach Anlage XI SGB V -> Anzeigetext aus den Messages
                else if (!this.MedPackage.Nutzenbewertungen.IsNullOrEmpty())
                {
                    // Rows here are titled with the message Title and tagged with the AMRMessage.
                    foreach (AMRMessage msg in this.MedPackage.Nutzenbewertungen)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewButtonCell linkCell = new DataGridViewButtonCell();
                        row.CreateCells(this.dgvHints, msg.Title, linkCell);
                        row.Tag = msg;
                        this.dgvHints.Rows.Add(row);
                    }
                }
            }

            this.dgvHints.Refresh();
        }

        /// <summary>
        /// Lists the Praxisbesonderheiten messages, one titled and tagged row each, only when
        /// HasPraxisbesonderheiten is set.
        /// </summary>
        private void ShowPraxisbesonderheiten()
        {
            Text = "Hinweise zu Praxisbesonderheiten";

            this.dgvHints.Rows.Clear();

            if ((this.MedPackage != null) && this.MedPackage.HasPraxisbesonderheiten)
            {
                foreach (AMRMessage msg in this.MedPackage.Praxisbesonderheiten)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewButtonCell linkCell = new DataGridViewButtonCell();
                    row.CreateCells(this.dgvHints, msg.Title, linkCell);
                    row.Tag = msg;
                    this.dgvHints.Rows.Add(row);
                }
            }

            this.dgvHints.Refresh();
        }

        /// <summary>
        /// Lists the aut-idem messages in the same way, guarded by HasAutIdemHints.
        /// </summary>
        private void ShowAutIdemHints()
        {
            Text = "Aut-Idem-Hinweise";
            this.dgvHints.Rows.Clear();

            if ((this.MedPackage != null) && this.MedPackage.HasAutIdemHints)
            {
                foreach (AMRMessage msg in this.MedPackage.AutIdemHints)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewButtonCell linkCell = new DataGridViewButtonCell();
                    row.CreateCells(this.dgvHints, msg.Title, linkCell);
                    row.Tag = msg;
                    this.dgvHints.Rows.Add(row);
                }
            }

            this.dgvHints.Refresh();
        }

        private void ShowTherapyHints()
        {
            Text = "Therapiehinweise";
            this.dgvHints.Rows.Clear();

            if ((this.MedPackage != null) && this.MedPackage.HasTherapyHints)
            {
                foreach (AMRMessage msg in this.MedPackage.TherapyHints)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewButtonCell linkCell = new DataGridViewButtonCell();
                    // Therapy hints are titled with their file name minus ".pdf", e.g.
                    // "Hint_A.pdf" becomes "Hint_A". Replace removes every occurrence, not only a
                    // trailing one.
                    row.CreateCells(this.dgvHints, msg.Filename.Replace(".pdf", string.Empty), linkCell);
                    row.Tag = msg;
                    this.dgvHints.Rows.Add(row);
                }
            }

            this.dgvHints.Refresh();
        }

        /// <summary>
        /// Lists only messages with regulation type code "1", "3" or "5" that apply to the
        /// patient's age today, ordered by SortOrder. Rows have a single title cell and no button.
        /// </summary>
        private void ShowAMRMessages()
        {
            Text = "AMR-Hinweise";
            this.dgvHints.Rows.Clear();

            // Any one of the three flags is enough to list the filtered messages.
            if ((this.MedPackage != null) && (this.MedPackage.HasExceptionsHints || this.MedPackage.HasMedicineProductException || this.MedPackage.HasAMRException))
            {
                // The sorted list keeps the messages in their sort order.
                SortedList<int, AMRMessage> orderedMessages = new SortedList<int, AMRMessage>();

                foreach (AMRMessage msg in this.MedPackage.AMRMessages.FindAll(p => p.RegulationTypeCode == "1" || p.RegulationTypeCode == "3" || p.RegulationTypeCode == "5"))
                {
                    // SortedList requires unique sort indices
                    if (msg.IsMessageForAge(_Patient.GetAgeAtSpecificDate(DateTime.Now)))
                    {
                        // A SortOrder that is already taken is raised until a free key is found.
                        // E.g. three messages with SortOrder 2 get keys 2, 3 and 4; a later
                        // message with SortOrder 3 then finds 3 and 4 taken and lands at 5, after
                        // all three.
                        int i = msg.SortOrder;
                        while (orderedMessages.ContainsKey(i))
                        {
                            i++;
                        }

                        orderedMessages.Add(i, msg);
                    }
                }

                // SortedList.Values come back in ascending key order, so rows follow the adjusted
                // SortOrder.
                foreach (AMRMessage msg in orderedMessages.Values)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    System.String title = null;
                    if (!string.IsNullOrEmpty(msg.Title))
                    {
                        title = msg.Title;
                    }
                    else
                    {
                        // A missing title falls back to a fixed caption for its code. Only codes
                        // "1", "3" and "5" pass the filter above, so every row gets a caption.
                        switch (msg.RegulationTypeCode)
                        {
                            case "1": title = "Verordnungshinweise nach Anlage I und II";
                                break;
                            case "3": title = "Verordnungshinweise nach Anlage III";
                                break;
                            case "5": title = "Hinweise auf die Verordnungsfähigkeit nach Anlage V";
                                break;
                        }
                    }

                    // Creates a single cell, matching the one text column of the AMR layout.
                    row.CreateCells(this.dgvHints, title);
                    row.Tag = msg;
                    this.dgvHints.Rows.Add(row);
                }
            }

            // Also runs when nothing was added, so the cleared grid is repainted.
            this.dgvHints.Refresh();
        }

        /// <summary>
        /// Zeigt den Text des Hinweises der ausgewählten Zeile an
        /// </summary>
        /// <param name="index">Ausgewählte Zeile</param>
        private void ShowMessage(Int32 index)
        {
            // Header clicks arrive with index -1 and fall outside this range, so they show
            // nothing.
            if ((index >= 0) && (index < this.dgvHints.Rows.Count))
            {
                // Rows whose Tag is not an AMRMessage are ignored.
                AMRMessage msg = this.dgvHints.Rows[index].Tag as AMRMessage;
                if (msg != null)
                {
                    this.tcAMRMessage.Visible = true;

                    // msg.Text is loaded as HTML. A set Limitation appends a line break and the
                    // expiry date in day.month.four-digit-year form.
                    StringBuilder buildHtml = new StringBuilder(msg.Text);
                    // DateTime.MinValue means the message has no time limit.
                    if (msg.Limitation > DateTime.MinValue)
                    {
                        buildHtml.Append("<br />");
                        buildHtml.Append("Verordnungsfähigkeit befristet bis ");
                        buildHtml.Append(msg.Limitation.ToString("dd.MM.yyyy"));
                    }

                    this.tcAMRMessage.Load(buildHtml.ToString(), StringStreamType.HTMLFormat);
                    // Selecting all applies the font and size to the whole loaded text. Setting
                    // Length to 0 then collapses the selection so nothing stays highlighted.
                    this.tcAMRMessage.SelectAll();
                    this.tcAMRMessage.Selection.FontName = "Arial";
                    this.tcAMRMessage.Selection.FontSize = 200;
                    this.tcAMRMessage.Selection.Length = 0;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This also releases timer1, which was created inside components.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Eventhandler

        /// <summary>
        /// Handler wird getriggert, wenn ein Inhalt einer Zelle angeklickt wird
        /// </summary>
        /// <param name="sender">Ereignissender</param>
        /// <param name="e">Evendargumente</param>
        private void DisplayDocument(System.Object sender, DataGridViewCellEventArgs e)
        {
            byte[] buffer;
            string filename;

            // In the AMR view only clicks in column 0 count, and they show the message text. The
            // other views react only to the button column 1.
            if (this._ViewType.Equals(HintsDialog.AMRMessages))
            {
                if (e.ColumnIndex == 0)
                {
                    this.ShowMessage(e.RowIndex);
                }
            }
            else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Header clicks (RowIndex -1) are already excluded. Rows without an AMRMessage
                // tag, or whose Name is empty, open nothing.
                AMRMessage msg = this.dgvHints.Rows[e.RowIndex].Tag as AMRMessage;
                if (msg == null || msg.Name.Length == 0)
                {
                    return;
                }

                ICatalogsService catalogsService = ServiceManager.GetService<ICatalogsService>();

                // Nutzenbewertung bekommt ihren eigenen AMR-Typen senden ein BA-Type
                DocumentResult result;
                // Codes "7", "12" and "101" fetch the document for the whole message through
                // GetAMRDocument. All other codes fetch it by file name through
                // GetTherapyHintDocument.
                if (msg.RegulationTypeCode == "7" || msg.RegulationTypeCode == "12" || msg.RegulationTypeCode == "101")
                {
                    result = catalogsService.GetAMRDocument(msg);
                }
                else
                {
                    result  =catalogsService.GetTherapyHintDocument(msg.Filename);
                }

                buffer = result.Data;
                // The extension of msg.Name decides how the document is opened. A code "101"
                // message without an extension is treated as a PDF.
                string fileExt = Path.GetExtension(msg.Name);
                if (string.IsNullOrEmpty(fileExt) && msg.RegulationTypeCode == "101")
                {
                    fileExt = ".pdf";
                }

                // Lower-casing makes ".PDF" and ".pdf" match alike.
                string ext = fileExt.ToLower();
                if (ext == ".pdf")
                {
                    ClientServices.IPdfHandlingService pdfService = ClientServices.ServiceManager.GetService<ClientServices.IPdfHandlingService>();

                    // PDFs go straight from memory to the PDF service. The viewer title is the
                    // message Title with "/" replaced by a space, e.g. "A/B" becomes "A B", or the
                    // file name when there is no title.
                    pdfService.ShowPDFInAnyViewer(buffer, !String.IsNullOrEmpty(msg.Title) ? msg.Title.Replace("/", " ") : msg.Filename, true);
                    return;
                }

                // Other file types are written to the TEMP directory, or to
                // LocalApplicationData\temp when TEMP is unset, and then opened from disk.
                string tempPath = Environment.GetEnvironmentVariable("TEMP");
                if (string.IsNullOrEmpty(tempPath))
                {
                    // Temp directory not available try this one
                    tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp");
                }

                // GetFileName drops any directory part of msg.Name. FileMode.Create overwrites an
                // existing file with the same name.
                filename = Path.Combine(tempPath, Path.GetFileName(msg.Name));

                // If the folder cannot be created, the error is shown and nothing is opened.
                if (!Directory.Exists(tempPath))
                {
                    try
                    {
                        Directory.CreateDirectory(tempPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(SR.ErrorOnCreatingTempFolder, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                FileStream fs = null;
                try
                {
                    // The document bytes are written one by one and flushed before the stream is
                    // closed.
                    fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    for (Int64 i = 0; i < buffer.Length; i++)
                    {
                        fs.WriteByte(buffer[i]);
                    }

                    fs.Flush();
                }
                catch (Exception ex)
                {
                    // On a write error the message is shown and the method returns; the finally
                    // block still closes the stream.
                    MessageBox.Show(string.Format(SR.ErrorOnCreatingTemporaryFile, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Closing here, on both the success and the error path, releases the file
                    // before the shell opens it.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                try
                {
                    // Shell execution opens the file with the program associated with its
                    // extension.
                    Process.Start(new ProcessStartInfo(filename) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(SR.ErrorShowingDocument, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Once the grid has a row, the timer stops itself and, in the AMR view, shows the first
        /// message so the text area is not empty on open. While the grid stays empty it keeps
        /// ticking.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.dgvHints.Rows.Count > 0)
            {
                this.timer1.Enabled = false;
                if (this._ViewType.Equals(HintsDialog.AMRMessages))
                {
                    ShowMessage(0);
                }
            }
        }

        /// <summary>
        /// The text control, grid and name panel are added to ContentPanel in that order. The
        /// last-added panel1 docks first at the top, the grid docks below it, and the text control
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.dgvHints = new System.Windows.Forms.DataGridView();
            this.tcAMRMessage = new TXTextControl.TextControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHints)).BeginInit();
            this.SuspendLayout();
            //
            // ContentPanel
            //
            this.ContentPanel.Controls.Add(this.tcAMRMessage);
            this.ContentPanel.Controls.Add(this.dgvHints);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new System.Drawing.Size(887, 556);
            //
            // BtnPanel
            //
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(743, 36);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 33);
            this.panel1.TabIndex = 0;
            //
            // lblName
            //
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(881, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            //
            // dgvHints
            //
            this.dgvHints.AllowUserToAddRows = false;
            this.dgvHints.AllowUserToDeleteRows = false;
            this.dgvHints.AllowUserToOrderColumns = true;
            this.dgvHints.AllowUserToResizeColumns = false;
            this.dgvHints.AllowUserToResizeRows = false;
            this.dgvHints.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvHints.BackgroundColor = System.Drawing.Color.White;
            this.dgvHints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHints.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvHints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvHints.Location = new System.Drawing.Point(0, 33);
            this.dgvHints.Name = "dgvHints";
            this.dgvHints.Size = new System.Drawing.Size(887, 163);
            this.dgvHints.TabIndex = 1;
            //
            // tcAMRMessage
            //
            this.tcAMRMessage.AcceptsTab = false;
            this.tcAMRMessage.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            this.tcAMRMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAMRMessage.EditMode = TXTextControl.EditMode.ReadOnly;
            this.tcAMRMessage.Font = new System.Drawing.Font("Arial", 10F);
            this.tcAMRMessage.Location = new System.Drawing.Point(0, 196);
            this.tcAMRMessage.Name = "tcAMRMessage";
            this.tcAMRMessage.Size = new System.Drawing.Size(887, 360);
            this.tcAMRMessage.TabIndex = 2;
            this.tcAMRMessage.ViewMode = TXTextControl.ViewMode.SimpleControl;
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // MedicamentSearchHintsDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 604);
            this.MaximizeBox = true;
            this.Name = "MedicamentSearchHintsDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Therapiehinweise";
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHints)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
