/*
 * Lets the user choose which field a cost-bearer search uses, from one of two radio groups: the
 * standard fields (name, VKNR, IK, city search name) or the private catalog fields. Only one group
 * is visible at a time. Every radio change runs _sortingChanged, which writes the chosen
 * SearchType into the KTSearchAttributes object published as SearchTag, caps the search text
 * length and moves focus back to the text box. On load, a KTPrivateCatalog search filter on the
 * parent window switches the control to private mode, and the results control is told about the
 * switch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.KT.Search
{
    /// <summary>
    /// UserControl zur Suche von Kostenträger
    /// </summary>
    [ToolboxItem(false)]
    public class KTSearchSimpleInputControl : SearchSimpleInputControl
    {
        /// <summary>
        /// The same instance is assigned to SearchTag, so later changes to SelectedSearch are seen
        /// there without assigning it again.
        /// </summary>
        private KTSearchAttributes _KtSearchAttributes;
        /// <summary>
        /// Chooses which radio group _sortingChanged reads; it is set only in SetKTSearchOptions.
        /// </summary>
        private bool _IsPrivateSeaching;
        private SearchWindowFilter _SearchFilter;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KTSearchSimpleInputControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                InitializeControl();
            }
        }

        /// <summary>
        /// Initialisiert das Control
        /// </summary>
        private void InitializeControl()
        {
            // Must exist before any CheckedChanged event reaches _sortingChanged, which
            // dereferences it without a null check.
            _KtSearchAttributes = new KTSearchAttributes();
            _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.Name;
            _rbName.Checked = true;
            SearchTag = _KtSearchAttributes;

            _gbSortingPrivat.Left = 9;
            _gbSortingPrivat.Top = 32;
        }

        /// <summary>
        /// Initialisiert die Sortierung entsprechend der Parameters
        /// </summary>
        /// <param name="isPrivate"></param>
        internal void PrivateKVChanged(bool isPrivate)
        {
            // Checking a radio button raises _sortingChanged only if its state changes, and that
            // call still reads the old mode. Calling it again here, after the mode is set, keeps
            // SelectedSearch and the length limit in step.
            SetKTSearchOptions(isPrivate);
            _sortingChanged(null, null);
            ((KTSearchResultsControl)ParentSearchInputControl.SearchChildWindow.SearchResultsControl).PrivateKVChanged();
        }

        /// <summary>
        /// Initialisiert die Sucho-Optionen des Controls
        /// </summary>
        /// <param name="isPrivate"></param>
        private void SetKTSearchOptions(bool isPrivate)
        {
            //Ansicht ans private Profil anpassen
            _gbSorting.Visible = !isPrivate;
            _gbSortingPrivat.Visible = isPrivate;

            //Such-Parameter best. Private/not-private setzen
            if (isPrivate)
            {
                // Raised CheckedChanged events run before _IsPrivateSeaching is updated below, so
                // they still evaluate the previous group.
                _rbNamePrivat.Checked = true;
            }
            else
            {
                _rbName.Checked = true;
            }
            _IsPrivateSeaching = isPrivate;
        }

        /// <summary>
        /// Ermittelt die Sortierungsart und stellt die TextBox auf den Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _sortingChanged(object sender, EventArgs e)
        {
            // The limit is 200 for name, city and all private searches, 5 for VKNR and 9 for IK.
            int maxTetxLength = 200;
            //KT-Suche
            if (!_IsPrivateSeaching)
            {
                // If no button in the active group is checked, SelectedSearch keeps its previous
                // value.
                if (_rbName.Checked)
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.Name;
                else if (_rbVKNR.Checked)
                {
                    maxTetxLength = 5;
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.VKNR;
                }
                else if (_rbIK.Checked)
                {
                    maxTetxLength = 9;
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.IK;
                }
                else if (_rbCitySearchName.Checked)
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.CitySearchName;
            }
            //KT-Katalogsuche
            else
            {
                if (_rbNamePrivat.Checked)
                {
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.NamePrivat;
                }
                else if (_rbRegulierungsNr.Checked)
                {
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.RegulierungsNr;
                }
                else if (_rbUnterNemensNr.Checked)
                {
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.UnternehmensNr;
                }
                else if (_rbKatasterNr.Checked)
                {
                    _KtSearchAttributes.SelectedSearch = KTSearchAttributes.SearchType.KatasterNr;
                }
            }

            //Maximale Feldlänge in Bezug auf das ausgewählte Suchfeld ändern.
            if (Controls.Count > 2)
            {
                ((TextBox)Controls[3]).MaxLength = maxTetxLength;
                // Text already longer than the new limit is cut. For example, switching to VKNR
                // with "123456789" entered leaves "12345".
                if (((TextBox)Controls[3]).Text.Length > maxTetxLength)
                {
                    ((TextBox)Controls[3]).Text = ((TextBox)Controls[3]).Text.Substring(0, maxTetxLength);
                }
            }

            SetTextboxFocus();
        }

        /// <summary>
        /// Setzt den Focus auf die TextBox
        /// </summary>
        private void SetTextboxFocus()
        {
            // The control at index 3 is treated as the search text box when there are more than
            // two children, otherwise the one at index 2.
            if (Controls.Count > 2)
            {
                Controls[3].Focus();
                Controls[3].Select();
            }
            else if (Controls.Count > 1)
            {
                Controls[2].Focus();
                Controls[2].Select();
            }
        }

        /// <summary>
        /// OnLoad-Methode des Controls
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a parent or a child window the filter is not read, and the control stays in
            // standard mode.
            if (Parent != null
                && ParentSearchInputControl.SearchChildWindow != null)
            {
                _SearchFilter = ParentSearchInputControl.SearchChildWindow.SearchWindow.SearchFilter;
                // Only the KTPrivateCatalog search type switches to the private group; any other
                // filter keeps the defaults.
                if (_SearchFilter.SearchType == SearchWindowFilter.KTSearchType.KTPrivateCatalog)
                {
                    PrivateKVChanged(true);
                }
            }
            SetTextboxFocus();
        }

        /// <summary>
        /// Clean Up any Resources Being Used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        private IContainer components;
        private GroupBox _gbSorting;
        private RadioButton _rbName;
        private RadioButton _rbIK;
        private RadioButton _rbVKNR;
        private RadioButton _rbCitySearchName;
        private GroupBox _gbSortingPrivat;
        private RadioButton _rbNamePrivat;
        private RadioButton _rbKatasterNr;
        private RadioButton _rbRegulierungsNr;
        private RadioButton _rbUnterNemensNr;

        /// <summary>
        /// All eight radio buttons share the _sortingChanged handler. SetChildIndex moves both
        /// groups to the front of the z-order, and layout stays suspended until every control is
        /// configured.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(KTSearchSimpleInputControl));
            this._gbSorting = new GroupBox();
            this._rbName = new RadioButton();
            this._rbIK = new RadioButton();
            this._rbVKNR = new RadioButton();
            this._rbCitySearchName = new RadioButton();
            this._gbSortingPrivat = new GroupBox();
            this._rbNamePrivat = new RadioButton();
            this._rbKatasterNr = new RadioButton();
            this._rbRegulierungsNr = new RadioButton();
            this._rbUnterNemensNr = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this._gbSorting.SuspendLayout();
            this._gbSortingPrivat.SuspendLayout();
            // 
            // KTSearchSimpleInputControl
            this.SuspendLayout();
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // _gbSorting
            // 
            this._gbSorting.Controls.Add(this._rbName);
            this._gbSorting.Controls.Add(this._rbIK);
            this._gbSorting.Controls.Add(this._rbVKNR);
            this._gbSorting.Controls.Add(this._rbCitySearchName);
            resources.ApplyResources(this._gbSorting, "_gbSorting");
            this._gbSorting.Name = "_gbSorting";
            this._gbSorting.TabStop = false;
            // 
            // _rbName
            // 
            resources.ApplyResources(this._rbName, "_rbName");
            this._rbName.Checked = true;
            this._rbName.Name = "_rbName";
            this._rbName.TabStop = true;
            this._rbName.UseVisualStyleBackColor = true;
            this._rbName.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbIK
            // 
            resources.ApplyResources(this._rbIK, "_rbIK");
            this._rbIK.Name = "_rbIK";
            this._rbIK.TabStop = true;
            this._rbIK.UseVisualStyleBackColor = true;
            this._rbIK.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbVKNR
            // 
            resources.ApplyResources(this._rbVKNR, "_rbVKNR");
            this._rbVKNR.Name = "_rbVKNR";
            this._rbVKNR.TabStop = true;
            this._rbVKNR.UseVisualStyleBackColor = true;
            this._rbVKNR.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbCitySearchName
            // 
            resources.ApplyResources(this._rbCitySearchName, "_rbCitySearchName");
            this._rbCitySearchName.Name = "_rbCitySearchName";
            this._rbCitySearchName.TabStop = true;
            this._rbCitySearchName.UseVisualStyleBackColor = true;
            this._rbCitySearchName.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _gbSortingPrivat
            // 
            this._gbSortingPrivat.Controls.Add(this._rbNamePrivat);
            this._gbSortingPrivat.Controls.Add(this._rbKatasterNr);
            this._gbSortingPrivat.Controls.Add(this._rbRegulierungsNr);
            this._gbSortingPrivat.Controls.Add(this._rbUnterNemensNr);
            resources.ApplyResources(this._gbSortingPrivat, "_gbSortingPrivat");
            this._gbSortingPrivat.Name = "_gbSortingPrivat";
            this._gbSortingPrivat.TabStop = false;
            // 
            // _rbNamePrivat
            // 
            resources.ApplyResources(this._rbNamePrivat, "_rbNamePrivat");
            this._rbNamePrivat.Checked = true;
            this._rbNamePrivat.Name = "_rbNamePrivat";
            this._rbNamePrivat.TabStop = true;
            this._rbNamePrivat.UseVisualStyleBackColor = true;
            this._rbNamePrivat.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbKatasterNr
            // 
            resources.ApplyResources(this._rbKatasterNr, "_rbKatasterNr");
            this._rbKatasterNr.Name = "_rbKatasterNr";
            this._rbKatasterNr.TabStop = true;
            this._rbKatasterNr.UseVisualStyleBackColor = true;
            this._rbKatasterNr.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbRegulierungsNr
            // 
            resources.ApplyResources(this._rbRegulierungsNr, "_rbRegulierungsNr");
            this._rbRegulierungsNr.Name = "_rbRegulierungsNr";
            this._rbRegulierungsNr.TabStop = true;
            this._rbRegulierungsNr.UseVisualStyleBackColor = true;
            this._rbRegulierungsNr.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            // _rbUnterNemensNr
            // 
            resources.ApplyResources(this._rbUnterNemensNr, "_rbUnterNemensNr");
            this._rbUnterNemensNr.Name = "_rbUnterNemensNr";
            this._rbUnterNemensNr.TabStop = true;
            this._rbUnterNemensNr.UseVisualStyleBackColor = true;
            this._rbUnterNemensNr.CheckedChanged += new System.EventHandler(this._sortingChanged);
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._gbSortingPrivat);
            this.Controls.Add(this._gbSorting);
            this.Name = "KTSearchSimpleInputControl";
            this.Controls.SetChildIndex(this._gbSorting, 0);
            this.Controls.SetChildIndex(this._gbSortingPrivat, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this._gbSorting.ResumeLayout(false);
            this._gbSorting.PerformLayout();
            this._gbSortingPrivat.ResumeLayout(false);
            this._gbSortingPrivat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
