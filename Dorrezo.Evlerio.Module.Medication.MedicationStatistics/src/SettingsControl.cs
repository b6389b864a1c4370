namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    /// <summary>
    /// Settings area above each statistics view: contract, quarter and care provider, and the
    /// button that shows the statistics for them. Each view has its own copy; the presenter keeps
    /// them in step (Syncronize).
    /// </summary>
    [ToolboxItem(false)]
    internal class SettingsControl : UserControl, ISettingsControl
    {
        internal delegate void ContractSelectedEventHandler(object sender, SelectedContractChangedEventArgs e);

        /// <summary>
        /// Raised when the user picks another contract; the care providers depend on it.
        /// </summary>
        internal event ContractSelectedEventHandler SelectedContractChanged;

        private readonly ContractsControl _Contracts = new ContractsControl();
        private readonly QuartersControl _Quarters = new QuartersControl();
        private readonly CareProvidersControl _CareProviders = new CareProvidersControl();
        private readonly Button _Accept = new Button();
        private bool _Loading;

        public SettingsControl()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, 0, "Vertrag:", _Contracts);
            AddRow(table, 1, "Quartal:", _Quarters);
            AddRow(table, 2, "Behandler:", _CareProviders);
            _Contracts.DropDownStyle = _Quarters.DropDownStyle = _CareProviders.DropDownStyle = ComboBoxStyle.DropDownList;
            _Accept.Text = "Anzeigen";
            _Accept.AutoSize = true;
            table.Controls.Add(_Accept, 1, 3);
            Controls.Add(table);
            Size = new Size(875, 134);

            _Contracts.Changed += OnContractChanged;
            _Accept.Click += OnAcceptClick;
        }

        private static void AddRow(TableLayoutPanel table, int row, string caption, Control control)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            control.Width = 300;
            table.Controls.Add(control, 1, row);
        }

        /// <summary>
        /// The cost centre whose statistics are shown; set by the presenter with the options.
        /// </summary>
        internal long CostCenterID { get; set; }

        /// <summary>
        /// The settings chosen here, or null while no contract is chosen.
        /// </summary>
        public Settings CurrentSettings
        {
            get
            {
                Contract contract = _Contracts.SelectedContract;
                if (contract == null || string.IsNullOrEmpty(contract.IdentifyingName))
                    return null;
                Settings settings = new Settings();
                settings.CostCenterID = CostCenterID;
                settings.ContractNames = new string[] { contract.IdentifyingName };
                CareProvider careProvider = _CareProviders.SelectedCareProvider;
                settings.CareProviderID = careProvider == null || careProvider.ID < 0 ? (long?)null : careProvider.ID;
                Quarter quarter = _Quarters.SelectedQuarter;
                if (quarter != null)
                {
                    settings.IsPeriodQuarter = true;
                    settings.PeriodStart = quarter.GetStartDate();
                    settings.PeriodEnd = quarter.GetEndDate();
                }
                return settings;
            }
        }

        public void LoadOptions(CareProviderCollection careProviders, ContractCollection contracts, QuarterCollection quarters)
        {
            _Loading = true;
            try
            {
                if (contracts != null && contracts.Items != null)
                    _Contracts.Load(contracts);
                if (quarters != null && quarters.Items != null)
                    _Quarters.Load(quarters);
                if (careProviders != null && careProviders.Items != null)
                    _CareProviders.Load(careProviders);
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>
        /// Shows the given settings: their contract, quarter and care provider.
        /// </summary>
        public void Load(Settings settings)
        {
            if (settings == null)
                return;
            _Loading = true;
            try
            {
                CostCenterID = settings.CostCenterID;
                if (settings.ContractName != null)
                    _Contracts.SetSelectedContract(settings.ContractName, true);
                if (settings.PeriodStart.HasValue)
                {
                    Quarter quarter = new Quarter(settings.PeriodStart.Value);
                    _Quarters.SelectedQuarter = quarter;
                }
                if (_CareProviders.Items.Count > 0)
                    _CareProviders.SetSelectedCareProvider(settings.CareProviderID ?? -1);
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>
        /// Nothing is held apart from the controls: the settings are read from them each time.
        /// </summary>
        public void Update(bool sourceToControl)
        {
        }

        public void SelectContract(Contract contract)
        {
            _Loading = true;
            try
            {
                _Contracts.SelectedContract = contract;
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>
        /// Takes over the options and choices of another view's settings control.
        /// </summary>
        internal void Syncronize(SettingsControl source)
        {
            if (source == null || source == this)
                return;
            CostCenterID = source.CostCenterID;
            _Loading = true;
            try
            {
                CopyItems(source._Contracts, _Contracts);
                CopyItems(source._Quarters, _Quarters);
                CopyItems(source._CareProviders, _CareProviders);
                _CareProviders.Enabled = source._CareProviders.Enabled;
            }
            finally
            {
                _Loading = false;
            }
        }

        private static void CopyItems(ComboBox source, ComboBox target)
        {
            target.DataSource = source.DataSource;
            target.ValueMember = source.ValueMember;
            target.DisplayMember = source.DisplayMember;
            if (source.SelectedValue != null)
                target.SelectedValue = source.SelectedValue;
        }

        private void OnContractChanged(object sender, ContractsControl.SelectedContractEventArgs e)
        {
            if (_Loading)
                return;
            ContractSelectedEventHandler handler = SelectedContractChanged;
            if (handler != null)
                handler(this, new SelectedContractChangedEventArgs(e.SelectedContract));
        }

        /// <summary>
        /// Shows the statistics of the view this control belongs to for the chosen settings.
        /// </summary>
        private void OnAcceptClick(object sender, EventArgs e)
        {
            Control parent = Parent;
            while (parent != null && !(parent is AbstractStatisticsView))
                parent = parent.Parent;
            AbstractStatisticsView view = parent as AbstractStatisticsView;
            if (view == null || CurrentSettings == null)
                return;
            view.Presenter.OnSettingsAccepted();
        }
    }
}
