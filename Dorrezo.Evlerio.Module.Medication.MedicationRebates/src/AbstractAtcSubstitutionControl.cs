using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// Base of the contracts' substitution controls: lists the rebated packages the catalogue
    /// offers in place of the initial package, one row a package under its substitution's ATC code,
    /// with a hint text above. The contract's control decides which of the optional columns
    /// (package amount, agent amount, fixed price, copayment, PRISCUS list) it shows and how a row
    /// looks. A double click or Enter on a row accepts its package.
    /// </summary>
    [ToolboxItem(false)]
    public class AbstractAtcSubstitutionControl : UserControl, ISubstitutionControl, IInitialPackageControl, IEquivalentPackagesControl
    {
        private static readonly string[] OptionalColumns = { "packageamount", "agentamount", "fixedprice", "copayment", "priscuslist" };

        private readonly List<Substitution> _Substitutions = new List<Substitution>();
        private readonly List<PackageData> _Packages = new List<PackageData>();
        private readonly Label _HintLabel;
        private readonly UltraGrid _Grid;
        private PackageData _InitialPackage;
        private PackageData _SelectedPackage;

        /// <summary>The form's tool tip manager, for controls that show tips on their rows.</summary>
        public UltraToolTipManager toolTipManagerInfo;

        public AbstractAtcSubstitutionControl()
        {
            _HintLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 32 };
            _Grid = new UltraGrid { Dock = DockStyle.Fill };
            _Grid.InitializeLayout += (s, e) => ApplyPackagesStyle(e.Layout.Bands[0]);
            _Grid.InitializeRow += (s, e) => PostApplyPackagesStyle(e.Row);
            _Grid.AfterRowActivate += (s, e) => OnGridRowActivated();
            _Grid.DoubleClickRow += (s, e) => { _Grid.ActiveRow = e.Row; SelectPackage(); };
            _Grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { SelectPackage(); e.Handled = true; } };
            Controls.Add(_Grid);
            Controls.Add(_HintLabel);
        }

        public event EventHandler PackageAccepted;

        public event EventHandler SelectedPackageChanged;

        public PackageData SelectedPackage
        {
            get { return _SelectedPackage; }
        }

        /// <summary>True when a substitution carries a text description.</summary>
        public bool HasTextDescription
        {
            get { return GetTextDescription.Length > 0; }
        }

        /// <summary>The substitutions' text descriptions, one a line.</summary>
        public string GetTextDescription
        {
            get
            {
                var text = new StringBuilder();
                foreach (Substitution substitution in _Substitutions)
                {
                    foreach (DescriptionText description in substitution.TextDescription)
                    {
                        if (!string.IsNullOrEmpty(description.Content))
                        {
                            text.AppendLine(description.Content);
                        }
                    }
                }
                return text.ToString().TrimEnd();
            }
        }

        public void Load(PackageData initialPackage)
        {
            _InitialPackage = initialPackage;
        }

        /// <summary>Shows the packages equivalent to the initial one: that substitution alone.</summary>
        public void Load(Substitution equivalentPackage)
        {
            Clear();
            if (equivalentPackage != null)
            {
                Add(equivalentPackage);
            }
            DisplayContent();
        }

        public void Clear()
        {
            _Substitutions.Clear();
            _Packages.Clear();
            _SelectedPackage = null;
            _Grid.DataSource = null;
        }

        public void Add(Substitution substitutableATC)
        {
            if (substitutableATC == null)
            {
                throw new ArgumentNullException("substitutableATC");
            }
            _Substitutions.Add(substitutableATC);
        }

        /// <summary>Shows the added substitutions, ordered by their priority, and the hint text.</summary>
        public void DisplayContent()
        {
            _HintLabel.Text = GetSubstitutionSourcesHintText();
            _HintLabel.Visible = !string.IsNullOrEmpty(_HintLabel.Text);

            var table = new DataTable("packages");
            table.Columns.Add("atc", typeof(string));
            table.Columns.Add("pcn", typeof(string));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("amount", typeof(string));
            table.Columns.Add("price", typeof(decimal));
            table.Columns.Add("packageamount", typeof(int));
            table.Columns.Add("agentamount", typeof(string));
            table.Columns.Add("fixedprice", typeof(decimal));
            table.Columns.Add("copayment", typeof(decimal));
            table.Columns.Add("priscuslist", typeof(bool));

            _Packages.Clear();
            var ordered = new List<Substitution>(_Substitutions);
            ordered.Sort((a, b) => a.Priority.CompareTo(b.Priority));
            foreach (Substitution substitution in ordered)
            {
                string atc = substitution.ATC == null ? string.Empty : substitution.ATC.Code;
                foreach (PackageData package in substitution.Data)
                {
                    _Packages.Add(package);
                    table.Rows.Add(atc, package.PCN, package.Name, package.Amount, package.Price / 100m,
                        package.PackageItemCount, package.AgentAmountString, package.FixedPrice / 100m,
                        package.PatientPayment / 100m, package.PriscusList);
                }
            }
            _Grid.DataSource = table;
            OnGridRowActivated();
        }

        /// <summary>Makes the package with the given number the selected one (or the initial package).</summary>
        public void SelectPackage(string pcn, bool setInitialPackageAsSelectedPackage)
        {
            int index = _Packages.FindIndex(p => string.Equals(p.PCN, pcn, StringComparison.Ordinal));
            if (index >= 0 && index < _Grid.Rows.Count)
            {
                _Grid.ActiveRow = _Grid.Rows[index];
                SetSelectedPackage(_Packages[index]);
            }
            else if (setInitialPackageAsSelectedPackage)
            {
                SetSelectedPackage(_InitialPackage);
            }
        }

        /// <summary>Accepts the package of the active row.</summary>
        public void SelectPackage()
        {
            OnGridRowActivated();
            if (_SelectedPackage != null && PackageAccepted != null)
            {
                PackageAccepted(this, EventArgs.Empty);
            }
        }

        /// <summary>The text shown above the list; empty shows none.</summary>
        protected virtual string GetSubstitutionSourcesHintText()
        {
            return string.Empty;
        }

        /// <summary>Lets the contract's control show optional columns; all start hidden.</summary>
        protected virtual void PostApplyPackagesStyle(UltraGridBand band)
        {
        }

        /// <summary>Lets the contract's control style one package row.</summary>
        protected virtual void PostApplyPackagesStyle(UltraGridRow row)
        {
        }

        private void ApplyPackagesStyle(UltraGridBand band)
        {
            foreach (string key in OptionalColumns)
            {
                band.Columns[key].Hidden = true;
            }
            PostApplyPackagesStyle(band);
        }

        private void OnGridRowActivated()
        {
            UltraGridRow row = _Grid.ActiveRow;
            int index = row == null ? -1 : _Grid.Rows.IndexOf(row);
            SetSelectedPackage(index >= 0 && index < _Packages.Count ? _Packages[index] : null);
        }

        private void SetSelectedPackage(PackageData package)
        {
            if (ReferenceEquals(package, _SelectedPackage))
            {
                return;
            }
            _SelectedPackage = package;
            if (SelectedPackageChanged != null)
            {
                SelectedPackageChanged(this, EventArgs.Empty);
            }
        }
    }
}
