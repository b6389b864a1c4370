/*
 * Lists the import device profiles held by the import device service in a read-only grid and lets
 * the user create, edit or delete one. When the page initializes, FillDevicesConfigurations builds
 * a three-column DataTable (name, short name and the ImportDevice object itself) and binds it to
 * the grid. Each button handler calls the service and then rebuilds the whole table, so the grid
 * shows the service's current list. Edit and delete are enabled only while exactly one row is
 * selected, and they read the device back from the hidden third column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;

namespace SOLVORO.Evlerio.Module.MediaImport
{
    [ToolboxItem(false)]
    public class ImportDeviceOptionPage : OptionPage
    {
        /// <summary>
        /// Resolved once, when the page is constructed; it can be null, which is why filling and
        /// refreshing check it first.
        /// </summary>
        private IImportDeviceService _ImportService = ServiceManager.GetService<IImportDeviceService>();

        public ImportDeviceOptionPage()
        {
            InitializeComponent();
        }

        protected override void InitializePage()
        {
            base.InitializePage();
            // A load error is shown in a message box instead of propagating, so the page still
            // opens, with the grid possibly left empty.
            try
            {
                // fill the device profiles table
                FillDevicesConfigurations();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Fehler beim Laden der Profile: " + exception.Message, "Abbruch",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the table from scratch on each call. The column order set here (0 name, 1 short
        /// name, 2 device) is what the header setup below, the cell painter and the edit and delete
        /// handlers address by index.
        /// </summary>
        private void FillDevicesConfigurations()
        {
            // reset the gridview
            profileView.DataSource = null;

            // create datatable
            DataTable table = new DataTable("DevicesProfiles");

            // create columns
            table.Columns.Add("DeviceName", typeof(String));
            table.Columns.Add("DeviceShort", typeof(String));
            // Keeping the device object in the row lets edit and delete pass it straight back to
            // the service without looking it up.
            table.Columns.Add("Device", typeof(ImportDevice));

            // get current profiles 
            if (_ImportService != null)
            {
                // With no service or no devices, the table is still bound with its three columns
                // and no rows, so the column setup below still finds columns 0 to 2.
                if (_ImportService.ImportDevices.Count > 0)
                {
                    foreach (ImportDevice device in _ImportService.ImportDevices)
                    {
                        // create row
                        DataRow row = table.NewRow();

                        // add values
                        row[0] = device.DeviceName;
                        row[1] = device.DeviceShort;
                        row[2] = device;

                        // add row to table
                        table.Rows.Add(row);
                    }
                }
            }

            // set source of gridview
            profileView.DataSource = table;

            // modify columns
            profileView.Columns[0].HeaderText = "Gerätename";
            profileView.Columns[0].Width = 160;

            profileView.Columns[1].HeaderText = "Kürzel";
            profileView.Columns[1].Width = 160;

            profileView.Columns[2].HeaderText = "Device";
            // The device column only carries data for the button handlers and is not shown.
            profileView.Columns[2].Visible = false;
        }

        /// <summary>
        /// Called after each service operation so the grid picks up added, changed or removed
        /// profiles.
        /// </summary>
        private void RefreshDevices()
        {
            if (_ImportService != null)
            {
                FillDevicesConfigurations();
            }
        }

        /// <summary>
        /// paint a gui check radio button
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void profileView_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles only column 2 and only data rows; the header row has index -1. The 14-pixel
            // glyph is centered: a cell at (0, 22) that is 160 wide and 22 high gives the position
            // (73, 26).
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, true);

                Point position = new Point();
                position.X = e.CellBounds.X + ((e.CellBounds.Width - 14) / 2);
                position.Y = e.CellBounds.Y + ((e.CellBounds.Height - 14) / 2);

                Boolean value = false;

                // A null value, or one whose text is not "true" or "false" in any letter case, is
                // drawn as an unchecked button.
                if (e.Value != null && Boolean.TryParse(e.Value.ToString(), out value))
                {
                    RadioButtonRenderer.DrawRadioButton(e.Graphics,
                        position,
                        value
                            ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal
                            : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
                }
                else
                {
                    RadioButtonRenderer.DrawRadioButton(e.Graphics,
                        position,
                        System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
                }

                // Only the focus rectangle is painted on top, and Handled stops the grid from
                // drawing the cell's default content.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Focus);
                e.Handled = true;
            }
        }

        /// <summary>
        /// called when an other row is selected
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void profileView_SelectionChanged(Object sender, EventArgs e)
        {
            // The grid has MultiSelect off, so the count is 0 or 1, and both buttons follow it.
            btnEditProfile.Enabled = profileView.SelectedRows.Count == 1;
            btnDeleteProfile.Enabled = profileView.SelectedRows.Count == 1;
        }

        private void btnNewProfile_Click(Object sender, EventArgs e)
        {
            // create new profile
            _ImportService.NewDeviceProfile();

            // refresh 
            RefreshDevices();
        }

        private void btnEditProfile_Click(Object sender, EventArgs e)
        {
            if (profileView.SelectedRows.Count == 1)
            {
                // The device is read from column 2 of the current row; a null cell leaves the grid
                // unchanged.
                DataGridViewRow row = profileView.CurrentRow;

                if (row != null)
                {
                    ImportDevice device = (ImportDevice) (row.Cells[2].Value);

                    if (device != null)
                    {
                        _ImportService.EditDeviceProfile(device);

                        // refresh 
                        RefreshDevices();
                    }
                }
            }
        }


        private void btnDeleteProfile_Click(Object sender, EventArgs e)
        {
            if (profileView.SelectedRows.Count == 1)
            {
                DataGridViewRow row = profileView.CurrentRow;

                if (row != null)
                {
                    ImportDevice device = (ImportDevice) (row.Cells[2].Value);
                    if (device != null)
                    {
                        // delete profile
                        _ImportService.DeleteDeviceProfile(device);

                        // refresh 
                        RefreshDevices();
                    }
                }
            }
        }

        #region CLinic generated code: Dispose, InitializeComponent

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid stretches with the group box, the buttons stay at its bottom,
        /// and edit and delete start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this._CardTerminalGroupBox = new System.Windows.Forms.GroupBox();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnEditProfile = new System.Windows.Forms.Button();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.profileView = new System.Windows.Forms.DataGridView();
            this._CardTerminalGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).BeginInit();
            this.SuspendLayout();
            // 
            // _CardTerminalGroupBox
            // 
            this._CardTerminalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._CardTerminalGroupBox.Controls.Add(this.btnDeleteProfile);
            this._CardTerminalGroupBox.Controls.Add(this.btnEditProfile);
            this._CardTerminalGroupBox.Controls.Add(this.btnNewProfile);
            this._CardTerminalGroupBox.Controls.Add(this.profileView);
            this._CardTerminalGroupBox.Location = new System.Drawing.Point(4, 3);
            this._CardTerminalGroupBox.Name = "_CardTerminalGroupBox";
            this._CardTerminalGroupBox.Size = new System.Drawing.Size(416, 284);
            this._CardTerminalGroupBox.TabIndex = 3;
            this._CardTerminalGroupBox.TabStop = false;
            this._CardTerminalGroupBox.Text = "Geräte-Profile zum Import von externen Geräte";
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProfile.Enabled = false;
            this.btnDeleteProfile.Image = global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_Löschen_16;
            this.btnDeleteProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteProfile.Location = new System.Drawing.Point(310, 250);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(100, 28);
            this.btnDeleteProfile.TabIndex = 3;
            this.btnDeleteProfile.Text = "Profil &löschen";
            this.btnDeleteProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProfile.Enabled = false;
            this.btnEditProfile.Image = global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_ändern_16x16;
            this.btnEditProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEditProfile.Location = new System.Drawing.Point(146, 250);
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.Size = new System.Drawing.Size(129, 28);
            this.btnEditProfile.TabIndex = 2;
            this.btnEditProfile.Text = "Profil &bearbeiten...";
            this.btnEditProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditProfile.UseVisualStyleBackColor = true;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            // 
            // btnNewProfile
            // 
            this.btnNewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewProfile.Image = global::SOLVORO.Evlerio.Module.MediaImport.SR.GDT_Neu2_16;
            this.btnNewProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNewProfile.Location = new System.Drawing.Point(6, 250);
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.Size = new System.Drawing.Size(100, 28);
            this.btnNewProfile.TabIndex = 1;
            this.btnNewProfile.Text = "&Neues Profil...";
            this.btnNewProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewProfile.UseVisualStyleBackColor = true;
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
            // 
            // profileView
            // 
            this.profileView.AllowUserToAddRows = false;
            this.profileView.AllowUserToDeleteRows = false;
            this.profileView.AllowUserToResizeRows = false;
            this.profileView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.profileView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profileView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.profileView.Location = new System.Drawing.Point(6, 19);
            this.profileView.MultiSelect = false;
            this.profileView.Name = "profileView";
            this.profileView.ReadOnly = true;
            this.profileView.RowHeadersVisible = false;
            this.profileView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.profileView.ShowCellErrors = false;
            this.profileView.ShowEditingIcon = false;
            this.profileView.ShowRowErrors = false;
            this.profileView.Size = new System.Drawing.Size(404, 225);
            this.profileView.TabIndex = 0;
            this.profileView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.profileView_CellPainting);
            this.profileView.SelectionChanged += new System.EventHandler(this.profileView_SelectionChanged);
            // 
            // ImportDeviceOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._CardTerminalGroupBox);
            this.Name = "ImportDeviceOptionPage";
            this._CardTerminalGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).EndInit();
            this.ResumeLayout(false);

        }

        private GroupBox _CardTerminalGroupBox;
        private IContainer components;
        private Button btnDeleteProfile;
        private Button btnEditProfile;
        private Button btnNewProfile;
        private DataGridView profileView;

        #endregion
    }
}
