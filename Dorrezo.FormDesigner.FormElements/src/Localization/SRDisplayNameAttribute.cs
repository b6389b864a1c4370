using System;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    /// <summary>
    /// DisplayName attribute which allows address the resource tables
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    internal sealed class SRDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SRDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        public SRDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }

        /// <summary>
        /// Gets the value of the display name attribute.
        /// </summary>
        /// <returns>The display name.</returns>
        public override sealed string DisplayName
        {
            get
            {
                // The stored name is used as a resource key; when the key is missing the key text
                // itself is shown.
                return SR.ResourceManager.GetString(base.DisplayName) ?? 
                    base.DisplayName;
            }
        }
    }
}
