namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    /// <summary>
    /// The medication statistics window: one tab per statistics view (summary, ATC classes,
    /// expensive packages, expensive patients, frequent packages), all driven by one presenter.
    /// </summary>
    internal class StatisticsDocument : Document
    {
        /// <summary>
        /// Key under which the window is found again, so only one statistics window is opened.
        /// </summary>
        internal const string DefaultDocumentKey = "Medication.Statistics.Document";

        public override string DocumentId
        {
            get { return DefaultDocumentKey; }
        }

        public override string Title
        {
            get { return SR.StatisticsDocument_Caption; }
        }

        internal StatisticsPresenter Presenter { get; private set; }
        internal SummaryView SummaryView { get; private set; }
        internal AtcView AtcView { get; private set; }
        internal ExpensivePackagesView ExpensivePackagesView { get; private set; }
        internal ExpensivePatientsView ExpensivePatientsView { get; private set; }
        internal FrequentPackagesView FrequentPackagesView { get; private set; }

        /// <summary>
        /// Every statistics view of the window, in tab order.
        /// </summary>
        internal AbstractStatisticsView[] StatisticsViews { get; private set; }

        /// <summary>
        /// The settings chosen in the active view (the views share them, see
        /// StatisticsPresenter.SyncSettingsControls); the first view's when none is active.
        /// </summary>
        internal Settings CurrentSettings
        {
            get
            {
                AbstractStatisticsView view = ActiveSubView as AbstractStatisticsView;
                if (view == null && StatisticsViews != null && StatisticsViews.Length > 0)
                    view = StatisticsViews[0];
                return view == null || view.SettingsControl == null ? null : view.SettingsControl.CurrentSettings;
            }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            Presenter = new StatisticsPresenter(this,
                Dorrezo.Common.Services.ServiceManager.GetService<IStatisticsService>(),
                ServiceManager.GetService<IHausarztPlusService>(),
                AppRuntime.LayoutManager);

            SummaryView = new SummaryView();
            AtcView = new AtcView();
            ExpensivePackagesView = new ExpensivePackagesView();
            ExpensivePatientsView = new ExpensivePatientsView();
            FrequentPackagesView = new FrequentPackagesView();
            StatisticsViews = new AbstractStatisticsView[] { SummaryView, AtcView, ExpensivePackagesView, ExpensivePatientsView, FrequentPackagesView };
            foreach (AbstractStatisticsView view in StatisticsViews)
            {
                childWindow.AddSubView(view.DefaultSubViewKey, view, view.DefaultSubViewCaption);
            }
            Presenter.LoadSettingsControls();
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            base.OnClosed(e);
            if (Presenter != null)
            {
                Presenter.Dispose();
                Presenter = null;
            }
        }
    }
}
