/*
 * Applies binding data and a preselected index to a wrapped ICollectionBasedElement. Setting
 * BindingInfo copies its items and any non-empty display and value member names into the element,
 * then applies its selection. PreSelectedIndex selects one item by position. Flush clears the
 * items and both member names. BindingInfo can only be written, since reading it returns null.
 */
namespace Dorrezo.FormDesigner.FormElements
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Binding;
    using Common;

    internal sealed class CollectionBasedElementShared : FormElementShared
    {
        #region members

        private ICollectionBasedElement _Element;
        /// <summary>
        /// Last index given to PreSelectedIndex. Flush does not reset it.
        /// </summary>
        private int _PreSelectedIndex;

        #endregion

        public CollectionBasedElementShared(ICollectionBasedElement element)
            : base(element)
        {
            _Element = element;                
        }

        public Binding.CollectionBindingInfo BindingInfo
        {
            get
            {
                return null;
            }
            set
            {
                Guard.ArgumentNotNull(value, "value");
                // Items are appended rather than replaced, so earlier items stay unless Flush ran
                // first.
                foreach (object o in value.Items)
                {
                    _Element.ItemsCore.Add(o);
                }

                // A null or empty member name leaves the element's current member unchanged.
                if (!String.IsNullOrEmpty(value.DisplayMember))
                {
                    _Element.DisplayMember = value.DisplayMember;
                }

                if (!String.IsNullOrEmpty(value.ValueMember))
                {
                    _Element.ValueMember = value.ValueMember;
                }
                // Selection is applied only after the items above have been added.
                _Element.ApplySelection(value);                
            }
        }

        /// <summary>
        /// Gets or sets the pre selected index.
        /// </summary>        
        /// <value>The index of the pre selected.</value>
        public int PreSelectedIndex
        {
            get
            {
                return _PreSelectedIndex;
            }

            set
            {
                // The index is checked against the bounds 0 and Count-1, so three items allow
                // indices 0 to 2.
                Guard.ArgumentInRange(value, SR.CollectionBaseElementShared_PreSelectedIndex_DisplayName, _Element.ItemsCore.Count - 1, 0);
                _PreSelectedIndex = value;
                List<int> indices = new List<int>();
                indices.Add(value);
                _Element.ApplySelection(indices);
            }
        }

        public bool ShouldSerializePreSelectedIndex()
        {
            // The index is written only when the binding-dependent check passes, it differs from
            // the default 0, and items exist.
            return ShouldSerializeBindingDependant() && _PreSelectedIndex != 0 && _Element.ItemsCore.Count > 0;
        }

        public void Flush()
        {
            _Element.ItemsCore.Clear();
            _Element.ValueMember = null;
            _Element.DisplayMember = null;
        }
    }
}
