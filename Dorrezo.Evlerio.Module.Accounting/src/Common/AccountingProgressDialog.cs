/*
 * Shows the progress of an accounting run with a marquee bar, a heading and a status line, and
 * lets the user ask for cancellation. The caller sets DisplayText for the heading and reports
 * progress by assigning one of two status enums, each turned into a status text from SR by a
 * switch. The Cancel button raises UserCanceled through OnUserCanceled, but the dialog stops no
 * work itself, so a subscriber must do that. ShowCancelButton grows or shrinks the form by the
 * button's height plus its vertical margin whenever the button's visibility changes.
 */
using System;
using System.Runtime.InteropServices;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Client.Dialogs;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.Common
{
    using SR = Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation.SR;
    /// <summary>
    /// Shows progress of an accounting operation
    /// </summary>
    [ComVisible(false)]
    public partial class AccountingProgressDialog : LengthyOperationDialogBase
    {
        public AccountingProgressDialog()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// This event is raised if the user requests cancelling of the running accounting operation
        /// </summary>
        public event EventHandler UserCanceled;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Sets the status message of the dialog
        /// </summary>
        internal AccountingStatus AccountingStatus
        {
            set
            {
                // Interrupted blanks the status line instead of showing a message, and any value
                // not listed falls to SR.NoStatus.
                switch (value)
                {
                    case AccountingStatus.Started:
                        _lblStatus.Text = SR.StartedStatus;
                        break;
                    case AccountingStatus.WriteCon:
                        _lblStatus.Text = SR.WriteConStatus;
                        break;
                    case AccountingStatus.DataRetrieval:
                        _lblStatus.Text = SR.DataRetrievalStatus;
                        break;
                    // These two steps appear only in this enum and map to SR.CallXKMStatus and
                    // SR.CallXPMStatus.
                    case AccountingStatus.CallLeistungsKurzName:
                        _lblStatus.Text = SR.CallXKMStatus;
                        break;
                    case AccountingStatus.CallPreisMatrix:
                        _lblStatus.Text = SR.CallXPMStatus;
                        break;
                    case AccountingStatus.ReadResults:
                        _lblStatus.Text = SR.ReadResultsStatus;
                        break;
                    case AccountingStatus.Finished:
                        _lblStatus.Text = SR.FinishedStatus;
                        break;
                    case AccountingStatus.Interrupted:
                        _lblStatus.Text = string.Empty;
                        break;
                    default:
                        _lblStatus.Text = SR.NoStatus;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the status message of the dialog for private liquidation
        /// </summary>
        internal Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus AccountingStatusPrivatLiquidation
        {
            set
            {
                // Same mapping as AccountingStatus but for the private-liquidation enum and
                // without the two call steps; any unlisted value shows SR.NoStatus.
                switch (value)
                {
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.Started:
                        _lblStatus.Text = SR.StartedStatus;
                        break;
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.WriteCon:
                        _lblStatus.Text = SR.WriteConStatus;
                        break;
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.DataRetrieval:
                        _lblStatus.Text = SR.DataRetrievalStatus;
                        break;
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.ReadResults:
                        _lblStatus.Text = SR.ReadResultsStatus;
                        break;
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.Finished:
                        _lblStatus.Text = SR.FinishedStatus;
                        break;
                    case Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingStatus.Interrupted:
                        _lblStatus.Text = string.Empty;
                        break;
                    default:
                        _lblStatus.Text = SR.NoStatus;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display
        /// </summary>
        internal string DisplayText
        {
            get
            {
                return _AbbrechnungTitle.Text;
            }
            set
            {
                _AbbrechnungTitle.Text = value;
            }
        }

        // The button's own visibility as set in the designer or by ShowCancelButton; button1.Visible
        // reads false until the dialog itself is shown.
        private bool _cancelButtonVisible = true;

        /// <summary>
        /// Gets or sets whether to display the "Cancel" button to the user or not
        /// </summary>
        internal bool ShowCancelButton
        {
            get
            {
                // Reads the live control, so before the dialog is shown this can return false even
                // when the button is meant to appear.
                return button1.Visible;
            }
            set
            {
                // Compares against the tracked flag rather than button1.Visible, so setting the
                // same value twice resizes only once and a hidden, not yet shown form is not
                // shrunk by mistake.
                if (_cancelButtonVisible != value)
                {
                    // For example, a button 23 pixels high with a top and bottom margin of 3 gives
                    // 29, so hiding it takes 29 from Height and showing it again adds the 29 back.
                    int totalmargin = button1.Height + (button1.Margin.Vertical);

                    if (value)
                        Height += totalmargin;
                    else
                        Height -= totalmargin;

                    _cancelButtonVisible = value;
                    button1.Visible = value;
                }
            }
        }

        #endregion

        #region Private Methods

        private void Button1Click(object sender, EventArgs e)
        {
            // Only raises the event; the dialog stays open and the operation keeps running unless
            // a UserCanceled handler stops it.
            OnUserCanceled(EventArgs.Empty);
        }

        /// <summary>
        /// Protected and virtual so a derived dialog can extend the cancel notice; with no
        /// subscribers the click has no effect.
        /// </summary>
        protected virtual void OnUserCanceled(EventArgs e)
        {
            if (UserCanceled != null)
                UserCanceled(this, e);
        }

        #endregion
    }
}
