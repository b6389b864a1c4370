namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Check box of a formular page; when checked it prints <see cref="CheckedStateText"/>
    /// (usually "X") in its field.
    /// </summary>
    [ToolboxItem(false)]
    public class CustomCheckBox : CheckBox
    {
        private string _ToolTipText = string.Empty;
        private readonly ToolTip _ToolTip = new ToolTip();

        /// <summary>The text printed for the checked state.</summary>
        [DefaultValue("X")]
        public string CheckedStateText { get; set; } = "X";

        /// <summary>The tool tip shown over the check box.</summary>
        [DefaultValue("")]
        public string ToolTipText
        {
            get { return this._ToolTipText; }
            set
            {
                this._ToolTipText = value ?? string.Empty;
                this._ToolTip.SetToolTip(this, this._ToolTipText);
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing) this._ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
