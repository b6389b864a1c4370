using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// Represents an IXmlFormElement which is bindable, means that the element displays a set of data retrieved 
    /// from a data source.
    /// </summary>
    public interface IBinding
    {
        /// <summary>
        /// Gets the name of the category the binding exists within.
        /// </summary>
        String Category
        {
            get;
        }

        /// <summary>
        /// Gets the name of the Form element. This name is used to identify the element when/if 
        /// serializing/de-serializing. The name property also corresponds to the "Name" property found in 
        /// objects which derive from IComponent.
        /// </summary>
        String Name
        {
            get;
        }

        /// <summary>
        /// Gets the displayname of the Form Element. This name is used when presenting the element i.e. in the UI.
        /// </summary>
        String DisplayName
        {
            get;
        }

        /// <summary>
        /// Gets the description for the binding.
        /// </summary>
        String Description
        {
            get;
        }

        /// <summary>
        /// Gets the assignments maintained by the binding.
        /// </summary>
        IEnumerable<Assignment> Assignments
        {
            get;
        }

        /// <summary>
        /// Sample data shown at design time in place of real data.
        /// </summary>
        object ExampleValue
        {
            get;
        }

        /// <summary>
        /// Says whether this binding fits the given element type.
        /// </summary>
        bool CanBeUsedWith(IFormElement element);
    }
}
