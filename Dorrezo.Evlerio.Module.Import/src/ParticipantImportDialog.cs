/*
 * Provides the participant import window: the user picks a file, Import asks the presenter to run
 * the import, and the report appears as lines whose Key chooses bold (0), underlined (1) or
 * regular text. The dialog is also the presenter's view. It exposes the chosen path through
 * FileName and the report through Results, whose setter redraws the text box and enables Save and
 * Print only when there is text. Save writes the shown text to a .txt file. Print wraps the report
 * to the page width on the first page and carries _PrintCount across pages until all lines are
 * printed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Import
{
    public class ParticipantImportDialog : DialogBase, IParticipantImportView
    {
        private System.ComponentModel.IContainer components;

        private ParticipantImportPresenter _Presenter;

        /// <summary>
        /// Report lines as pairs of font key and text; replaced as a whole through the Results
        /// setter.
        /// </summary>
        private List<KeyValuePair<int, string>> _Results;

        /// <summary>
        /// Wrapped copy of _Results for printing; built on the first page of a print run and
        /// cleared after the last.
        /// </summary>
        private List<KeyValuePair<int, string>> _PrintResults;

        private readonly Font _BoldFont = new Font("Arial", 10, FontStyle.Bold);

        private readonly Font _UnderlineFont = new Font("Arial", 10, FontStyle.Underline);

        private readonly Font _NormalFont = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// Index of the next line in _PrintResults to print; it carries over between PrintPage
        /// calls and is reset to zero after the last page.
        /// </summary>
        private int _PrintCount;

        private System.Windows.Forms.Label labelFile;

        private System.Windows.Forms.TextBox textBoxFile;

        private System.Windows.Forms.GroupBox groupBoxImport;

        private System.Windows.Forms.GroupBox groupBoxResults;

        private System.Windows.Forms.RichTextBox richTextBoxResults;

        private System.Windows.Forms.Button buttonPrint;

        private System.Windows.Forms.Button buttonSave;

        private System.Windows.Forms.Button buttonImport;

        private System.Windows.Forms.Button buttonFileDialog;

		public ParticipantImportDialog()
		{
			InitializeComponent();

            _Presenter = new ParticipantImportPresenter(this);
            _Results = new List<KeyValuePair<int, string>>();
            _PrintResults = new List<KeyValuePair<int, string>>();
		}

        /// <summary>
        /// Cancelling clears the path, which through TextBoxFile_TextChanged disables Import again.
        /// </summary>
        private void ButtonFileDialog_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = SR.Import_Open;
            dialog.Multiselect = false;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFile.Text = dialog.FileName;
                this.buttonImport.Select();
            }
            else
            {
                this.textBoxFile.Text = String.Empty;
            }
        }

        /// <summary>
        /// The text box is read-only, so this runs when the file dialog sets or clears the path;
        /// Import is enabled only while a path is shown.
        /// </summary>
        private void TextBoxFile_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.textBoxFile.Text))
            {
                this.labelFile.ForeColor = Color.Red;
                this.buttonImport.Enabled = false;
            }
            else
            {
                this.labelFile.ForeColor = Color.Black;
                this.buttonImport.Enabled = true;
            }
        }

        private void ButtonImport_Click(object sender, EventArgs e)
        {
            // Resetting Results first empties the text box and disables Save and Print before the
            // presenter runs.
            this.Results = new List<KeyValuePair<int, string>>();
            this._Presenter.ImportParticipants();
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Txt-Dateien (*.txt)|*.txt";
                dialog.OverwritePrompt = true;
                dialog.DefaultExt = "txt";
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (StreamWriter sw = new StreamWriter(dialog.FileName, false))
                    {
                        // The text is split on line feeds and each piece is written with
                        // WriteLine, so the file ends its lines with the platform newline.
                        foreach (string s in this.richTextBoxResults.Text.Split('\n'))
                        {
                            sw.WriteLine(s);
                        }
                        
                        sw.Flush();
                        sw.Close();
                    }

                    MessageDialog.Show(this, SR.ParticipantImport_SaveFileSuccessfull);
                }
            }
        }

        /// <summary>
        /// Each click prints a new PrintDocument; its PrintPage handler is called once per page
        /// until it reports no more pages.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += new PrintPageEventHandler(this.PrintDoc_PrintPage);

            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
            {
                dialog.Document = doc;
                
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    doc.PrinterSettings = dialog.PrinterSettings;
                    doc.Print();

                    MessageDialog.Show(this, "Das Dokument wurde erfolgreich gedruckt.");
                }
            }
        }

        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            float rightMargin = ev.MarginBounds.Right;

            // An empty _PrintResults marks the first page of a run. Lines wider than the margins
            // are split by the presenter using the line's own font; the others are copied as they
            // are.
            if (_PrintResults.Count == 0)
            {
                foreach (KeyValuePair<int, string> line in _Results)
                {
                    if (TextRenderer.MeasureText(line.Value, this.GetFont(line.Key)).Width > (rightMargin - leftMargin))
                    {
                        _PrintResults.AddRange(_Presenter.SplitPrintText(line, (rightMargin - leftMargin), this.GetFont(line.Key)));
                    }
                    else
                    {
                        _PrintResults.Add(line);
                    }
                }
            }

            // This is an absolute index limit, not a count per page. For example, a 900 unit high
            // area with a 16 unit underline font gives 56.25, rounded down to 56. With 56 lines
            // already printed, the next page stops before index 112.
            linesPerPage = (float)Math.Floor(ev.MarginBounds.Height / this.GetFont(1).GetHeight(ev.Graphics)) + _PrintCount;

            // Print each line of the file.
            int count = 0;
            while (_PrintCount < linesPerPage && _PrintCount < _PrintResults.Count)
            {
                // Rows are spaced by the bold font height, while the limit above is based on the
                // underlined font height.
                yPos = topMargin + (count * this.GetFont(0).GetHeight(ev.Graphics));
                using (StringFormat format = new StringFormat())
                {
                    ev.Graphics.DrawString(_PrintResults[_PrintCount].Value,
                        this.GetFont(_PrintResults[_PrintCount].Key), Brushes.Black, leftMargin, yPos, format);
                }
                _PrintCount++;
                count++;
            }

            // After the last page the wrapped lines and the counter are reset, so the next print
            // rebuilds them from the current _Results.
            if (_PrintCount < _PrintResults.Count)
            {
                // If more lines exist, print another page.
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                _PrintResults.Clear();
                _PrintCount = 0;
            }
        }

        /// <summary>
        /// Maps a report line key to its font: 1 gives underlined, 0 gives bold, and any other
        /// value gives regular. All three are Arial 10 fonts owned by this form.
        /// </summary>
        private Font GetFont(int key)
        {
            if (key == 1)
            {
                return _UnderlineFont;
            }
            if (key == 0)
            {
                return _BoldFont;
            }

            return _NormalFont;
        }

        /// <summary>
        /// Focus starts on the file button, and Import stays disabled until a file is chosen.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.buttonFileDialog.Select();
            this.buttonImport.Enabled = false;
        }

        /// <summary>
        /// Liefert den Dateinamen der ausgesuchten CSV-Datei.
        /// </summary>
        public string FileName
        {
            get { return this.textBoxFile.Text; }
        }
    
        /// <summary>
        /// Liefert oder setzt die Textzeilen für den Importbericht.
        /// </summary>
        public List<KeyValuePair<int, string>> Results
        {
            get { return _Results; }
            // Each line is appended at the caret with its own font. A line equal to
            // Environment.NewLine is appended alone so it gives one empty line; every other line
            // gets a line break after it.
            set
            {
                _Results = value;
                this.richTextBoxResults.Text = string.Empty;
                foreach (KeyValuePair<int, string> line in this._Results)
                {
                    this.richTextBoxResults.SelectionFont = this.GetFont(line.Key);
                    if (!line.Value.Equals(Environment.NewLine))
                    {
                        this.richTextBoxResults.SelectedText += line.Value;
                        this.richTextBoxResults.SelectedText += Environment.NewLine;
                    }
                    else
                    {
                        this.richTextBoxResults.SelectedText += line.Value;
                    }
                }

                // Save and Print are enabled only when the rebuilt text box is not empty, so an
                // empty Results disables both.
                this.buttonPrint.Enabled = this.buttonSave.Enabled = !String.IsNullOrEmpty(this.richTextBoxResults.Text);
            }
        }

        /// <summary>
        /// Liefert die Ansicht.
        /// </summary>
        public Control View
        {
            get { return this; }
        }
		
        /// <summary>
        /// The three fonts are created by this form and are disposed here together with the
        /// designer components.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                _BoldFont.Dispose();
                _UnderlineFont.Dispose();
                _NormalFont.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
			this.labelFile = new System.Windows.Forms.Label();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.groupBoxImport = new System.Windows.Forms.GroupBox();
			this.groupBoxResults = new System.Windows.Forms.GroupBox();
			this.buttonSave = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.richTextBoxResults = new System.Windows.Forms.RichTextBox();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonFileDialog = new System.Windows.Forms.Button();
			this.groupBoxImport.SuspendLayout();
			this.groupBoxResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnPanel
			// 
			this.BtnPanel.Size = new Size(370, 36);
			// 
			// ContentPanel
			// 
			this.ContentPanel.Size = new Size(514, 424);
			// 
			// labelFile
			// 
			this.labelFile.AutoSize = true;
			this.labelFile.ForeColor = System.Drawing.Color.Red;
			this.labelFile.Location = new System.Drawing.Point(3, 26);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(35, 13);
			this.labelFile.TabIndex = 0;
			this.labelFile.Text = "Datei:";
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point(44, 23);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.ReadOnly = true;
			this.textBoxFile.Size = new System.Drawing.Size(354, 20);
			this.textBoxFile.TabIndex = 1;
            this.textBoxFile.TextChanged += new System.EventHandler(this.TextBoxFile_TextChanged);
			// 
			// groupBoxImport
			// 
			this.groupBoxImport.Controls.Add(this.buttonImport);
			this.groupBoxImport.Controls.Add(this.labelFile);
			this.groupBoxImport.Controls.Add(this.textBoxFile);
            this.groupBoxImport.Controls.Add(this.buttonFileDialog);
			this.groupBoxImport.Location = new System.Drawing.Point(12, 12);
			this.groupBoxImport.Name = "groupBoxImport";
			this.groupBoxImport.Size = new System.Drawing.Size(514, 56);
			this.groupBoxImport.TabIndex = 0;
			this.groupBoxImport.TabStop = false;
			this.groupBoxImport.Text = "Teilnehmerdaten importieren";
			// 
			// groupBoxResults
			// 
			this.groupBoxResults.Controls.Add(this.buttonSave);
			this.groupBoxResults.Controls.Add(this.buttonPrint);
			this.groupBoxResults.Controls.Add(this.richTextBoxResults);
			this.groupBoxResults.Location = new System.Drawing.Point(12, 74);
			this.groupBoxResults.Name = "groupBoxResults";
			this.groupBoxResults.Size = new System.Drawing.Size(514, 362);
			this.groupBoxResults.TabIndex = 1;
			this.groupBoxResults.TabStop = false;
			this.groupBoxResults.Text = "Ergebnisse";
			// 
			// buttonSave
            // 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(358, 333);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 1;
			this.buttonSave.Text = "Speichern";
			this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// buttonPrint
			// 
            this.buttonPrint.Enabled = false;
			this.buttonPrint.Location = new System.Drawing.Point(439, 333);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(75, 23);
			this.buttonPrint.TabIndex = 2;
			this.buttonPrint.Text = "Drucken";
			this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
			// 
			// richTextBoxResults
			// 
            this.richTextBoxResults.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBoxResults.Location = new System.Drawing.Point(3, 19);
			this.richTextBoxResults.Name = "richTextBoxResults";
			this.richTextBoxResults.ReadOnly = true;
			this.richTextBoxResults.Size = new System.Drawing.Size(505, 307);
			this.richTextBoxResults.TabIndex = 0;
			this.richTextBoxResults.TabStop = false;
			this.richTextBoxResults.Text = "";
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(433, 21);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(75, 23);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.Text = "Importieren";
			this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // buttonFileDialog
            // 
            this.buttonFileDialog.BackgroundImage = global::Dorrezo.Evlerio.Module.Import.SR.folderopen1;
            this.buttonFileDialog.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonFileDialog.FlatAppearance.BorderSize = 0;
            this.buttonFileDialog.FlatStyle = FlatStyle.Flat;
            this.buttonFileDialog.ImeMode = ImeMode.NoControl;
            this.buttonFileDialog.Location = new System.Drawing.Point(404, 21);
            this.buttonFileDialog.Name = "buttonFileDialog";
            this.buttonFileDialog.Size = new System.Drawing.Size(24, 23);
            this.buttonFileDialog.TabIndex = 2;
            this.buttonFileDialog.UseVisualStyleBackColor = true;
            this.buttonFileDialog.Click += new System.EventHandler(this.ButtonFileDialog_Click);
			// 
			// ParticipantImportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 472);
			this.Controls.Add(this.groupBoxResults);
			this.Controls.Add(this.groupBoxImport);
			this.Name = "ParticipantImportDialog";
			this.Text = "Teilnehmerdaten importieren";
			this.Controls.SetChildIndex(this.ContentPanel, 0);
			this.Controls.SetChildIndex(this.groupBoxImport, 0);
			this.Controls.SetChildIndex(this.groupBoxResults, 0);
			this.groupBoxImport.ResumeLayout(false);
			this.groupBoxImport.PerformLayout();
			this.groupBoxResults.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
