namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public class DaSearchResultsControl : Dorrezo.Evlerio.Win.SearchResultsControl
    {
        private global::Infragistics.Win.UltraWinTree.UltraTreeNodeColumn _SearchColumn;
        private DaSearchAttributes _DaSearchAttributes;
        private System.ComponentModel.IContainer components;
        private global::System.Collections.Generic.List<global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle> _DatenStellen = new global::System.Collections.Generic.List<global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle>();
        private global::Dorrezo.Evlerio.Services.Dmp.Contract.IDmpService _DmpService = global::Dorrezo.Common.Services.ServiceManager.GetService<global::Dorrezo.Evlerio.Services.Dmp.Contract.IDmpService>();
        private System.Windows.Forms.BindingSource bsDatenstelle;
        private global::Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;

        public DaSearchResultsControl()
        {
            InitializeComponent();
            InitializeControl();
        }

        internal void PrivateKVChanged()
        {
            ClearResultList();
        }

        private void ClearResultList()
        {
            try
            {
                this.ultraTreeResults.SetDataBinding(null, null);
            }
            catch { }
            this.ultraTreeResults.Nodes.Clear();
        }

        private void InitializeControl()
        {
            this.ultraTreeResults.DoubleClick += UltraTreeResults_DoubleClick;
            _SearchColumn = ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["SearchResult"];
            this.ultraTreeResults.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            if (_SearchColumn != null)
                _SearchColumn.Visible = false;
        }

        private void SearchDatenstelle(string searchWord, int mode, long kvarea, global::Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpKbvIdentifier dmpKbvIdentifier, int? ktgroup)
        {
            _DatenStellen.Clear();
            this.bsDatenstelle.DataSource = new global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle();
            _DatenStellen.AddRange(_DmpService.SearchDatenannahmestelle(System.DateTime.Now, searchWord, mode, kvarea, (int)dmpKbvIdentifier, ktgroup));

            this.bsDatenstelle.DataSource = _DatenStellen;
            StyleUltraTreeResults(Dorrezo.Evlerio.Win.SearchUltraTreeStyle.List);
            StyleUltraTreeNodes(null);
            StyleManuallyArrangedUltraTreeNodes();
        }

        private void StyleManuallyArrangedUltraTreeNodes()
        {
            foreach (global::Infragistics.Win.UltraWinTree.UltraTreeNode nodes in this.ultraTreeResults.Nodes)
            {
                if (nodes.ListObject is global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle
                    && ((global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle)nodes.ListObject).IsManuallyArranged)
                    nodes.Override.NodeAppearance.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            }
        }

        private void StyleUltraTreeNodesForKT()
        {
            StyleUltraTreeNodes(null);
            try
            {
                foreach (global::Infragistics.Win.UltraWinTree.UltraTreeNode node in ultraTreeResults.Nodes)
                {
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.TraceWarning(e.Message);
            }
        }

        protected internal override void OnSearchTermChanged(object sender, Dorrezo.Evlerio.Win.SearchTermChangedEventArgs e)
        {
            InProgress = true;
            string _sSearchTerm = e.SearchTerm.Trim();
            _DaSearchAttributes = e.Tag as DaSearchAttributes;
            try
            {
                {
                    base.OnSearchTermChanged(sender, e);
                    string desc = "";
                    bool show = false;
                    int mode = 1; //1 := Datenannahmestelle; 2 := DMP; 3 := KV; 4 := Kostenträgergruppe;
                    switch (_DaSearchAttributes.SelectedSearch)
                    {
                        case DaSearchAttributes.SearchType.Datenannahmestelle:
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["DmpIndications"].Visible = true;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KtGroupNames"].Visible = false;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KvAreaNames"].Visible = false;
                            mode = 1;
                            break;
                        case DaSearchAttributes.SearchType.DMP:
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["DmpIndications"].Visible = true;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KtGroupNames"].Visible = false;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KvAreaNames"].Visible = false;
                            mode = 2;
                            show = true;
                            desc = "DMP";
                            break;
                        case DaSearchAttributes.SearchType.KV:
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["DmpIndications"].Visible = false;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KtGroupNames"].Visible = false;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KvAreaNames"].Visible = true;
                            mode = 3;
                            show = true;
                            desc = "KV";
                            break;
                        case DaSearchAttributes.SearchType.KTGroup:
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["DmpIndications"].Visible = false;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KtGroupNames"].Visible = true;
                            ultraTreeResults.Nodes.ColumnSetResolved.Columns["KvAreaNames"].Visible = false;
                            mode = 4;
                            show = true;
                            desc = "KT";
                            break;
                        default:
                            break;
                    }
                    if (_SearchColumn != null)
                    {
                        _SearchColumn.Visible = show && !string.IsNullOrEmpty(_sSearchTerm);
                        _SearchColumn.Text = desc;
                    }
                    SearchDatenstelle(_sSearchTerm, mode, _DaSearchAttributes.KVArea, _DaSearchAttributes.DmpKbvIdentifier, _DaSearchAttributes.KTGroup);
                }
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            finally
            {
                InProgress = false;
            }
        }

        protected override void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MouseEventArgs args = e as System.Windows.Forms.MouseEventArgs;
            if (args == null)
                return;
            if (args.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            global::Infragistics.Win.UltraWinTree.UltraTreeNode node = null;
            if (this.ultraTreeResults.SelectedNodes.Count > 0)
                node = this.ultraTreeResults.SelectedNodes[0];
            if (node == null || !node.Enabled)
                return;
            object Id = node.GetCellValue(ultraTreeResults.Nodes.ColumnSetResolved.Columns["DatenannahmestellenGUID"]);
            global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle dda = new global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle();
            if (Id != null && Id is System.Guid)
            {
                dda = _DatenStellen.Find(delegate(global::Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle dd)
                {
                    return dd.DatenannahmestellenGUID == (System.Guid)Id;
                });
            }

            dda.SddaDmpKbvIdentifier = _DaSearchAttributes.DmpKbvIdentifier;
            dda.SddaKtGroup = _DaSearchAttributes.KTGroup;
            dda.SddaKvArea = (int)_DaSearchAttributes.KVArea;
            AcceptResult(dda);
            CloseSearchFlyout();
        }

        private void UltraToolbarsManager_ToolClick_1(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

        }

        private void UltraTreeResults_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int c = this.ultraTreeResults.Nodes.Count;
            int t = this.ultraTreeResults.SelectedNodes.Count;
        }

        private void UltraTreeResults_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && ultraTreeResults.Nodes.Count > 0 && ultraTreeResults.SelectedNodes.Count > 0)
                UltraTreeResults_DoubleClick(sender, new System.Windows.Forms.MouseEventArgs(
                    System.Windows.Forms.MouseButtons.Left, 2, System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y, 0));
        }

        private string CreateToolTip(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle dda)
        {
            System.Text.StringBuilder content = new System.Text.StringBuilder();

            if (!string.IsNullOrEmpty(dda.Name))
                content.AppendLine(dda.Name);
            if (!string.IsNullOrEmpty(dda.Firstname))
                content.Append(dda.Firstname);
            if (!string.IsNullOrEmpty(dda.Lastname))
            {
                if (!string.IsNullOrEmpty(dda.Firstname))
                    content.Append(" ");
                content.Append(dda.Lastname);
            }
            if (!string.IsNullOrEmpty(dda.Firstname) || !string.IsNullOrEmpty(dda.Lastname))
                content.Append("\r\n");

            if (!string.IsNullOrEmpty(dda.Street))
            {
                content.Append(dda.Street);
                if (!string.IsNullOrEmpty(dda.HouseNumber))
                    content.AppendFormat(" {0}", dda.HouseNumber);
                content.Append("\r\n");
            }

            if (!string.IsNullOrEmpty(dda.ZIP))
                content.Append(dda.ZIP);
            if (!string.IsNullOrEmpty(dda.City))
            {
                if (!string.IsNullOrEmpty(dda.ZIP))
                    content.Append(" ");
                content.Append(dda.City);
            }

            return content.ToString();
        }

        private void UltraTreeResults_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (e.Element is Infragistics.Win.UltraWinTree.UltraTreeNodeCellUIElement)
            {
                System.Drawing.Point aPt = new System.Drawing.Point(e.Element.Rect.X, e.Element.Rect.Y);
                Infragistics.Win.UltraWinTree.UltraTreeNode node
                     = this.ultraTreeResults.GetNodeFromPoint(aPt);

                if (node != null)
                {
                    if (node.ListObject is Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle)
                    {
                        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo =
                            new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(
                                CreateToolTip((Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle)node.ListObject),
                                Infragistics.Win.ToolTipImage.Info, "", Infragistics.Win.DefaultableBoolean.True);
                        ultraToolTipManager.SetUltraToolTip(ultraTreeResults, ultraToolTipInfo);
                        ultraToolTipManager.ShowToolTip(ultraTreeResults);
                    }
                }
            }
        }

        private void UltraTreeResults_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (!(e.Element is Infragistics.Win.UltraWinTree.UltraTreeNodeCellUIElement))
            {
                ultraToolTipManager.HideToolTip();
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn9 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn10 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn11 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn12 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn13 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn14 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn15 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn16 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn17 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn18 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn19 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn20 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn21 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaSearchResultsControl));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool_KTEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_KTPriv");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolKTPrivDelete");
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.bsDatenstelle = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDatenstelle)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.OnlyAmongSiblings;
            this.ultraTreeResults.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTreeResults.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.ultraTreeResults.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraTreeResults.ColumnSettings.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.CheckBoxOnly;
            ultraTreeNodeColumn1.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.OnlyAmongSiblings;
            ultraTreeNodeColumn1.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.Header;
            ultraTreeNodeColumn1.DataType = typeof(long);
            ultraTreeNodeColumn1.Key = "DatenannahmestellenGUID";
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn1.Visible = false;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "OrganizationIK";
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.Visible = false;
            ultraTreeNodeColumn3.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.CheckBoxOnly;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Organization";
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.Visible = false;
            ultraTreeNodeColumn4.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.DataMemberDefined;
            ultraTreeNodeColumn4.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn4.DataType = typeof(string);
            ultraTreeNodeColumn4.Key = "Name";
            ultraTreeNodeColumn4.LayoutInfo.OriginX = 0;
            ultraTreeNodeColumn4.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(190, 19);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(190, 0);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn4.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn4.Text = "Datenannahmestelle";
            ultraTreeNodeColumn5.DataType = typeof(string);
            ultraTreeNodeColumn5.Key = "Street";
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn5.Visible = false;
            ultraTreeNodeColumn6.DataType = typeof(string);
            ultraTreeNodeColumn6.Key = "HouseNumber";
            ultraTreeNodeColumn6.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn6.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn6.Visible = false;
            ultraTreeNodeColumn7.DataType = typeof(string);
            ultraTreeNodeColumn7.Key = "POBox";
            ultraTreeNodeColumn7.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn7.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn7.Visible = false;
            ultraTreeNodeColumn8.DataType = typeof(string);
            ultraTreeNodeColumn8.Key = "ZIP";
            ultraTreeNodeColumn8.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn8.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn8.Visible = false;
            ultraTreeNodeColumn9.DataType = typeof(string);
            ultraTreeNodeColumn9.Key = "City";
            ultraTreeNodeColumn9.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn9.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn9.Visible = false;
            ultraTreeNodeColumn10.DataType = typeof(string);
            ultraTreeNodeColumn10.Key = "Lastname";
            ultraTreeNodeColumn10.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn10.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn10.Visible = false;
            ultraTreeNodeColumn11.DataType = typeof(string);
            ultraTreeNodeColumn11.Key = "Firstname";
            ultraTreeNodeColumn11.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn11.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn11.Visible = false;
            ultraTreeNodeColumn12.DataType = typeof(string);
            ultraTreeNodeColumn12.Key = "Prefix";
            ultraTreeNodeColumn12.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn12.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn12.Visible = false;
            ultraTreeNodeColumn13.DataType = typeof(string);
            ultraTreeNodeColumn13.Key = "StampLines";
            ultraTreeNodeColumn13.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn13.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn13.Visible = false;
            ultraTreeNodeColumn14.DataType = typeof(string);
            ultraTreeNodeColumn14.Key = "Phone";
            ultraTreeNodeColumn14.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn14.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn14.Visible = false;
            ultraTreeNodeColumn15.DataType = typeof(string);
            ultraTreeNodeColumn15.Key = "Fax";
            ultraTreeNodeColumn15.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn15.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn15.Visible = false;
            ultraTreeNodeColumn16.DataType = typeof(string);
            ultraTreeNodeColumn16.Key = "Email";
            ultraTreeNodeColumn16.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn16.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn16.Visible = false;
            ultraTreeNodeColumn17.DataType = typeof(string);
            ultraTreeNodeColumn17.Key = "Http";
            ultraTreeNodeColumn17.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn17.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn17.Visible = false;
            ultraTreeNodeColumn18.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn18.Key = "SearchResult";
            ultraTreeNodeColumn18.LayoutInfo.OriginX = 2;
            ultraTreeNodeColumn18.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn18.LayoutInfo.PreferredCellSize = new System.Drawing.Size(189, 19);
            ultraTreeNodeColumn18.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(189, 0);
            ultraTreeNodeColumn18.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn18.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn18.Text = " ";
            ultraTreeNodeColumn19.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.DataMemberDefined;
            ultraTreeNodeColumn19.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn19.DataType = typeof(string);
            ultraTreeNodeColumn19.Key = "DmpIndications";
            ultraTreeNodeColumn19.LayoutInfo.OriginX = 4;
            ultraTreeNodeColumn19.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn19.LayoutInfo.PreferredCellSize = new System.Drawing.Size(187, 19);
            ultraTreeNodeColumn19.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(187, 23);
            ultraTreeNodeColumn19.LayoutInfo.SpanX = 6;
            ultraTreeNodeColumn19.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn19.Text = "DMP";
            ultraTreeNodeColumn20.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.DataMemberDefined;
            ultraTreeNodeColumn20.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn20.DataType = typeof(string);
            ultraTreeNodeColumn20.Key = "KtGroupNames";
            ultraTreeNodeColumn20.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn20.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn20.Text = "Kostenträgergruppe";
            ultraTreeNodeColumn20.Visible = false;
            ultraTreeNodeColumn21.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.DataMemberDefined;
            ultraTreeNodeColumn21.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn21.DataType = typeof(string);
            ultraTreeNodeColumn21.Key = "KvAreaNames";
            ultraTreeNodeColumn21.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn21.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn21.Text = "KV-Bezirk";
            ultraTreeNodeColumn21.Visible = false;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn9);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn10);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn11);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn12);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn13);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn14);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn15);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn16);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn17);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn18);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn19);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn20);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn21);
            ultraTreeColumnSet1.IsAutoGenerated = true;
            this.ultraTreeResults.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.ultraTreeResults.DataSource = this.bsDatenstelle;
            this.ultraTreeResults.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            resources.ApplyResources(this.ultraTreeResults, "ultraTreeResults");
            this.ultraTreeResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseUp);
            this.ultraTreeResults.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.UltraTreeResults_MouseLeaveElement);
            this.ultraTreeResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UltraTreeResults_KeyPress);
            this.ultraTreeResults.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.UltraTreeResults_MouseEnterElement);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            buttonTool1.SharedProps.Caption = resources.GetString("resource.Caption");
            popupMenuTool1.SharedProps.Caption = resources.GetString("resource.Caption1");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            popupMenuTool2.SharedProps.Caption = resources.GetString("resource.Caption2");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
            buttonTool6.SharedProps.Caption = resources.GetString("resource.Caption3");
            buttonTool7.SharedProps.Caption = resources.GetString("resource.Caption4");
            buttonTool8.SharedProps.Caption = resources.GetString("resource.Caption5");
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager_ToolClick_1);
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            this.ultraToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.ultraToolTipManager.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // bsDatenstelle
            // 
            this.bsDatenstelle.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle);
            resources.ApplyResources(this, "$this");
            this.Name = "DaSearchResultsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDatenstelle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
