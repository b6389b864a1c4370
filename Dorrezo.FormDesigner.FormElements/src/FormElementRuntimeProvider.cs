using Dorrezo.FormDesigner.FormElements.Diagnoses;
using Dorrezo.FormDesigner.FormElements.Printing;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    ///     Provides an implementation of the FormElementDesignTimeProvider
    ///     allowing the application to break the dependency on the design-time
    ///     implementation of the form elements.
    /// </summary>
    sealed class FormElementRuntimeProvider : FormElementDesignTimeProvider
    {
        public FormElementRuntimeProvider()
        {
            EditDictionary();
        }

        /// <summary>
        ///     Switches out the abstract implementations that the design time assembly uses
        ///     for the actual implementations that will be found in the runtime assembly.
        /// </summary>
        void EditDictionary()
        {
            // Entries overwrite the design-time mappings by key, so this must run in the
            // constructor before any consumer asks the dictionary for an implementation.
            ImplementationDictionary[typeof(ILabel)] = typeof(InfragisticsLabel);
            ImplementationDictionary[typeof(IDateTimePicker)] = typeof(InfragisticsDateTimePicker);

            // Only these three interfaces are remapped; every other entry keeps whatever the base
            // provider registered.
            ImplementationDictionary[typeof(IDiagnosesSelector)] = typeof(DiagnosesSelector);
        }
    }
}
