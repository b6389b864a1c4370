/*
 * Converts client-side medication Package objects, or a bare free-text entry, into
 * Fxr.Elements.Medication values for form elements. MarshallPackage copies the package fields and
 * derives the display text and medication type. It uses MarshallType unless the caller flags the
 * package as DiGA. MarshallEmptyMedicationFromString builds a placeholder whose identifiers are
 * all empty strings. Both builders hold the same static lock while they construct the object.
 */
using Dorrezo.Evlerio.Client.Services.Medication;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    internal class FxrMedicationMarshaller
    {
        /// <summary>
        /// Single lock object shared by both builders, so at most one Medication is being built at
        /// a time across all callers.
        /// </summary>
        private static readonly object _Lock = new object();

        /// <summary>
        /// With isDiGA set, the DiGA type overrides package.Type, and the display text becomes
        /// "PZN" followed by the Pcn: Pcn "1234567" gives "PZN1234567". Otherwise Description is
        /// shown. Amount is copied into Count and RebatesCategory into Category.
        /// </summary>
        internal static Fxr.Elements.Medication MarshallPackage(Package package, bool isDiGA = false)
        {
            lock (_Lock)
            {
                return new Fxr.Elements.Medication
                {
                    Id = package.ID.ToString(),
                    AgentName = package.AgentName,
                    ATC = package.ATC,
                    AutIdem = package.AutIdem,
                    DisplayText = isDiGA ? "PZN" + package.Pcn : package.Description,
                    PackageAmount = package.PackageAmount,
                    PackageName = package.PackageName,
                    Pcn = package.Pcn,
                    TakingPlan = package.TakingPlan,
                    Count = package.Amount,
                    Category = package.RebatesCategory,
                    Type = isDiGA ? Fxr.Elements.MedicationType.DiGA : MarshallType(package.Type),
                    IsSerum = package.IsSerum,
                    IsBTM = package.IsBTM,
                    DiGACacheTimeStamp = package.DiGACacheTimeStamp
                };
            }
        }

        /// <summary>
        /// DisplayText and PackageName both carry the free text. PackageAmount is 1 while Count is
        /// 0, and DosVorhJ is set explicitly only here. The timestamp is passed through as given,
        /// null included.
        /// </summary>
        internal static Fxr.Elements.Medication MarshallEmptyMedicationFromString(string freeText, bool isDiGA = false, System.DateTime? diGACacheTimeStamp = null)
        {
            lock (_Lock)
            {
                return new Fxr.Elements.Medication
                {
                    Id = string.Empty,
                    AgentName = string.Empty,
                    ATC = string.Empty,
                    AutIdem = false,
                    DisplayText = freeText,
                    PackageAmount = 1,
                    PackageName = freeText,
                    Pcn = string.Empty,
                    TakingPlan = string.Empty,
                    Count = 0,
                    Category = string.Empty,
                    Type = isDiGA ? Fxr.Elements.MedicationType.DiGA : Fxr.Elements.MedicationType.StandardPackage,
                    IsSerum = false,
                    IsBTM = false,
                    DosVorhJ = false,
                    DiGACacheTimeStamp = diGACacheTimeStamp
                };
            }
        }


        /// <summary>
        /// Starts from StandardPackage, so any value without a case, such as Auxiliary, maps to
        /// StandardPackage. GefDesPackage and GreenPackage both end up as GreenPackage.
        /// </summary>
        private static Fxr.Elements.MedicationType MarshallType(PrescriptionPackageType prescriptionPackageType)
        {
            var type = Fxr.Elements.MedicationType.StandardPackage;

            switch (prescriptionPackageType)
            {
                case PrescriptionPackageType.BtmPackage:
                    type = Fxr.Elements.MedicationType.BtmPackage;
                    break;

                case PrescriptionPackageType.GefDesPackage:
                case PrescriptionPackageType.GreenPackage:
                    type = Fxr.Elements.MedicationType.GreenPackage;
                    break;

                case PrescriptionPackageType.SerumPackage:
                    type = Fxr.Elements.MedicationType.SerumPackage;
                    break;

                case PrescriptionPackageType.StandardPackage:
                    type = Fxr.Elements.MedicationType.StandardPackage;
                    break;

                case PrescriptionPackageType.AidItem:
                    type = Fxr.Elements.MedicationType.AidItem;
                    break;

                case PrescriptionPackageType.DiGANewPrescription:
                    type = Fxr.Elements.MedicationType.DiGA;
                    break;
                
            }
            return type;
        }
    }
}
