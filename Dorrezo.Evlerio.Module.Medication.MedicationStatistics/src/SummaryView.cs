/*
 * Hosts the summary control inside groupBoxContent and asks the presenter to load data. OnStart
 * always loads; OnShowUI loads only when the settings changed and a contract is selected. The
 * presenter calls ApplySummaryControlToContractName to swap in a new control before binding the
 * summary to it. Clear resets the current control with an empty Summary.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Module.Medication.MedicationStatistics.CALLEZO;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem(false)]
    internal partial class SummaryView : AbstractStatisticsView
    {
        #region Fields

        #endregion

        #region Constructors

        public SummaryView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reloads the summary when the view is shown and the settings have changed.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Skips reloading when the settings are unchanged or no contract is selected, so
            // showing the view again keeps the displayed data.
            if ((!this.settingsChanged) || !this.IsContractSelected)
                return;
            this.Presenter.LoadSummaryView();
        }

        internal override void Clear()
        {
            base.Clear();
            if (this.SummaryControl != null)
                SummaryControl.Load(new Summary());
        }

        protected internal override void OnStart()
        {
            base.OnStart();
            // Unlike OnShowUI, a start reloads without checking settingsChanged or the contract
            // selection.
            this.Presenter.LoadSummaryView();
        }

        protected internal override string DefaultSubViewCaption
        {
            get
            {
                return SR.SummaryView_Caption;
            }
        }

        protected internal override string DefaultSubViewKey
        {
            get
            {
                return "Medication.Statistics.View.Summary";
            }
        }

        /// <summary>
        /// Keeps a reference to the old control and creates the new one, then clears
        /// groupBoxContent so the old control is detached. Only after that is the old control
        /// disposed and the new one docked to fill the group box.
        /// </summary>
        internal void ApplySummaryControlToContractName(string contractName)
        {
            Control previous = (this.SummaryControl as Control);
            CreateSummaryControl(contractName);
            this.groupBoxContent.Controls.Clear();
            if (previous != null)
                previous.Dispose();

            Control c = (this.SummaryControl as Control);

            if (c == null)
                return;

            c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxContent.Controls.Add(c);
        }

		internal ISummaryControl SummaryControl { get; private set; }

		/// <summary>
		/// Always creates a SummaryControl; contractName is not used.
		/// </summary>
		private void CreateSummaryControl(string contractName)
		{
		    SummaryControl = new SummaryControl();
		}

        #endregion
    }
}
