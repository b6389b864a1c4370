using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Reflection helpers of the form designer.
    /// </summary>
    internal static class ReflectionHelper
    {
        /// <summary>
        /// The properties of the component that carry an attribute matching the given one.
        /// </summary>
        public static IEnumerable<PropertyDescriptor> ExtractAttributedProperties(object component, Attribute attribute)
        {
            Guard.ArgumentNotNull(component, "component");
            Guard.ArgumentNotNull(attribute, "attribute");

            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(component, new Attribute[] { attribute }))
            {
                yield return descriptor;
            }
        }
    }
}
