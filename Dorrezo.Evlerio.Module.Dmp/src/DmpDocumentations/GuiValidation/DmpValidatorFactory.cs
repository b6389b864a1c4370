using System;

using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Factorie, welche die notwendigen Validator Objekte zurück liefert.
    /// </summary>
    public class DmpValidatorFactory
    {
        /// <summary>
        /// Rückgabe aller für die übergebene Dokumentation notwendigen Validator Objekte.
        /// </summary>
        /// <param name="document">Dokumentation für die die Validator Objekte erstellt werden sollen.</param>
        /// <returns>Liste mit den notwendigen Validator Objekten.</returns>
        public static DmpValidatorCollection GetValidators(DmpDocumentationDocument document)
        {
            // Each branch below sets ValidatorGeneral again, so when a document carries several
            // programme parts, the general checker ends up built from the last non-null part in
            // this order (HksND wins over HksD, and so on).
            DmpValidatorCollection validators = new DmpValidatorCollection();

            if (document.DocumentationDiabetes != null)
            {
                // Ermitteln des Patientenalters.
                DateTime? birthDate = DmpBirthDateHelper.ParsePatientBirthDate(document.CurrentPatient.BirthDate);
                // Age is the difference of calendar years, reduced by one if the birthday has
                // not passed yet; born 1950-12-31 and created 2020-01-01 gives 69.
                // Without a birth date it is -1. CreatedDate.Value throws if CreatedDate is null.
                int age = birthDate.HasValue ? DmpBirthDateHelper.AgeInFullYears(birthDate.Value, document.DocumentationDiabetes.CreatedDate.Value) : -1;

                validators.ValidatorDiabetes = new DmpValidatorDiabetes(document.DocumentationDiabetes, age);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationDiabetes);
            }
            if (document.DocumentationKhk != null)
            {
                validators.ValidatorKhk = new DmpValidatorKhk(document.DocumentationKhk);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationKhk);
            }
            if (document.DocumentationAsthma != null)
            {
                validators.ValidatorAsthma = new DmpValidatorAsthma(document.DocumentationAsthma);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationAsthma);
            }
            if (document.DocumentationCopd != null)
            {
                validators.ValidatorCopd = new DmpValidatorCopd(document.DocumentationCopd);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationCopd);
            }

            if (document.DocumentationBrk != null)
            {
                validators.ValidatorBrk = new DmpValidatorBrustkrebs(document.DocumentationBrk);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationBrk);
            }

            if (document.DocumentationOsteoporose != null)
            {
                // The osteoporosis checker gets the raw birth date and works out an exact age
                // itself, unlike the diabetes checker, which is handed the age.
                DateTime? birthDate = DmpBirthDateHelper.ParsePatientBirthDate(document.CurrentPatient.BirthDate);
                validators.ValidatorOst = new DmpValidatorOst(document.DocumentationOsteoporose, birthDate);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationOsteoporose);
            }

            if (document.DocumentationHksD != null)
            {
                validators.ValidatorHksD = new HksValidatorDerma(document.DocumentationHksD);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationHksD);
            }

            if (document.DocumentationHksND != null)
            {
                validators.ValidatorHksND = new HksValidatorNoDerma(document.DocumentationHksND);
                validators.ValidatorGeneral = new DmpValidatorGeneral(document.DocumentationHksND);
            }

            // Parts that are null leave their checker property unset, so callers must handle
            // missing checkers.
            return validators;
        }
    }
}
