using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    /// <summary>
    ///     Marks the object with a 'Category' that should appear in the
    ///     description section of the property grid
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Managed by the .NET Framework.")]
    internal sealed class SRCategoryAttribute : CategoryAttribute
    {
        public SRCategoryAttribute(string category) : base(category)
        {
        }

        /// <summary>
        /// Resource lookup comes first; when no localized resource exists, the framework lookup is
        /// tried, and the raw key itself is returned so the grid never shows an empty category.
        /// </summary>
        protected sealed override string GetLocalizedString(string value)
        {
            string category = SR.ResourceManager.GetString(value) ?? base.GetLocalizedString(value);

            return (category ?? value);
        }
    }
}
