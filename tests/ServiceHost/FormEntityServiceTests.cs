using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Fxr.Foundation;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 010's form entity and autocomplete proxies against the host's FormEntityService and
    /// AutoCompleteEntriesService (103 DynFormsDataAccess and its record strategies) and MariaDB.
    /// </summary>
    public class FormEntityServiceTests : IClassFixture<HostFixture>
    {
        private static readonly DateTime ValidFrom = new DateTime(2024, 7, 1);
        private readonly HostFixture _Host;
        private readonly string _Form = "Muster" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public FormEntityServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        /// <summary>A form version whose template has an autocomplete box (with a steady item) and a plain box.</summary>
        private void AddTemplate()
        {
            RoundRobinServiceTests.Run("INSERT INTO DynFormDefinition (Name, ValidFrom, DisplayName, FormDef) VALUES ('" + _Form + "', '2024-07-01', 'Attest', "
                + "'<Document><ITextbox><Name>Befund</Name><AutoComplete><IsAutoComplete>true</IsAutoComplete><SteadyItems><Item>o.B.</Item></SteadyItems></AutoComplete></ITextbox>"
                + "<ITextbox><Name>Bemerkung</Name></ITextbox></Document>')");
        }

        private void RemoveRows()
        {
            string form = "(SELECT ID FROM DynFormDefinition WHERE Name = '" + _Form + "')";
            RoundRobinServiceTests.Run("DELETE x FROM DynFormDefaultReferenceRecord x JOIN DynFormRow r ON r.RowID = x.RecordId WHERE r.FormId IN " + form + ";"
                + "DELETE FROM DynFormData WHERE FormId IN " + form + "; DELETE FROM DynFormRow WHERE FormId IN " + form + ";"
                + "DELETE FROM DynFormAutoCompleteEntry WHERE FormName = '" + _Form + "'; DELETE FROM DynFormDefinition WHERE Name = '" + _Form + "'");
        }

        private OperationParameters Parameters(string registry, string text)
        {
            OperationParameters parameters = new OperationParameters();
            parameters.SetData("FormUniqueName", _Form);
            parameters.SetData("FormValidFrom", ValidFrom.ToString(CultureInfo.InvariantCulture));
            parameters.SetData("RegistryTypeId", registry);
            parameters.SetData("FormSavedRecordText", text);
            parameters.SetData("FormUpdatedRecordText", text + " (geändert)");
            return parameters;
        }

        private static DataContext Data(params string[] keyValues)
        {
            DataContext data = new DataContext();
            for (int i = 0; i < keyValues.Length; i += 2)
                data.SetData(keyValues[i], keyValues[i + 1]);
            return data;
        }

        internal static object Scalar(string sql)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper(sql))
                return context.ExecuteScalar(select);
        }

        /// <summary>
        /// A new form is stored with its record and read back with its template; saved again it keeps
        /// its record and row and holds only the new values; printed, it is deleted only when forced.
        /// </summary>
        [Fact]
        public void AFormIsSavedLoadedChangedPrintedAndDeleted()
        {
            AddTemplate();
            try
            {
                using (FormEntityServiceProxy proxy = _Host.Address(new FormEntityServiceProxy(), "FormEntityService"))
                {
                    PersistRecordResponse saved = proxy.PersistRecord(new PersistRecordRequest
                    {
                        Data = Data("Befund", "Husten", "Bemerkung", "seit Montag"),
                        Parameters = Parameters("DefaultReferenceRecord", "Attest"),
                    });
                    Assert.True(saved.Succesful, saved.ErrorMessage);
                    ReferenceRecordDto record = saved.Record;
                    Assert.Equal(RegistryTypeDto.DefaultReferenceRecord, record.RegistryType);

                    LoadRecordByIdentityResponse loaded = proxy.LoadRecordByIdentity(new LoadRecordByIdentityRequest { Identity = new ReferenceRecordDto { Id = record.Id, RegistryType = record.RegistryType } });
                    Assert.True(loaded.Succesful, loaded.ErrorMessage);
                    Assert.StartsWith("<Document><ITextbox><Name>Befund</Name>", loaded.Template);
                    Assert.Equal(new[] { "Husten", "seit Montag" }, new[] { loaded.Data.GetData("Befund"), loaded.Data.GetData("Bemerkung") });
                    Assert.Equal(record.DetailId, loaded.FullRecord.DetailId);
                    Assert.Equal("Attest", Scalar("SELECT Text FROM DynFormDefaultReferenceRecord WHERE Id = " + record.Id));

                    PersistRecordResponse changed = proxy.PersistRecord(new PersistRecordRequest { Record = loaded.FullRecord, Data = Data("Befund", "Fieber"), Parameters = Parameters("DefaultReferenceRecord", "Attest") });
                    Assert.True(changed.Succesful, changed.ErrorMessage);
                    Assert.Equal(new object[] { record.Id, record.DetailId }, new object[] { changed.Record.Id, changed.Record.DetailId });
                    DataContext again = proxy.LoadRecordByIdentity(new LoadRecordByIdentityRequest { Identity = record }).Data;
                    Assert.Equal("Fieber", again.GetData("Befund"));
                    Assert.Null(again.GetData("Bemerkung"));
                    Assert.Equal("Attest (geändert)", Scalar("SELECT Text FROM DynFormDefaultReferenceRecord WHERE Id = " + record.Id));

                    Assert.True(proxy.MarkRecordPrinted(new MarkRecordPrintedRequest { Identity = record, Parameters = new OperationParameters() }).Succesful);
                    DeleteRecordResponse refused = proxy.DeleteRecord(new DeleteRecordRequest { Record = record });
                    Assert.False(refused.Succesful);
                    Assert.Contains("printed", refused.ErrorMessage);
                    Assert.True(proxy.DeleteRecord(new DeleteRecordRequest { Record = record, Force = true }).Succesful);
                    Assert.False(proxy.LoadRecordByIdentity(new LoadRecordByIdentityRequest { Identity = record }).Succesful);
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM DynFormDefaultReferenceRecord WHERE Id = " + record.Id)));

                    // A form version that is not stored is refused.
                    OperationParameters unknown = Parameters("DefaultReferenceRecord", "Attest");
                    unknown.SetData("FormValidFrom", new DateTime(2020, 1, 1).ToString(CultureInfo.InvariantCulture));
                    PersistRecordResponse refusedForm = proxy.PersistRecord(new PersistRecordRequest { Data = Data("Befund", "x"), Parameters = unknown });
                    Assert.False(refusedForm.Succesful);
                    Assert.Contains("No template", refusedForm.ErrorMessage);
                }
            }
            finally
            {
                RemoveRows();
            }
        }

        /// <summary>A form saved with every field empty loads back as that form, empty.</summary>
        [Fact]
        public void AFormSavedWithoutValuesLoadsBackEmpty()
        {
            AddTemplate();
            try
            {
                using (FormEntityServiceProxy proxy = _Host.Address(new FormEntityServiceProxy(), "FormEntityService"))
                {
                    PersistRecordResponse saved = proxy.PersistRecord(new PersistRecordRequest { Data = Data("Befund", ""), Parameters = Parameters("DefaultReferenceRecord", "Attest") });
                    Assert.True(saved.Succesful, saved.ErrorMessage);
                    LoadRecordByIdentityResponse loaded = proxy.LoadRecordByIdentity(new LoadRecordByIdentityRequest { Identity = saved.Record });
                    Assert.True(loaded.Succesful, loaded.ErrorMessage);
                    Assert.StartsWith("<Document><ITextbox><Name>Befund</Name>", loaded.Template);
                    Assert.Null(loaded.Data.GetData("Befund"));
                }
            }
            finally
            {
                RemoveRows();
            }
        }

        /// <summary>
        /// A form of the patient record registry is an entry of the practice's form entry type with the
        /// saved text; it loads back through the entry, and deleting it removes the entry.
        /// </summary>
        [Fact]
        public void APatientRecordFormIsAnEntryOfThePatientsRecord()
        {
            AddTemplate();
            string name = "Formpatient" + _Form;
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG';"
                + "INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT 'FO', 'Formular " + _Form + "', 326 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 326)");
            try
            {
                long patient = Convert.ToInt64(Scalar("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"));
                using (FormEntityServiceProxy proxy = _Host.Address(new FormEntityServiceProxy(), "FormEntityService"))
                {
                    OperationParameters parameters = Parameters("Phr", "AU-Bescheinigung");
                    parameters.SetData("PatientId", patient.ToString(CultureInfo.InvariantCulture));
                    PersistRecordResponse saved = proxy.PersistRecord(new PersistRecordRequest { Data = Data("Befund", "Husten"), Parameters = parameters });
                    Assert.True(saved.Succesful, saved.ErrorMessage);
                    Assert.Equal(new object[] { patient, saved.Record.DetailId, "AU-Bescheinigung" },
                        new object[] { Convert.ToInt64(Scalar("SELECT PatientID FROM PatientRecordEntry WHERE IdEntry = " + saved.Record.Id)),
                            Convert.ToInt64(Scalar("SELECT IdEntryDetail FROM PatientRecordEntry WHERE IdEntry = " + saved.Record.Id)),
                            Scalar("SELECT DetailTextLong FROM PatientRecordEntry WHERE IdEntry = " + saved.Record.Id) });

                    LoadRecordByIdentityResponse loaded = proxy.LoadRecordByIdentity(new LoadRecordByIdentityRequest { Identity = new ReferenceRecordDto { Id = saved.Record.Id, RegistryType = RegistryTypeDto.Phr } });
                    Assert.True(loaded.Succesful, loaded.ErrorMessage);
                    Assert.Equal("Husten", loaded.Data.GetData("Befund"));
                    Assert.Equal(saved.Record.DetailId, loaded.FullRecord.DetailId);

                    Assert.True(proxy.DeleteRecord(new DeleteRecordRequest { Record = loaded.FullRecord }).Succesful);
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM PatientRecordEntry WHERE IdEntry = " + saved.Record.Id)));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID IN (SELECT PatientID FROM Patient WHERE Name = '" + name + "');"
                    + "DELETE FROM Patient WHERE Name = '" + name + "'; DELETE FROM EntryType WHERE TypeLong = 'Formular " + _Form + "'");
                RemoveRows();
            }
        }

        /// <summary>
        /// A saved form adds the text of its autocomplete box (not a steady item, not a plain box's
        /// text, once per text) to the form version's entries, which the form's tear-down removes.
        /// </summary>
        [Fact]
        public void ASavedFormAddsItsAutoCompleteEntriesWhichCanBeRemoved()
        {
            AddTemplate();
            try
            {
                using (FormEntityServiceProxy forms = _Host.Address(new FormEntityServiceProxy(), "FormEntityService"))
                {
                    foreach (string befund in new[] { "Husten", "o.B.", "Schnupfen", "husten" })
                        Assert.True(forms.PersistRecord(new PersistRecordRequest { Data = Data("Befund", befund, "Bemerkung", "keine"), Parameters = Parameters("DefaultReferenceRecord", "Attest") }).Succesful);
                }
                using (AutoCompleteEntriesServiceProxy proxy = _Host.Address(new AutoCompleteEntriesServiceProxy(), "AutoCompleteEntriesService"))
                {
                    AutoCompleteEntriesRequest request = new AutoCompleteEntriesRequest { UniqueName = _Form, ValidFrom = ValidFrom };
                    AutoCompleteEntriesResponce entries = proxy.GetAllEntries(request);
                    Assert.True(entries.Succesful);
                    AutoCompleteEntriesDto befundEntries = Assert.Single(entries.AutoCompleteEntries);
                    Assert.Equal("Befund", befundEntries.ElementId);
                    Assert.Equal(new List<string> { "Husten", "Schnupfen" }, befundEntries.CustomEntries);

                    proxy.RemoveEntries("<RemovingData><FormTemplate UniqueName=\"" + _Form + "\" ValidFrom=\"20240701\"><FormField Name=\"Befund\"><RemovingEntry>Husten</RemovingEntry></FormField></FormTemplate></RemovingData>");
                    Assert.Equal(new List<string> { "Schnupfen" }, proxy.GetAllEntries(request).AutoCompleteEntries.Single().CustomEntries);
                }
            }
            finally
            {
                RemoveRows();
            }
        }
    }
}
