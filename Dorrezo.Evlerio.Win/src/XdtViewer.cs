using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange.Xdt;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Shows the lines of an xDT file (BDT, GDT, CON) of the new-files list: line number, field
    /// key and content, read with the file's own encoding (field 9206). Opened by 049's new-files list and
    /// 102's record documents.
    /// </summary>
    public class XdtViewer : Form
    {
        private readonly ListView _Lines = new ListView();
        private readonly Button _BtnClose = new Button();

        public XdtViewer()
        {
            Text = "xDT-Datei";
            Size = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            _Lines.View = View.Details;
            _Lines.FullRowSelect = true;
            _Lines.GridLines = true;
            _Lines.Dock = DockStyle.Fill;
            _Lines.Columns.Add("Zeile", 60);
            _Lines.Columns.Add("Feld", 60);
            _Lines.Columns.Add("Inhalt", 600);

            _BtnClose.Text = "Schließen";
            _BtnClose.DialogResult = DialogResult.Cancel;
            _BtnClose.Dock = DockStyle.Bottom;
            CancelButton = _BtnClose;

            Controls.Add(_Lines);
            Controls.Add(_BtnClose);
        }

        /// <summary>The file to show.</summary>
        public string XdtFilePath { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (string.IsNullOrEmpty(XdtFilePath))
                return;
            Text = Path.GetFileName(XdtFilePath);

            // The xDT character sets by the value of field 9206: 7-bit, code page 437, ISO 8859-1.
            IDictionary<string, Encoding> encodings = new Dictionary<string, Encoding>
            {
                { "1", Encoding.ASCII },
                { "2", Encoding.GetEncoding(437) },
                { "3", Encoding.GetEncoding(28591) },
            };
            XdtReader reader = null;
            try
            {
                reader = new XdtReader(XdtFilePath, encodings, "9206", DataLengthErrorAction.Ignore, Encoding.GetEncoding(437), false);
                _Lines.BeginUpdate();
                for (SourceDataPair pair = reader.Next(); pair != null; pair = reader.Next())
                    _Lines.Items.Add(new ListViewItem(new[] { pair.LineNumber.ToString(), pair.Field, pair.Value }));
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
            finally
            {
                _Lines.EndUpdate();
                if (reader != null)
                    reader.Close(false);
            }
        }
    }
}
