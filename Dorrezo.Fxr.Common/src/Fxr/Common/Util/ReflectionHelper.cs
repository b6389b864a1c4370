/*
 * Reflection helpers over types and their component-model property descriptors.
 * GetAllInterfacesInHierarchie yields the interfaces of a type, adding the type itself when it is
 * an interface. ExtractAttributedProperties runs the runtime type of an instance through
 * ExtractProperties and keeps the descriptors that carry a given attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    public sealed class ReflectionHelper
    {
        public static IEnumerable<Type> GetAllInterfacesInHierarchie(Type type)
        {
            Guard.ArgumentNotNull(type, nameof(type));

            var interfaces = type.GetInterfaces();

            // GetInterfaces on an interface lists only the interfaces it inherits, not the
            // interface itself. So for an interface the type is appended to a new list, while for
            // a class or struct the array is returned as is.
            if (!type.IsInterface)
                return interfaces;

            return new List<Type>(interfaces) { type };
        }

        /// <summary>
        /// Extracts the properties of the specified interfaces without rewriting descriptors of subtype properties.
        /// </summary>
        /// <param name="typesToSearch">The interfaces to search.</param>
        /// <returns>Properties of the specified interfaces</returns>
        public static IDictionary<string, PropertyDescriptor> ExtractProperties(IEnumerable<Type> typesToSearch)
        {
            Guard.ArgumentNotNull(typesToSearch, "interfacesToSearch");

            var properties = new Dictionary<string, PropertyDescriptor>();

            foreach (Type item in typesToSearch)
            {
                PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(item);
                foreach (PropertyDescriptor descriptor in descriptorCollection)
                {
                    // The first descriptor seen for a name wins, so the order of typesToSearch
                    // decides which type's descriptor is kept when names repeat.
                    if (!properties.ContainsKey(descriptor.Name))
                        properties[descriptor.Name] = descriptor;
                }
            }

            return properties;
        }

        /// <summary>
        /// Extracts the attributed properties.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="attribute">The attribute.</param>
        /// <returns></returns>
        public static IEnumerable<PropertyDescriptor> ExtractAttributedProperties(object instance, Attribute attribute)
        {
            Guard.ArgumentNotNull(instance, "instance");
            Guard.ArgumentNotNull(attribute, nameof(attribute));

            var properties = new List<PropertyDescriptor>();

            // Only the instance's runtime type is searched, using type-level descriptors rather
            // than instance-level ones.
            IDictionary<string, PropertyDescriptor> descriptorDictionary = ExtractProperties(new[] { instance.GetType() });

            foreach (PropertyDescriptor propertyDescriptor in descriptorDictionary.Values)
            {
                // AttributeCollection.Contains looks up the attribute of the same type on the
                // descriptor and compares it with Equals, so the attribute's values must match as
                // well, not just its type.
                if (propertyDescriptor.Attributes.Contains(attribute))
                    properties.Add(propertyDescriptor);
            }

            return properties;
        }
    }
}
