/*
 * Shows an error text in a read-only dialog and lets the user save it as a text file or print it.
 * Printing goes through a PrintDocument whose page handler gathers the caption, a blank line and
 * the text lines. Each line wider than the page margins is wrapped with SplitPrintText and
 * SplitText, then as many lines as fit are printed on each page. The wrapped lines and the index
 * of the next line to print are kept in fields between page calls and reset after the last page.
 * The cancel button is hidden, so only the accept button closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    public class ContractAccountingErrorLannetor : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        /// <summary>
        /// Lines gathered for printing, each paired with a font key read by GetFont (0 bold, 1
        /// underline, anything else regular); only key 2 is used here.
        /// </summary>
        private List<KeyValuePair<int, string>> _Results = null;
        /// <summary>
        /// The wrapped lines that are actually printed; built on the first page of a job and
        /// cleared after the last.
        /// </summary>
        private List<KeyValuePair<int, string>> _PrintResults = null;
        /// <summary>
        /// Index into _PrintResults of the next line to print, carried from one page call to the
        /// next.
        /// </summary>
        private int _PrintCount = 0;
        private Font _BoldFont = new Font("Arial", 10, FontStyle.Bold);
        private Font _UnderlineFont = new Font("Arial", 10, FontStyle.Underline);
        private Font _NormalFont = new Font("Arial", 10, FontStyle.Regular);
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxResults;
        private RichTextBox _RichTextBoxResults;
        private Panel panel1;
        private Button _SaveButton;
        private Button _PrintButton;

        /// <summary>
        /// Fills the read-only text box with the error text. After the cancel button is hidden, the
        /// accept button is moved to 10 pixels left of where the cancel button sits.
        /// </summary>
        public ContractAccountingErrorLannetor(string errorText, string caption)
        {
            this.InitializeComponent();
            this.Text = caption;
            _Results = new List<KeyValuePair<int, string>>();
            _PrintResults = new List<KeyValuePair<int, string>>();
            _RichTextBoxResults.Text = errorText;

            ((Button)this.CancelButton).Visible = false;
            ((Button)this.AcceptButton).Left = ((Button)this.CancelButton).Left - 10;
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.InitialDirectory = (Environment.ExpandEnvironmentVariables(@"%userprofile%\desktop"));
                fileDialog.Filter = ("Txt-Dateien (*.txt)|*.txt");
                fileDialog.OverwritePrompt = true;
                fileDialog.DefaultExt = "txt";
                fileDialog.CheckPathExists = true;
                // The prefix depends on whether the caption equals the prescription error caption.
                // Each timestamp part after the year is zero-padded to two digits, so a value of 7
                // becomes 07.
                fileDialog.FileName = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}.txt",
                    Text.Equals(SR.PrescrptionErrorDialogCaption) ? "verordnungsfehlerprotokoll" : "abrechnungsfehlerprotokoll", DateTime.Now.Year, DateTime.Now.Month.ToString("D2"), DateTime.Now.Day.ToString("D2"),
                    DateTime.Now.Hour.ToString("D2"), DateTime.Now.Minute.ToString("D2"), DateTime.Now.Second.ToString("D2"));
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (StreamWriter writer = new StreamWriter(fileDialog.FileName, false))
                    {
                        // Each line is written with WriteLine, so every line in the file ends with
                        // the platform line break.
                        foreach (string l in _RichTextBoxResults.Text.Split('\n'))
                        {
                            writer.WriteLine(l);
                        }
                        writer.Flush();
                        writer.Close();
                    }
                    MessageDialog.Show(this, "Die Datei wurde erfolgreich gespeichert.");
                }
            }
        }

        private void buttonPrint_Click(object sender, System.EventArgs e)
        {
            PrintDocument doc = new PrintDocument();
            // The print system raises PrintDoc_PrintPage once per page until the handler sets
            // HasMorePages to false.
            doc.PrintPage += new PrintPageEventHandler(this.PrintDoc_PrintPage);
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = doc;
                DialogResult result = printDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    doc.PrinterSettings = printDialog.PrinterSettings;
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

            _Results.Add(new KeyValuePair<int, string>(2, this.Text));
            _Results.Add(new KeyValuePair<int, string>(2, string.Empty));
            foreach (string l in _RichTextBoxResults.Lines)
            {
                _Results.Add(new KeyValuePair<int, string>(2, l));
            }

            // Wrapping is done only when no wrapped lines are pending, that is on the first page
            // of a print job.
            if (_PrintResults.Count == 0)
            {
                foreach (var line in _Results)
                {
                    // The width available is the distance between the left and right margins.
                    if (TextRenderer.MeasureText(line.Value, GetFont(line.Key)).Width > rightMargin - leftMargin)
                    {
                        _PrintResults.AddRange(SplitPrintText(line, rightMargin - leftMargin, GetFont(line.Key)));
                    }
                    else
                    {
                        _PrintResults.Add(line);
                    }
                }

            }

            // The bound is an absolute index. With a margin height of 900 and a line height of 15,
            // a page holds 60 lines: page one prints indexes 0 to 59, and page two, starting with
            // _PrintCount at 60, stops below 120.
            linesPerPage = (ev.MarginBounds.Height / GetFont(1).GetHeight(ev.Graphics)) + _PrintCount;
            int count = 0;
            while (_PrintCount < linesPerPage && _PrintCount < _PrintResults.Count)
            {
                // All three fonts are Arial 10, so the bold height used for spacing and the
                // underline height used for the page count give the same line pitch; every line is
                // drawn in the regular font.
                yPos = topMargin + (count * GetFont(0).GetHeight(ev.Graphics));
                ev.Graphics.DrawString(_PrintResults[_PrintCount].Value, GetFont(2),
                   Brushes.Black, leftMargin, yPos, new StringFormat());
                _PrintCount++;
                count++;
            }
            // Returning with HasMorePages true makes the print system call this method again for
            // the next page.
            if (_PrintCount < _PrintResults.Count)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
                // Sonst ist der Text noch einmal gedruckt worden.
                _PrintResults.Clear();
                _Results.Clear();
                _PrintCount = 0;
            }
        }

        /// <summary>
        /// Key 1 selects the underline font, 0 the bold font, and every other key the regular font.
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
        /// Wraps one line into pieces that each measure no wider than width. A line that already
        /// fits comes back alone. Otherwise the last word is split off, and SplitText is applied to
        /// the whole list again and again until every piece fits.
        /// </summary>
        internal List<KeyValuePair<int, string>> SplitPrintText(KeyValuePair<int, string> line, float width, Font font)
        {
            List<KeyValuePair<int, string>> splittedLines = new List<KeyValuePair<int, string>>();
            Size s = TextRenderer.MeasureText(line.Value, font);
            if (s.Width <= width)
            {
                splittedLines.Add(line);
                return splittedLines;
            }

            // Empty entries are removed so runs of spaces do not produce empty words. A line with
            // one word gives an empty first piece and the whole word as the second.
            string[] lineSplitted = line.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string l1 = string.Empty;
            for (int i = 0; i < lineSplitted.Length - 1; i++)
            {
                l1 += lineSplitted[i];
                l1 += " ";
            }

            splittedLines.Add(new KeyValuePair<int, string>(line.Key, l1));
            splittedLines.Add(new KeyValuePair<int, string>(line.Key, lineSplitted[lineSplitted.Length - 1]));
            bool finished = true;
            foreach (var l in splittedLines)
            {
                s = TextRenderer.MeasureText(l.Value, font);
                if (s.Width > width)
                {
                    finished = false;
                    break;
                }
            }

            List<KeyValuePair<int, string>> temp = new List<KeyValuePair<int, string>>();
            temp.AddRange(splittedLines);
            while (!finished)
            {
                temp.Clear();
                temp.AddRange(splittedLines);
                splittedLines.Clear();
                splittedLines = SplitText(temp, width, font);
                finished = true;
                foreach (var l in splittedLines)
                {
                    s = TextRenderer.MeasureText(l.Value, font);
                    if (s.Width > width)
                    {
                        finished = false;
                        break;
                    }
                }
            }

            return splittedLines;
        }

        /// <summary>
        /// Runs one wrapping pass: each too-wide line is split in two, then neighbouring pieces are
        /// joined again where they fit together.
        /// </summary>
        private List<KeyValuePair<int, string>> SplitText(List<KeyValuePair<int, string>> lines, float width, Font font)
        {
            List<KeyValuePair<int, string>> splittedLines = new List<KeyValuePair<int, string>>();
            foreach (var line in lines)
            {
                Size s = TextRenderer.MeasureText(line.Value, font);
                if (s.Width > width)
                {
                    string[] lineSplitted = line.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    string l1 = string.Empty;
                    // haben wir ein Leerzeichen gefunden?
                    if (lineSplitted.Length > 1)
                    {
                        // ja, trennen wir am letzenen Leerzeichen
                        for (int i = 0; i < lineSplitted.Length - 1; i++)
                        {
                            l1 += lineSplitted[i];
                            l1 += " ";
                        }
                    }
                    else
                    {
                        // nein, trennen wir die Zeile in der Mitte
                        int half = line.Value.Length / 2;
                        // A single word is cut at half its character count, so 11 characters
                        // become pieces of 5 and 6. The second half is stored in lineSplitted[0]
                        // so the add below picks it up.
                        l1 += line.Value.Substring(0, half);
                        lineSplitted[0] = line.Value.Substring(half);
                    }

                    splittedLines.Add(new KeyValuePair<int, string>(line.Key, l1));
                    splittedLines.Add(new KeyValuePair<int, string>(line.Key, lineSplitted[lineSplitted.Length - 1]));
                }
                else
                {
                    splittedLines.Add(line);
                }
            }


            // Indexes of lines merged into their predecessor. A line already merged is not used to
            // start another merge, so each join takes in at most one following line per pass.
            List<int> removeLines = new List<int>();
            for (int i = 0; i < splittedLines.Count; i++)
            {
                if (i < splittedLines.Count - 1 && !removeLines.Contains(i))
                {
                    // The fit test measures the two pieces without the joining space, while the
                    // stored text includes it.
                    Size s = TextRenderer.MeasureText(splittedLines[i].Value + splittedLines[i + 1].Value, font);
                    if (s.Width < width)
                    {
                        string tempString = splittedLines[i].Value + " " + splittedLines[i + 1].Value;
                        splittedLines[i] = new KeyValuePair<int, string>(splittedLines[i].Key, tempString);
                        removeLines.Add(i + 1);
                    }
                }
            }

            // Removing from the end keeps the indexes still waiting for removal valid.
            for (int i = splittedLines.Count - 1; i >= 0; i--)
            {
                if (removeLines.Contains(i))
                {
                    splittedLines.RemoveAt(i);
                }
            }

            return splittedLines;
        }

        /// <summary>
        /// Disposes the designer component container before the base dialog is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the rich text box sits in the Details group box, with Save and Print
        /// buttons in a panel docked at its bottom, each button wired to its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._SaveButton = new System.Windows.Forms.Button();
            this._PrintButton = new System.Windows.Forms.Button();
            this._RichTextBoxResults = new System.Windows.Forms.RichTextBox();
            this.ContentPanel.SuspendLayout();
            this.groupBoxResults.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.ContentPanel.Controls.Add(this.groupBoxResults);
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.ContentPanel.Size = new System.Drawing.Size(535, 502);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(367, 36);
            // 
            // groupBoxResults
            // 
            this.groupBoxResults.Controls.Add(this.panel1);
            this.groupBoxResults.Controls.Add(this._RichTextBoxResults);
            this.groupBoxResults.Location = new System.Drawing.Point(12, 6);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new System.Drawing.Size(511, 455);
            this.groupBoxResults.TabIndex = 0;
            this.groupBoxResults.TabStop = false;
            this.groupBoxResults.Text = "Details";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._SaveButton);
            this.panel1.Controls.Add(this._PrintButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 419);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(505, 33);
            this.panel1.TabIndex = 1;
            // 
            // _SaveButton
            // 
            this._SaveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._SaveButton.Location = new System.Drawing.Point(340, 5);
            this._SaveButton.Name = "_SaveButton";
            this._SaveButton.Size = new System.Drawing.Size(75, 23);
            this._SaveButton.TabIndex = 0;
            this._SaveButton.Text = "Speichern";
            this._SaveButton.UseVisualStyleBackColor = true;
            this._SaveButton.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // _PrintButton
            // 
            this._PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._PrintButton.Location = new System.Drawing.Point(422, 5);
            this._PrintButton.Name = "_PrintButton";
            this._PrintButton.Size = new System.Drawing.Size(75, 23);
            this._PrintButton.TabIndex = 1;
            this._PrintButton.Text = "Drucken";
            this._PrintButton.UseVisualStyleBackColor = true;
            this._PrintButton.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // _RichTextBoxResults
            // 
            this._RichTextBoxResults.BackColor = System.Drawing.SystemColors.Window;
            this._RichTextBoxResults.DetectUrls = false;
            this._RichTextBoxResults.Location = new System.Drawing.Point(12, 18);
            this._RichTextBoxResults.Name = "_RichTextBoxResults";
            this._RichTextBoxResults.ReadOnly = true;
            this._RichTextBoxResults.Size = new System.Drawing.Size(487, 400);
            this._RichTextBoxResults.TabIndex = 0;
            this._RichTextBoxResults.Text = "";
            // 
            // ContractAccountingErrorLannetor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 502);
            this.Name = "ContractAccountingErrorLannetor";
            this.Text = "Elektr. Versand fehlgeschlagen";
            this.ContentPanel.ResumeLayout(false);
            this.groupBoxResults.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
