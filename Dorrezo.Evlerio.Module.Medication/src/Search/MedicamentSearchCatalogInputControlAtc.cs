using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Infragistics.Win.UltraWinTree;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// The ATC catalogue tab of the medicament search: the drug classification as a tree (each
    /// code under its parent, roots where there is none); a selected code narrows the search.
    /// </summary>
    public class MedicamentSearchCatalogInputControlAtc : SearchCatalogInputControl
    {
        private readonly CommonMedicationContext _Context;

        public MedicamentSearchCatalogInputControlAtc()
        {
            _Context = CommonMedicationContext.GetOrCreate();
        }

        /// <summary>True when an ATC node is selected in the tree.</summary>
        internal bool CheckIsAtcSelected()
        {
            return ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is ATCCode;
        }

        /// <summary>The code of the selected ATC node, or null when none is selected.</summary>
        internal string GetSelectedAtcCode()
        {
            return CheckIsAtcSelected() ? ((ATCCode)ultraTreeCatalog.SelectedNodes[0].Tag).Code : null;
        }

        /// <summary>A selected ATC code starts the search for its packages (as the simple search's button).</summary>
        protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            base.UltraTreeCatalog_AfterSelect(sender, e);
            MedicamentSearchChildWindowCatalog childWindow = SearchInputControl == null ? null : SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowCatalog;
            if (CheckIsAtcSelected() && childWindow != null && childWindow.Presenter != null)
                childWindow.Presenter.ExecuteFilterSearch();
        }

        protected internal override void InitCustomContent()
        {
            try
            {
                if (ultraTreeCatalog.InvokeRequired)
                {
                    ultraTreeCatalog.Invoke(new InitCustomContentDelegate(this.InitCustomContent));
                    return;
                }
                initCustomContentIsRunning = new ManualResetEvent(false);
                base.InitCustomContent();
                if (ultraTreeCatalog.Nodes.Count == 0)
                {
                    InProgress = true;
                    FillTree(_Context.AllAtcs);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            finally
            {
                InProgress = false;
                if (initCustomContentIsRunning != null)
                    initCustomContentIsRunning.Set();
            }
        }

        private void FillTree(List<ATCCode> atcs)
        {
            if (atcs == null)
                return;
            var nodes = new Dictionary<string, UltraTreeNode>();
            foreach (ATCCode atc in atcs)
            {
                if (atc != null && !string.IsNullOrEmpty(atc.Code) && !nodes.ContainsKey(atc.Code))
                    nodes[atc.Code] = new UltraTreeNode(atc.Code, atc.Code + " " + atc.Name) { Tag = atc };
            }
            foreach (ATCCode atc in atcs)
            {
                UltraTreeNode node;
                if (atc == null || string.IsNullOrEmpty(atc.Code) || !nodes.TryGetValue(atc.Code, out node) || node.Tag != atc)
                    continue;
                UltraTreeNode parent;
                if (atc.Parent != null && atc.Parent.Code != null && nodes.TryGetValue(atc.Parent.Code, out parent))
                    parent.Nodes.Add(node);
                else
                    ultraTreeCatalog.Nodes.Add(node);
            }
        }
    }
}
