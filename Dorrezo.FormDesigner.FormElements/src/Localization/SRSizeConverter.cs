/*
 * A Size converter whose expanded sub-properties show localized names. It accepts only a non-null
 * Size value and takes the base converter's property descriptors. It then rewrites each
 * descriptor's display name from the resource named SRSizeConverter_ plus the property name, for
 * example SRSizeConverter_Width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.Reflection;
using System.Resources;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    internal sealed class SRSizeConverter : SizeConverter
    {
        public sealed override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
        {
            if (value == null)
                throw (new ArgumentNullException("value"));
            else if (typeof(Size) != value.GetType())
                throw (new ArgumentException(SR.SRSizeConverter_WrongType));

            PropertyDescriptorCollection descriptors = base.GetProperties(context, value, attributes);
            foreach (PropertyDescriptor descriptor in descriptors)
            {
                String resourceName = String.Format(CultureInfo.InvariantCulture, "SRSizeConverter_{0}", descriptor.Name);
                // The private displayName field of MemberDescriptor is written through reflection.
                // If the field cannot be found, the descriptor keeps its original name, and a
                // missing resource falls back to the property name.
                FieldInfo field = typeof(MemberDescriptor).GetField("displayName", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    String displayName = SR.ResourceManager.GetString(resourceName) ?? descriptor.Name;
                    field.SetValue(descriptor, displayName);
                }
            }
            return descriptors;
        }
    }
}
