/*
 * Attaches three form event handlers (saving, printing and cancelling an edit) to every
 * prescription form key it holds, and turns a form's controls into a PrescriptionFormular. The
 * printing handler only records the form instance id in a tracker. The saving handler raises the
 * saved event through the formular service. If that instance was printed earlier, it then reloads
 * the form by record id and marks the prescription as printed. The cancel handler forwards the
 * instance id to the formular service. The Extract methods read controls by fixed element ids, and
 * any control a form lacks yields null, None or nothing.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using System;
using System.Globalization;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using MedicationType = Dorrezo.Fxr.Elements.MedicationType;
using Package = Dorrezo.Evlerio.Client.Services.Medication.Package;
using PrescriptionPackageType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;
using PrescriptionFormularFlag = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularFlag;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Plugin set that is bound to a list of form resolution keys; OnInitialize caches each of the
    /// three handlers once per key.
    /// </summary>
    internal class PrescriptionFormularsPluginSet : FormPluginSet
    {
        /// <summary>
        /// Keys every handler is cached for; the constructor has checked that none is null, and the
        /// caller's array is stored without copying.
        /// </summary>
        private readonly FormResolutionKey[] _PrescriptionFormularKeys;
        /// <summary>
        /// Filled on first use by the PrescriptionFormularService property; stays null while the
        /// service manager returns null, so each later access asks again.
        /// </summary>
        private IPrescriptionFormularService _PrescriptionFormularService;
        private IMedicamentPrescriptionService _PrescriptionService;
        /// <summary>
        /// State shared by the print and save handlers: the print handler adds an instance id, and
        /// the save handler checks for it and always removes it once it was found.
        /// </summary>
        private PrintedFormTracker _FormTracker = new PrintedFormTracker();


        internal PrescriptionFormularsPluginSet(FormResolutionKey[] prescriptionFormularKeys)
        {
            // A null array is rejected before the loop, so the loop itself needs no null check on
            // the array.
            Guard.ArgumentNotNull(prescriptionFormularKeys, "prescriptionFormularKeys");
            int keyCount = prescriptionFormularKeys.Length;
            for (int index = 0; index < keyCount; index++)
            {
                // Each entry is checked here, because a null key would otherwise only surface
                // later when CachePlugin passes it to the form service.
                if (prescriptionFormularKeys[index] == null)
                {
                    throw new ArgumentNullException("form resolution key at index" + index +
                                                    " is null. keys must not be null.");
                }
            }

            _PrescriptionFormularKeys = prescriptionFormularKeys;
        }

        /// <summary>
        /// Default key set mixing explicit unique-name/date pairs with predefined
        /// FormularDefinitions keys; every key gets the same three handlers.
        /// </summary>
        internal PrescriptionFormularsPluginSet()
            : this(new FormResolutionKey[]
                   {
                       new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2013, 10, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2020, 10, 1)),
                       FormularDefinitions.MusterBTMRezept,
                       FormularDefinitions.MusterBTMRezept_Rev1,
                       new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2010, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2006, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 10, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2013, 10, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2020, 4, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2020, 10, 1)),
                       FormularDefinitions.MusterKVRezept,
                       FormularDefinitions.MusterKVRezept_Rev1,
                       FormularDefinitions.MusterKVRezept_Rev2,
                       new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1)),
                       new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2020, 10, 1)),
                       FormularDefinitions.MusterPRezept,
                       FormularDefinitions.MusterPRezept_Rev1,
                       new FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1)),
                       FormularDefinitions.Rezept_SSB,
                       FormularDefinitions.Rezept_SSB_Rev1,
                       FormularDefinitions.Muster_eRezept
                   })
        {
        }

        private IPrescriptionFormularService PrescriptionFormularService
        {
            get
            {
                if (_PrescriptionFormularService == null)
                {
                    _PrescriptionFormularService = ServiceManager.GetService<IPrescriptionFormularService>();
                }
                return _PrescriptionFormularService;
            }
        }

        /// <summary>
        /// Lazily resolved in the same way as PrescriptionFormularService; it is used only when a
        /// printed form is saved.
        /// </summary>
        private IMedicamentPrescriptionService PrescriptionService
        {
            get
            {
                if (_PrescriptionService == null)
                    _PrescriptionService = ServiceManager.GetService<IMedicamentPrescriptionService>();
                return _PrescriptionService;
            }
        }

        /// <summary>
        /// Returns null when the form has no "unfalltag" picker, so form types without that control
        /// leave DateOfAccident empty.
        /// </summary>
        protected DateTime? ExtractPrescriptionDateOfAccident(FormEventArgs e)
        {
            DateTimePicker picker = e.FindByIdAndCast<DateTimePicker>("unfalltag");
            if (picker == null)
            {
                return null;
            }
            return picker.SelectedDate;
        }

        /// <summary>
        /// Same pattern as the accident date: a missing "unfalltag"-style text box, here
        /// "unfallbetrieb", gives a null employer.
        /// </summary>
        protected string ExtractPrescriptionEmployer(FormEventArgs e)
        {
            TextBox box = e.FindByIdAndCast<TextBox>("unfallbetrieb");
            if (box == null)
            {
                return null;
            }
            return box.Text;
        }

        /// <summary>
        /// Flags and flagNames are parallel arrays: the element id at position i sets the flag at
        /// position i. For example, with only "bvg" and "noctu" checked the result is BVG | Noctu.
        /// </summary>
        protected PrescriptionFormularFlag ExtractPrescriptionFlags(FormEventArgs e)
        {
            PrescriptionFormularFlag[] flags =
            {
                PrescriptionFormularFlag.Aid,
                PrescriptionFormularFlag.BVG,
                PrescriptionFormularFlag.Obligatory,
                PrescriptionFormularFlag.OnDemand,
                PrescriptionFormularFlag.Misc,
                PrescriptionFormularFlag.Noctu,
                PrescriptionFormularFlag.FreeText,
                PrescriptionFormularFlag.PrivateAccident,
                PrescriptionFormularFlag.ObligatoryRestricted,
                PrescriptionFormularFlag.Vaccin, 
                PrescriptionFormularFlag.WorkAccident
            };
            string[] flagNames =
            {
                "hilfsmittel",
                "bvg",
                "pflicht",
                "bedarf",
                "sonstiges",
                "noctu",
                "frei",
                "unfall",
                "begrPflicht",
                "impfstoff",
                "arbeitsunfall"
            };
            // Guards against editing one array without the other, which would otherwise pair ids
            // with the wrong flags or overrun an index.
            if (flags.Length != flagNames.Length)
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            // Starts from None, so a form with no checked or existing flag controls yields None.
            PrescriptionFormularFlag ret = PrescriptionFormularFlag.None;
            for (int flagIndex = 0, limit = flags.Length; flagIndex < limit; ++flagIndex)
            {
                StatefulFormElement<bool> element = e.FindByIdAndCast<StatefulFormElement<bool>>(flagNames[flagIndex]);
                //button in a notetype might not exist.
                if (element == null || !element.State)
                    continue;
                ret |= flags[flagIndex];
            }

            return ret;
        }

        /// <summary>
        /// Builds the complete record handed to the formular service on save. Each part is read
        /// independently from the same event args, and the formular type comes from the form's
        /// unique name rather than from any control.
        /// </summary>
        protected PrescriptionFormular ExtractPrescriptionFormularData(FormEventArgs e)
        {
            PrescriptionFormular ret = new PrescriptionFormular();
            ret.DateOfAccident = ExtractPrescriptionDateOfAccident(e);
            ret.Employer = ExtractPrescriptionEmployer(e);
            ret.FormularType = GetPrescriptionFormularTypeFromUniqueName(e.UniqueName);
            ret.ID = ExtractPrescriptionFormularID(e);
            ret.Packages = ExtractPrescriptionPackages(e);
            ret.PrescriptionFlags = ExtractPrescriptionFlags(e);
            return ret;
        }

        /// <summary>
        /// The ID is the record's DetailId formatted with the invariant culture; it later becomes
        /// the ReferenceKey of the printed-status request. Identities that are not a
        /// ReferenceRecord give null.
        /// </summary>
        protected string ExtractPrescriptionFormularID(FormEventArgs e)
        {
            var recordIdentity = e.Identity as ReferenceRecord;
            if (recordIdentity == null)
            {
                return null;
            }
            return recordIdentity.DetailId.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One-to-one mapping except that a Freitext selector becomes a Recipe package; any
        /// MedicationType not listed throws.
        /// </summary>
        protected PrescriptionPackageType ConvertMedicationSelectorType(MedicationType type)
        {
            switch (type)
            {
                case MedicationType.BTM:
                    return PrescriptionPackageType.BTM;
                case MedicationType.GreenFormularMedication:
                    return PrescriptionPackageType.GreenFormularMedication;
                case MedicationType.KVFormularMedication:
                    return PrescriptionPackageType.KVFormularMedication;
                case MedicationType.Auxiliary:
                    return PrescriptionPackageType.Auxiliary;
                case MedicationType.Freitext:
                    return PrescriptionPackageType.Recipe;
                case MedicationType.LaborwerteFormularMedication:
                    return PrescriptionPackageType.LaborwerteFormularMedication;
                case MedicationType.FromBlisterWarehouse:
                    return PrescriptionPackageType.FromBlisterWarehouse;

                default: throw new NotImplementedException("new type?");
            }
        }

        /// <summary>
        /// A null argument yields None, which ExtractPrescriptionPackages treats as an unknown type
        /// and throws on. A hidden selector is treated as Recipe, meaning the package text comes
        /// from the "rezeptur" box instead of the selector.
        /// </summary>
        protected PrescriptionPackageType ExtractPrescriptionPackageType(FormEventArgs e,
                                                                         MedicationSelector medSelector)
        {
            if (e == null || medSelector == null)
            {
                return PrescriptionPackageType.None;
            }

            if (!medSelector.Visible)
            {
                return PrescriptionPackageType.Recipe;
            }
            return ConvertMedicationSelectorType(medSelector.SelectorType);
        }

        /// <summary>
        /// Returns null when the selector or its medication is missing. Otherwise it copies the
        /// medication into a Package whose PrescriptionIndex is the given index; for example,
        /// "medSel3" passes index 2.
        /// </summary>
        protected Package ConvertMedicationSelectorMedication(MedicationSelector selector, int index,
                                                              PrescriptionPackageType packageType)
        {
            if (selector == null || !selector.HasMedication)
            {
                return null;
            }

            var medication = selector.Medication;

            if (medication == null)
            {
                return null;
            }

            var medicationId = Guid.Empty;

            // An id that is not a valid Guid is swallowed and leaves Guid.Empty, so a bad id never
            // stops the package from being built.
            if (!string.IsNullOrEmpty(medication.Id))
            {
                try
                {
                    medicationId = new Guid(medication.Id);
                }
                catch { }
            }

            var newPackage = new Package();
            newPackage.AgentName = medication.AgentName;
            newPackage.Amount = medication.Count;
            newPackage.ATC = medication.ATC;
            newPackage.AutIdem = medication.AutIdem;
            newPackage.RebatesCategory = medication.Category;
            newPackage.Description = medication.DisplayText;
            newPackage.ID = medicationId;
            newPackage.PackageAmount = medication.PackageAmount;
            newPackage.PackageName = medication.PackageName;
            // A PCN is copied only when the medication reports it as valid; otherwise an empty
            // string is stored, not null.
            newPackage.Pcn = medication.HasValidPcn ? medication.Pcn : string.Empty;
            newPackage.PrescriptionIndex = index;
            // The requested formular type is set to Kv for every package, whatever the type of the
            // form being saved.
            newPackage.RequestedFormularType = PrescriptionFormularType.Kv;
            newPackage.TakingPlan = medication.TakingPlan;
            newPackage.Type = packageType;
            newPackage.IsBTM = medication.IsBTM;            

            return newPackage;
        }

        protected Package ExtractRecipePackage(FormEventArgs e)
        {
            if (e == null)
            {
                return null;
            }
            // Empty or missing recipe text gives no package at all, so a hidden selector on a form
            // without text adds nothing.
            TextBox box = e.FindByIdAndCast<TextBox>("rezeptur");

            if (box == null || string.IsNullOrEmpty(box.Text))
            {
                return null;
            }

            // Single recipe package with amount 1 and index 0. TrimEnd removes any trailing run of
            // the newline characters, so "abc\r\n\r\n" becomes "abc".
            return new Package
                   {
                       Amount = 1,
                       AutIdem = false,
                       Description = box.Text == null ? null : box.Text.TrimEnd(Environment.NewLine.ToCharArray()),
                       Pcn = null,
                       PrescriptionIndex = 0,
                       Price = 0,
                       RequestedFormularType = PrescriptionFormularType.Kv,
                       TakingPlan = null,
                       Type = PrescriptionPackageType.Recipe
                   };
        }

        /// <summary>
        /// Up to eight selector ids, read in order, so their positions 0 to 7 become the packages'
        /// PrescriptionIndex values.
        /// </summary>
        protected Package[] ExtractPrescriptionPackages(FormEventArgs e)
        {
            string[] selectorNames =
            {
                "medSel1",
                "medSel2",
                "medSel3",
                "medSel4",
                "medSel5",
                "medSel6",
                "medSel7",
                "medSel8"
            };

            // An auxiliaries selector that yields a package takes priority: it is returned alone,
            // and the eight medication selectors are not read.
            var auxiliaryPackage = ExtractAuxiliaryPackage(e);
            if (auxiliaryPackage != null)
            {
                return new[] { auxiliaryPackage };
            }

            // The list is sized for the most packages the loop can add, one per selector.
            var packages = new System.Collections.Generic.List<Package>(selectorNames.Length);

            int selectorCount = selectorNames.Length;
            // Missing selectors are skipped; every other selector contributes at most one package.
            for (int selectorIndex = 0; selectorIndex < selectorCount; selectorIndex++)
            {
                MedicationSelector selector = e.FindByIdAndCast<MedicationSelector>(selectorNames[selectorIndex]);
                if (selector == null)
                {
                    continue;
                }
                PrescriptionPackageType type = ExtractPrescriptionPackageType(e, selector);
                switch (type)
                {
                    case PrescriptionPackageType.GreenFormularMedication:
                    case PrescriptionPackageType.KVFormularMedication:
                    case PrescriptionPackageType.Auxiliary:
                    case PrescriptionPackageType.BTM:
                    case PrescriptionPackageType.LaborwerteFormularMedication:
                    case PrescriptionPackageType.FromBlisterWarehouse:

                        // The variable is reused as the current selector's package. It is null
                        // here after the auxiliary check, and every branch below reassigns it.
                        auxiliaryPackage = ConvertMedicationSelectorMedication(selector, selectorIndex, type);
                        break;
                    case PrescriptionPackageType.Recipe:
                        // The recipe text is read from the form-wide "rezeptur" box, not from this
                        // selector.
                        auxiliaryPackage = ExtractRecipePackage(e);
                        break;
                    default:
                        throw new NotImplementedException("new type?");
                }

                if (auxiliaryPackage != null)
                {
                    packages.Add(auxiliaryPackage);
                }

                // After the first Recipe-type selector the loop stops, so the recipe text is added
                // at most once and later selectors are ignored.
                if (type == PrescriptionPackageType.Recipe)
                {
                    break;
                }
            }
            return packages.ToArray();
        }

        /// <summary>
        /// Uses the fixed index 1 and the type derived from the selector itself; a hidden
        /// auxiliaries selector therefore gets type Recipe but still has its medication copied.
        /// </summary>
        private Package ExtractAuxiliaryPackage(FormEventArgs e)
        {
            MedicationSelector selector = e.FindByIdAndCast<MedicationSelector>("auxiliariesSelector1");
            if (selector == null)
            {
                return null;
            }
            return ConvertMedicationSelectorMedication(selector, 1, ExtractPrescriptionPackageType(e, selector));
        }

        /// <summary>
        /// Unique names not listed here, including any other name a key in the list may resolve to,
        /// give None.
        /// </summary>
        protected PrescriptionFormularType GetPrescriptionFormularTypeFromUniqueName(string uniqueName)
        {
            switch (uniqueName)
            {
                case "DORREZO_DE_RezeptBTM": return PrescriptionFormularType.Btm;
                case "DORREZO_DE_RezeptGruen": return PrescriptionFormularType.Green;
                case "DORREZO_DE_RezeptKV": return PrescriptionFormularType.Kv;
                case "DORREZO_DE_RezeptPrivat": return PrescriptionFormularType.Private;
                case "CO_DE_RezeptPrivat": return PrescriptionFormularType.Private;
                case "CO_DE_RP_SSB_BY": return PrescriptionFormularType.SSB;
                case "CO_DE_Muster16A_eRP": return PrescriptionFormularType.KvE;

                default:
                    return PrescriptionFormularType.None;
            }
        }

        /// <summary>
        /// Registers the save, cancel and print handlers for every key, then lets the base class
        /// finish its initialization.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            Guard.ArgumentNotNull(formService, "formService");
            RegisterOnSavedPlugin(formService);
            RegisterOnEditCanceledPlugin(formService);

            RegisterOnPrintPrescriptionPlugin(formService);
            base.OnInitialize(formService);
        }

        /// <summary>
        /// The same installer instance is cached once per key, so every listed form shares one
        /// handler delegate bound to this object and its tracker.
        /// </summary>
        private void CachePlugin(IFormFactoryService formService, IPluginContextInstaller installer)
        {
            Guard.ArgumentNotNull(installer, "installer");

            foreach (var formResolutionKey in _PrescriptionFormularKeys)
            {
                formService.CachePlugin(formResolutionKey, installer);
            }
        }

        /// <summary>
        /// Nothing is done when the formular service cannot be resolved; otherwise the service is
        /// told which instance was cancelled.
        /// </summary>
        private void OnEditCanceledPlugin(FormEventArgs e)
        {
            IPrescriptionFormularService service = PrescriptionFormularService;
            if (service == null)
            {
                return;
            }
            service.ThrowFormularEditCanceled(e.InstanceId);
        }

        /// <summary>
        /// Printing only records the instance id; the printed status is written later by
        /// OnSavedPlugin, which needs the saved record identity.
        /// </summary>
        private void OnPrintedPlugin(FormEventArgs e)
        {
            Guard.ArgumentNotNull(e, "e");
            var formularService = PrescriptionFormularService;
            var prescriptionFormularData = ExtractPrescriptionFormularData(e);

            if (formularService == null || prescriptionFormularData == null)
                return;
            // Add ignores duplicates, so printing the same instance twice leaves a single entry.
            _FormTracker.Add(e.InstanceId);
        }
        /// <summary>
        /// The saved event is raised before any printed-status work, so a failure in that work
        /// cannot stop the saved notification.
        /// </summary>
        private void OnSavedPlugin(FormEventArgs e)
        {
            Guard.ArgumentNotNull(e, "e");
            IPrescriptionFormularService service = PrescriptionFormularService;
            PrescriptionFormular formularData;
            if (service == null || (formularData = ExtractPrescriptionFormularData(e)) == null)
            {
                return;
            }
            service.ThrowFormularSaved(formularData);
            // Only instances whose printing was recorded earlier reach the status update below.
            if (_FormTracker.Contains(e.InstanceId))
            {
                try
                {
                    var fs = ServiceManager.GetService<IFormFactoryService>();
                    // For identities that are not a ReferenceRecord nothing is written, but the
                    // finally block still removes the tracker entry.
                    if (e.Identity is ReferenceRecord)
                    {
                        var recordIdentity = (ReferenceRecord) e.Identity;
                        // The form is reloaded by its record id so that IsPreventedFromPrint
                        // reflects the stored form; a prevented form gets no printed status.
                        var form = fs.LoadForm(From.PhrRecordId(recordIdentity.Id));
                        if (!form.IsPreventedFromPrint)
                        {
                                // The reference key is formularData.ID, the DetailId string, and
                                // PrintedDate is the local time of the save.
                                PrescriptionService.SetPrescriptionStatus(new SetPrescriptionStatusRequest
                            {
                                DeletedDate = null,
                                PrintedDate = DateTime.Now,
                                ReferenceKey = formularData.ID,
                                Type = ReceiptStatus.Printed
                            });
                        }
                    }
                    // Returning from inside the try still runs the finally block, so the tracker
                    // entry is removed on every path.
                    return;
                   
                }
                catch (Exception exception)
                {

                    // The failure is logged with the reference key and not rethrown, so the save
                    // handler itself completes normally.
                    Log.Error(String.Format(
                            "Unable to update print status for receipt reference key: '{0}'.", formularData.ID),
                        exception);
                }
                finally
                {
                    // Removing here means a second save of the same instance updates no status
                    // unless it is printed again.
                    _FormTracker.Remove(e.InstanceId);
                }
            }

            
        }

        /// <summary>
        /// Binds OnPrintedPlugin to the form printing plugin point and caches it for every key.
        /// </summary>
        private void RegisterOnPrintPrescriptionPlugin(IFormFactoryService formService)
        {
            Dsl.FormPluginPointExpression<FormEventArgs> exp2 = Dsl.At.FormPrintingPluginPoint();
            var installer = exp2.Plugin(OnPrintedPlugin);
            CachePlugin(formService, installer);
        }

        /// <summary>
        /// Binds OnEditCanceledPlugin to the form aborted plugin point and caches it for every key.
        /// </summary>
        private void RegisterOnEditCanceledPlugin(IFormFactoryService formService)
        {
            Dsl.FormPluginPointExpression<FormEventArgs> exp2 = Dsl.At.FormAbortedPluginPoint();
            var installer = exp2.Plugin(OnEditCanceledPlugin);
            CachePlugin(formService, installer);
        }
        /// <summary>
        /// Binds OnSavedPlugin to the form saved plugin point and caches it for every key;
        /// OnInitialize registers this one first.
        /// </summary>
        private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            Dsl.FormPluginPointExpression<FormEventArgs> exp2 = Dsl.At.FormSavedPluginPoint();
            var installer = exp2.Plugin(OnSavedPlugin);
            CachePlugin(formService, installer);
        }
    }
}
