using System;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Creates instances of a FormElementProvider
    /// </summary>
    internal sealed class FormElementProviderFactory
    {
        /// <summary>
        /// Private ctor to disable creation
        /// </summary>
        private FormElementProviderFactory()
        {
        }

        /// <summary>
        /// Gets the FormElement's provider.
        /// </summary>
        /// <value>The provider.</value>
        internal static IFormElementProvider CreateProvider(FormElementTypes types)
        {
            // A cast integer outside the enum, such as (FormElementTypes)99, is rejected before
            // the switch.
            if (!Enum.IsDefined(typeof(FormElementTypes), types))
                throw new ArgumentException(SR.FormElementProviderFactory_Undefinied_Enum_Value);

            IFormElementProvider provider = null;
            // Each defined value needs its own case; a defined value with no case returns null.
            switch (types)
            {
                case FormElementTypes.DesignTime:
                    provider = new FormElementDesignTimeProvider();
                    break;
                case FormElementTypes.Runtime:
                    provider = new FormElementRuntimeProvider();
                    break;
            }
            return provider;
        }
    }
}
