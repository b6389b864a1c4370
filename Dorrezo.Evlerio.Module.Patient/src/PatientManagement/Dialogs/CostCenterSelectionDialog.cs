/*
 * Lets the user pick one cost center from a list of IDs and exposes the chosen ID through
 * SelectedCostCenter. The list constructor resolves each ID with CostCenter.FindByID and adds one
 * grid row per entry found, showing the name and keeping the ID in a hidden column. OK, a
 * double-click on a row, or Return with a row selected copies the ID of the single selected row
 * into SelectedCostCenter. Cancel resets it to 0, which is also its starting value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public partial class CostCenterSelectionDialog : DialogBase
    {
        public long SelectedCostCenter { get; set; }

        /// <summary>
        /// Only filled by the list constructor; with the parameterless constructor the grid stays
        /// empty.
        /// </summary>
        private List<long> _CostCenters;
        
        public CostCenterSelectionDialog()
        {
            InitializeComponent();

            CancelButtonVisible = true;

            DataGridViewTextBoxColumn txtCColumn = new DataGridViewTextBoxColumn();
            txtCColumn.HeaderText = "Name";
            txtCColumn.Width = 120;
            txtCColumn.ReadOnly = true;
            dgvCostCenters.Columns.Add(txtCColumn);

            // SetSelectedCostCenter reads the ID from Cells[1], so this column must stay second,
            // after the name column.
            DataGridViewTextBoxColumn intCColumn = new DataGridViewTextBoxColumn();
            intCColumn.Name = "Id";
            intCColumn.HeaderText = "Id";
            intCColumn.Width = 120;
            intCColumn.ReadOnly = true;
			intCColumn.Visible = false;
            dgvCostCenters.Columns.Add(intCColumn);

            // 0 stands for no selection.
            SelectedCostCenter = 0;
        }

		public CostCenterSelectionDialog(List<long> costCenters)
            : this()
        {
            _CostCenters = costCenters;

            ShowCostCenters();
        }

        private void ShowCostCenters()
        {
            dgvCostCenters.Rows.Clear();
            // IDs that FindByID does not resolve are skipped, so three IDs with one unknown give
            // two rows.
            if (_CostCenters != null && _CostCenters.Count > 0)
            {
                foreach (long id in _CostCenters)
                {
                    CostCenter cc = CostCenter.FindByID(id);
                    if (cc != null)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        // Cells are filled in column order: name first, then the ID.
                        row.CreateCells(dgvCostCenters, cc.Name, cc.ID);
                        row.Tag = cc;
                        dgvCostCenters.Rows.Add(row);
                    }
                }
            }
            dgvCostCenters.Refresh();
        }

        private void SetSelectedCostCenter()
        {
            // MultiSelect is off, so at most one row is selected; with none, SelectedCostCenter
            // keeps its previous value.
            if (dgvCostCenters.SelectedRows != null && dgvCostCenters.SelectedRows.Count == 1)
            {
                // The unboxing cast needs the stored cell value to be a long.
                SelectedCostCenter = (long)dgvCostCenters.SelectedRows[0].Cells[1].Value;
            }
            
        }

		/// <summary>
		/// Behandelt den Ok Button click event.
		/// 
		/// Handles OK button click event.
		/// </summary>
		/// <param name="e">CancelEventArgs Instanz</param>
		protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick (e);

            SetSelectedCostCenter();

        }

		/// <summary>
		/// Behandelt den Cancel Button click event.
		/// 
		/// Handles CANCEL button click event.
		/// </summary>
		/// <param name="e">CancelEventArgs Instanz</param>
		protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick (e);

            SelectedCostCenter = 0;
        }

		private void dgvCostCenters_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header selects nothing.
            if (e.RowIndex < 0 || dgvCostCenters.SelectedRows.Count == 0)
                return;

            SetSelectedCostCenter();
            
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

		private void CostCenterSelectionDialog_Activated(object sender, EventArgs e)
        {
            // Focusing the grid lets Return and the arrow keys act on the rows right away.
            dgvCostCenters.Focus();
        }

		private void dgvCostCenters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                if (dgvCostCenters.SelectedRows.Count > 0)
                {
                    SetSelectedCostCenter();

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }



        }

        
    }
}
