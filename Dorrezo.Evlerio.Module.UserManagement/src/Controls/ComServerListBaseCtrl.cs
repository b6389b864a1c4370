/*
 * Shows the PXS/LS communication servers in one grid whose columns are fixed by position: a hidden
 * server object, then type, name, state and an assignment checkbox. A derived control fills
 * DataTablePxs and binds it. The user then toggles assignments through CellContentClick and sorts
 * through header clicks. Both paths end in SetDataGridViewStyle, which reapplies header height,
 * widths and the cleared selection. HasChanged tells the host that an assignment was toggled, and
 * RefreshList passes on save notifications from the shared CommServer instance.
 */
using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    #region namespaces

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// UserManagement.Controls.BaseClass
    /// </summary>
    [ToolboxItem(false)]
    public class ComServerListBaseCtrl : UserControl
    {
        #region Constants

        /// <summary>
        /// Column names shared by the DataTable a derived class builds and by the sort strings in
        /// SortDataGrid; the grid code addresses the same columns by position 0 to 4 in this order.
        /// </summary>
        protected const string ColumnServerObject = "ServerObject ";

        protected const string ColumnTypeTxt = "Typ";

        protected const string ColumnServerNameTxt = "Servername";

        protected const string ColumnStateTxt = "StatusServer";

        protected const string ColumnReferncedTxt = "Zugeordnet";

        /// <summary>
        /// Text values the Typ column can hold.
        /// </summary>
        protected const string TypeLS = "LS";

        protected const string TypePXS = "PXS";

        /// <summary>
        /// The leading space lets these be appended straight to a column name to form a DataView
        /// sort clause such as "Typ DESC".
        /// </summary>
        protected const string SortAsc = " ASC";

        protected const string SortDesc = " DESC";


        #endregion Constants


        #region Fields

        /// <summary>
        /// View used only for sorting: its Table is replaced with a fresh copy of DataTablePxs on
        /// each sort, and its Sort string is kept between calls to decide the next direction.
        /// </summary>
        private DataView _DataGridPxsLsServerSorted = new DataView();

        protected DataTable DataTablePxs;

        /// <summary>
        /// Snapshot copy of DataTablePxs, taken by the derived control after loading and after
        /// changes are applied.
        /// </summary>
        protected DataTable DataTablePxsOrgin;

        protected PxsCostCenterInfo CostCenterInfo;

        private IContainer components;

        protected DataGridView dataGridPxsLsServer;
        #endregion Fields

        #region Konstruktor

        /// <summary>
        /// InitializeComponent has to run first, since it creates the grid that the next lines use.
        /// </summary>
        public ComServerListBaseCtrl()
        {
            InitializeComponent();
            dataGridPxsLsServer.Sorted += DataGridPxsLsServer_Sorted;
            dataGridPxsLsServer.RowHeadersVisible = false;
        }
        #endregion Konstruktor

        /// <summary>
        /// Reapplies the fixed widths and the cleared selection after the grid's own sort.
        /// </summary>
        private void DataGridPxsLsServer_Sorted(object sender, EventArgs e)
        {
            SetDataGridViewStyle();
        }


        #region Methods

        /// <summary>
        /// Sets header height 32 and fixed widths for columns 1 to 4, since column 0 holds the
        /// hidden server object, then unselects the first selected cell so no cell shows as
        /// selected. Resuming layout in finally keeps the grid from staying suspended if a column
        /// index is missing and throws.
        /// </summary>
        protected internal void SetDataGridViewStyle()
        {
            for (var i = 0; i < dataGridPxsLsServer.Rows.Count; i++)
            {
                //Selected Column 
                var cell = (PxsServerInfo)dataGridPxsLsServer.Rows[i].Cells[0].Value;
            }
            dataGridPxsLsServer.SuspendLayout();

            try
            {
                int colHeaderHeight = 32;

                dataGridPxsLsServer.ColumnHeadersHeight = colHeaderHeight;
                dataGridPxsLsServer.Columns[1].Width =  60;                                                                  //Typ (PXS-LS)
                dataGridPxsLsServer.Columns[2].Width = 280;          //Name                                        //PXS-LS-Servername
                dataGridPxsLsServer.Columns[3].Width =  65;                                      //Status                   //Status
                dataGridPxsLsServer.Columns[4].Width =  65;                         //Zugeordnet                //PXS-LS-Zuordnung zu selektierter Kostenstelle

                if (dataGridPxsLsServer.SelectedCells.Count > 0)
                {
                    dataGridPxsLsServer.SelectedCells[0].Selected = false;
                }
            }
            finally
            {
                dataGridPxsLsServer.ResumeLayout();
            }
        }

        /// <summary>
        /// Touches columns 1 to 4 only and is skipped in the designer.
        /// </summary>
        private void SetSortMode(DataGridViewColumnSortMode sortMode)
        {
            if (!DesignMode)
            {
                dataGridPxsLsServer.Columns[1].SortMode = sortMode;
                dataGridPxsLsServer.Columns[2].SortMode = sortMode;
                dataGridPxsLsServer.Columns[3].SortMode = sortMode;
                dataGridPxsLsServer.Columns[4].SortMode = sortMode;
            }
        }

        /// <summary>
        /// Acts only when a sort string is set: it detaches the grid before clearing the sort,
        /// rebinds the table, hides column 0 again and reapplies the style.
        /// </summary>
        private void ResetGridDataSource()
        {
            if (DataTablePxs.DefaultView.Sort != string.Empty)
            {
                dataGridPxsLsServer.DataSource = null;
                dataGridPxsLsServer.Refresh();
                DataTablePxs.DefaultView.Sort = string.Empty;
                dataGridPxsLsServer.DataSource = DataTablePxs;
                dataGridPxsLsServer.Columns[0].Visible = false;

                SetDataGridViewStyle();
            }
        }

        /// <summary>
        /// Reacts only to column 4, the assignment checkbox. RowIndex -1 is the header and is
        /// ignored, as are read-only cells. HasChanged is raised after the value is flipped.
        /// </summary>
        private void DataGridPxsLsServerCellContentClicked(object sender, DataGridViewCellEventArgs e)
        {

            var index = e.RowIndex;
            if (index >= 0 && e.ColumnIndex == 4)
            {
                if (!dataGridPxsLsServer.Rows[index].Cells[e.ColumnIndex].ReadOnly)
                {
                    SetReferenceItems(index);
                    FireHasChanged();
                }
            }
        }

        /// <summary>
        /// Reads the server's Guid from hidden column 0 of the clicked grid row and toggles the
        /// table row found by that Guid rather than by index.
        /// </summary>
        private void SetReferenceItems(int index)
        {
            //Guid of the PxsServer
            var guidTemp = ((PxsServerInfo)dataGridPxsLsServer.Rows[index].Cells[0].Value).Guid;

            SelectTableValue(guidTemp);

            //Style zurück setzen
            SetDataGridViewStyle();
        }

        /// <summary>
        /// Toggles column 4 of the first table row whose server Guid matches, then stops; if none
        /// matches, nothing changes. The cast expects column 4 to hold a non-null bool.
        /// </summary>
        private void SelectTableValue(Guid guid)
        {
            for (var i = 0; i < DataTablePxs.Rows.Count; i++)
            {
                if (((PxsServerInfo)DataTablePxs.Rows[i][0]).Guid == guid)
                {
                    DataTablePxs.Rows[i][4] = !(bool)DataTablePxs.Rows[i][4];
                    return;
                }
            }
        }
        /// <summary>
        /// Handlers receive null for their EventArgs, so they must not read e.
        /// </summary>
        private void FireHasChanged()
        {
            if (HasChanged != null)
                HasChanged(this, null); //keine EventArgs Klasse benutzt
        }

        private void DataGridPxsLsServerColumnHeaderMouseClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortDataGrid(e.ColumnIndex);
            SetDataGridViewStyle();
        }        

        /// <summary>
        /// The direction alternates on every call, whatever column is clicked: a previous sort
        /// string containing " DESC," makes the next one ASC, otherwise DESC. Example: on the first
        /// call Sort is empty, so column 1 gives "Typ DESC,Servername ASC", and the next call finds
        /// " DESC," and uses ASC. The clicked column leads, Typ and Servername break ties, and any
        /// other index, such as 0, clears the sort.
        /// </summary>
        protected void SortDataGrid(int columnIndex)
        {
            //Sortierungstyp festlegen
            var newSort = SortAsc;
            if (_DataGridPxsLsServerSorted.Sort.IndexOf(" DESC,") == -1)
            {
                newSort = SortDesc;
            }

            _DataGridPxsLsServerSorted.Table = DataTablePxs.Copy();
            string earlierSort;
            switch (columnIndex)
            {
                case 1:
                    earlierSort = ColumnTypeTxt + newSort + "," + ColumnServerNameTxt + SortAsc;
                    break;
                case 2:
                    earlierSort = ColumnServerNameTxt + newSort + "," + ColumnTypeTxt + SortAsc;
                    break;

                case 3:
                    earlierSort = ColumnStateTxt + newSort + "," + ColumnTypeTxt + SortAsc + " , " + ColumnServerNameTxt + SortAsc;
                    break;

                case 4:
                    earlierSort = ColumnReferncedTxt + newSort + "," + ColumnTypeTxt + SortAsc + "," + ColumnServerNameTxt + SortAsc;
                    break;

                default:
                    earlierSort = string.Empty;
                    break;
            }

            _DataGridPxsLsServerSorted.Sort = earlierSort;

            // ToTable copies the rows in sorted order into a new table, which replaces
            // DataTablePxs and is rebound, so later index-based reads see the sorted order.
            DataTablePxs = _DataGridPxsLsServerSorted.ToTable();
            // Mono's grid makes its columns again for the new table, where .NET keeps the columns of
            // the fields it still has: the headers and settings LoadServers gave them are carried over.
            DataGridViewColumn[] shown = new DataGridViewColumn[dataGridPxsLsServer.Columns.Count];
            dataGridPxsLsServer.Columns.CopyTo(shown, 0);
            dataGridPxsLsServer.DataSource = DataTablePxs;
            foreach (DataGridViewColumn column in shown)
            {
                DataGridViewColumn now = dataGridPxsLsServer.Columns[column.Name];
                if (now != null && now != column)
                {
                    now.HeaderText = column.HeaderText;
                    now.Visible = column.Visible;
                    now.ReadOnly = column.ReadOnly;
                    now.SortMode = column.SortMode;
                }
            }
        }

        /// <summary>
        /// Routes the shared CommServer save notification to RefreshList and turns off the grid's
        /// built-in header sorting, so sorting happens only through SortDataGrid from the header
        /// click handler.
        /// </summary>
        private void ComServerListBaseCtrl_Load(object sender, EventArgs e)
        {
            CommunicationServer.Classes.CommServer.Instance.PxsServerWasSaved = PxsServerWasChanged;

            SetSortMode(DataGridViewColumnSortMode.NotSortable);
        }

        private void PxsServerWasChanged(object sender, EventArgs e)
        {
            if (RefreshList != null)
                RefreshList(sender, e);
        }

        private void DataGridPxsLsServerCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }


        private void DataGridPxsLsServerCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single grid. It allows no user add, delete or resize, selects one cell at a
        /// time and makes the columns fill the width. It wires the mouse, header-click and
        /// content-click handlers and this control's Load.
        /// </summary>
        private void InitializeComponent()
        {
            var columnHeaderStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var rowHeaderStyle = new DataGridViewCellStyle();
            dataGridPxsLsServer = new DataGridView();
            ((ISupportInitialize)dataGridPxsLsServer).BeginInit();
            SuspendLayout();
            // 
            // dataGridPxsLsServer
            // 
            dataGridPxsLsServer.AllowUserToAddRows = false;
            dataGridPxsLsServer.AllowUserToDeleteRows = false;
            dataGridPxsLsServer.AllowUserToResizeColumns = false;
            dataGridPxsLsServer.AllowUserToResizeRows = false;
            dataGridPxsLsServer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridPxsLsServer.BackgroundColor = SystemColors.ControlLight;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridPxsLsServer.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dataGridPxsLsServer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridPxsLsServer.DefaultCellStyle = defaultCellStyle;
            dataGridPxsLsServer.Location = new Point(3, 3);
            dataGridPxsLsServer.MultiSelect = false;
            dataGridPxsLsServer.Name = "dataGridPxsLsServer";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridPxsLsServer.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGridPxsLsServer.RowHeadersVisible = false;
            dataGridPxsLsServer.RowHeadersWidth = 51;
            dataGridPxsLsServer.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridPxsLsServer.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridPxsLsServer.Size = new Size(477, 252);
            dataGridPxsLsServer.TabIndex = 10;
            dataGridPxsLsServer.CellMouseDown += DataGridPxsLsServerCellMouseDown;
            dataGridPxsLsServer.ColumnHeaderMouseClick += DataGridPxsLsServerColumnHeaderMouseClicked;
            dataGridPxsLsServer.CellMouseUp += DataGridPxsLsServerCellMouseUp;
            dataGridPxsLsServer.CellContentClick += DataGridPxsLsServerCellContentClicked;
            // 
            // ComServerListBaseCtrl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridPxsLsServer);
            Name = "ComServerListBaseCtrl";
            Size = new Size(483, 258);
            Load += ComServerListBaseCtrl_Load;
            ((ISupportInitialize)dataGridPxsLsServer).EndInit();
            ResumeLayout(false);
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Raised after the user toggles a server's assignment checkbox.
        /// </summary>
        public event EventHandler HasChanged;

        /// <summary>
        /// Raised when CommServer reports a saved server, passing its sender and arguments through.
        /// </summary>
        internal event EventHandler RefreshList;
        #endregion Events
    }
}
