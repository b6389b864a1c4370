/*
 * Marks a property with the name of another property, given as a non-null, non-empty string. At
 * most one is allowed per property, and it is inherited by overriding properties.
 */
using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyDependencyAttribute : Attribute
    {
        private readonly string _PropertyName;

        public PropertyDependencyAttribute(string propertyName)
        {
            Guard.ArgumentNotNullOrEmptyString(propertyName, nameof(propertyName));
            _PropertyName = propertyName;
        }

        public string PropertyName => _PropertyName;
    }
}
