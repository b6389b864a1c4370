/*
 * Base form for dialogs: derived classes fill ContentPanel, can add controls to BtnPanel, and
 * override OnOkButtonClick to validate. OK closes with DialogResult.OK unless that hook sets
 * Cancel; the Cancel button and plain Escape close with DialogResult.Cancel. Setting
 * CancelButtonVisible to false makes the dialog read-only: Cancel is hidden, OK moves into its
 * slot, and OK then closes with Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public partial class DialogBase : Form, IDialog
    {
        #region Private fields
        private IWin32Window _Owner;
        private bool _CancelButtonVisible = true;
        /// <summary>
        /// Read after InitializeComponent has applied the resource layout, and used to put OK back
        /// when Cancel is shown again.
        /// </summary>
        private readonly int _OkButtonOriginalLeftPosition;
        #endregion

        #region Ctor
        public DialogBase()
        {
            InitializeComponent();
            _OkButtonOriginalLeftPosition = OkBtn.Left;
        }

        public DialogBase(IWin32Window owner)
            : this()
        {
            _Owner = owner;
        }
        #endregion

        protected bool OkButtonEnabled
        {
            get { return OkBtn.Enabled; }
            set { OkBtn.Enabled = value; }
        }

        protected Rectangle OkButtonBounds
        {
            get { return OkBtn.Bounds; }
        }

        /// <summary>
        /// A value equal to the current one is ignored, so only a real change moves the OK button
        /// and swaps the form's CancelButton.
        /// </summary>
        protected bool CancelButtonVisible
        {
            get
            {
                return _CancelButtonVisible;
            }

            set
            {
                if (value != _CancelButtonVisible)
                {
                    _CancelButtonVisible = !_CancelButtonVisible;
                    CancelBtn.Visible = _CancelButtonVisible;

                    if (_CancelButtonVisible)
                    {
                        OkBtn.Text = OkBtn.Text;// Re-set the OK button
                        OkBtn.Left = _OkButtonOriginalLeftPosition;// Restore the OK Button's orignal Left Position.
                        CancelButton = CancelBtn;// Restore the Cancel Button.
                    }
                    else
                    {
                        OkBtn.Text = OkBtn.Text;// Re-set the OK button
                        OkBtn.Left = CancelBtn.Left;// The OK button takes the position of the Cancel Btn.
                        CancelButton = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only while Cancel is visible; setting e.Cancel to true keeps the dialog open with
        /// no DialogResult set.
        /// </summary>
        protected virtual void OnOkButtonClick(CancelEventArgs e)
        {
        }

        protected virtual void OnCancelButtonClick(System.EventArgs e)
        {
        }

        private void OkBtn_Click(object sender, System.EventArgs e)
        {
            // In read-only mode OK only closes, with result Cancel, and OnOkButtonClick is not
            // called.
            if (!_CancelButtonVisible)

            {
                // Read only dialogs are never accepted...
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                // If we have cancel button, it is a normal dialog with a accept / cancel option
                CancelEventArgs args = new CancelEventArgs(false);
                OnOkButtonClick(args);
                if (args.Cancel)
                    return;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            OnCancelButtonClick(e);
        }

        private void DialogBase_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees this before the focused control because the designer sets KeyPreview;
            // Escape with any modifier held is ignored.
            if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void ButtonPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Runs on every layout of ButtonPanel, so BtnPanel always spans from the left edge up
            // to OK, including after OK moves.
            BtnPanel.Bounds = new Rectangle(0, 0, OkBtn.Left, ButtonPanel.Height);
        }

        #region IDialog Members

        DialogResult IDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }
        #endregion
    }
}
