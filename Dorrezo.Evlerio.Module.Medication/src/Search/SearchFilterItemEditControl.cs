/*
 * One filter row of the extended search: an operator combo, a type combo and a value text box.
 * OnLoad binds each combo to an array of enum-to-text pairs and selects the first entry. GetFilter
 * reads the three inputs into a SearchFilterItem, and SetFilter puts one back into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	using System.Diagnostics.CodeAnalysis;

    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using SR = Dorrezo.Evlerio.Module.Medication.SR;

    [System.ComponentModel.ToolboxItem(false)]
    public partial class SearchFilterItemEditControl : System.Windows.Forms.UserControl, ISearchFilterItemLookup
    {
        public SearchFilterItemEditControl()
        {
            this.InitializeComponent();
        }
        #region UserControl members

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Key is the enum value returned as SelectedValue and Value is the shown text,
            // matching ValueMember and DisplayMember below. Selecting index 0 makes AND the
            // default operator, which is also what the first row reports, since its operator combo
            // is hidden.
            var operators = new[]
                                {
                                    new KeyValuePair<SearchFilterItemOperator, string>(SearchFilterItemOperator.AND, SR.SearchFilterOperator_AND),
                                    new KeyValuePair<SearchFilterItemOperator, string>(SearchFilterItemOperator.OR, SR.SearchFilterOperator_OR),
                                    new KeyValuePair<SearchFilterItemOperator, string>(SearchFilterItemOperator.NOT, SR.SearchFilterOperator_NOT)
                                };

			this.comboBoxOperator.DataSource = operators;

            this.comboBoxOperator.DisplayMember = "Value";
            this.comboBoxOperator.ValueMember = "Key";
            this.comboBoxOperator.SelectedIndex = 0;

            // NoteAvailable and licenceNumberAvailable are not offered here;
            // SearchFilterEditControl handles those through its radio buttons.
            var types = new[]
                            {
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.Name, SR.SearchFilterType_PackageName),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.Agent, SR.SearchFilterType_AgentName),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.Producer, SR.SearchFilterType_ProducerName),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.PCN, SR.SearchFilterType_PCN),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.ATC, SR.SearchFilterType_ATC),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.ATCDescription, SR.SearchFilterType_AtcDescription),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.ATCLevel4Description, SR.SearchFilterType_AtcLevel4Description),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.PackageSize, SR.SearchFilterType_PackageSize),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.ICD, SR.SearchFilterType_ICDCode),
                                new KeyValuePair<SearchFilterItemType, string>(SearchFilterItemType.ICDName, SR.SearchFilterType_ICDText)
                            };

			this.comboBoxType.DataSource = types;

            this.comboBoxType.DisplayMember = "Value";
            this.comboBoxType.ValueMember = "Key";
            // Name, first in the list, becomes the default type.
            this.comboBoxType.SelectedIndex = 0;
        }

        #endregion

        #region ISearchFilterItemLookup Members

        public SearchFilterItem GetFilter()
        {
            SearchFilterItem filter = new SearchFilterItem();

            // SelectedValue holds the enum only once a data source is bound and an entry selected.
            // Otherwise the item keeps the operator and type that a new SearchFilterItem has.
            if (this.comboBoxOperator.SelectedValue is SearchFilterItemOperator)
            {
                filter.Operator = (SearchFilterItemOperator)this.comboBoxOperator.SelectedValue;
            }

            if (this.comboBoxType.SelectedValue is SearchFilterItemType)
            {
                filter.Type = (SearchFilterItemType)this.comboBoxType.SelectedValue;
            }

            // The value text is taken exactly as typed, empty text included.
            filter.Value = this.textBoxValue.Text;

            return filter;
        }

        /// <summary>
        /// Shows a filter item: its operator, type and value (the reverse of GetFilter).
        /// </summary>
        public void SetFilter(SearchFilterItem filter)
        {
            // filter must not be null. Each combo selects the entry whose Key equals the given
            // value, so this relies on OnLoad having bound the lists first.
            this.comboBoxOperator.SelectedValue = filter.Operator;
            this.comboBoxType.SelectedValue = filter.Type;
            this.textBoxValue.Text = filter.Value;
        }

        #endregion
    }
}
