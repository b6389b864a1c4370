using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Results of the catalogue search: the ICD codes found for a text (ProcessSearch), or the
    /// codes of the node chosen in the catalogue tree (ProcessCatalogSerach). Each result node
    /// carries its Diagnosis or Ops in Tag; the OPS and the patient-assigning controls derive from
    /// this one and handle the context menu clicks through UltraToolbarsManager_ToolClick.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchResultsControlCatalog : SearchResultsControl
    {
        public DiagnosesSearchResultsControlCatalog()
        {
            ultraToolbarsManager.ToolClick += (sender, e) => UltraToolbarsManager_ToolClick(sender, e);
        }

        /// <summary>Whether the last search found anything.</summary>
        public bool SearchResultsAvailable
        {
            get { return ultraTreeResults.Nodes.Count > 0; }
        }

        /// <summary>Puts the focus into the results, the first one selected.</summary>
        internal void SelectUltraTree()
        {
            ultraTreeResults.Focus();
            if (ultraTreeResults.Nodes.Count > 0 && ultraTreeResults.SelectedNodes.Count == 0)
                ultraTreeResults.Nodes[0].Selected = true;
        }

        /// <summary>A term of the text input ("Suche starten", Return, a term handed on) is searched at once.</summary>
        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            base.OnSearchTermChanged(sender, e);
            if (e != null)
                ProcessSearch(e.SearchTerm);
        }

        /// <summary>A node chosen (selected, double-clicked) in the catalogue tree shows its codes at once.</summary>
        protected internal override void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);
            if (e != null)
                ProcessCatalogSerach(e.SelectedUltraTreeNode);
        }

        /// <summary>
        /// Shows what the search of DiagnosisOpsSearch finds for the text: ICD codes in a diagnosis
        /// search window (thesaurus, order and physician group as the input chose them), else OPS,
        /// as the inputs take an OPS search outside a search window (OpsSearchDialog). A cleared
        /// input (null) clears the results.
        /// </summary>
        internal void ProcessSearch(string searchText)
        {
            DiagnosesSearchWindow window = SearchChildWindow == null ? null : SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
            ICollection<Diagnosis> diagnoses = null;
            ICollection<Dorrezo.Evlerio.Beo.Ops.Ops> opses = null;
            if (searchText != null)
            {
                if (window != null && window.IsDiagnosis)
                    diagnoses = DiagnosisOpsSearch.SearchDiagnosis(searchText, DiagnosesOptions.UseThesaurus, DiagnosesOptions.UseOrdered, this, window.ThesaurusArztgruppenkey);
                else
                    opses = DiagnosisOpsSearch.SearchOps(searchText, this);
            }

            ultraTreeResults.BeginUpdate();
            try
            {
                ultraTreeResults.Nodes.Clear();
                if (diagnoses != null)
                    AddDiagnoses(diagnoses);
                if (opses != null)
                {
                    foreach (Dorrezo.Evlerio.Beo.Ops.Ops ops in opses)
                    {
                        ultraTreeResults.Nodes.Add(ops.Key + SR.DiagnosesView_Separator + ops.Name).Tag = ops;
                    }
                }
            }
            finally
            {
                ultraTreeResults.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the codes (diagnoses or OPS) of the chosen catalogue node: an ICD group's codes and
        /// a code's billable codes as the diagnosis service gives them, else the node itself when
        /// it is a code, else every code below it. No node shows nothing.
        /// </summary>
        internal void ProcessCatalogSerach(UltraTreeNode catalogNode)
        {
            ultraTreeResults.BeginUpdate();
            try
            {
                ultraTreeResults.Nodes.Clear();
                if (catalogNode != null)
                {
                    ICollection<Diagnosis> codes = GetCatalogCodes(catalogNode);
                    if (codes == null)
                        AddCodes(catalogNode);
                    else
                        AddDiagnoses(codes);
                }
            }
            finally
            {
                ultraTreeResults.EndUpdate();
            }
        }

        /// <summary>
        /// The codes of an ICD group node, or the billable codes of a code not to be billed (under
        /// its group); null for other nodes and for the contract-care catalogue, whose nodes hold
        /// their codes.
        /// </summary>
        private ICollection<Diagnosis> GetCatalogCodes(UltraTreeNode node)
        {
            DiagnosesSearchWindow window = SearchChildWindow == null ? null : SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
            if (window != null && window.SearchInHIBDiagnosesCatalog)
                return null;
            Diagnosis diagnosis = node.Tag as Diagnosis;
            if (node.Tag is IcdGroup)
                return ServiceManager.GetService<IDiagnosisService>().GetDiagnosesOfGroup((IcdGroup)node.Tag);
            if (diagnosis != null && !diagnosis.AccountableDiagnosis && node.Parent != null && node.Parent.Tag is IcdGroup)
                return ServiceManager.GetService<IDiagnosisService>().GetAccountableDiagnosisByNonAccountable(diagnosis, ((IcdGroup)node.Parent.Tag).SectionId);
            return null;
        }

        /// <summary>Lists each diagnosis as "code  - text", carrying it in Tag.</summary>
        private void AddDiagnoses(ICollection<Diagnosis> diagnoses)
        {
            foreach (Diagnosis diagnosis in diagnoses)
                ultraTreeResults.Nodes.Add(string.Format("{0}  - {1}", diagnosis.FK6001, diagnosis.FK6100)).Tag = diagnosis;
        }

        private void AddCodes(UltraTreeNode node)
        {
            if (node.Tag is Diagnosis || node.Tag is Dorrezo.Evlerio.Beo.Ops.Ops)
            {
                ultraTreeResults.Nodes.Add(node.Text).Tag = node.Tag;
                return;
            }
            foreach (UltraTreeNode child in node.Nodes)
            {
                AddCodes(child);
            }
        }

        /// <summary>A click in the results' context menu; the derived controls act on it.</summary>
        protected virtual void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
        }
    }
}
