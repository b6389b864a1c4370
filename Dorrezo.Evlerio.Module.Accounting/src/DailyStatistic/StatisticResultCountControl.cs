/*
 * Shows a result count, a paging bar and a show/hide toggle button, and passes their changes on to
 * the owner. The parameterless constructor subscribes to the inner paging control's PagingChanged
 * and re-raises it; the designer's Dispose removes that subscription. The four-argument
 * constructor chains to the parameterless one and then hides whichever parts are not requested.
 * The toggle keeps its state only in the label text, so that text decides what each click does.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Win;
using System;

using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    /// <summary>
    /// Summary description for StatisticResultCountControl.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class StatisticResultCountControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only by the four-argument constructor; the parameterless one leaves the enum's
        /// default value.
        /// </summary>
        private DisplayType _DisplayType;

        /// <summary>
        /// Stays zero until StatisticResultCount is set, so the four-argument constructor shows a
        /// count of 0 at first.
        /// </summary>
        private int _StatisticResultCount = 0;
        private int _MaxRowCount;
        private int _TotalRowCount;

        #region EventHandlers
        public event EventHandler<ButtonStateChangedClickEventArgs> ButtonStateChanged;
        public event EventHandler<PagingChangedEventArgs> PagingChanged;

        #endregion

        #region Properties

        public int StatisticResultCount
        {
            get
            {
                return _StatisticResultCount;
            }
            set
            {
                _StatisticResultCount = value;
                // The label is reformatted on every set, so the shown count always follows the
                // latest value.
                l_ResultCount.Text = string.Format(SR.StatisticResultCountText, _StatisticResultCount);
            }
        }

        public int MaxRowCount
        {
            set
            {
                this._MaxRowCount = value;
                // Write-only pass-through: the paging control keeps the rows-per-page value that
                // it uses for its pages.
                this.pagingControl.RowCountPerPage = this._MaxRowCount;
            }
        }
        public int TotalRowCount
        {
            set
            {
                _TotalRowCount = value;
                pagingControl.TotalRowCount = _TotalRowCount;
            }
        }

        /// <summary>
        /// Page bounds are read live from the paging control, not stored here, so they follow
        /// SelectPage and user paging.
        /// </summary>
        public int PageStartIndex
        {
            get { return this.pagingControl.PageStartIndex; }
        }

        public int PageEndIndex
        {
            get { return this.pagingControl.PageEndIndex; }
        }

        #endregion

        #region Methods
        public StatisticResultCountControl()
        {
            InitializeComponent();

            this.pagingControl.PagingChanged += PagingControl_PagingChanged;

        }

        public void SelectPage(int pageIndex)
        {
            this.pagingControl.SelectPage(pageIndex);
        }

        private void PagingControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            if (PagingChanged != null)
            {
                // Passes on the inner control's sender, not this control, so handlers see the
                // paging control as the sender.
                PagingChanged(sender, e);
            }
        }
        #endregion

        #region Methods

        public StatisticResultCountControl(bool withResultCount, bool withButton, String buttonText, DisplayType type)
            : this()
        {
            this._DisplayType = type;

            if (withResultCount)
            {
                // A display text X appears as "X:" ahead of the count label.
                l_View.Text = string.Format("{0}:", this._DisplayType.GetDisplayText());
                l_ResultCount.Text = string.Format(SR.StatisticResultCountText, this._StatisticResultCount);
                this.pagingControl.Show();
            }
            else
            {
                l_View.Visible = false;
                l_ResultCount.Visible = false;
                pagingControl.Hide();
            }
            if (withButton)
            {
                // Any text other than the four SR show/hide strings falls to the hide branch on
                // the first click and becomes SR.ShowSearchCriteria.
                l_ShowDetails.Text = buttonText;
            }
            else
            {
                l_ShowDetails.Visible = false;
                btn_ShowDetails.Visible = false;
            }
        }

        private void Btn_ShowDetails_Click(object sender, EventArgs e)
        {
            ButtonStateChangedClickEventArgs.ButtonState state;
            ButtonStateChangedClickEventArgs.ButtonText text;

            // A "show" text means this click reports Show, swaps the label to the matching "hide"
            // text and sets the arrow to ">>"; the else branch does the reverse.
            if (l_ShowDetails.Text.Equals(SR.ShowDetails) || l_ShowDetails.Text.Equals(SR.ShowSearchCriteria))
            {
                state = ButtonStateChangedClickEventArgs.ButtonState.Show;
                text = l_ShowDetails.Text.Equals(SR.ShowDetails) ? ButtonStateChangedClickEventArgs.ButtonText.ShowDetails : ButtonStateChangedClickEventArgs.ButtonText.ShowSearchCriteria;

                l_ShowDetails.Text = l_ShowDetails.Text.Equals(SR.ShowDetails) ? SR.HideDetails : SR.HideSearchCriteria;
                btn_ShowDetails.Text = ">>";
            }
            else
            {
                state = ButtonStateChangedClickEventArgs.ButtonState.Hide;
                text = l_ShowDetails.Text.Equals(SR.HideDetails) ? ButtonStateChangedClickEventArgs.ButtonText.HideDetails : ButtonStateChangedClickEventArgs.ButtonText.HideSearchCriteria;

                l_ShowDetails.Text = l_ShowDetails.Text.Equals(SR.HideDetails) ? SR.ShowDetails : SR.ShowSearchCriteria;
                btn_ShowDetails.Text = "<<";
            }
            // Raised after the label and arrow have changed, so handlers that read the control see
            // the new state.
            if (ButtonStateChanged != null)
            {
                ButtonStateChanged(this, new ButtonStateChangedClickEventArgs(state, text));
            }
        }
        #endregion
    }
}
