/*
 * Shows an information notice for a Leistungsziffer. The text is built from SR.IvEbmAdvice and the
 * code's comma-separated rule descriptions. The notice has OK and Cancel buttons and a checkbox
 * that the caller reads after closing to suppress the notice next time. The ziffer constructor
 * chains to the parameterless one, so the controls exist before the label text is set. OnLoad
 * first raises Load, where focus moves to OK, then places the button panel below the label and
 * sizes the form to fit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe
{
    /// <summary>
    /// Hinweis-Dialog auf Ungültigkeit der Ziffer
    /// </summary>
    public partial class IvEbmAdviceMessageDialog : Form
    {
        #region constructors
        /// <summary>
        /// Hinweis-Dialog auf Ungültigkeit der Ziffer
        /// </summary>
        /// <param name="ziffer"></param>
        public IvEbmAdviceMessageDialog(Leistungsziffer ziffer)
            : this ()
        {

            StringBuilder builder = new StringBuilder();
            // A heading line with the code's name, then a blank line before the rule list.
            builder.AppendLine(string.Format(SR.IvEbmAdvice, ziffer.Name)).AppendLine();
            
            // RuleDescription must be non-null. An empty string yields one empty item, so nothing
            // is appended after the heading.
            string[] rules = ziffer.RuleDescription.Split(',');
            // maxLength counts all items seen so far, so comparing it with rules.Length detects
            // the last item. i counts items on the current line and is reset after the sixth.
            int maxLength = 0; int i = 0;
            foreach(string item in rules)
            {
                i++; maxLength++;
                if (i < 6)
                {
                    builder.Append(item.Trim());

                    if (maxLength != rules.Length)
                        builder.Append(", ");
                }
                else
                {
                    // Every sixth item ends its line with a comma and a line break, unless it is
                    // the last item. Example with rules a to h: "a, b, c, d, e, f," then "g, h" on
                    // the next line.
                    if (maxLength != rules.Length)
                        builder.Append(item.Trim() + ",").AppendLine();
                    else
                        builder.Append(item.Trim());

                    i = 0;
                }
            }

            this.labelText.Text = builder.ToString();

        }
        #endregion


        #region constructors
        /// <summary>
        /// Hinweis-Dialog auf Ungültigkeit der Ziffer
        /// </summary>
        public IvEbmAdviceMessageDialog()
        {
            InitializeComponent();
            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();
        }
        #endregion
        
        #region properties

        /// <summary>
        /// Gibt true zurück, wenn der Nutzer das Kontrollkästchen zur Unterdrückung
        /// aktiviert hat.
        /// </summary>
        [Browsable(false)]
        public bool SuspendThisMessageNextTime
        {
            // Read after the dialog closes. It reflects the checkbox whether OK or Cancel was
            // pressed.
            get { return this.checkBoxSuspendMessage.Checked; }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The label already holds the constructor's text, so its height decides the layout.
            // Example: a label at Y 50 with height 100 puts the panel at 170, and a 40-high panel
            // gives a form height of 250.
            this.panel1.Location = new Point(this.panel1.Location.X, this.labelText.Location.Y + this.labelText.Height + 20);
                this.Height = this.panel1.Location.Y + this.panel1.Height + 40;
         
        }

        
        #region PrivateMethods

        /// <summary>
        /// Handelt das Click-Ereignis des Cancel-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handelt das Click-Ereignis des OK-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Callers tell confirmation from cancellation through DialogResult.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void IvEbmAdviceMessageDialogLoad(object sender, EventArgs e)
        {
            // Focus goes to OK so keyboard input reaches it first rather than the checkbox.
            this.Focus();
            this.buttonOK.Focus();
            this.buttonOK.Select();
        }
        #endregion
    }
}
