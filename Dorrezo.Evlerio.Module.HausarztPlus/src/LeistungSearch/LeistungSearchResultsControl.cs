/*
 * Shows the billing codes (Leistungsziffer) found by a search in a tree. The tree is bound through
 * bsLeistungsziffer to the private list _Leistungsziffer. The list is refilled from
 * IHausarztPlusService.GetLeistungsZiffer when the control loads, with an empty search word, and
 * again on each search-term change. A row is accepted by a left double-click or by Enter. Before
 * accepting, the code checks that the service's temporary validation info holds a selected date
 * after 1 Jan 2000. It then looks up the row's Ziffer in the list and hands a LeistungSearchResult
 * to AcceptResult. SearchResultsAvailable tells the input control whether the last load found any
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Infragistics.Win.UltraWinTree;


namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    [ToolboxItem(false)]
    public partial class LeistungSearchResultsControl : SearchResultsControl
    {
        #region Fields

        /// <summary>
        /// Fetched once per instance when the field is initialised. Both the list reload and the
        /// date check before accepting use this same reference.
        /// </summary>
        private IHausarztPlusService _HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
        /// <summary>
        /// Refilled in place rather than replaced, so Find in the double-click handler always
        /// searches exactly the rows the tree is showing.
        /// </summary>
        private List<Leistungsziffer> _Leistungsziffer = new List<Leistungsziffer>();

        #endregion
        #region Contructor

        public LeistungSearchResultsControl()
        {
            // This must run before InitializeControl, because InitializeControl hooks the
            // DoubleClick event on ultraTreeResults.
            InitializeComponent();
            InitializeControl();
        }

        #endregion Contructor

        #region Properties

        /// <summary>
        /// True only if the most recent reload returned at least one row; only
        /// InitializeLeistungsZiffer sets it.
        /// </summary>
        public bool SearchResultsAvailable { get; private set; }

        #endregion Properties

        #region Overrides

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Selecting the active node on entry puts it back into SelectedNodes, which the accept
            // path reads through SelectedNodes[0].
            if (ultraTreeResults.ActiveNode != null)
            {
                ultraTreeResults.ActiveNode.Selected = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (ultraTreeResults.ActiveNode != null)
            {
                ultraTreeResults.ActiveNode.Selected = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This calls InitializeLeistungsZiffer directly instead of SearchLeistungsZiffer, so
            // an empty first load shows no "no result" message.
            InitializeLeistungsZiffer("");
        }

        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            // The finally block resets InProgress even when the search throws.
            InProgress = true;

            string searchWord = e.SearchTerm.Trim();
            object tag = e.Tag;

            try
            {
                // The base handler runs first, before this control reloads its rows.
                base.OnSearchTermChanged(sender, e);

                SearchLeistungsZiffer(searchWord);
            }
            catch (Exception e2)
            {
                throw e2;
            }
            finally
            {
                InProgress = false;
            }
        }

        /// <summary>
        /// A null sender means the call comes from the Enter key handler, and the mouse checks are
        /// skipped. Otherwise the event must be a left-button MouseEventArgs over a node.
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                MouseEventArgs ea = e as MouseEventArgs;
                if (ea == null)
                    return;

                UltraTreeNode aNode = ultraTreeResults.GetNodeFromPoint(ea.Location);

                if (ea.Button != MouseButtons.Left || aNode == null)
                    return;
            }

            // sollte das Gültigkeitsdatum der Leistung nicht gesetzt sein,
            // so kann der Benutzer den Leistungskatalog genauso nicht öffnen
            if (_HausarztPlusService == null || _HausarztPlusService.TemporaryLeistungSearchValidationInfo == null
                || _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate == null
                || _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate < new DateTime(2000, 1, 1))
            {
                // SelectedDate is written by the input control's date editor handler, so a cleared
                // or rejected date there blocks every accept here.
                MessageDialog.ShowError(SR.LeistungsSearchResultControl_NoLeistungsDate);
                return;
            }

            UltraTreeNode currentNode = null;

            // Only the first selected node counts; the node under the mouse is only checked to
            // exist, not compared with it.
            if (ultraTreeResults.SelectedNodes.Count > 0)
            {
                currentNode = ultraTreeResults.SelectedNodes[0];
            }

            if (currentNode == null)
            {
                return;
            }
            
            if (!currentNode.Enabled)
            {
                return;
            }
            
            // The match uses the visible Ziffer text, not the hidden LeistungszifferId. If several
            // list entries share a Ziffer, Find returns the first of them.
            object aZifferId = currentNode.GetCellValue(ultraTreeResults.Nodes.ColumnSetResolved.Columns["Ziffer"]);
            var result = new LeistungSearchResult();
            if (aZifferId != null && aZifferId is string)
            {
                result.SelectedLeistungsziffer = _Leistungsziffer.Find(p => p.Ziffer == (string)aZifferId);
            }
            // If no entry matches, SelectedLeistungsziffer is never assigned, but AcceptResult is
            // still called.
            AcceptResult(result);
        }

        #endregion Overrides

        #region Private methods

        private void InitializeControl()
        {
            ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            ultraTreeResults.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Clears the list and detaches the binding source, then refills the list and reattaches
        /// it. For example, three rows from the service give Count 3, styling, column autosizing
        /// and SearchResultsAvailable = true. Zero rows leave the styling unchanged and set the
        /// flag to false.
        /// </summary>
        private void InitializeLeistungsZiffer(string searchWord)
        {
            _Leistungsziffer.Clear();

            // Binding zur Sicherheit neu erzeugen, weil sonst Fehler beim Sortieren vorkommen
            bsLeistungsziffer.DataSource = null;

            _Leistungsziffer.AddRange(_HausarztPlusService.GetLeistungsZiffer(searchWord));

            bsLeistungsziffer.DataSource = _Leistungsziffer;

            if (_Leistungsziffer.Count > 0)
            {
                ultraTreeResults.Dock = DockStyle.Fill;
                StyleUltraTreeResults(SearchUltraTreeStyle.Colorful);
                StyleUltraTreeNodes(null);

                // Spaltenbreite an Text anpassen
                TreeColumnsCollection columns = null;
                // Each level is null-checked before use, and only the first column set has its
                // columns resized.
                if (ultraTreeResults.ColumnSettings != null
                    && ultraTreeResults.ColumnSettings.ColumnSets != null
                    && ultraTreeResults.ColumnSettings.ColumnSets.Count > 0
                    && ultraTreeResults.ColumnSettings.ColumnSets[0] != null
                    && (columns = ultraTreeResults.ColumnSettings.ColumnSets[0].Columns) != null)
                    foreach (var column in columns)
                        column.PerformAutoResize(ColumnAutoSizeMode.AllNodes);

                SearchResultsAvailable = true;
            }
            else
            {
                SearchResultsAvailable = false;
            }
        }

        /// <summary>
        /// Unlike the load path, an empty search here tells the user that nothing was found.
        /// </summary>
        private void SearchLeistungsZiffer(string searchWord)
        {
            InitializeLeistungsZiffer(searchWord);

            if (!SearchResultsAvailable)
            {
                MessageDialog.Show(this, SR.LeistungSearch_NoResult);
            }
        }

        private void UltraTreeResults_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') //carriage return
            {
                if (ultraTreeResults.Nodes.Count > 0 && ultraTreeResults.SelectedNodes.Count > 0)
                {
                    // Passing a null sender skips the mouse hit test. The MouseEventArgs only
                    // exists to fill the signature; acceptance relies on the current selection.
                    UltraTreeResults_DoubleClick(null, new MouseEventArgs(MouseButtons.Left, 2, MousePosition.X, MousePosition.Y, 0));
                }
            }
        }
        #endregion Private methods
    }
}
