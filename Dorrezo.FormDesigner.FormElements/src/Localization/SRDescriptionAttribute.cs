/*
 * A description attribute whose argument is a resource key; Description looks the key up in SR's
 * resources and falls back to the key itself when nothing is found.
 */
using System;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    sealed internal class SRDescriptionAttribute : DescriptionAttribute
    {
        public SRDescriptionAttribute(string key)
            : base(key)
        {
        }

        public sealed override string Description
        {
            get { return SR.ResourceManager.GetString(base.Description) ?? base.Description; }
        }
    }
}
