using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Import;
using Dorrezo.Evlerio.Services.Import.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    public class PatientImportTests
    {
        private static Patient ImportedPatient(string birthDate)
        {
            return new Patient
            {
                Name = "Muster",
                FirstName = "Erika",
                BirthDate = birthDate,
                Gender = GenderDef.Female,
                KVK = new KVK(),
                PermanentDiagnoses = new List<PermanentDiagnosis>()
            };
        }

        [Fact]
        public void PatientOfABdtFileWithoutCardDataIsAccepted()
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };

            Assert.True(PatientImportValidator.ValidatePatient(ImportedPatient("01011980"), response, false));
            // A birth date with unknown day and month is a valid BDT value too.
            Assert.True(PatientImportValidator.ValidatePatient(ImportedPatient("00001980"), response, false));
            Assert.Empty(response.Errors);
        }

        [Fact]
        public void BirthDateInTheFutureOrImpossibleIsAStructureError()
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };
            string future = DateTime.Today.AddYears(1).ToString("ddMMyyyy");

            Assert.False(PatientImportValidator.ValidatePatient(ImportedPatient(future), response, false));
            Assert.False(PatientImportValidator.ValidatePatient(ImportedPatient("31022000"), response, false));

            Assert.Equal(2, response.Errors.Count);
            Assert.All(response.Errors, e => Assert.Equal((int)ImportErrorType.Error, e.ErrorType));
            // The message comes from the module's shipped resources.
            Assert.False(string.IsNullOrEmpty(response.Errors[0].ErrorMessage));
        }

        [Fact]
        public void PatientWithoutNameIsRejectedBeforeItsOtherFields()
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };
            Patient patient = ImportedPatient("not a date");
            patient.Name = null;

            Assert.False(PatientImportValidator.ValidatePatient(patient, response, false));
            Assert.Single(response.Errors);
        }

        [Fact]
        public void InsuranceStatusMustBeginWithTheDigitOfTheInsurantType()
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };
            // The import reads field 3108 "1" as Mitglied and "3" as Angehöriger.
            Patient member = ImportedPatient("01011980");
            member.KVK.InsurantType = InsurantTypes.Mitglied;
            member.KVK.Versichertenstatus = "1000";
            Patient relative = ImportedPatient("01011980");
            relative.KVK.InsurantType = InsurantTypes.Angehöriger;
            relative.KVK.Versichertenstatus = "3000";
            Assert.True(PatientImportValidator.ValidatePatient(member, response, false));
            Assert.True(PatientImportValidator.ValidatePatient(relative, response, false));
            Assert.Empty(response.Errors);

            member.KVK.Versichertenstatus = "5000";
            Assert.False(PatientImportValidator.ValidatePatient(member, response, false));
            Assert.Single(response.Errors);
        }

        [Fact]
        public void StatusSupplementMustBeOneOfTheListedCharacters()
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };
            Patient patient = ImportedPatient("01011980");
            patient.KVK.Statusergaenzung = "M";
            Assert.True(PatientImportValidator.ValidatePatient(patient, response, false));
            Assert.Empty(response.Errors);

            patient.KVK.Statusergaenzung = ",";
            Assert.False(PatientImportValidator.ValidatePatient(patient, response, false));
            Assert.Single(response.Errors);
        }

        [Fact]
        public void ParticipantReportLinesAreWrappedWithoutLosingWords()
        {
            ParticipantImportPresenter presenter = new ParticipantImportPresenter(null);
            using (System.Drawing.Font font = new System.Drawing.Font("Arial", 10))
            {
                float width = System.Windows.Forms.TextRenderer.MeasureText("Muster Muster", font).Width + 5;
                KeyValuePair<int, string> line = new KeyValuePair<int, string>(2, "Muster Muster Muster Muster Muster Muster Erika");
                List<KeyValuePair<int, string>> pieces = null;
                System.Threading.Tasks.Task wrap = System.Threading.Tasks.Task.Run(() => pieces = presenter.SplitPrintText(line, width, font));
                Assert.True(wrap.Wait(10000));
                Assert.Equal(line.Value.Split(' '), string.Join(" ", pieces.ConvertAll(p => p.Value.Trim())).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.All(pieces, p => Assert.Equal(2, p.Key));

                // A single word wider than the page stays one piece instead of being split forever.
                KeyValuePair<int, string> word = new KeyValuePair<int, string>(2, "Versichertenstammdatenabgleich");
                wrap = System.Threading.Tasks.Task.Run(() => pieces = presenter.SplitPrintText(word, width, font));
                Assert.True(wrap.Wait(10000));
                Assert.Contains(pieces, p => p.Value == word.Value);
            }
        }
    }
}
