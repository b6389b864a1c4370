/*
 * Edits an extended package search as up to 15 filter rows plus two three-way choices, and turns
 * them into a PackageDataRequest or back. OnLoad builds all 15 row controls up front. The Add and
 * Remove buttons then step a count of rows in use, showing and enabling rows in order, and Request
 * reads only those rows. Pressing Enter in any row runs the StartExtendedSearch callback. Load
 * reverses Request, first resizing the row count to fit the request and then filling the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class SearchFilterEditControl : UserControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
    {
        public delegate void StartExtendedSearchDelegate();
        /// <summary>
        /// Holds all 15 rows in display order. It is null until OnLoad runs, so Request, Load and
        /// the buttons depend on the control having loaded.
        /// </summary>
        private List<SearchFilterItemEditControl> _ItemControls;
        /// <summary>
        /// Number of rows in use, from 1 to 15; only rows at indexes below it are read by Request.
        /// </summary>
        private int _EnabledItemControlsCount;
        /// <summary>
        /// Set by the owner; ButtonStart_Click throws InvalidOperationException when it is null.
        /// </summary>
        public StartExtendedSearchDelegate StartExtendedSearch;

        public SearchFilterEditControl()
        {
            InitializeComponent();
        }

        #region UserControl Members

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this._ItemControls = new List<SearchFilterItemEditControl>(15);

            lock(this._ItemControls)
            {
                for(int i=0;i<15;i++)
                {
                    SearchFilterItemEditControl ctrl = new SearchFilterItemEditControl();
                    ctrl.Name = string.Format("itemEditControl{0}", i);
                    ctrl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    ctrl.Width = 450; // correct layout in combobox with/without data/scrollbar <-> vertical limitation, but more correct and maintanable

                    // The first row's operator combo is hidden, but GetFilter still reads its
                    // value.
                    if(i == 0)
                    {
                        ctrl.comboBoxOperator.Visible = false;
                    }

                    // Rows 0 to 2 always sit in the panel, with rows 1 and 2 disabled until used.
                    // Rows 3 to 14 are kept only in the list and join the panel when
                    // AddItemControl reaches them.
                    if(i < 3)
                    {
                        this.panelContent.Controls.Add(ctrl);
                    }

                    if((i < 3) && (i > 0))
                    {
                        ctrl.Enabled = false;
                    }
                    this._ItemControls.Add(ctrl);


                    // All three inputs of every row share one handler, so Enter in any of them
                    // starts the search.
                    ctrl.comboBoxOperator.KeyDown += new KeyEventHandler(this.TextBoxValue_KeyDown);
                    ctrl.textBoxValue.KeyDown += new KeyEventHandler(this.TextBoxValue_KeyDown);
                    ctrl.comboBoxType.KeyDown += new KeyEventHandler(this.TextBoxValue_KeyDown);

                }
            }
            this._EnabledItemControlsCount = 1;
        }

        private void TextBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.ButtonStart_Click(sender, e);
        }
        #endregion

        private void AddItemControl()
        {
            if(this._EnabledItemControlsCount >= 15) return;

            // The next unused row is the one at the current count. For example, with 3 rows in
            // use, index 3 is added to the panel rather than enabled.
            SearchFilterItemEditControl ctrl = this._ItemControls[this._EnabledItemControlsCount];

            if(this._EnabledItemControlsCount < 3)
            {
                ctrl.Enabled = true;
            }
            else
            {
                // Rows added later take the first row's current width, which may by now differ
                // from the 450 set in OnLoad.
                if(ctrl.Width != _ItemControls[0].Width)
                {
                    ctrl.Width = _ItemControls[0].Width;
                }
                this.panelContent.Controls.Add(ctrl);
            }
            this._EnabledItemControlsCount++;

            // Remove is enabled once two or more rows are in use; Add is disabled at 15.
            if(this._EnabledItemControlsCount > 1) this.buttonRemove.Enabled = true;
            if(this._EnabledItemControlsCount >= 15) this.buttonAdd.Enabled = false;

            this.panelContent.ScrollControlIntoView(ctrl);
            ctrl.Focus();
        }

        private void RemoveItemControl()
        {
            // At least one row always stays in use.
            if(this._EnabledItemControlsCount <= 1) return;

            this._EnabledItemControlsCount--;

            SearchFilterItemEditControl ctrl = this._ItemControls[this._EnabledItemControlsCount];
            // Rows 1 and 2 are disabled but stay visible; rows from index 3 leave the panel.
            if(this._EnabledItemControlsCount < 3)
            {
                ctrl.Enabled = false;
            }
            else
            {
                this.panelContent.Controls.Remove(ctrl);
            }

            if(this._EnabledItemControlsCount < 2) this.buttonRemove.Enabled = false;
            if(this._EnabledItemControlsCount < 15) this.buttonAdd.Enabled = true;

            // Focus moves to the last row still in use.
            ctrl = this._ItemControls[this._EnabledItemControlsCount - 1];
            if (ctrl == null) return;
            ctrl.Focus();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            this.AddItemControl();
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            this.RemoveItemControl();
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            if(this.StartExtendedSearch == null) throw new InvalidOperationException();

            this.StartExtendedSearch();
        }

        #region IPackageDataRequestView Members

        public PackageDataRequest Request
        {
            get
            {
                PackageDataRequest request = new PackageDataRequest();
                // Adds one item per row in use, in row order, then optional AND items for the two
                // choices. For example, two rows plus the first choice set to its "has" option
                // give three items, the last being NoteAvailable with value "TRUE". A choice left
                // at All adds nothing.
                for(int i = 0; i < this._EnabledItemControlsCount; i++)
                {
                    request.Filter.Items.Add(this._ItemControls[i].GetFilter());
                }
                if(!this.rbNBAll.Checked)
                {
                    SearchFilterItem nb = new SearchFilterItem();
                    nb.Operator = SearchFilterItemOperator.AND;
                    nb.Type = SearchFilterItemType.NoteAvailable;
                    if(this.rbHasNB.Checked)
                        nb.Value = "TRUE";
                    else
                        nb.Value = "FALSE";
                    request.Filter.Items.Add(nb);
                }
                if(!this.rbZulNrAll.Checked)
                {
                    SearchFilterItem nr = new SearchFilterItem();
                    nr.Operator = SearchFilterItemOperator.AND;
                    nr.Type = SearchFilterItemType.licenceNumberAvailable;
                    if(this.rbHasZulNr.Checked)
                        nr.Value = "TRUE";
                    else
                        nr.Value = "FALSE";
                    request.Filter.Items.Add(nr);
                }
                return request;
            }
        }

        /// <summary>
        /// Shows a request's filter, the reverse of Request: its NoteAvailable and
        /// licenceNumberAvailable items set the two choices (All when missing), every other item
        /// fills a row, as many rows as there are such items (at least one, at most 15).
        /// </summary>
        public void Load(PackageDataRequest request)
        {
            // Both choices reset to All first, so a request without those items leaves them at
            // All.
            this.rbNBAll.Checked = true;
            this.rbZulNrAll.Checked = true;
            var rows = new List<SearchFilterItem>();
            if (request != null && request.Filter != null && request.Filter.Items != null)
            {
                foreach (SearchFilterItem item in request.Filter.Items.Items)
                {
                    if (item.Type == SearchFilterItemType.NoteAvailable)
                        (item.Value == "TRUE" ? this.rbHasNB : this.rbNoNB).Checked = true;
                    else if (item.Type == SearchFilterItemType.licenceNumberAvailable)
                        (item.Value == "TRUE" ? this.rbHasZulNr : this.rbNoZulNr).Checked = true;
                    else
                        rows.Add(item);
                }
            }
            while (this._EnabledItemControlsCount > Math.Max(1, rows.Count)) this.RemoveItemControl();
            while (this._EnabledItemControlsCount < Math.Min(15, rows.Count)) this.AddItemControl();
            // The row count was first brought to rows.Count, held between 1 and 15. For example, 4
            // rows in use and 2 items leave 2 rows. No items leave one row, which keeps whatever
            // it showed. Items past the fifteenth are dropped.
            for (int i = 0; i < this._EnabledItemControlsCount && i < rows.Count; i++)
            {
                this._ItemControls[i].SetFilter(rows[i]);
            }
        }

        /// <summary>
        /// Hides Control.Focus, which returns bool, with a void version that just calls it.
        /// </summary>
        public new void Focus()
        {
            base.Focus();
        }

        #endregion
    }
}
