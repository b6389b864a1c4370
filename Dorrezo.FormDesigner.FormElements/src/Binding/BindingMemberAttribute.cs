/*
 * Marker attribute with no data, allowed once per property and inherited by overriding properties.
 */
namespace Dorrezo.FormDesigner.FormElements.Binding
{
    using System;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class BindingMemberAttribute: Attribute
    {
        public BindingMemberAttribute()
            : base()
        {
        }
    }
}
