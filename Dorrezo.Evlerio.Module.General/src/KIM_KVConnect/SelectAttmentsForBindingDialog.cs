using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SOLVORO.Evlerio.GUI.WPF.Dialogs;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.General.KIM_KVConnect
{
    /// <summary>
    /// Ein Dialog zur Auswahl der Anhänge, die einem Patienten zugeordnet werden sollen.
    /// Ermöglicht gleichzeitig die Modifikation der Dateinamen.
    /// </summary>
    public partial class SelectAttmentsForBindingDialog : Form
    {
        /// <summary>
        /// Eine Liste der Anhänge einer Nachricht.
        /// </summary>
        private List<CommonMessageAttachmentDTO> _attachments;
        
        /// <summary>
        /// Initialisiert eine neue Instanz der SelectAttmentsForBindingDialog-Klasse.
        /// </summary>
        public SelectAttmentsForBindingDialog():this(null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der SelectAttmentsForBindingDialog-Klasse.
        /// </summary>
        /// <param name="attachments">Die an den Dialog zu übergebende Liste der Anhänge.</param>
        public SelectAttmentsForBindingDialog(List<CommonMessageAttachmentDTO> attachments)
        {
            InitializeComponent();
            // The list is kept by reference, so renames change the caller's attachment objects
            // directly, even if the dialog is later cancelled.
            _attachments = attachments;
        }

        /// <summary>
        /// Ermöglicht das modifizieren des Dateinamens.
        /// </summary>
        /// <param name="attachment">Der betroffene Anhang.</param>
        private void EditFilename(CommonMessageAttachmentDTO attachment)
        {
            PromptBox input = new PromptBox();
            input.InputText = attachment.FileName;
            input.InvalidChars = Path.GetInvalidFileNameChars();
            input.Prompt = "Bitte geben Sie einen Dateinamen ein oder drücken Sie Enter, um den Vorschlag zu übernehmen";
            bool? dialogResult = input.ShowDialog();

            // The prompt returns a nullable bool; only an explicit true applies the input, while
            // false or null leaves the name unchanged.
            if (dialogResult.HasValue && dialogResult.Value == true)
            {
                // An empty entry keeps the current name instead of clearing it.
                if (!String.IsNullOrEmpty(input.InputText))
                {
                    attachment.FileName = input.InputText;
                }
            }
        }

        /// <summary>
        /// Teilt den Dateinamen in Basis und Endung.
        /// </summary>
        /// <param name="filename">Zu spaltender Dateiname.</param>
        /// <returns>Ein Array vom Typ String, mit dem gespaltenen Dateinamen.</returns>
        private string[] splitFileNameAndExtension(string filename)
        {
            if (String.IsNullOrWhiteSpace(filename))
                return null;

            string extension;
            string basename;
            extension = Path.GetExtension(filename);
            basename = Path.GetFileNameWithoutExtension(filename);
            return new[]{basename, extension};
        }

        private void SelectAttmentsForBindingDialog_Load(object sender, EventArgs e)
        {
            if (!_attachments.IsNullOrEmpty())
            {
                LoadAttachments();
            }
        }

        /// <summary>
        /// Lädt die übergebenen Anhänge in die ListView zur Anzeige und Editierung.
        /// </summary>
        private void LoadAttachments()
        {
            //First clean the list
            lvAttachments.Items.Clear();
            for (int i = 0; i < _attachments.Count; i++)
            {
                CommonMessageAttachmentDTO current = _attachments[i];
                string[] filenameParts = splitFileNameAndExtension(current.FileName) ?? new[] { current.FileName ?? String.Empty, String.Empty };
                // Column 0 holds the base name and sub-item 1 the extension with its dot, e.g.
                // "Befund.pdf" gives "Befund" and ".pdf", and "archiv.tar.gz" gives "archiv.tar"
                // and ".gz".
                ListViewItem item = lvAttachments.Items.Add(filenameParts[0]);
                item.SubItems.Add(filenameParts[1]);
                item.Checked = true;
                // The tag is the index into _attachments, so label edits and the selection map
                // back to the right attachment; reordering _attachments requires a reload.
                item.Tag = i;
            }
        }

        private void lvAttachments_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled, so there is nothing to store.
            if (e.Label == null)
                return;
            if (validateInput(e.Label))
            {
                int tag = (int)lvAttachments.Items[e.Item].Tag;
                // Only the base name is editable; the extension from the second column is
                // re-appended, e.g. "Brief" + ".pdf".
                _attachments[tag].FileName = e.Label + lvAttachments.Items[e.Item].SubItems[1].Text;
            }
            else
            {
                // Cancelling restores the previous label, so the list and the attachment name stay
                // in step.
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Validiert die Eingabe auf ungültige Zeichen im Dateinamen.
        /// </summary>
        /// <param name="label">Die zu prüfende Eingabe.</param>
        /// <returns>True, wenn die Eingabe keine der ungültigen Zeichen enthält; False, wenn die Eingabe mindestens eins dieser Zeichen enthält.</returns>
        private bool validateInput(string label)
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder("Folgende Zeichen sind in Dateinamen nicht erlaubt:\r");
            bool containsInvalidChars = false;
            // Every invalid character found is listed, one per line, rather than stopping at the
            // first.
            foreach (char character in invalidFileNameChars)
            {
                if (label.Contains(character))
                {
                    containsInvalidChars = true;
                    sb.AppendLine(character.ToString());
                }
            }

            if (containsInvalidChars)
            {
                sb.Append("Bitte korrigieren Sie Ihre Angaben.");
                MessageBox.Show(sb.ToString(), "Fehler bei der Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return !containsInvalidChars;
        }

        /// <summary>
        /// Nimmt die Übertragung der Attachments oder die Übergabe der nummehr Ausgewähltenentgegen.
        /// </summary>
        public List<CommonMessageAttachmentDTO> AttachmentList
        {
            // Each read builds a new list from the current check boxes.
            get { return GetSelectedAttachments(); }
            set
            {
                _attachments = value;
                // Assigning reloads the view, so all items become checked again and earlier
                // unchecking is lost.
                LoadAttachments();
            }
        }
        /// <summary>
        /// Übergibt die modifizierten Attachments an den Aufrufer.
        /// </summary>
        /// <returns>Die modifiziere Liste von Anhängen.</returns>
        private List<CommonMessageAttachmentDTO> GetSelectedAttachments()
        {
            List<CommonMessageAttachmentDTO> selectedAttachments = new List<CommonMessageAttachmentDTO>();
            foreach (ListViewItem item in lvAttachments.Items)
            {
                if (item.Checked)
                {
                    int tag = (int)item.Tag;
                    selectedAttachments.Add(_attachments[tag]);
                }
            }
            return selectedAttachments;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when attachments exist but none is checked; an empty list
            // closes straight away with OK.
            if (GetSelectedAttachments().Count == 0 && lvAttachments.Items.Count > 0)
            {
               if(MessageBox.Show("Sie haben keinen der Anhänge ausgewählt; sind Sie sicher, dass Sie keinen davon beim Patienten ablegen möchten?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
               {
                   DialogResult = DialogResult.OK;
                   Close();
                   return;
               }
                // None keeps the form open after the user answers No.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
