using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// The header/footer templates of a cost centre, one row each (short name, description, kind).
    /// Rows can be added, changed and removed; Save writes the changes to OwnCostCenter.
    /// </summary>
    [ToolboxItem(false)]
    public class HeaderFooterTemplateListControl : UserControl
    {
        private const string ColShort = "Short";
        private const string ColDescription = "Description";
        private const string ColType = "Type";

        private readonly DataGridView _Grid;
        private readonly List<HeaderFooterTemplateData> _Removed = new List<HeaderFooterTemplateData>();
        private bool _Loading;

        /// <summary>The kinds a template is for, as the Art column shows them (in the order of _Types).</summary>
        private static readonly HFType[] _Types = { HFType.Unknown, HFType.PhysicianLetter, HFType.Attestation };
        private static readonly object[] _TypeTexts = { "Unbekannt", "Arztbrief", "Bescheinigung" };

        public HeaderFooterTemplateListControl()
        {
            _Grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = ColShort, HeaderText = "Kürzel", FillWeight = 30 });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = ColDescription, HeaderText = "Beschreibung", FillWeight = 100 });
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { Name = ColType, HeaderText = "Art", FillWeight = 40 };
            type.Items.AddRange(_TypeTexts);
            _Grid.Columns.Add(type);
            _Grid.CellValueChanged += (s, e) => Changed();
            _Grid.UserDeletingRow += (s, e) =>
            {
                if (e.Row.Tag is HeaderFooterTemplateData)
                    _Removed.Add((HeaderFooterTemplateData)e.Row.Tag);
            };
            _Grid.UserDeletedRow += (s, e) => Changed();
            GroupBox group = new GroupBox { Dock = DockStyle.Fill, Text = "Briefkopfvorlagen" };
            group.Controls.Add(_Grid);
            Controls.Add(group);
        }

        internal event EventHandler HasChanged;

        public CostCenter OwnCostCenter { get; set; }
        public CostCenterData OwnCostCenterData { get; set; }
        public CareProvider OwnCareProvider { get; set; }
        public CareProviderData OwnCareProviderData { get; set; }

        private void Changed()
        {
            if (!_Loading)
                HasChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the templates of the cost centre (none for a new one, id -1).</summary>
        internal void InitializeHFTemplateControl(CostCenter costCenter, long costCenterID)
        {
            OwnCostCenter = costCenter;
            _Removed.Clear();
            _Loading = true;
            try
            {
                _Grid.Rows.Clear();
                if (costCenter != null && costCenterID >= 0)
                {
                    foreach (HeaderFooterTemplate template in costCenter.GetAllHFTemplates())
                    {
                        int i = _Grid.Rows.Add(template.Short, template.Description, _TypeTexts[Math.Max(0, Array.IndexOf(_Types, template.HFType))]);
                        _Grid.Rows[i].Tag = template.Data;
                    }
                }
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>Deletes the removed templates, updates the kept ones and creates the new rows.</summary>
        internal void Save()
        {
            if (OwnCostCenter == null)
                return;
            foreach (HeaderFooterTemplateData removed in _Removed)
                OwnCostCenter.DeleteHFTemplate(removed);
            _Removed.Clear();
            foreach (DataGridViewRow row in _Grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string shortName = Convert.ToString(row.Cells[ColShort].Value);
                if (String.IsNullOrEmpty(shortName))
                    continue;
                bool known = row.Tag is HeaderFooterTemplateData;
                HeaderFooterTemplateData data = known ? (HeaderFooterTemplateData)row.Tag : HeaderFooterTemplateData.Default;
                data.OwnerPartyID = OwnCostCenter.ID;
                data.Short = shortName;
                data.Description = Convert.ToString(row.Cells[ColDescription].Value);
                int kind = Array.IndexOf(_TypeTexts, row.Cells[ColType].Value);
                if (kind >= 0)
                    data.Type = _Types[kind];
                row.Tag = known ? OwnCostCenter.UpdateHFTemplate(data) : OwnCostCenter.CreateHFTemplate(data);
            }
        }
    }
}
