using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.Common;

using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
	/// Das Control zeigt die Befunde ohne Zuordnung an.
	/// </summary>
	[ToolboxItem(false)]
	public class ToDoListUC : BaseLabControl
	{
		#region Members

		private ToDoListDocument _Document;

		/// <summary>
		/// Null until the document has at least one finding.
		/// </summary>
		private FindingGridUC _GridUC;
		private Dorrezo.Evlerio.Win.PagingControl _PagingUC;

        /// <summary>
        /// Rows per page, read from the user's properties with a default of 10. It is saved again
        /// when the paging control reports a different value.
        /// </summary>
        private int _PagingMaxRowCount;
		private LabHelper _LabHelper = LabHelper.GetInstance();
		/// <summary>
		/// True when the next expand-all click should expand. OnGridExpansionStateChanged keeps it
		/// and the button caption in step with the grid.
		/// </summary>
		private bool _Expand;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gbUnmappedFindings;
		private Infragistics.Win.Misc.UltraButton _btApply;
		private System.Windows.Forms.Panel _pnlPaging;
		private System.Windows.Forms.Panel _pnlGridContainer;
		private Infragistics.Win.Misc.UltraButton _btExpandAll;

        #endregion

        #region Constructor

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public ToDoListUC()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Aktualisiert die Enable- / Visible- Eigenschaften in diesem Control und den untergeordneten Controls. 
		/// </summary>
		public void EnableDisableControls()
		{
            // New and Edit enable the child controls; Undefined and any other mode disable them.
            switch (_Document.CurrentDisplayMode)
            {
                case LabHelper.DisplayMode.Undefined:
                    EnableDisableControls(false);
                    break;
                case LabHelper.DisplayMode.New:
                case LabHelper.DisplayMode.Edit:
                    EnableDisableControls(true);
                    break;
                default:
                    EnableDisableControls(false);
                    break;
            }

            // The two buttons follow only whether findings exist, whatever display mode was chosen
            // above.
            if (_Document.ToDoFindingList != null &&
                _Document.ToDoFindingList.Count > 0)
            {
                _btApply.Enabled = true;
                _btExpandAll.Enabled = true;
            }
            else
            {
                _btApply.Enabled = false;
                _btExpandAll.Enabled = false;
            }
		}

		/// <summary>
		/// Zusätzliche Initialisierung.
		/// </summary>
		internal override void MoreInitialization()
		{
			base.MoreInitialization();

			// _Document must be set before CreateGridIfFindings and InitPaging, which both read
			// its finding list.
			_Document=this.Document as ToDoListDocument;
			_Expand = true;
			CreateGridIfFindings();

			this._PagingUC = new Dorrezo.Evlerio.Win.PagingControl();
			_pnlPaging.Controls.Add(this._PagingUC);
			this._PagingUC.Dock = DockStyle.Fill;

			// Subscribes to the paging control just created, so this call has to come after that
			// control exists.
			this.RegisterEvents();

			InitPaging();

			EnableDisableControls();
		}

		#region Inherited from BaseLabControl

		internal override void RegisterEvents()
		{
			this._PagingUC.PagingChanged += new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
			this._PagingUC.RowCountPerPageChanged += new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
		}

        internal override void DeRegisterEvents()
		{
			this._PagingUC.PagingChanged -= new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
			this._PagingUC.RowCountPerPageChanged -= new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);

			if (_GridUC != null)
			{
				_GridUC.GridExpansionStateChanged -= new EventHandler<GridExpansionStateChangedEventArgs>(OnGridExpansionStateChanged);
			}
		}

		/// <summary>
		/// Aktualisiert das Control bzw. die untergeordneten Controls.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();

			if (_GridUC != null)
			{
				_GridUC.Refresh();
			}

			EnableDisableControls();
		}

		/// <summary>
		/// Lädt die Daten neu und zeigt sie an.
		/// </summary>
		public void ReloadData()
		{
			base.Refresh();

			// An existing grid reloads its own data. Without one, a grid is built now if findings
			// have appeared since the last load.
			if (_GridUC != null)
			{
				 _GridUC.ReloadData();

				_GridUC.Refresh();
			}
			else
			{
				CreateGridIfFindings();
			}

			// Paging is reinitialised each time, reloading the saved page size and taking the new
			// finding count as the total.
			InitPaging();

			EnableDisableControls();
		}

		#endregion

		#region private Methods

		private void InitPaging()
		{
			LoadPagingMaxRowCount();

			_PagingUC.RowCountPerPage = _PagingMaxRowCount;
			if (this._Document.ToDoFindingList == null ||
				this._Document.ToDoFindingList.Count == 0)
			{
				_PagingUC.TotalRowCount = 0;
			}
			else
			{
				_PagingUC.TotalRowCount = this._Document.ToDoFindingList.Count;
			}

		}

		/// <summary>
		/// Read current row count per page from the property service.
		/// </summary>
		private void LoadPagingMaxRowCount()
		{
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/ToDoList/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // 10 is passed as the default value for this read.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey("PagingRowCount"), 10);
		}

		/// <summary>
		/// Write current row count per page to the property service.
		/// </summary>
		private void SavePagingMaxRowCount()
		{
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/ToDoList/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // SaveProperties persists the value just set on the container.
            pc.SetInt32("PagingRowCount", _PagingMaxRowCount);
			AppRuntime.PropertyService.SaveProperties(pc);
		}

		#endregion
		#region Events

		private void _btApply_Click(object sender, EventArgs e)
		{
			// The CursorControl is disposed when the apply finishes, including when it throws.
			using (new Dorrezo.Evlerio.Client.Tools.CursorControl())
			{
				_Document.ApplyChangesFromToDo();
			}
		}

		/// <summary>
		/// The grid is only created once there are findings, at load time or on a later reload,
		/// so every use of _GridUC must allow for null.
		/// </summary>
		private void CreateGridIfFindings()
		{
			if (_Document.ToDoFindingList != null &&
				_Document.ToDoFindingList.Count > 0)
			{
				this._GridUC = new FindingGridUC();
                _GridUC.BaseInit4UC(this, this._Document);
				_GridUC.MoreInitialization();
				_pnlGridContainer.Controls.Add(_GridUC);
				_GridUC.Dock = DockStyle.Fill;

				// This handler is attached only here, so DeRegisterEvents detaches it only when
				// the grid exists.
				_GridUC.GridExpansionStateChanged += new EventHandler<GridExpansionStateChangedEventArgs>(OnGridExpansionStateChanged);
			}
		}

		private void _btExpandAll_Click(object sender, EventArgs e)
		{
			// The button is only enabled when findings exist; the grid may still be missing if
			// none have been loaded into it yet.
			if (_GridUC != null)
			{
				_GridUC.ExpandOrCollapseAll(_Expand);
			}
		}

		/// <summary>
		/// Event handler for changed paging settings.
		/// </summary>
		/// <param name="pArgs">Paging settings</param>
		private void OnPagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs pArgs)
		{
			if (_GridUC != null)
			{
				// The paging control's indices are shifted down by one for the grid. For example,
				// a second page of 10 rows, 11 to 20, becomes 10 to 19.
				_GridUC.HandlePaging(this, pArgs.PageStartIndex - 1, pArgs.PageEndIndex - 1);

				// The page size is saved only when it actually differed, and only while a grid
				// exists.
				if (_PagingMaxRowCount != pArgs.RowCountPerPage)
				{
					_PagingMaxRowCount = pArgs.RowCountPerPage;
					SavePagingMaxRowCount();
				}
			}
		}

		private void OnGridExpansionStateChanged(object sender, GridExpansionStateChangedEventArgs pArgs)
		{
			// Events from any other sender are ignored. When the grid is neither all collapsed nor
			// all expanded, the caption and the flag stay as they were.
			if (sender == _GridUC)
			{
				if (pArgs.AllCollapsed)
				{
					_btExpandAll.Text = "Alle aufklappen";
					_Expand = true;
				}
				else if (pArgs.AllExpanded)
				{
					_btExpandAll.Text = "Alle zuklappen";
					_Expand = false;
				}
			}
		}

        #endregion

        #region Windows Designer generated code

        /// <summary> 
        /// See <see cref="System.Windows.Forms.Control.Dispose" /> for more details.
        /// </summary> 
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Visual Designer

		/// <summary>
		/// Visual Designer generated code. Do not modify.
		/// </summary>
		private void InitializeComponent()
		{
			this._gbUnmappedFindings = new System.Windows.Forms.GroupBox();
			this._btExpandAll = new Infragistics.Win.Misc.UltraButton();
			this._pnlGridContainer = new System.Windows.Forms.Panel();
			this._btApply = new Infragistics.Win.Misc.UltraButton();
			this._pnlPaging = new System.Windows.Forms.Panel();

			this._gbUnmappedFindings.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbUnmappedFindings
			// 
			this._gbUnmappedFindings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this._gbUnmappedFindings.Controls.Add(this._btApply);
			this._gbUnmappedFindings.Controls.Add(this._btExpandAll);
			this._gbUnmappedFindings.Controls.Add(this._pnlGridContainer);
			this._gbUnmappedFindings.Location = new System.Drawing.Point(3, 44);
			this._gbUnmappedFindings.Name = "_gbUnmappedFindings";
			this._gbUnmappedFindings.Size = new System.Drawing.Size(794, 445);
			this._gbUnmappedFindings.TabIndex = 1;
			this._gbUnmappedFindings.TabStop = false;
			this._gbUnmappedFindings.Text = "Befunde ohne Zuordnung";
			// 
			// _btExpandAll
			// 
			this._btExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._btExpandAll.Location = new System.Drawing.Point(6, 416);
			this._btExpandAll.Name = "_btExpandAll";
			this._btExpandAll.Size = new System.Drawing.Size(100, 23);
			this._btExpandAll.TabIndex = 1;
			this._btExpandAll.Text = "Alle aufklappen";
			this._btExpandAll.Click += new System.EventHandler(this._btExpandAll_Click);
			// 
			// _pnlGridContainer
			// 
			this._pnlGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this._pnlGridContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._pnlGridContainer.Location = new System.Drawing.Point(3, 19);
			this._pnlGridContainer.Name = "_pnlGridContainer";
			this._pnlGridContainer.Size = new System.Drawing.Size(788, 391);
			this._pnlGridContainer.TabIndex = 0;
			// 
			// _btApply
			// 
			this._btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btApply.Location = new System.Drawing.Point(688, 416);
			this._btApply.Name = "_btApply";
			this._btApply.Size = new System.Drawing.Size(100, 23);
			this._btApply.TabIndex = 0;
			this._btApply.Text = "Übernehmen";
			this._btApply.Click += new System.EventHandler(this._btApply_Click);
			// 
			// _pnlPaging
			// 
			this._pnlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._pnlPaging.Location = new System.Drawing.Point(421, 15);
			this._pnlPaging.Name = "_pnlPaging";
			this._pnlPaging.Size = new System.Drawing.Size(375, 24);
			this._pnlPaging.TabIndex = 0;
			// 
			// ToDoListUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this._pnlPaging);
			this.Controls.Add(this._gbUnmappedFindings);
			this.Name = "ToDoListUC";
			this.Size = new System.Drawing.Size(800, 492);

			this._gbUnmappedFindings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		#endregion

		#endregion
	}

}
