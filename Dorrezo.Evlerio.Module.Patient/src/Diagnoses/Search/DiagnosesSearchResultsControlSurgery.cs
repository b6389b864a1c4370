using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Results of the practice-based search: the practice's ten most used own diagnoses (or the
    /// user's OPS), or the own diagnoses (OPS) of the category chosen in the practice tree,
    /// narrowed to those whose code or text holds the search text. Each node carries its own
    /// diagnosis (OPS).
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchResultsControlSurgery : DiagnosesSearchResultsControlCatalog
    {
        private List<KeyValuePair<string, object>> _Entries = new List<KeyValuePair<string, object>>();

        protected internal override void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);
            _Entries = e == null || e.SelectedUltraTreeNode == null ? new List<KeyValuePair<string, object>>() : LoadGroup(e.SelectedUltraTreeNode);
            ShowEntries();
        }

        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            base.OnSearchTermChanged(sender, e);
            ShowEntries();
        }

        private void ShowEntries()
        {
            string term = lastTakenSearchTerm ?? string.Empty;
            ultraTreeResults.BeginUpdate();
            try
            {
                ultraTreeResults.Nodes.Clear();
                foreach (KeyValuePair<string, object> entry in _Entries)
                {
                    if (term.Length == 0 || entry.Key.IndexOf(term, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        ultraTreeResults.Nodes.Add(entry.Key).Tag = entry.Value;
                }
            }
            finally
            {
                ultraTreeResults.EndUpdate();
            }
        }

        private List<KeyValuePair<string, object>> LoadGroup(UltraTreeNode node)
        {
            DiagnosesSearchWindow window = SearchChildWindow == null ? null : SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
            bool isDiagnosis = window == null || window.IsDiagnosis;
            long userId = window == null ? 0 : window.UserId;
            List<object> entries = new List<object>();

            using (IDiagnosesService diagnoses = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            using (IOpsService ops = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                Category category = node.Tag as Category;
                if (category != null)
                {
                    if (isDiagnosis)
                        entries.AddRange(diagnoses.GetCustomDiagnosesByCategoryId(category.CategoryId) ?? new CustomDiagnosis[0]);
                    else
                        entries.AddRange(ops.GetCustomOpsByCategoryId(category.CategoryId) ?? new CustomOps[0]);
                }
                else if (node.Text == SR.DiagnosesView_Top10)
                {
                    IUserManagementService users = ServiceManager.GetService<IUserManagementService>();
                    long costCenterId = users.GetSelectedCostCenter().ID;
                    entries.AddRange(diagnoses.GetTop10CustomDiagnosisByUser(new CustomBase.CostCenters(new[] { costCenterId })) ?? new CustomDiagnosis[0]);
                }
                else if (node.Text == SR.DiagnosesView_TopTenOps)
                    entries.AddRange(ops.GetTop10CustomOpsByUser(new CustomBase.Users(new[] { userId })) ?? new CustomOps[0]);
            }
            List<KeyValuePair<string, object>> texts = new List<KeyValuePair<string, object>>();
            foreach (object entry in entries)
            {
                CustomDiagnosis diagnosis = entry as CustomDiagnosis;
                CustomOps customOps = entry as CustomOps;
                string text = diagnosis != null
                    ? string.Format("{0}  {1}", diagnosis.FK6001, diagnosis.CustomText)
                    : string.Format("{0}  {1}", customOps.Ops.Key, customOps.CustomText);
                texts.Add(new KeyValuePair<string, object>(text.Trim(), entry));
            }
            return texts;
        }
    }
}
