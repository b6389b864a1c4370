using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win.Tools;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    using Dorrezo.Evlerio.Client.UI;
    [System.ComponentModel.ToolboxItem(false)]
    public class LeistungSearchResultsControlSurgery : LeistungSearchResultsControl
    {
        public LeistungSearchResultsControlSurgery()
        {
            this.InitializeComponent();
        }

        #region Fields

        private string _SelectedCatalogueItem;
        private LeistungContext _Context;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Events

        private void LeistungSearchResultsControlSurgery_Load(object sender, System.EventArgs e)
        {
            LeistungSearchWindow searchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            this._Context = searchWindow.Context;
            searchWindow.ContextRefreshed += SearchWindowContextRefreshed;
        }

        private void SearchWindowContextRefreshed(object sender, System.EventArgs e)
        {
            var searchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            if (searchWindow != null)
            {
                if (searchWindow.Context != null)
                {
                    _Context = searchWindow.Context;
                }
                FillResultsTree();
            }
        }

        private void LeistungSearchResultsControlSurgery_VisibleChanged(object sender, System.EventArgs e)
        {
            var searchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            if (searchWindow != null && searchWindow.Context != null)
            {
                _Context = searchWindow.Context;
            }

            if (_SelectedCatalogueItem != null)
            {
                FillResultsTree();
            }
        }

        protected internal override void OnSelectedCatalogItemChanged(object sender, Dorrezo.Evlerio.Win.SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);

            this._SelectedCatalogueItem = e.SelectedUltraTreeNode.Key;

            FillResultsTree();
        }

        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Assign":
                    AssignLeistung();
                    break;
                case "AssignWithDateAndQuantity":
                    AssignWithDateAndQuantity();
                    break;
                case "AssignWithZusatz":
                    AssignWithZusatz();
                    break;
            }
        }

        protected override void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);

            if (ultraTreeResults.SelectedNodes.Count > 0)
            {
                AssignLeistung();
            }
        }

        protected override void UltraTreeResults_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            if (e.KeyCode == Keys.Enter)
            {
                if (ultraTreeResults.SelectedNodes.Count > 0)
                {
                    AssignLeistung();
                }
            }
        }

        private void ultraTreeResults_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }

                // if no node is selected deactivate functionality
                if (ultraTreeResults.SelectedNodes.Count == 0)
                {
                    foreach (var tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = false;
                    }
                }
                else
                {
                    foreach (var tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = true;
                    }

                    // function AssignWithZusatz only supported by some integrated care contracts
                    bool enabled = false;
                    IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
                    if (userService != null)
                    {
                        IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(userService.GetSelectedCostCenter(), _Context.IdentifyingName, _Context.DateOfPlacing);
                        enabled = contract != null && (contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD991") || contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD994") || contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD995"));
                    }

                    ultraToolbarsManager.Tools["AssignWithZusatz"].SharedProps.Enabled = enabled;
                    ultraToolbarsManager.Tools["AssignWithDateAndQuantity"].SharedProps.Enabled = !_Context.IsWeldelorSchein;
                }
            }
        }

        #endregion

        #region Methods

        private void FillResultsTree()
        {
            ultraTreeResults.SetDataBinding(null, null);

            DataTable results = null;
            Dictionary<string, object> additionalData = null;
            ITreeBuilder treeBuilder = null;

            switch (_SelectedCatalogueItem)
            {
                case "MostAssignedLeistungsziffern":

                    InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColTotalQuantity, SortType.Descending);

                    switch (_Context.GO)
                    {
                        case GebuehrenOrdnung.EBM:
                        case GebuehrenOrdnung.BMAE:
                        case GebuehrenOrdnung.EGO:
                        default:
                            treeBuilder = new EBMTreeBuilder();
                            break;
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            treeBuilder = new GoaeTreeBuilder(_Context.GO);
                            break;
                        case GebuehrenOrdnung.WELDELOR:
                            treeBuilder = new WELDELORTreeBuilder(_Context.IdentifyingName);
                            break;
                    }

                    var mostAssignedZiffern = new CatalogueAccess().GetSurgeryMostAssignedZiffern(50);
                    results = treeBuilder.FillTopLeistungResultsTable(mostAssignedZiffern, out additionalData, false);

                    break;

                case "OwnLeistungsziffern":
                    InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColCode, SortType.Ascending);

                    List<SimpleZiffer> ownziffern = null;
                    switch (_Context.GO)
                    {
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            break;
                        default:
                            treeBuilder = new EBMTreeBuilder();
                            ownziffern = new EbmCatalogueAccess().GetEigeneLeistungsziffernByStammdatei(this._Context.StammdateiID, _Context.GO);
                            break;
                    }

                    if (ownziffern != null)
                    {
                        results = treeBuilder.FillSearchResultsTable(ownziffern, out additionalData, false);
                    }
                    break;

                case "Kennziffern":
                    break;
            }

            if (results != null)
            {
                GenerateResultsTree(results, additionalData);
            }
        }

        private void AssignLeistung()
        {
            try
            {
                LeistungContext leistung_context = new LeistungContext(this, System.DateTime.Now, _Context.GetCurrentSelectedSchein());
                LeistungsvergabeManager manager = new LeistungsvergabeManager(leistung_context);

                var catalogGnrInfos = CreateGnrInfosFromSelectedNodes(leistung_context);

                var leistungen = manager.CreateNewLeistungFromCatalog(catalogGnrInfos);
                if (leistungen != null && leistungen.Count > 0)
                {
                    CloseSearchFlyout();
                }
            }
            catch (System.Exception ex)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, ex);
            }
        }

        private void AssignWithDateAndQuantity()
        {
            try
            {
                using (DateAndQuantityDialog lannetor = new DateAndQuantityDialog())
                {
                    bool result = false;

                    switch (_Context.GO)
                    {
                        case GebuehrenOrdnung.EBM:
                        case GebuehrenOrdnung.BMAE:
                        case GebuehrenOrdnung.EGO:
                        default:
                            List<Gebuehrennummer> gnrListEbm = (List<Gebuehrennummer>)CreateGebuehrennummernFromSelectedNodes(new LeistungContext(this, System.DateTime.Now, _Context.GetCurrentSelectedSchein()));
                            lannetor.ShowDialog(this, gnrListEbm, System.DateTime.Now, out result);
                            break;
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            List<GoaeCypher> gnrListGoae = (List<GoaeCypher>)CreateGoaeCypherFromSelectedNodes(new LeistungContext(this, System.DateTime.Now, _Context.GetCurrentSelectedSchein()));
                            lannetor.ShowDialog(this, gnrListGoae, System.DateTime.Now, out result);
                            break;
                        case GebuehrenOrdnung.WELDELOR:
                            List<WeldelorCypher> gnrListWeldelor = (List<WeldelorCypher>)CreateWeldelorCypherFromSelectedNodes(new LeistungContext(this, System.DateTime.Now, _Context.GetCurrentSelectedSchein()));
                            lannetor.ShowDialog(this, gnrListWeldelor, System.DateTime.Now, out result);
                            break;
                    }

                    if (result)
                    {
                        CloseSearchFlyout();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, ex);
            }
        }

        private void AssignWithZusatz()
        {
            try
            {
                LeistungContext leistung_context = new LeistungContext(this, System.DateTime.Now, _Context.GetCurrentSelectedSchein());
                LeistungsvergabeManager manager = new LeistungsvergabeManager(leistung_context);

                var catalogGnrInfos = CreateGnrInfosFromSelectedNodes(leistung_context);

                IList<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungen = null;

                using (new PinFlyoutWindow())
                {
                    // show zusatz lannetor
                    leistungen = manager.CreateNewLeistungFromCatalogWithZusatzLannetor(catalogGnrInfos);
                }

                if (leistungen != null && leistungen.Count > 0)
                {
                    CloseSearchFlyout();
                }

            }
            catch (System.Exception ex)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, ex);
            }
        }

        private IList<ICatalogGnrInfo> CreateGnrInfosFromSelectedNodes(LeistungContext context)
        {
            List<ICatalogGnrInfo> result = new List<ICatalogGnrInfo>();

            switch (this._SelectedCatalogueItem)
            {
                case "MostAssignedLeistungsziffern":
                    result = ObjectFactory.CreateCatalogInfoList(context, GetCypherList());
                    break;
                case "OwnLeistungsziffern":
                    foreach (var node in ultraTreeResults.SelectedNodes)
                    {
                        switch (this._Context.GO)
                        {
                            case GebuehrenOrdnung.EBM:
                            case GebuehrenOrdnung.BMAE:
                            case GebuehrenOrdnung.EGO:
                            default:
                                {
                                    Gebuehrennummer gnr = node.Tag as Gebuehrennummer;
                                    result.Add(new GnrAssignmentInfo(context, gnr, System.DateTime.Now, 1));
                                    break;
                                }
                            case GebuehrenOrdnung.GOAE:
                            case GebuehrenOrdnung.UvGoae:
                            case GebuehrenOrdnung.GoaeDkgnt:
                                {
                                    GoaeCypher ziffer = node.Tag as GoaeCypher;
                                    result.Add(new GnrAssignmentInfo(context, ziffer, System.DateTime.Now, 1, ziffer.GetFactor((context.GetCurrentSelectedSchein() as PrivatSchein).Vertragsart), string.Empty));
                                    break;
                                }
                            case GebuehrenOrdnung.WELDELOR:
                                WeldelorCypher weldelorZiffer = node.Tag as WeldelorCypher;
                                result.Add(new GnrAssignmentInfo(context, weldelorZiffer, System.DateTime.Now, 1, string.Empty));
                                break;
                        }

                    }
                    break;
                case "Kennziffern":
                    break;
            }

            return result;
        }

        private IList<Gebuehrennummer> CreateGebuehrennummernFromSelectedNodes(LeistungContext context)
        {
            List<Gebuehrennummer> result = new List<Gebuehrennummer>();

            switch (this._SelectedCatalogueItem)
            {
                case "MostAssignedLeistungsziffern":
                    result = ObjectFactory.CreateGebuehrennummernFromGnrString(context, GetCypherList());
                    break;
                case "OwnLeistungsziffern":
                    foreach (var node in ultraTreeResults.SelectedNodes)
                    {
                        result.Add((Gebuehrennummer)node.Tag);
                    }
                    break;
                case "Kennziffern":
                    break;
            }

            return result;
        }

        private IList<GoaeCypher> CreateGoaeCypherFromSelectedNodes(LeistungContext context)
        {
            List<GoaeCypher> result = new List<GoaeCypher>();

            switch (this._SelectedCatalogueItem)
            {
                case "MostAssignedLeistungsziffern":
                    result = ObjectFactory.CreateGoaeCypherFromCypherString(context, GetCypherList());
                    break;
                case "OwnLeistungsziffern":
                    foreach (var node in ultraTreeResults.SelectedNodes)
                    {
                        result.Add((GoaeCypher)node.Tag);
                    }
                    break;
                case "Kennziffern":
                    break;
            }

            return result;
        }

        private IList<WeldelorCypher> CreateWeldelorCypherFromSelectedNodes(LeistungContext context)
        {
            List<WeldelorCypher> result = new List<WeldelorCypher>();

            switch (this._SelectedCatalogueItem)
            {
                case "MostAssignedLeistungsziffern":
                    result = ObjectFactory.CreateWeldelorCypherFromCypherString(context, GetCypherList());
                    break;
                case "OwnLeistungsziffern":
                    foreach (var node in ultraTreeResults.SelectedNodes)
                    {
                        result.Add((WeldelorCypher)node.Tag);
                    }
                    break;
                case "Kennziffern":
                    break;
            }

            return result;
        }

        private List<string> GetCypherList()
        {
            var list = new List<string>(ultraTreeResults.SelectedNodes.Count);

            foreach (var node in ultraTreeResults.SelectedNodes)
            {
                var topLeistung = node.Tag as TopLeistung;
                list.Add(topLeistung.FK5001);
            }

            return list;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PopupMenuToolbar");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControlSurgery));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Assign");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AssignWithZusatz");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AssignWithDateAndQuantity");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Assign");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AssignWithDateAndQuantity");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AssignWithZusatz");
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowAll;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "PopupMenuTool");
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeResults_MouseDown);
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(buttonTool1.SharedProps, "buttonTool1.SharedProps");
            resources.ApplyResources(buttonTool2.SharedProps, "buttonTool2.SharedProps");
            resources.ApplyResources(buttonTool3.SharedProps, "buttonTool3.SharedProps");
            resources.ApplyResources(popupMenuTool1.SharedProps, "popupMenuTool1.SharedProps");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            popupMenuTool1});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            // 
            // LeistungSearchResultsControlSurgery
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchResultsControlSurgery";
            this.Load += new System.EventHandler(this.LeistungSearchResultsControlSurgery_Load);
            this.VisibleChanged += new System.EventHandler(this.LeistungSearchResultsControlSurgery_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
