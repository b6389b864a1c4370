using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// The cost centres of the organisation, one row each: whether the user (or care provider) is
    /// assigned to it and for which accounting kinds (statutory, private, IV, BG). SetUser loads the
    /// rows, ApplyChanges writes the checked rows back as the user's cost centre relations.
    /// </summary>
    [ToolboxItem(false)]
    public class CostCenterListBaseControl : UserControl
    {
        protected const string ColChoice = "Choice";
        protected const string ColName = "Name";
        protected const string ColGesetzlich = "AbrechnungsArtGesetzlich";
        protected const string ColPrivat = "AbrechnungsArtPrivate";
        protected const string ColIV = "AbrechnungsArtIV";
        protected const string ColBG = "AbrechnungsArtBG";

        protected Label lblCostCenter;
        protected DataGridView dataGridCostCenters;
        private bool _Loading;

        public CostCenterListBaseControl()
        {
            lblCostCenter = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
            dataGridCostCenters = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dataGridCostCenters.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColChoice, HeaderText = string.Empty, FillWeight = 20 });
            dataGridCostCenters.Columns.Add(new DataGridViewTextBoxColumn { Name = ColName, HeaderText = "Name", ReadOnly = true, FillWeight = 100 });
            dataGridCostCenters.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColGesetzlich, HeaderText = "GKV", FillWeight = 30 });
            dataGridCostCenters.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColPrivat, HeaderText = "Privat", FillWeight = 30 });
            dataGridCostCenters.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColIV, HeaderText = "IV", FillWeight = 30 });
            dataGridCostCenters.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColBG, HeaderText = "BG", FillWeight = 30 });
            dataGridCostCenters.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dataGridCostCenters.IsCurrentCellDirty)
                    dataGridCostCenters.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            // Mono raises no dirty-state change for a check box cell: its click is committed here.
            dataGridCostCenters.CellContentClick += (s, e) =>
            {
                if (e.ColumnIndex >= 0 && dataGridCostCenters.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    dataGridCostCenters.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            dataGridCostCenters.CellValueChanged += (s, e) =>
            {
                if (_Loading) return;
                // A row chosen or no longer chosen opens or greys its accounting checks.
                if (e.ColumnIndex == 0) SetDataGridViewStyle();
                OnHasChanged();
            };
            Controls.Add(dataGridCostCenters);
            Controls.Add(lblCostCenter);
        }

        internal event EventHandler HasChanged;

        /// <summary>The user ApplyChanges writes the relations for.</summary>
        public User UserForCostCenterList { get; set; }

        protected void OnHasChanged()
        {
            HasChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>All cost centres of the current organisation.</summary>
        protected static CostCenter[] OrganisationCostCenters()
        {
            User current = World.Instance.CurrentUser;
            return current != null && current.Organisation != null ? current.Organisation.CostCenters : new CostCenter[0];
        }

        /// <summary>Fills one row a cost centre; rights gives the checks of each (null: none).</summary>
        protected void FillRows(Func<CostCenter, bool[]> rights)
        {
            _Loading = true;
            try
            {
                dataGridCostCenters.Rows.Clear();
                foreach (CostCenter cc in OrganisationCostCenters())
                {
                    bool[] r = rights(cc) ?? new bool[5];
                    int i = dataGridCostCenters.Rows.Add(r[0], cc.Name, r[1], r[2], r[3], r[4]);
                    dataGridCostCenters.Rows[i].Tag = cc;
                }
            }
            finally
            {
                _Loading = false;
            }
        }

        internal virtual void SetUser(User user)
        {
            UserForCostCenterList = user;
            FillRows(delegate(CostCenter cc)
            {
                if (user == null)
                    return null;
                AccountingAccess aa = cc.GetAccountigAccessForUser(user);
                bool any = aa.HatZugriffGesetzlich || aa.HatZugriffPrivat || aa.HatZugriffIV || aa.HatZugriffBG || aa.HatZugriffIGEL;
                return new bool[] { any, aa.HatZugriffGesetzlich, aa.HatZugriffPrivat, aa.HatZugriffIV, aa.HatZugriffBG };
            });
        }

        /// <summary>Writes the checked rows as the user's relations: new ones created, changed ones updated, unchecked ones deleted.</summary>
        internal virtual void ApplyChanges()
        {
            User user = UserForCostCenterList;
            if (user == null)
                return;
            foreach (DataGridViewRow row in dataGridCostCenters.Rows)
            {
                CostCenter cc = (CostCenter)row.Tag;
                CostCenterUserRelation existing = null;
                foreach (CostCenterUserRelation rel in cc.GetAllCostCenterUserRelations())
                {
                    if (rel.Data.UserID == user.ID)
                        existing = rel;
                }
                CostCenterUserRelationData data = existing != null ? existing.Data : CostCenterUserRelationData.Default;
                data.UserID = user.ID;
                data.CostCenterID = cc.ID;
                data.ZugriffGesetzlich = IsChecked(row, ColGesetzlich);
                data.ZugriffPrivat = IsChecked(row, ColPrivat);
                data.ZugriffIV = IsChecked(row, ColIV);
                data.ZugriffBG = IsChecked(row, ColBG);
                if (!IsChecked(row, ColChoice))
                {
                    if (existing != null)
                        cc.DeleteCostCenterUserRelation(data);
                }
                else if (existing == null)
                    cc.CreateCostCenterUserRelation(data);
                else
                    cc.UpdateCostCenterUserRelation(data);
            }
        }

        protected static bool IsChecked(DataGridViewRow row, string column)
        {
            object value = row.Cells[column].Value;
            return value is bool && (bool)value;
        }

        private bool AnyChecked(string column)
        {
            foreach (DataGridViewRow row in dataGridCostCenters.Rows)
            {
                if (IsChecked(row, ColChoice) && (column == ColChoice || IsChecked(row, column)))
                    return true;
            }
            return false;
        }

        internal bool HasOnecheckedChoiceItem() { return AnyChecked(ColChoice); }
        internal bool HasOnecheckedGesetzlich() { return AnyChecked(ColGesetzlich); }
        internal bool HasOnecheckedIV() { return AnyChecked(ColIV); }
        internal bool HasOnecheckedBG() { return AnyChecked(ColBG); }

        /// <summary>An assigned cost centre with at least one accounting kind.</summary>
        internal bool HasOnecheckedAccountingInfo()
        {
            return AnyChecked(ColGesetzlich) || AnyChecked(ColPrivat) || AnyChecked(ColIV) || AnyChecked(ColBG);
        }

        private List<long> CheckedIDs(string column)
        {
            List<long> ids = new List<long>();
            foreach (DataGridViewRow row in dataGridCostCenters.Rows)
            {
                if (IsChecked(row, ColChoice) && (column == ColChoice || IsChecked(row, column)))
                    ids.Add(((CostCenter)row.Tag).ID);
            }
            return ids;
        }

        internal List<long> GetAllCheckedCostCenterIDs() { return CheckedIDs(ColChoice); }
        internal List<long> GetAllGesetzlichCheckedCostCenterIDs() { return CheckedIDs(ColGesetzlich); }

        /// <summary>Greys the accounting checks of rows not assigned.</summary>
        internal void SetDataGridViewStyle()
        {
            foreach (DataGridViewRow row in dataGridCostCenters.Rows)
            {
                bool chosen = IsChecked(row, ColChoice);
                foreach (string col in new string[] { ColGesetzlich, ColPrivat, ColIV, ColBG })
                {
                    row.Cells[col].ReadOnly = !chosen;
                    row.Cells[col].Style.BackColor = chosen ? dataGridCostCenters.DefaultCellStyle.BackColor : System.Drawing.SystemColors.Control;
                }
            }
        }
    }
}
