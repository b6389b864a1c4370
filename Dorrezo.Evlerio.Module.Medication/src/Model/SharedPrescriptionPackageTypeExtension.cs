namespace Dorrezo.Evlerio.Module.Medication.Model
{
    using Dorrezo.Evlerio.Client.Services.Medication;

    /// <summary>
    /// Contains shared extensions for PrescriptionPackageType entries
    /// </summary>
    public static class SharedPrescriptionPackageTypeExtension
    {
        /// <summary>
        /// Returns a display string for a position type.
        /// </summary>
        /// <param name="t">The type for which to get the desciption.</param>
        /// <returns>The description for the given type.</returns>
        public static string ToDisplayString(this Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType t)
        {
            // Each service-layer value needs its own case here, because any value without one
            // reaches the default branch and throws instead of returning a label.
            switch (t)
            {
                // Both auxiliary paragraph types share one display label, so the grid cannot tell
                // them apart by this column.
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.AuxiliaryParagraph33Point0:
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.AuxiliaryParagraph36Point5:
                    return SR.PackageColumn_Type_Auxiliary;
                // Partial and full medicament packages show the same label; so does a package of the
                // catalogue whose type nothing set (None: the search's results).
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.None:
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.MedicamentPartialPackage:
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.MedicamentPackage:
                    return SR.PackageColumn_Type_Medicament;
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.Recipe:
                    return SR.PackageColumn_Type_Recipe;
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.FreeText:
                    return SR.PackageColumn_Type_Text;
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.DiGA:
                    return SR.PackageColumn_Type_DiGA;

                // An unlisted value fails loudly here rather than showing a blank type.
                default:
                    throw new System.NotImplementedException("new type?");
            }
        }

        /// <summary>
        /// Converts a type from the service layer into the corresponding client package type.
        /// </summary>
        /// <param name="type">The service layer type.</param>
        /// <returns>The client package type corresponding to the service layer type.</returns>
        public static PrescriptionPackageType ConvertToClientPrescriptionPackageType(this Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType type)
        {
            // Every case maps to the client member of the same name, so adding a member to one
            // enum without the other reaches the default and throws.
            switch (type)
            {
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.AuxiliaryParagraph33Point0:
                    return PrescriptionPackageType.AuxiliaryParagraph33Point0;
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.MedicamentPartialPackage:
                    return PrescriptionPackageType.MedicamentPartialPackage;
                // A package of the catalogue whose type nothing set (None: the search's results) is
                // a medicament package, as ToDisplayString shows it.
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.None:
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.MedicamentPackage:
                    return PrescriptionPackageType.MedicamentPackage;

                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.Recipe:
                    return PrescriptionPackageType.Recipe;

                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.FreeText:
                    return PrescriptionPackageType.FreeText;

                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.AuxiliaryParagraph36Point5:
                    return PrescriptionPackageType.AuxiliaryParagraph36Point5;
                case Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.DiGA:
                    return PrescriptionPackageType.DiGA;

                // Unmapped service values throw here rather than passing through as a wrong client
                // type.
                default:
                    throw new System.NotImplementedException("new type?");
            }
        }
    }
}
