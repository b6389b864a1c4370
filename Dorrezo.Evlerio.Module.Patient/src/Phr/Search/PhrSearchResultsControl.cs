using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Search
{
    /// <summary>
    /// The hits of the record search: each entry of the record whose text holds every word of the
    /// search term (ignoring case), with its date and short text; the node's Tag is the hit,
    /// which a double click accepts.
    /// </summary>
    [ToolboxItem(false)]
    public class PhrSearchResultsControl : SearchResultsControl
    {
        public PhrSearchResultsControl()
        {
            ultraTreeResults.DoubleClick += UltraTreeResults_DoubleClick;
        }

        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            base.OnSearchTermChanged(sender, e);
            ultraTreeResults.Nodes.Clear();
            if (e == null || string.IsNullOrWhiteSpace(e.SearchTerm))
                return;

            SearchChildWindow childWindow = this.ParentSearchControl as SearchChildWindow;
            PhrSearchWindow window = childWindow != null ? childWindow.ParentSearchWindow as PhrSearchWindow : null;
            if (window == null || window.Phr == null)
                return;

            List<string> words = new List<string>(e.SearchTerm.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            int hits = 0;
            foreach (Dorrezo.Evlerio.Beo.PatientManagement.Patient patient in window.Phr.GetAllEntries())
            {
                if (patient == null || patient.PatientRecordEntries == null)
                    continue;
                foreach (PatientRecordEntry entry in patient.PatientRecordEntries)
                {
                    string text = entry.DetailText ?? string.Empty;
                    if (!words.TrueForAll(w => text.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0))
                        continue;
                    string shortText = string.IsNullOrEmpty(entry.DetailTextShort) ? text : entry.DetailTextShort;
                    UltraTreeNode node = ultraTreeResults.Nodes.Add(entry.IdEntry.ToString(CultureInfo.InvariantCulture),
                        entry.TimeInserted.ToString("d", CultureInfo.CurrentCulture) + "  " + shortText);
                    node.Tag = new PhrSearchResult(entry.IdEntry, words);
                    hits++;
                }
            }
            ShowStatusMessage(hits + " Treffer", false);
        }
    }
}
