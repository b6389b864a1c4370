using System;
using System.Linq;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Diagnoses
{
    public class ScheinDiagnosisRulesTests
    {
        [Fact]
        public void DayAndPermanentDiagnosesOfAScheinAreCheckedByTheDiagnosisRules()
        {
            DateTime date = new DateTime(2026, 5, 4);
            // Not accountable (6105), for men only (6126 for a woman), unfit as a permanent diagnosis.
            Diagnosis diagnosis = new Diagnosis { FK6001 = "N40", FK6126 = "Mk", AccountableDiagnosis = false, InappropriateAsPermanent = true };
            Patient patient = new Patient { Gender = GenderDef.Female, BirthDate = "02041985" };

            ScheinDiagnosis day = new ScheinDiagnosis(1, date, 1, 1, DiagnosticSureness.Assured, SideLocalization.None, null, null, false,
                new CustomBase(1, "Prostatahyperplasie", DiagnosticSureness.Assured, SideLocalization.None, null, null, 1, 1, 1, date, diagnosis, null));
            Assert.Equal(new[] { 6105, 6126 }, day.CheckDiagnosisRules(day.FK6003, patient, date, 1, null, false).Select(m => m.ErrorCode));

            PermanentScheinDiagnosis permanent = new PermanentScheinDiagnosis(1,
                new PermanentDiagnosis(1, "N40", DiagnosticSureness.Assured, SideLocalization.None, null, null, date, 1,
                    new CustomDiagnosis(1, "Prostatahyperplasie", DiagnosticSureness.Assured, SideLocalization.None, null, null, 1, 1, 1, date, diagnosis)),
                1, date, DiagnosticSureness.Assured, SideLocalization.None, null, null, true);
            Assert.Equal(new[] { 6105, 9999, 6126 }, permanent.CheckDiagnosisRules(patient, date, 1, null, false).Select(m => m.ErrorCode));

            Assert.Empty(new ScheinDiagnosis().CheckDiagnosisRules(DiagnosticSureness.Assured, patient, date, 1, null, false));
        }
    }
}
