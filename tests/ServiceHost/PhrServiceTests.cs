using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's PhrServiceProxy against the host's patient record service (103's Phr data layer) and MariaDB.</summary>
    public class PhrServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public PhrServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void WritesReadsChangesAndDeletesTextEntriesOfAPatient()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                long typeId = proxy.SaveEntryType(new EntryType(-1, "TST", "Testeintrag", null, Color.Blue, true,
                    SystemEntryType.FreeText, false, BooleanOrUnknown.Unknown, true, 0));
                try
                {
                    EntryType type = proxy.GetEntryTypeById(typeId);
                    Assert.Equal("Testeintrag", type.TypeLong);

                    PatientRecordEntry first = proxy.SaveSimpleTextEntryDetail(NewEntry(patientId, type, "Husten seit drei Tagen"));
                    PatientRecordEntry second = proxy.SaveSimpleTextEntryDetail(NewEntry(patientId, type, "Kontrolle in einer Woche"));
                    Assert.True(first.IdEntry > 0 && second.IdEntry > first.IdEntry);

                    PatientRecordEntry[] read = proxy.GetPatientRecordEntriesByIds(new[] { first.IdEntry, second.IdEntry });
                    Assert.Equal(new[] { "Husten seit drei Tagen", "Kontrolle in einer Woche" },
                        read.Select(e => ((SimpleTextEntryDetail)e.EntryDetail).Text));
                    Assert.All(read, e => Assert.Equal(patientId, e.PatientId));
                    Assert.Equal(BooleanOrUnknown.True, proxy.GetAllEntryTypesBool(true).Dictionary[typeId].IsUsedType);

                    ((SimpleTextEntryDetail)read[0].EntryDetail).Text = "Husten seit vier Tagen";
                    proxy.SaveSimpleTextEntryDetail(read[0]);
                    Assert.Equal("Husten seit vier Tagen", proxy.GetSimpleTextEntryDetailById(read[0].EntryDetail.IdDetail).Text);
                    Assert.Single(proxy.GetPhrEntriesWithAttachments(new[] { second.IdEntry }));

                    foreach (PatientRecordEntry entry in read)
                        proxy.DeleteSimpleTextEntryDetail(entry);
                    Assert.Null(proxy.GetPatientRecordEntryById(first.IdEntry));
                }
                finally
                {
                    proxy.DeleteEntryType(typeId);
                }
                Assert.False(proxy.GetAllEntryTypes().Dictionary.ContainsKey(typeId));
            }
        }

        /// <summary>
        /// The record's Löschen: an entry deleted by the proxy's entry form (the call 049's
        /// UcFilterGrid.DeleteEntry made, under the id form's action) is gone from the host.
        /// </summary>
        [Fact]
        public void AnEntryDeletedByItsEntryFormIsGone()
        {
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                long typeId = proxy.SaveEntryType(new EntryType(-1, "TSD", "Testlöschung", null, Color.Blue, true,
                    SystemEntryType.FreeText, false, BooleanOrUnknown.Unknown, true, 0));
                try
                {
                    PatientRecordEntry entry = proxy.SaveSimpleTextEntryDetail(NewEntry(900000000 + new Random().Next(1000000), proxy.GetEntryTypeById(typeId), "Erster Befund"));
                    System.ComponentModel.AsyncCompletedEventArgs completed = null;
                    using (System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false))
                    {
                        proxy.DeleteEntryCompleted += (s, e) => { completed = e; done.Set(); };
                        proxy.DeleteEntry(entry);
                        Assert.True(done.WaitOne(30000));
                    }
                    Assert.Null(completed.Error);
                    Assert.Null(proxy.GetPatientRecordEntryById(entry.IdEntry));
                }
                finally
                {
                    proxy.DeleteEntryType(typeId);
                }
            }
        }

        [Fact]
        public void AnEntryIdOfZeroIsRefused()
        {
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                SoapException refused = Assert.Throws<SoapException>(() => proxy.GetPatientRecordEntryById(0));
                Assert.Equal("ArgumentException", refused.Code.Name);
            }
        }

        /// <summary>
        /// Verwaltung > Eintragstypen: 049's LannetorEntryTypeEditor keeps each save's answer as the
        /// type's id; a new type, changed and taken over ("Änderungen übernehmen"), then saved again
        /// by OK, stays one row under its id with the changed values.
        /// </summary>
        [Fact]
        public void AChangedEntryTypeSavedAgainStaysOneRow()
        {
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                EntryType type = new EntryType(-1, "TSN", "Testtyp", null, Color.Blue, true,
                    SystemEntryType.FreeText, false, BooleanOrUnknown.Unknown, true, 0);
                type.IdEntryType = proxy.SaveEntryType(type);
                long typeId = type.IdEntryType;
                try
                {
                    type.TypeLong = "Testtyp geändert";
                    type.IdEntryType = proxy.SaveEntryType(type);
                    type.IdEntryType = proxy.SaveEntryType(type);

                    Assert.Equal(new[] { typeId }, proxy.GetAllEntryTypes().Dictionary.Where(p => p.Value.TypeShort == "TSN").Select(p => p.Key));
                    Assert.Equal("Testtyp geändert", proxy.GetEntryTypeById(typeId).TypeLong);
                }
                finally
                {
                    foreach (long saved in proxy.GetAllEntryTypes().Dictionary.Where(p => p.Value.TypeShort == "TSN").Select(p => p.Key).ToArray())
                        proxy.DeleteEntryType(saved);
                }
            }
        }

        /// <summary>
        /// db/ ships the program's entry types its jobs save under: a drug added to the
        /// Dauermedikation (039), a permanent diagnosis taken onto a Schein (049), a service (020),
        /// a form (103's PhrRecordStrategy).
        /// </summary>
        [Fact]
        public void TheDatabaseShipsTheEntryTypesOfTheJobs()
        {
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
                foreach (SystemEntryType type in new[] { new Beo.Medication.ContinuousMedication().SystemEntryType,
                    new Beo.Diagnoses.PermanentScheinDiagnosis().SystemEntryType, new Beo.Leistungsvergabe.LeistungRecordEntryDetail().SystemEntryType, SystemEntryType.Form })
                    Assert.False(proxy.GetEntryTypeBySystemEntryType(type).IsCustomType, type.ToString());
        }

        /// <summary>
        /// The record's filter menu: a patient's filter with its entry types and one for all
        /// patients are listed for the patient, a change rewrites the types, a deletion removes it.
        /// </summary>
        [Fact]
        public void EntryFiltersAreSavedListedChangedAndDeleted()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                EntryType[] types = new[] { "TF1", "TF2" }.Select(t => proxy.GetEntryTypeById(proxy.SaveEntryType(new EntryType(-1, t, "Filtertyp " + t, null, Color.Blue, true,
                    SystemEntryType.FreeText, false, BooleanOrUnknown.Unknown, true, 0)))).ToArray();
                EntryFilter own = new EntryFilter("Eigener " + patientId, false, FilterGroupBy.NONE, FilterOrderBy.NONE, null, 3, AccountingMode.All, types.ToDictionary(t => t.IdEntryType));
                own.IdPatient = patientId;
                long ownId = proxy.SaveEntryFilter(own);
                long allId = proxy.SaveEntryFilter(new EntryFilter("Alle " + patientId, true, FilterGroupBy.NONE, FilterOrderBy.NONE, null, 0, AccountingMode.All, null));
                try
                {
                    var filters = proxy.GetAllFiltersByPatient(patientId).Dictionary;
                    Assert.Equal(types.Select(t => t.IdEntryType).OrderBy(i => i), filters[ownId].EntryTypes.Keys.OrderBy(i => i));
                    Assert.Equal(new object[] { patientId, 3 }, new object[] { filters[ownId].IdPatient, filters[ownId].LastXMonth });
                    Assert.True(filters[allId].IsForAllPatients);
                    Assert.False(proxy.GetAllFiltersByPatient(patientId + 1).Dictionary.ContainsKey(ownId));

                    EntryFilter changed = filters[ownId];
                    changed.FilterName = "Geändert " + patientId;
                    changed.EntryTypes.Remove(types[0].IdEntryType);
                    proxy.SaveEntryFilter(changed);
                    EntryFilter read = proxy.GetAllFiltersByPatient(patientId).Dictionary[ownId];
                    Assert.Equal("Geändert " + patientId, read.FilterName);
                    Assert.Equal(new[] { types[1].IdEntryType }, read.EntryTypes.Keys);
                }
                finally
                {
                    proxy.DeleteEntryFilter(ownId);
                    proxy.DeleteEntryFilter(allId);
                    foreach (EntryType type in types)
                        proxy.DeleteEntryType(type.IdEntryType);
                }
                Assert.Empty(proxy.GetAllFiltersByPatient(patientId).Dictionary.Keys.Where(k => k == ownId || k == allId));
                SoapException refused = Assert.Throws<SoapException>(() => proxy.DeleteEntryFilter(-1));
                Assert.Equal("ArgumentNullException", refused.Code.Name);
            }
        }

        /// <summary>
        /// The record's attachments: an entry saved with two files, which are listed with the entry,
        /// read one by one, found among the patient's files, marked read, and one deleted; the
        /// record's grid (FilterAllEntries) shows the entries with their files.
        /// </summary>
        [Fact]
        public void EntryFilesAreSavedReadMarkedAndDeletedAndTheRecordListsThem()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                long typeId = proxy.SaveEntryType(new EntryType(-1, "TSF", "Testanhang", null, Color.Blue, true,
                    SystemEntryType.FreeText, false, BooleanOrUnknown.Unknown, true, 0));
                EntryType type = proxy.GetEntryTypeById(typeId);
                PatientRecordEntry entry = NewEntry(patientId, type, "Befund mit Anhang");
                entry.EntryFiles.Add(-1, new EntryFile("", "Befund", new byte[] { 1, 2, 3 }, "befund.pdf", true));
                entry.EntryFiles.Add(-2, new EntryFile("", "Brief", new byte[] { 4, 5 }, "brief.pdf", true));
                PatientRecordEntry saved = proxy.SaveSimpleTextEntryDetail(entry);
                PatientRecordEntry other = proxy.SaveSimpleTextEntryDetail(NewEntry(patientId, type, "Ohne Anhang"));
                try
                {
                    var files = proxy.GetEntryFilesByEntryID(saved.IdEntry, false, true).Dictionary.Values.OrderBy(f => f.IdEntryFile).ToArray();
                    Assert.Equal(new[] { "befund.pdf", "brief.pdf" }, files.Select(f => f.FileName));
                    Assert.Equal(new byte[] { 4, 5 }, proxy.GetEntryFileById(files[1].IdEntryFile).File);
                    Assert.Equal(new[] { "Befund", "Brief" }, proxy.GetEntryFilesByPatient(patientId, new EntryFileRequest { Until = DateTime.Now }).Select(f => f.FileDescription).OrderBy(d => d));

                    proxy.SetEntryFileRead(files[0].IdEntryFile, true);
                    Assert.True(proxy.GetEntryFileById(files[0].IdEntryFile).IsRead);

                    DataSet record = proxy.FilterAllEntries(new PatientRecordEntryRequest { PatientId = patientId });
                    Assert.Equal(new[] { "Befund mit Anhang", "Ohne Anhang" }, record.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["DetailTextLong"]).OrderBy(t => t));
                    Assert.Equal(1, record.Tables[0].Rows.Find(saved.IdEntry)["HasAttachments"]);
                    // The row colouring reads ePA; the client's new row (UpdateGridCore) puts the Schein label at 34.
                    Assert.Equal(0, record.Tables[0].Rows.Find(saved.IdEntry)["ePA"]);
                    Assert.Equal(34, record.Tables[0].Columns["Schein"].Ordinal);
                    Assert.Equal(2, record.Tables[1].Rows.Count);
                    Assert.Equal(0, proxy.FilterAllEntries(new PatientRecordEntryRequest { PatientId = patientId, ExcludeTypes = new List<SystemEntryType> { SystemEntryType.FreeText } }).Tables[0].Rows.Count);

                    files[1].IsDeleted = true;
                    proxy.SaveEntryFile(files[1]);
                    Assert.Equal(new[] { files[0].IdEntryFile }, proxy.GetEntryFilesByEntryID(saved.IdEntry, false, false).Dictionary.Keys);
                    SoapException refused = Assert.Throws<SoapException>(() => proxy.SetEntryFileRead(-1, true));
                    Assert.Equal("ArgumentException", refused.Code.Name);
                }
                finally
                {
                    proxy.DeleteEntry(saved.IdEntry);
                    proxy.DeleteEntry(other.IdEntry);
                    proxy.DeleteEntryType(typeId);
                }
            }
        }

        /// <summary>A Schein's visits: asked for by day, a visit is added where the day has none, and read by its id.</summary>
        [Fact]
        public void AVisitIsAddedForADayWithoutOneAndReadById()
        {
            long schein = -(900000000 + new Random().Next(1000000));
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                try
                {
                    PatientVisit monday = proxy.GetPatientVisitByDate(schein, new DateTime(2026, 12, 7, 9, 0, 0)).Single();
                    PatientVisit tuesday = proxy.GetPatientVisitByDate(schein, new DateTime(2026, 12, 8, 9, 0, 0)).Single();
                    Assert.NotEqual(monday.IdPatientVisit, tuesday.IdPatientVisit);
                    Assert.Equal(monday.IdPatientVisit, proxy.GetPatientVisitByDate(schein, new DateTime(2026, 12, 7, 17, 0, 0)).Single().IdPatientVisit);
                    PatientVisit read = proxy.GetPatientVisitById(tuesday.IdPatientVisit);
                    Assert.Equal(new object[] { schein, new DateTime(2026, 12, 8, 9, 0, 0) }, new object[] { read.ScheinId, read.VisitStarts });
                    Assert.Null(proxy.GetPatientVisitById(-1));
                }
                finally
                {
                    RoundRobinServiceTests.Run("DELETE FROM PatientVisit WHERE IdSchein = " + schein);
                }
            }
        }

        /// <summary>The GDT device settings: two devices saved and listed, one changed, both deleted.</summary>
        [Fact]
        public void GdtDevicesAreSavedListedChangedAndDeleted()
        {
            string name = "Test-EKG " + new Random().Next(1000000);
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                long ekg = proxy.SaveGdtDevice(new GdtDevice { DeviceName = name, GdtId = "EKG1", FilePath = "/tmp/gdt", DeviceShort = "EKG", FileCounter = 4 });
                long lufu = proxy.SaveGdtDevice(new GdtDevice { DeviceName = name + " Lufu", GdtId = "LUFU", IsReturning = true });
                try
                {
                    var all = proxy.GetAllGdtDevices().Dictionary;
                    Assert.Equal(new object[] { name, "EKG1", "/tmp/gdt", "EKG", 4 }, new object[] { all[ekg].DeviceName, all[ekg].GdtId, all[ekg].FilePath, all[ekg].DeviceShort, all[ekg].FileCounter });
                    Assert.True(all[lufu].IsReturning);

                    GdtDevice changed = proxy.GetGdtDeviceById(ekg);
                    changed.GdtId = "EKG2";
                    Assert.Equal(ekg, proxy.SaveGdtDevice(changed));
                    Assert.Equal("EKG2", proxy.GetGdtDeviceById(ekg).GdtId);
                }
                finally
                {
                    proxy.DeleteGdtDevice(ekg);
                    proxy.DeleteGdtDevice(lufu);
                }
                Assert.False(proxy.GetAllGdtDevices().Dictionary.ContainsKey(ekg));
                SoapException refused = Assert.Throws<SoapException>(() => proxy.DeleteGdtDevice(-1));
                Assert.Equal("ArgumentOutOfRangeException", refused.Code.Name);
            }
        }

        private static PatientRecordEntry NewEntry(long patientId, EntryType type, string text)
        {
            return new PatientRecordEntry { PatientId = patientId, EntryType = type, EntryDetail = new SimpleTextEntryDetail(text), TimeInserted = DateTime.Now, CostCenterId = 1, UserId = 1 };
        }
    }
}
