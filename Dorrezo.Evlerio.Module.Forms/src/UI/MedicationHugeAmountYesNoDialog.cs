namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The medication huge amount yes no dialog.
    /// </summary>
    [ToolboxItem(false)]
    public partial class MedicationHugeAmountYesNoDialog : Form
    {
        private int[] _Amounts;
        /// <summary>Gets or sets the medication huge amount yes no dialog.</summary>
        /// <value>The amounts.</value>
        public int[] Amounts 
        { 
            get
            {
                if (this._Amounts == null)
                {
                    this._Amounts = new int[0];
                }

                return this._Amounts;
            }

            set
            {
                this._Amounts = value;
            }
        }

        private string[] _PackageNames;
        /// <summary>Gets or sets the pharmaceutical package entry names.</summary>
        /// <value>The package names.</value>
        public string[] PackageNames
        {
            get
            {
                if (this._PackageNames == null)
                {
                    this._PackageNames = new string[0];
                }

                return this._PackageNames;
            }

            set
            {
                this._PackageNames = value;
            }
        }

        private string[] _Pcns;

        /// <summary>
        /// Gets or sets the pcns.
        /// </summary>
        public string[] Pcns
        {
            get
            {
                if (this._Pcns == null)
                {
                    this._Pcns = new string[0];
                }

                return this._Pcns;
            }

            set
            {
                this._Pcns = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the MedicationHugeAmountYesNoDialog class. 
        /// </summary>
        public MedicationHugeAmountYesNoDialog()
        {
            this.InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The on paint.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawIcon(SystemIcons.Question, 12, 12);
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                if (this.DesignMode)
                {
                    return;
                }

                StringBuilder data = new StringBuilder();
                // The list is cut to the shortest of the three arrays, so a mismatched array
                // length drops trailing rows and never indexes past an array.
                int maxGUids = this.Amounts.Length;
                if (this.PackageNames.Length < maxGUids)
                {
                    maxGUids = this.PackageNames.Length;
                }

                if (this.Pcns.Length < maxGUids)
                {
                    maxGUids = this.Pcns.Length;
                }

                for (int i = 0; i < maxGUids; i++)
                {
                    // Only packages with more than one unit and a name are listed. Each amount is
                    // wrapped in '|' so the loop below can find it, for example "|3x| \"Name
                    // [pcn]\"". A separator is written before every listed item except the
                    // first.
                    if (this.Amounts[i] > 1 && !string.IsNullOrEmpty(this.PackageNames[i]))
                    {
                        if (data.Length > 0)
                        {
                            data.Append(string.Format(",{0}", Environment.NewLine));
                        }

                        data.AppendFormat(
                            "|{0}x| \"{1} [{2}]\"", 
                            this.Amounts[i], 
                            this.PackageNames[i], 
                            this.Pcns[i]);
                    }
                }

                // The designer text is used as the format string, and {0} receives the package
                // list. Braces in the resource text other than {0} make this throw, and the catch
                // only traces it.
                this.richTextBoxPackages.Text = string.Format(this.richTextBoxPackages.Text, data.ToString());

                // mark the amounts enclosed in '|' bold and underlined
                int last = 0;
                int newIndex = 0;  
                while (newIndex >= 0)
                {
                    newIndex = this.richTextBoxPackages.Text.IndexOf('|', last);
                    if (newIndex >= 0)
                    {
                        last = this.richTextBoxPackages.Text.IndexOf('|', newIndex + 1);
                        if (last < 0 || last < newIndex)
                        {
                            newIndex = -1;
                        }
                        else
                        {
                            // Each '|...|' pair becomes bold and underlined, and then its two '|'
                            // are removed. This shortens the text by 2 before the old end, so the
                            // search resumes at last - 1. An unpaired '|' stops the loop.
                            this.richTextBoxPackages.SelectionStart = newIndex;
                            this.richTextBoxPackages.SelectionLength = last - newIndex + 1;
                            this.richTextBoxPackages.SelectionFont = new Font(this.richTextBoxPackages.SelectionFont, FontStyle.Bold | FontStyle.Underline);
                            this.richTextBoxPackages.SelectedText = this.richTextBoxPackages.SelectedText.Replace("|", string.Empty);
                            newIndex = newIndex - 2;
                            last = last - 1;
                        }
                    }
                }

                SizeF size;
                using (Graphics graphics = this.richTextBoxPackages.CreateGraphics())
                {
                    size = graphics.MeasureString(this.richTextBoxPackages.Text, this.richTextBoxPackages.Font);
                }
                // The dialog grows or shrinks vertically to fit the measured text plus 3 pixels.
                // It only ever grows horizontally.
                int vertDiff = (int)size.Height - this.richTextBoxPackages.Height + 3;
                this.Height = this.Height + vertDiff;

                int horiDiff = (int)size.Width - this.richTextBoxPackages.Width + 3;
                if (horiDiff > 0)
                {
                    this.Width = this.Width + horiDiff;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// The button yes_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// The button no_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// The check acknowledgment required.
        /// </summary>
        /// <returns>
        /// The check acknowledgment required.
        /// </returns>
        public bool CheckAcknowledgmentRequired()
        {
            // Acknowledgment is needed only when some amount is from 2 to 10. Amounts above 10 do
            // not count, unlike the listing in OnLoad, which shows every amount above 1.
            for (int i = 0; i < this.Amounts.Length; i++)
            {
                if (this.Amounts[i] > 1 && this.Amounts[i] <= 10)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
