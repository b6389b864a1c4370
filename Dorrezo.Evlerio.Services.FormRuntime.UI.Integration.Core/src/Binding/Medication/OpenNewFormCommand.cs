/*
 * Decides whether the form a prescribed package targets can still take it; if not, it opens a new
 * prescription form and retargets the package to that form. Excecute asks the lookup for the
 * MedicationSelectors of the package's requested form and tests the first suitable one. Only when
 * that selector refuses does it pick a FormResolutionKey, show an information dialog and open the
 * form as a sub view. The key comes from the binding context if it has one, otherwise from the
 * requested formular type. For private forms it comes from a print setting of the selected cost
 * center.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util;
using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    internal class OpenNewFormCommand
    {
        private readonly BindableInstanceLookup _Lookup;
        /// <summary>
        /// Static, so every constructor call replaces it for all instances; CreateFormResolutionKey
        /// reads whichever context was set last.
        /// </summary>
        private static BindingContext _Context;

        /// <summary>
        /// Fixed form keys, each a unique template name with its valid-from date, from which
        /// CreateFormResolutionKey chooses.
        /// </summary>
        private static readonly FormResolutionKey BtmRecipeResolutionKey = new FormResolutionKey("DORREZO_DE_RezeptBTM", new System.DateTime(2006, 1, 1));

        private static readonly FormResolutionKey GreenRecipeResolutionKey = new FormResolutionKey("DORREZO_DE_RezeptGruen", new System.DateTime(2006, 1, 1));

        private static readonly FormResolutionKey KasseRecipeResolutionKey = new FormResolutionKey("DORREZO_DE_RezeptKV", new System.DateTime(2006, 1, 1));

        private static readonly FormResolutionKey QuerRecipeResolutionKey = new FormResolutionKey("DORREZO_DE_RezeptPrivat", new System.DateTime(2006, 1, 1));

        private static readonly FormResolutionKey HochRecipeResolutionKey = new FormResolutionKey("CO_DE_RezeptPrivat", new System.DateTime(2012, 10, 1));

        internal OpenNewFormCommand(BindableInstanceLookup lookup, BindingContext context)
        {
            _Lookup = lookup;
            _Context = context;
        }

        /// <summary>
        /// On success the package's RequestedFormularInstanceID is replaced by the id of the newly
        /// opened form, and the caller's later steps rely on that. When no key is found, nothing is
        /// opened and the package keeps its original target.
        /// </summary>
        internal void Excecute(Package package)
        {
            if (!CanApplyPackageToOneOfTheSelectors(_Lookup.GetAndCast<MedicationSelector>(package.RequestedFormularInstanceID), package))
            {
                var key = CreateFormResolutionKey(package);
                if (key != null)
                {
                    ShowInformationDialogWhileOpenNewRecipe();

                    package.RequestedFormularInstanceID = OpenNewForm(key);
                }
            }
        }

        /// <summary>
        /// Returns true, meaning no new form is needed, when no selector qualifies; otherwise only
        /// the first qualifying selector is asked. For SerumPackage requests a selector must be
        /// visible, enabled and still without medication. For any other type, visibility alone is
        /// enough.
        /// </summary>
        private static bool CanApplyPackageToOneOfTheSelectors(IList<MedicationSelector> instances, Package package)
        {
            var canApplyPackage = true;

            if (instances != null)
            {
                var wrapper = instances.FindFirst(
                    item => item.Visible &&
                            (package.RequestedFormularType != PrescriptionFormularType.SerumPackage
                             || package.RequestedFormularType == PrescriptionFormularType.SerumPackage &&
                             (item.Enabled && !item.HasMedication)));

                if (wrapper != null)
                {
                    canApplyPackage = wrapper.CanApplyMedication(MarshallPackage(package));
                }
            }

            return canApplyPackage;
        }

        /// <summary>
        /// Builds the template definition from the key's name and valid-from date, marks it to show
        /// as a sub view that creates a Phr entry when saved, shows it, and returns the new form's
        /// instance id.
        /// </summary>
        private static string OpenNewForm(FormResolutionKey key)
        {
            var definition = From.TemplateIdentifiedBy(key.UniqueName, key.ValidFrom).DisplayedAsSubView().WhenSavedCreatesPhrEntry();

            var form = ServiceManager.GetService<IFormFactoryService>().CreateForm(definition);
            form.ShowView();
            return form.InstanceId;
        }

        /// <summary>
        /// The dialog appears only when a message dialog service is registered; otherwise the new
        /// form opens without notice.
        /// </summary>
        private static void ShowInformationDialogWhileOpenNewRecipe()
        {
            var service = ServiceManager.GetService(typeof(IMessageDialogService)) as IMessageDialogService;
            if (service != null)
            {
                service.OkInformation(SR.DialogCaption_Information, SR.Recipe_MaxNumbersOfMedicationsReached, AppRuntime.MainWindow);
            }
        }

        private static FormResolutionKey CreateFormResolutionKey(Package package)
        {
            // A key already present on the binding context wins over the package's requested
            // formular type.
            if (_Context != null && _Context.Key != null)
            {
                return _Context.Key;
            }

            FormResolutionKey key = null;

            var formularType = package.RequestedFormularType;

            switch (formularType)
            {
                case PrescriptionFormularType.BtmPackage:
                    key = BtmRecipeResolutionKey;
                    break;

                case PrescriptionFormularType.GreenRecipePackage:
                    key = GreenRecipeResolutionKey;
                    break;

                case PrescriptionFormularType.KVFormular:
                    key = KasseRecipeResolutionKey;
                    break;

                case PrescriptionFormularType.PrivateFormular:
                    // For private forms, the cost center's PrintPrivateReceiptLandscape setting
                    // chooses the key: true gives HochRecipeResolutionKey, and false or unset
                    // gives QuerRecipeResolutionKey. A missing user management service also gives
                    // QuerRecipeResolutionKey.
                    var userManagementService = ServiceManager.GetService<IUserManagementService>();
                    if (userManagementService != null)
                    {
                        IPropertyContainer propertyContainer = AppRuntime.PropertyService
                            .GetPropertyContainer(userManagementService.GetSelectedCostCenter().ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/GeneralPrintSettingsView/")), false);
                        // A missing property container stops the command with an
                        // ArgumentNullException instead of falling back to a default key.
                        if (propertyContainer == null) throw new System.ArgumentNullException("property container");
                        if (propertyContainer.GetBoolean(UncPathHelper.ExtractKey("PrintPrivateReceiptLandscape"), false))
                        {
                            key = HochRecipeResolutionKey;
                        }
                        else
                        {
                            key = QuerRecipeResolutionKey;
                        }
                    }
                    else
                    {
                        key = QuerRecipeResolutionKey;
                    }
                    break;
                case PrescriptionFormularType.InstitutsPackage:
                    key = FormularDefinitions.Rezept_SSB_Rev1;
                    break;
            }

            // Any formular type without a case, for example None, returns null, and Excecute then
            // opens nothing.
            return key;
        }

        /// <summary>
        /// DiGA handling is switched on exactly when the package type is DiGANewPrescription.
        /// </summary>
        private static Dorrezo.Fxr.Elements.Medication MarshallPackage(Package package)
        {
            return FxrMedicationMarshaller.MarshallPackage(package, package.Type == PrescriptionPackageType.DiGANewPrescription);
        }
    }
}
