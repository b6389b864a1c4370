using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    /// <summary>
    /// Provides methods and properties for common operations on elements such as extracting data and mirroring data sources.
    /// </summary>
    public interface IBindingService : IEnumerable<IBinding>
    {
        /// <summary>
        /// Loads the data by applying the example text to the supplied element. 
        /// </summary>
        /// <param name="element">Element which must be bindable.</param>
        void ApplyExampleValue(IFormElement element);

        /// <summary>
        /// Fills the element from real form data, where ApplyExampleValue uses the sample instead.
        /// </summary>
        void ApplyDataValue(IFormElement element, FormSet formData);

        /// <summary>
        /// Looks up a binding by the key stored in IFormElement.BindingKey.
        /// </summary>
        IBinding GetBinding(string key);

        IFormElementProvider ElementProvider { get; set; } 
    }
}
