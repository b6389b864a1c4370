using System;
using System.Collections;
using System.Collections.Generic;

using Dorrezo.FormDesigner.FormElements.Binding;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Defines the common members of a collection-based 
    /// Control elements, such as 'Listbox', and 'Combobox'.
    /// </summary>
    public interface ICollectionBasedElement : IFormElement
    {
        /// <summary>
        /// Specifies which property to use as the "display" 
        /// property when displaying the items in the collection.
        /// </summary>
        /// <value>String containing the name for the 'DisplayMember'.</value>
        string DisplayMember
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies which property that is to be used as the "Value" 
        /// for the items in the collection.
        /// </summary>
        /// <value>String containing the name for the 'ValueMember'.</value>
        string ValueMember
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the items in the collection.
        /// </summary>
        IList ItemsCore
        {
            get;
        }

        /// <summary>
        /// Binding data for the collection, with its items and member names.
        /// </summary>
        CollectionBindingInfo BindingInfo { get; set; }

        /// <summary>
        /// Applies the given selection to the element. The selection provided are items from 
        /// the collection that is currently maintained in the form element.
        /// </summary>
        void ApplySelection(CollectionBindingInfo info);

        /// <summary>
        /// Applies the given selection to the element. The selection is items from 
        /// the collection that is currently maintained in the form element.
        /// </summary>
        /// <param name="selectedIndices">The indexes of the items that should be selected.</param>
        void ApplySelection(IList<int> selectedIndices);
    }
}
