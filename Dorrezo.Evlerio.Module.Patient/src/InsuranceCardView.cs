using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The insurance cards of the patient (as the controller loaded them) above, the patient's
    /// Scheine below.
    /// </summary>
    [ToolboxItem(false)]
    internal class InsuranceCardView : SubView
    {
        private readonly InsuranceCardController _Controller;
        private DataGridView _dgvKvks;
        private DataGridView _dgvScheine;
        private SplitContainer _split;

        public InsuranceCardView(InsuranceCardController controller)
        {
            _Controller = controller;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the cards and Scheine the controller holds.
        /// </summary>
        public void FillView()
        {
            DataTable kvks = new DataTable();
            kvks.Columns.Add("Kasse", typeof(string));
            kvks.Columns.Add("IK", typeof(string));
            kvks.Columns.Add("Gültig ab", typeof(DateTime));
            kvks.Columns.Add("Gültig bis", typeof(DateTime));
            kvks.Columns.Add("Eingelesen", typeof(DateTime));
            foreach (KVK kvk in _Controller.AllKVKs)
            {
                kvks.Rows.Add(kvk.KVName, kvk.IK,
                    kvk.ValidFrom.HasValue ? (object)kvk.ValidFrom.Value : DBNull.Value,
                    kvk.ValidUntil.HasValue ? (object)kvk.ValidUntil.Value : DBNull.Value,
                    kvk.LastRead.HasValue ? (object)kvk.LastRead.Value : DBNull.Value);
            }
            _dgvKvks.DataSource = kvks;

            DataTable scheine = new DataTable();
            scheine.Columns.Add("Schein", typeof(string));
            scheine.Columns.Add("Quartal", typeof(int));
            scheine.Columns.Add("Angelegt", typeof(DateTime));
            scheine.Columns.Add("Abgerechnet", typeof(bool));
            foreach (Schein schein in _Controller.AllScheine)
            {
                if (schein.Deleted) continue;
                scheine.Rows.Add(schein.ScheinType.ToString(), schein.FK4101, schein.CreationDate, schein.Accounted);
            }
            _dgvScheine.DataSource = scheine;
        }

        private static DataGridView CreateGrid()
        {
            return new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Dock = DockStyle.Fill
            };
        }

        private void InitializeComponent()
        {
            this._split = new SplitContainer();
            this._dgvKvks = CreateGrid();
            this._dgvScheine = CreateGrid();
            this._split.Dock = DockStyle.Fill;
            this._split.Orientation = Orientation.Horizontal;
            this._split.Panel1.Controls.Add(this._dgvKvks);
            this._split.Panel2.Controls.Add(this._dgvScheine);
            this.Controls.Add(this._split);
            this.Name = "InsuranceCardView";
        }
    }
}
