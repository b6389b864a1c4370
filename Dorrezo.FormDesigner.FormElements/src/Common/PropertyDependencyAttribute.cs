using System;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Names the property the marked property depends on, i.e. that has to be set first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public sealed class PropertyDependencyAttribute : Attribute
    {
        private readonly string _PropertyName;

        public PropertyDependencyAttribute(string propertyName)
        {
            Guard.ArgumentNotNullOrEmptyString(propertyName, "propertyName");
            _PropertyName = propertyName;
        }

        public string PropertyName
        {
            get { return _PropertyName; }
        }
    }
}
