using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
    /// <summary>
    /// Base of the catalogue management views (EBM, GOÄ, HzV): a search line (term, whether own
    /// ziffern are included, search button) over the content panel, where each view puts its
    /// settings (gbSettings) and its result list (pnResult). The search button hands the term to
    /// OnSearchButtonClicked; the view shows the number of hits through SetResultsLabel.
    /// </summary>
    internal class CustomZifferControl : SubView
    {
        protected Panel pnSearch;
        protected TextBox tbSearchterm;
        protected CheckBox cbIncludeCustom;
        protected Button btSearch;
        protected Label lbResults;
        protected Panel pnContent;
        protected GroupBox gbSettings;
        protected Panel pnResult;

        public CustomZifferControl()
        {
            pnSearch = new Panel { Dock = DockStyle.Top, Height = 32 };
            tbSearchterm = new TextBox { Location = new Point(6, 6), Width = 220 };
            cbIncludeCustom = new CheckBox { Location = new Point(234, 6), AutoSize = true, Text = "Eigene Ziffern", Checked = true };
            btSearch = new Button { Location = new Point(360, 4), Width = 80, Text = "Suchen" };
            lbResults = new Label { Location = new Point(450, 8), AutoSize = true };
            pnSearch.Controls.AddRange(new Control[] { tbSearchterm, cbIncludeCustom, btSearch, lbResults });
            pnContent = new Panel { Dock = DockStyle.Fill };
            gbSettings = new GroupBox { Dock = DockStyle.Top, Height = 100 };
            pnResult = new Panel { Dock = DockStyle.Fill };
            pnContent.Controls.Add(pnResult);
            pnContent.Controls.Add(gbSettings);
            Controls.Add(pnContent);
            Controls.Add(pnSearch);

            btSearch.Click += (s, e) => OnSearchButtonClicked(btSearch, new SearchtermChangedEventArgs(tbSearchterm.Text.Trim(), cbIncludeCustom.Checked));
            tbSearchterm.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && btSearch.Enabled)
                {
                    e.SuppressKeyPress = true;
                    btSearch.PerformClick();
                }
            };
        }

        /// <summary>The context of the catalogue the view shows (date, fee schedule, Stammdatei).</summary>
        protected LeistungContext Context { get; set; }

        /// <summary>The EBM catalogue (EBM view).</summary>
        protected EbmCatalogueAccess Catalog { get; set; }

        /// <summary>The GOÄ catalogue (GOÄ view).</summary>
        protected GoaeCatalogueAccess GoaeCatalog { get; set; }

        /// <summary>Runs the search for the term; the views run their catalogue's search after this.</summary>
        protected virtual void OnSearchButtonClicked(object sender, SearchtermChangedEventArgs e)
        {
            lbResults.Text = string.Empty;
        }

        /// <summary>The left edge of the search term box, in the view's coordinates.</summary>
        protected int SearchControlLeftPosition
        {
            get { return pnSearch.Left + tbSearchterm.Left; }
        }

        /// <summary>Shows the number of hits of the last search.</summary>
        protected void SetResultsLabel(int count)
        {
            lbResults.Text = count == 1 ? "1 Treffer" : count + " Treffer";
        }
    }
}
