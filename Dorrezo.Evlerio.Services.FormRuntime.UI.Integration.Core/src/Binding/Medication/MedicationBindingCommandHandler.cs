/*
 * Thin facade that the medication binding calls; each request creates a fresh command object that
 * carries the shared binding context and lookup.
 */
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    internal class MedicationBindingCommandHandler
    {
        private readonly BindingContext _Context;
        private readonly BindableInstanceLookup _Lookup;

        internal MedicationBindingCommandHandler(BindingContext context, BindableInstanceLookup lookup)
        {
            _Context = context;
            _Lookup = lookup;
        }

        internal void RequetsPackage(MedicationSelector selector, string searchText)
        {
            new RequestPackageCommand(_Context, _Lookup).Execute(selector, searchText);
        }

        /// <summary>
        /// Order matters here. OpenNewFormCommand may open a new form and overwrite
        /// package.RequestedFormularInstanceID, and ApplyMedicationCommand then runs with that
        /// updated package.
        /// </summary>
        internal void ApplyPackages(Package package)
        {

            new OpenNewFormCommand(_Lookup, _Context).Excecute(package);
            new ApplyMedicationCommand(_Lookup).Execute(package);
        }
    }
}
