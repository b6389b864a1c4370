using System.ComponentModel;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    /// <summary>
    /// Customer TypeConverter used for displaying the Binding object in
    /// the property grid.
    /// </summary>
    internal sealed class BindingDisplayConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// This is the only real method we are overriding here.
        /// </summary>
        /// <param name="context">Provide the necessary context information for this currently processed binding property.</param>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            Guard.ArgumentNotNull(context, "context");
            Guard.ArgumentNotNull(destinationType, "destinationType");

            if (destinationType == typeof(string))
            {
                // Get the IBinding via Binding key, can be empty or illegal.

                IFormElement form = context.Instance as IFormElement;
                if ( form != null )
                {
                    System.ComponentModel.ISite site = form.Site;
                    if ( site != null && site.DesignMode  )
                    {
                        IBindingService bs = site.GetService( typeof(IBindingService) ) as IBindingService;
                        string key = form.BindingKey;
                        // An empty key, or no binding service, shows an empty string instead of
                        // the raw key.
                        if ( bs != null && !string.IsNullOrEmpty( key ) )
                        {
                            IBinding binding = bs.GetBinding( form.BindingKey );
                            // A key that no longer resolves to a binding is also shown as empty.
                            return binding != null 
                                ? binding.DisplayName
                                : string.Empty;
                        }
                        else
                        {
                            // Empty since nothing is bound to it.
                            return string.Empty;
                        }
                    }
                }
            }

            // If we got here the passed data was not suitable.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
