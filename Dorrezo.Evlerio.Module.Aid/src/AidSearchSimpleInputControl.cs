/*
 * Provides the simple aid search strip: a text box, six radio buttons that choose which catalog
 * field the term is matched against, a thesaurus option and a show-products option. A search can
 * start from the button, from Enter on a radio button, or from ProcessSearch. Each way checks the
 * input length, lets the base class run, then asks the presenter to search. SearchType and
 * GetSearchFilter expose the chosen field and term as public members. The thesaurus choice is
 * stored as a per-user workstation property and loaded into the checkbox in the constructor, and
 * _Init stops that first load from starting a search.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

#endregion

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// AID search input control
    /// </summary>
    [ToolboxItem(false)]
    public class AidSearchSimpleInputControl : SearchSimpleInputControl
    {
        #region Private Fields

        /// <summary>
        /// Cached result of GetPresenter, filled on first access to Presenter.
        /// </summary>
        private AidPresenter _Presenter;
        private IContainer components;
        private RadioButton productNameRadioButton;
        private RadioButton manufacturerRadioButton;
        private RadioButton subGroupRadioButton;
        private RadioButton productTypeRadioButton;
        private RadioButton locationRadioButton;
        private RadioButton groupRadioButton;
        private CheckBox thesaurusCheckBox;
        private CheckBox checkBoxShowProducts;
        /// <summary>
        /// Stays true until the constructor has finished, so the thesaurus CheckedChanged handler
        /// raised while the initial state is loaded does not start a search.
        /// </summary>
        private bool _Init = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AidSearchSimpleInputControl"/> class.
        /// </summary>
        public AidSearchSimpleInputControl()
        {
            InitializeComponent();

            // If the stored value is true, setting Checked raises
            // thesaurusCheckBox_CheckedChanged, which writes the value back through the
            // UseThesaurus setter; _Init is still true here, so no search runs.
            thesaurusCheckBox.Checked = UseThesaurus;

            _Init = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Processes the specified search control key.
        /// </summary>
        /// <param name="searchControlKey">The search control key.</param>
        /// <param name="searchObject">The search object.</param>
        public void ProcessSearch(string searchControlKey, object searchObject)
        {
            // PerformClick sends the text through the same length check and search path as a user
            // click.
            textBoxSimpleSearchInput.Text = searchObject.ToString();
            buttonStartSimpleSearch.PerformClick();
        }

        /// <summary>
        /// Starts the simple search.
        /// </summary>
        /// <param name="sender">Der Aufrufer</param>
        /// <param name="e">EventArgs</param>
        protected override void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            string s = GetSearchInput();
            // Needs at least three characters: "ab" shows the error dialog, while "abc" or "ab*"
            // starts the search.
            if (!string.IsNullOrEmpty(s) && s.Length > 2)
            {
                // The base handler runs before the presenter is asked to search.
                base.ButtonStartSimpleSearch_Click(sender, e);
                Presenter.OnSearch();
            }
            else
            {
                MessageDialog.ShowError(this, SR.Aid_NoSearchTerm_ErrorMessage);
            }
        }

        /// <summary>
        /// Gets the search filter.
        /// </summary>
        /// <returns>Returns the search filter</returns>
        public AidFilter GetSearchFilter()
        {
            AidFilter filter = new AidFilter();
            // The hard cast throws InvalidCastException if the parent search input control is not
            // an AidSearchInputControl.
            filter.RequestDate = ((AidSearchInputControl)SearchInputControl).RequestDate;

            // All six sections are requested by default; the selected radio button below replaces
            // only its own section with one that carries the term.
            filter.Products.Requested = true;
            filter.Manufacturers.Requested = true;
            filter.Types.Requested = true;
            filter.Groups.Requested = true;
            filter.Locations.Requested = true;
            filter.SubGroups.Requested = true;

            string searchString = GetSearchInput();

            if (!string.IsNullOrEmpty(searchString))
            {
                // Turns user wildcards into SQL LIKE wildcards, e.g. "roll*" becomes "roll%".
                searchString = searchString.Replace('*', '%');

                // Only one branch applies. Group, location, sub-group and type searches honour the
                // thesaurus checkbox, while manufacturer and product-name searches always switch
                // the thesaurus off.
                if (groupRadioButton.Checked)
                {
                    filter.Groups = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = thesaurusCheckBox.Checked;
                }
                else if (locationRadioButton.Checked)
                {
                    filter.Locations = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = thesaurusCheckBox.Checked;
                }
                else if (subGroupRadioButton.Checked)
                {
                    filter.SubGroups = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = thesaurusCheckBox.Checked;
                }
                else if (productTypeRadioButton.Checked)
                {
                    filter.Types = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = thesaurusCheckBox.Checked;
                }
                else if (manufacturerRadioButton.Checked)
                {
                    filter.Manufacturers = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = false;
                }
                else if (productNameRadioButton.Checked)
                {
                    filter.Products = new AidFilterSection(searchString, true);
                    filter.UseThesaurus = false;
                }
            }

            return filter;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the search type.
        /// </summary>
        public AidSearchType SearchType
        {
            get
            {
                // Stays None only when no radio button is checked; the designer pre-checks the
                // product type button.
                AidSearchType type = AidSearchType.None;

                if (productNameRadioButton.Checked)
                {
                    type = AidSearchType.Product;
                }
                else if (productTypeRadioButton.Checked)
                {
                    type = AidSearchType.ProductType;
                }
                else if (manufacturerRadioButton.Checked)
                {
                    type = AidSearchType.Manufacturer;
                }
                else if (subGroupRadioButton.Checked)
                {
                    type = AidSearchType.SubGroup;
                }
                else if (groupRadioButton.Checked)
                {
                    type = AidSearchType.ProductGroup;
                }
                else if (locationRadioButton.Checked)
                {
                    type = AidSearchType.Location;
                }

                return type;
            }
        }

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public AidPresenter Presenter
        {
            get
            {
                if (_Presenter == null)
                {
                    // If GetPresenter returns null, the lookup is repeated on the next access,
                    // because only a non-null result is cached.
                    _Presenter = this.GetPresenter();
                }
                return _Presenter;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use thesaurus].
        /// </summary>
        /// <value><c>true</c> if [use thesaurus]; otherwise, <c>false</c>.</value>
        public bool UseThesaurus
        {
            get
            {
                // Returns false in design mode or when no property service exists. Otherwise it
                // reads the current user's "UseThesaurus" flag under the workstation "/Aid/" path,
                // defaulting to true.
                return (!DesignMode) && AppRuntime.PropertyService != null &&
                       AppRuntime.PropertyService.GetPropertyContainer(Security.World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath("/Aid/"), false)
                           .GetBoolean("UseThesaurus", true);
            }
            set
            {
                // In design mode nothing is stored. At run time each change is saved at once, so
                // the choice carries over to the next control instance.
                if (DesignMode) return;

                var properties = AppRuntime.PropertyService.GetPropertyContainer(Security.World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath("/Aid/"), false);
                properties.SetBoolean("UseThesaurus", value);
                AppRuntime.PropertyService.SaveProperties(properties);
            }
        }
    

        #endregion

        #region private onEvents

        /// <summary>
        /// Called when KeyDown event was raised in RadioButton controls.
        /// Processes only Enter key and start search.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event information.</param>
        private void OnSearchTypeRadioButtonKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter counts, so arrow keys still move between the radio buttons.
            if (e.KeyCode != Keys.Enter)
                return;
            ButtonStartSimpleSearch_Click(sender, e);
        }

        private void textBoxSimpleSearchInput_Enter(object sender, EventArgs e)
        {
        }

        private void thesaurusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is persisted before anything else, including during construction.
            UseThesaurus = thesaurusCheckBox.Checked;

            if (!_Init)
            {
                // A new search runs only if results are already shown and the text box is not
                // empty. It calls Presenter.OnSearch directly, without the button handler's
                // three-character check.
                var aidSearchResultsControl = base.SearchInputControl.SearchChildWindow.SearchResultsControl as AidSearchResultsControl;

                if (aidSearchResultsControl != null && aidSearchResultsControl.Results != null && !string.IsNullOrEmpty(textBoxSimpleSearchInput.Text))
                {
                    Presenter.OnSearch();
                } 
            }
        }

        private void checkBoxShowProducts_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens if the child window's results control is not an
            // AidSearchResultsControl. If one is, ShowProducts is always updated, and the
            // presenter is told only when results exist.
            AidSearchResultsControl aidSearchResultsControl = base.SearchInputControl.SearchChildWindow.SearchResultsControl as AidSearchResultsControl;

            if (aidSearchResultsControl != null)
            {
                aidSearchResultsControl.ShowProducts = checkBoxShowProducts.Checked;

                if (aidSearchResultsControl.Results != null)
                {
                    Presenter.OnShowProductChanged(aidSearchResultsControl.Results);
                }
            }
        }

        private void productNameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing product name forces show-products on and locks it; choosing any other type
            // unlocks and clears it. Either change raises checkBoxShowProducts_CheckedChanged when
            // the value actually flips.
            checkBoxShowProducts.Enabled = !productNameRadioButton.Checked;
            checkBoxShowProducts.Checked = productNameRadioButton.Checked;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls: product type starts checked, all six radio buttons share the
        /// Enter-key handler, and tab order runs from 2 to 9 across the radio buttons and then the
        /// two checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
      this.productNameRadioButton = new System.Windows.Forms.RadioButton();
      this.manufacturerRadioButton = new System.Windows.Forms.RadioButton();
      this.subGroupRadioButton = new System.Windows.Forms.RadioButton();
      this.productTypeRadioButton = new System.Windows.Forms.RadioButton();
      this.locationRadioButton = new System.Windows.Forms.RadioButton();
      this.groupRadioButton = new System.Windows.Forms.RadioButton();
      this.thesaurusCheckBox = new System.Windows.Forms.CheckBox();
      this.checkBoxShowProducts = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
      this.SuspendLayout();
      // 
      // textBoxSimpleSearchInput
      // 
      this.textBoxSimpleSearchInput.Size = new System.Drawing.Size(489, 20);
      this.textBoxSimpleSearchInput.Enter += new System.EventHandler(this.textBoxSimpleSearchInput_Enter);
      // 
      // buttonStartSimpleSearch
      // 
      this.buttonStartSimpleSearch.Location = new System.Drawing.Point(498, 3);
      // 
      // ultraToolbarsManager
      // 
      this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
      // 
      // productNameRadioButton
      // 
      this.productNameRadioButton.AutoSize = true;
      this.productNameRadioButton.Location = new System.Drawing.Point(374, 29);
      this.productNameRadioButton.Name = "productNameRadioButton";
      this.productNameRadioButton.Size = new System.Drawing.Size(123, 17);
      this.productNameRadioButton.TabIndex = 6;
      this.productNameRadioButton.Text = "Produktbezeichnung";
      this.productNameRadioButton.UseVisualStyleBackColor = true;
      this.productNameRadioButton.CheckedChanged += new System.EventHandler(this.productNameRadioButton_CheckedChanged);
      this.productNameRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // manufacturerRadioButton
      // 
      this.manufacturerRadioButton.AutoSize = true;
      this.manufacturerRadioButton.Location = new System.Drawing.Point(503, 29);
      this.manufacturerRadioButton.Name = "manufacturerRadioButton";
      this.manufacturerRadioButton.Size = new System.Drawing.Size(69, 17);
      this.manufacturerRadioButton.TabIndex = 7;
      this.manufacturerRadioButton.Text = "Hersteller";
      this.manufacturerRadioButton.UseVisualStyleBackColor = true;
      this.manufacturerRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // subGroupRadioButton
      // 
      this.subGroupRadioButton.AutoSize = true;
      this.subGroupRadioButton.Location = new System.Drawing.Point(202, 29);
      this.subGroupRadioButton.Name = "subGroupRadioButton";
      this.subGroupRadioButton.Size = new System.Drawing.Size(84, 17);
      this.subGroupRadioButton.TabIndex = 4;
      this.subGroupRadioButton.Text = "Untergruppe";
      this.subGroupRadioButton.UseVisualStyleBackColor = true;
      this.subGroupRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // productTypeRadioButton
      // 
      this.productTypeRadioButton.AutoSize = true;
      this.productTypeRadioButton.Checked = true;
      this.productTypeRadioButton.Location = new System.Drawing.Point(295, 29);
      this.productTypeRadioButton.Name = "productTypeRadioButton";
      this.productTypeRadioButton.Size = new System.Drawing.Size(74, 17);
      this.productTypeRadioButton.TabIndex = 5;
      this.productTypeRadioButton.TabStop = true;
      this.productTypeRadioButton.Text = "Produktart";
      this.productTypeRadioButton.UseVisualStyleBackColor = true;
      this.productTypeRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // locationRadioButton
      // 
      this.locationRadioButton.AutoSize = true;
      this.locationRadioButton.Location = new System.Drawing.Point(100, 29);
      this.locationRadioButton.Name = "locationRadioButton";
      this.locationRadioButton.Size = new System.Drawing.Size(99, 17);
      this.locationRadioButton.TabIndex = 3;
      this.locationRadioButton.Text = "Anwendungsort";
      this.locationRadioButton.UseVisualStyleBackColor = true;
      this.locationRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // groupRadioButton
      // 
      this.groupRadioButton.AutoSize = true;
      this.groupRadioButton.Location = new System.Drawing.Point(3, 29);
      this.groupRadioButton.Name = "groupRadioButton";
      this.groupRadioButton.Size = new System.Drawing.Size(95, 17);
      this.groupRadioButton.TabIndex = 2;
      this.groupRadioButton.Text = "Produktgruppe";
      this.groupRadioButton.UseVisualStyleBackColor = true;
      this.groupRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTypeRadioButtonKeyDown);
      // 
      // thesaurusCheckBox
      // 
      this.thesaurusCheckBox.AutoSize = true;
      this.thesaurusCheckBox.Location = new System.Drawing.Point(4, 53);
      this.thesaurusCheckBox.Name = "thesaurusCheckBox";
      this.thesaurusCheckBox.Size = new System.Drawing.Size(159, 17);
      this.thesaurusCheckBox.TabIndex = 8;
      this.thesaurusCheckBox.Text = "Thesaurus-Suche aktivieren";
      this.thesaurusCheckBox.UseVisualStyleBackColor = true;
      this.thesaurusCheckBox.CheckedChanged += new System.EventHandler(this.thesaurusCheckBox_CheckedChanged);
      // 
      // checkBoxShowProducts
      // 
      this.checkBoxShowProducts.AutoSize = true;
      this.checkBoxShowProducts.Location = new System.Drawing.Point(202, 53);
      this.checkBoxShowProducts.Name = "checkBoxShowProducts";
      this.checkBoxShowProducts.Size = new System.Drawing.Size(115, 17);
      this.checkBoxShowProducts.TabIndex = 9;
      this.checkBoxShowProducts.Text = "Produkte anzeigen";
      this.checkBoxShowProducts.UseVisualStyleBackColor = true;
      this.checkBoxShowProducts.CheckedChanged += new System.EventHandler(this.checkBoxShowProducts_CheckedChanged);
      // 
      // AidSearchSimpleInputControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkBoxShowProducts);
      this.Controls.Add(this.thesaurusCheckBox);
      this.Controls.Add(this.groupRadioButton);
      this.Controls.Add(this.locationRadioButton);
      this.Controls.Add(this.productTypeRadioButton);
      this.Controls.Add(this.productNameRadioButton);
      this.Controls.Add(this.manufacturerRadioButton);
      this.Controls.Add(this.subGroupRadioButton);
      this.Name = "AidSearchSimpleInputControl";
      this.Size = new System.Drawing.Size(576, 202);
      this.Controls.SetChildIndex(this.subGroupRadioButton, 0);
      this.Controls.SetChildIndex(this.manufacturerRadioButton, 0);
      this.Controls.SetChildIndex(this.productNameRadioButton, 0);
      this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
      this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
      this.Controls.SetChildIndex(this.productTypeRadioButton, 0);
      this.Controls.SetChildIndex(this.locationRadioButton, 0);
      this.Controls.SetChildIndex(this.groupRadioButton, 0);
      this.Controls.SetChildIndex(this.thesaurusCheckBox, 0);
      this.Controls.SetChildIndex(this.checkBoxShowProducts, 0);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }

        #endregion
    }
}
