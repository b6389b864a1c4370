/*
 * Shows a read-only grid of regional collective drug agreement (ARV) hints for one medicament
 * package and lets the user open a document attached to a hint. The parameterized constructor
 * chains to the default one, which builds the three grid columns, hooks the click handler and
 * fetches the user management service. Only after that does it fill the name and producer labels
 * and call ShowARVWarnings. ShowARVWarnings drops entries with repeated hint text, tags each row
 * with its first document, and passes the first kept entry to FillArvDateInfo for the master-file
 * dates. Clicking a row's button fetches that document for the selected cost center, writes it to
 * a temp folder and opens it.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    public partial class MedicamentSearchAVWGWarningsDialog : DialogBase
    {
        /// <summary>
        /// Set only by the parameterized constructor; the default constructor alone leaves the grid
        /// empty.
        /// </summary>
        PackageData _medPackage = null;
        /// <summary>
        /// Used by ShowARVWarnings and by the click handler to read the selected cost center's
        /// BSNR; both throw if it was not found.
        /// </summary>
        IUserManagementService userMgmtService = null;
        public MedicamentSearchAVWGWarningsDialog()
        {
            InitializeComponent();
            CancelButtonVisible = false;

            // Column order matters: the click handler and ShowARVWarnings address the button
            // column by index 2, so reordering or inserting columns means updating those indexes.
            DataGridViewTextBoxColumn dgvWarningTypeTextCol = new DataGridViewTextBoxColumn();
            dgvWarningTypeTextCol.HeaderText = "Hinweisart";
            dgvWarningTypeTextCol.Width = 120;
            dgvWarningTypeTextCol.ReadOnly = true;
            dgvWarnings.Columns.Add(dgvWarningTypeTextCol);

            DataGridViewTextBoxColumn dgvWarningTextTextCol = new DataGridViewTextBoxColumn();
            dgvWarningTextTextCol.HeaderText = "Hinweis";
            dgvWarningTextTextCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvWarningTextTextCol.FillWeight = 80;
            dgvWarningTextTextCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvWarningTextTextCol.ReadOnly = true;
            dgvWarnings.Columns.Add(dgvWarningTextTextCol);

            DataGridViewButtonColumn dgvDocumentButtonCol = new DataGridViewButtonColumn();
            dgvDocumentButtonCol.HeaderText = "Hinweisdokument";
            dgvDocumentButtonCol.Text = "Anzeigen";
            dgvDocumentButtonCol.Width = 100;
            dgvDocumentButtonCol.ReadOnly = true;
            // Every button shows "Anzeigen" whatever value the cell holds, so rows can pass a cell
            // object as the value without it appearing as text.
            dgvDocumentButtonCol.UseColumnTextForButtonValue = true;
            dgvWarnings.Columns.Add(dgvDocumentButtonCol);

            dgvWarnings.CellContentClick += new DataGridViewCellEventHandler(dgvWarnings_CellContentClick);

            userMgmtService = ServiceManager.GetService<IUserManagementService>();
        }

        private void dgvWarnings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 2 is the document button column; RowIndex -1 is the header row, which is
            // ignored.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                //Document
                if (dgvWarnings.Rows[e.RowIndex].Tag != null)
                {
                    // The Tag is set by ShowARVWarnings to the entry's first ARVDocument, or null
                    // for entries without documents, so clicking a grayed button does nothing.
                    ARVDocument arvDoc = dgvWarnings.Rows[e.RowIndex].Tag as ARVDocument;
                    if (arvDoc != null)
                    {
                        SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService catalogService = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService>();
                        if (userMgmtService == null)
                            throw new System.Exception("umService not found");
                        string bsnr = userMgmtService.GetSelectedCostCenter().BSNR;
                        // The document is requested for the cost center selected at click time,
                        // not the one active when the grid was filled.
                        ARVDocumentResult result = catalogService.GetARVDocument(arvDoc, bsnr);

                        // try to create temp directory
                        string tempPath = Environment.GetEnvironmentVariable("TEMP");
                        // When TEMP is unset or empty, a "temp" folder under local application
                        // data is used instead.
                        if (string.IsNullOrEmpty(tempPath))
                        {
                            tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp");
                        }
                        if (!Directory.Exists(tempPath))
                        {
                            try
                            {
                                Directory.CreateDirectory(tempPath);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(String.Format(SR.ErrorOnCreatingTempFolder, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // GetFileName drops any directory part of the stored name, so the file
                        // lands directly in tempPath; FileMode.Create overwrites an existing file
                        // of the same name.
                        string tempFile = Path.Combine(tempPath, Path.GetFileName(arvDoc.FileName));

                        //write blob to file
                        FileStream fs = null;
                        try
                        {
                            fs = new FileStream(
                                tempFile,
                                FileMode.Create,
                                System.IO.FileAccess.Write);

                            for (long i = 0; i < result.Data.Length; i++)
                            {
                                fs.WriteByte(result.Data[i]);
                            }
                            fs.Flush();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(String.Format(SR.ErrorOnCreatingTemporaryFile, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        finally
                        {
                            // Runs on the early return from the catch as well, so the stream is
                            // closed even when writing fails.
                            if (fs != null)
                                fs.Close();
                        }

                        // treat specially for pdf
                        string ext = Path.GetExtension(arvDoc.FileName).ToLower();
                        // The extension is lowercased first, so "Hint.PDF" also goes to the PDF
                        // service, while any other extension is opened by the shell.
                        if (ext == ".pdf")
                        {
                            var pdfService = ServiceManager.GetService<IPdfHandlingService>();
                            pdfService.ShowPDFInAnyViewer(tempFile, true);
                        }
                        else
                        {
                            //launch
                            try
                            {
                                ProcessStartInfo si = new ProcessStartInfo(tempFile);
                                // Shell execution opens the file with whatever program the system
                                // associates with its extension.
                                si.UseShellExecute = true;
                                Process.Start(si);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(String.Format(SR.ErrorShowingDocument, ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chaining to this() first ensures the grid columns and userMgmtService exist before
        /// ShowARVWarnings adds rows. medPackage must not be null since its Name is read directly;
        /// a null producer keeps the designer text "Hersteller:".
        /// </summary>
        public MedicamentSearchAVWGWarningsDialog(PackageData medPackage, Producer medProducer) : this()
        {
            _medPackage = medPackage;

            lblName.Text = "Name: " + _medPackage.Name;
            if (medProducer != null)
            {
                lblHersteller.Text = "Hersteller: " + medProducer.Name;
            }

            ShowARVWarnings();
        }


        /// <summary>
        /// shows the regional collective agreement warnings
        /// </summary>
        private void ShowARVWarnings()
        {
            dgvWarnings.Rows.Clear();
            bool showDocCol = false;

            // With no package, an empty PCN or no selected care provider, the grid stays empty and
            // the date labels keep their designer text.
            if (_medPackage != null && !String.IsNullOrEmpty(_medPackage.PCN))
            {
                if (userMgmtService == null)
                    throw new System.Exception("umService not found");
                string bsnr = userMgmtService.GetSelectedCostCenter().BSNR;

                if (userMgmtService.SelectedCareProvider != null)
                {
                    //call service
                    SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService service = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService>();
                    if (service == null)
                        throw new System.Exception("catalog service not found.");

                    if (_medPackage.ARVEntries.HasEntries)
                    {
                        List<ARVEntry> arvUnique = new List<ARVEntry>();
                        foreach (ARVEntry arvEx in _medPackage.ARVEntries.Entries)
                        {
                            // there could be duplicates -> make sure there is no duplicate to show
                            if (!arvUnique.Exists(item => item.ARVHint.Text == arvEx.ARVHint.Text))
                            {
                                arvUnique.Add(arvEx);

                                DataGridViewRow row = new DataGridViewRow();
                                DataGridViewButtonCell docButtonCell = new DataGridViewButtonCell();

                                if (arvEx.HasDocuments)
                                {
                                    // Only the first document of an entry is reachable from its
                                    // row.
                                    row.Tag = arvEx.ARVDocuments[0];
                                    showDocCol = true;
                                }
                                else
                                {
                                    row.Tag = null;
                                    DataGridViewCellStyle colGrayCellStyle = new DataGridViewCellStyle();
                                    colGrayCellStyle.ForeColor = Color.LightGray;
                                    docButtonCell.Style = new DataGridViewCellStyle(colGrayCellStyle);
                                }

                                // CreateCells builds the row's cells from the grid's column
                                // templates and uses the arguments as values, so docButtonCell
                                // itself is not placed in the row.
                                row.CreateCells(dgvWarnings,
                                    arvEx.ARVType.Name,
                                    arvEx.ARVHint.Text,
                                    docButtonCell);
                                // The gray style therefore has to be copied onto the real button
                                // cell; rows with documents get the default style.
                                row.Cells[2].Style = docButtonCell.Style;

                                dgvWarnings.Rows.Add(row);
                            }
                        }

                        // The master-file dates shown come from the first kept entry only; dates
                        // of later entries are not displayed.
                        FillArvDateInfo(arvUnique[0]);
                    }
                }
            }

            // The button column is hidden only when rows exist and none of them has a document; an
            // empty grid keeps it visible.
            if (dgvWarnings.Rows.Count > 0 && showDocCol == false)
            {
                dgvWarnings.Columns[2].Visible = false;
            }

            dgvWarnings.Refresh();
        }

        /// <summary>
        /// shows creation date and validity period of the ARV master file
        /// </summary>
        private void FillArvDateInfo(ARVEntry arvEntry)
        {
            // DateTime.MinValue marks a missing date, which is shown as "(Information nicht
            // verfügbar)".
            if (arvEntry.Created > DateTime.MinValue)
                lblCreationDate.Text = "ARV-Stammdatei vom: " + arvEntry.Created.ToShortDateString();
            else
                lblCreationDate.Text = "ARV-Stammdatei vom: (Information nicht verfügbar)";

            string validFrom = arvEntry.ValidFrom > DateTime.MinValue ?
                arvEntry.ValidFrom.ToShortDateString() :
                "(Information nicht verfügbar)";

            string validTo = arvEntry.ValidTo > DateTime.MinValue ?
                arvEntry.ValidTo.ToShortDateString() :
                "(Information nicht verfügbar)";
            // With ValidFrom set and ValidTo missing, the label reads "ARV-Stammdatei gültig vom:
            // <date> bis: (Information nicht verfügbar)".
            lblArvValid.Text = "ARV-Stammdatei gültig vom: " + validFrom + " bis: " + validTo;
        }
    }
}
