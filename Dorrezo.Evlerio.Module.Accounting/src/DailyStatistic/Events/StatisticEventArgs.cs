using System;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events
{
    /// <summary>A statistic result was opened (double click, Enter or a detail link).</summary>
    public class StatisticResultDoubleClickEventArgs : EventArgs
    {
        public StatisticResultDoubleClickEventArgs(DailyStatisticResult dailyStatisticResult)
        {
            DailyStatisticResult = dailyStatisticResult;
        }

        public DailyStatisticResult DailyStatisticResult { get; private set; }
    }

    /// <summary>The selected statistic result changed; null when nothing is selected.</summary>
    public class StatisticResultChangedEventArgs : EventArgs
    {
        public StatisticResultChangedEventArgs(DailyStatisticResult dailyStatisticResult)
        {
            DailyStatisticResult = dailyStatisticResult;
        }

        public DailyStatisticResult DailyStatisticResult { get; private set; }
    }

    /// <summary>The number of listed statistic results changed.</summary>
    public class ItemCountChangedEventArgs : EventArgs
    {
        public ItemCountChangedEventArgs(int itemCount)
        {
            ItemCount = itemCount;
        }

        public int ItemCount { get; private set; }
    }

    /// <summary>The show/hide details button of a StatisticResultCountControl was clicked.</summary>
    public class ButtonStateChangedClickEventArgs : EventArgs
    {
        public enum ButtonState
        {
            Show,
            Hide
        }

        /// <summary>
        /// Which panel the button toggles. The control raises the Show/Hide names, the views
        /// switch on Details/SearchCriteria: both name the same two values.
        /// </summary>
        public enum ButtonText
        {
            Details,
            SearchCriteria,
            ShowDetails = Details,
            HideDetails = Details,
            ShowSearchCriteria = SearchCriteria,
            HideSearchCriteria = SearchCriteria
        }

        public ButtonStateChangedClickEventArgs(ButtonState detailButtonState, ButtonText detailButtonText)
        {
            DetailButtonState = detailButtonState;
            DetailButtonText = detailButtonText;
        }

        public ButtonState DetailButtonState { get; private set; }

        public ButtonText DetailButtonText { get; private set; }
    }
}
