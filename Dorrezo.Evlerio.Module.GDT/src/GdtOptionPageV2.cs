/*
 * Shows the configured GDT device profiles in a read-only grid on an option page and lets the user
 * create, edit or delete them. The grid is rebuilt from the GDT service's device list into a new
 * three-column table. The device object itself is kept in a hidden third column, so the edit and
 * delete handlers can read it back from the current row. Create and edit run a profile dialog, and
 * delete goes through the PHR service. Each confirmed action ends in RefreshDevices, which
 * refreshes the service's surveillance and then rebuilds the grid.
 */
namespace Dorrezo.Evlerio.Module.GDT
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;


    [ToolboxItem(false)]
    public partial class GdtOptionPageV2 : OptionPage
    {
        #region Fields

        /// <summary>
        /// Resolved once when the page is constructed; it is null when no IGDTService is
        /// registered, and the methods below check for that before using it.
        /// </summary>
        private IGDTService _GdtService = ServiceManager.GetService<IGDTService>();

        #endregion

        #region Constructors

        public GdtOptionPageV2()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        protected override void InitializePage()
        {
            base.InitializePage();

            // A failure while building the grid is shown in a message box instead of propagating,
            // so page initialisation still completes.
            try
            {
                FillGDTConfigurations();

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Fehler beim Laden der Profile: {0}", ex.Message), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        #endregion

        #region Private Methods

        private void FillGDTConfigurations()
        {
            // Detaches the previous table before the new one is built.
            profileView.DataSource = null;
            DataTable source = new DataTable("gDTProfiles");
            source.Columns.Add("DeviceName", typeof(string));
            source.Columns.Add("DeviceShort", typeof(string));
            // The column order fixes the indexes used below and in the edit and delete handlers,
            // where Cells[2] holds the GdtDevice.
            source.Columns.Add("Device", typeof(GdtDevice));

            // With no service or no devices, the table keeps its three columns and has no rows, so
            // the column setup after binding still finds all three indexes.
            if (_GdtService != null && _GdtService.GDTDevices.Count > 0)

            {
                foreach (var gdtDevice in _GdtService.GDTDevices)
                {
                    DataRow row = source.NewRow();
                    row[0] = gdtDevice.DeviceName;
                    row[1] = gdtDevice.DeviceShort;
                    row[2] = gdtDevice;

                    source.Rows.Add(row);
                }
            }

            // Headers, widths and visibility are set after binding because the grid generates its
            // columns from the table at that point.
            profileView.DataSource = source;
            profileView.Columns[0].HeaderText = "Gerätename";
            profileView.Columns[0].Width = 160;
            profileView.Columns[1].HeaderText = "Kürzel";
            profileView.Columns[1].Width = 160;
            profileView.Columns[2].HeaderText = "Device";
            profileView.Columns[2].Visible = false;
        }
        #endregion Private Methods

        #region Event Handlers

        private void RefreshDevices()
        {
           
            if (_GdtService != null)
            {
                // The service refresh runs first and the grid reload second, so the list is read
                // after the service has refreshed.
                _GdtService.RefreshSurveillance();
            }
            
            //reload GDT Profiles
            FillGDTConfigurations();
        }

        private void profileView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, true);
                Point point = new Point();
                // The glyph is treated as 14 pixels square; for a cell at X 100 with width 40, the
                // glyph starts at 100 + (40 - 14) / 2 = 113.
                point.X = e.CellBounds.X + (e.CellBounds.Width - 14) / 2;
                point.Y = e.CellBounds.Y + (e.CellBounds.Height - 14) / 2;

                bool selected = false;
                // The glyph is drawn checked only when the value's text parses as true; a null
                // value or non-boolean text gives an unchecked glyph.
                if (e.Value != null && bool.TryParse(e.Value.ToString(), out selected))
                {
                    RadioButtonRenderer.DrawRadioButton(e.Graphics, point, selected ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
                }
                else
                {
                    RadioButtonRenderer.DrawRadioButton(e.Graphics, point, RadioButtonState.UncheckedNormal);
                }

                // After the background and glyph, the grid paints only the focus part, and Handled
                // suppresses its default painting of the cell.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Focus);
                e.Handled = true;
            }
        }

         private void profileView_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and delete start disabled in the designer and become available only while
            // exactly one row is selected.
            btnEditProfile.Enabled = profileView.SelectedRows.Count == 1;
            btnDeleteProfile.Enabled = profileView.SelectedRows.Count == 1;
        }


        private void btnNewProfile_Click(object sender, EventArgs e)
        {
            var p = new GDTProfileDialog();
            // The service and grid are refreshed only when the dialog returns OK; cancelling
            // leaves them unchanged.
            if (p.ShowDialog() == DialogResult.OK)
            {
                RefreshDevices();
            }
            p.Dispose();
        }

        private void btnEditProfile_Click(object sender, EventArgs e)
        {
            if (profileView.SelectedRows.Count == 1)
            {
                var selectedRow = profileView.CurrentRow;
                if (selectedRow != null)
                {
                    // If the hidden cell holds anything other than a GdtDevice, the click has no
                    // effect.
                    var gdtDevice = selectedRow.Cells[2].Value as GdtDevice;
                    
                    if (gdtDevice != null)
                    {
                        var p = new GDTProfileDialog(gdtDevice);
                        if (p.ShowDialog() == DialogResult.OK)
                        {
                            RefreshDevices();
                        }
                        p.Dispose();

                    }

                }
            }
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            // The selection checks run only after the user answers Yes.
            if (MessageBox.Show("Möchten Sie dieses Profil wirklich löschen? Dies ist nicht rückgängig zu machen!", 
                "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (profileView.SelectedRows.Count == 1)
                {
                    var selectedRow = profileView.CurrentRow;
                    if (selectedRow != null)
                    {
                        var gdtDevice = selectedRow.Cells[2].Value as GdtDevice;

                        if (gdtDevice != null)
                        {
                            using (var phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                            {
                                phrService.DeleteGdtDevice(gdtDevice.IdGdtDevice);
                            }
                        }

                    }
                    
                }

                // This runs after every Yes, even when nothing was deleted, so the grid is
                // reloaded either way.
                RefreshDevices();
            }
        }


        #endregion

    }
}
