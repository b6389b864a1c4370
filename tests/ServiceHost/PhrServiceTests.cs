using System;
using System.Drawing;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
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

        [Fact]
        public void AnEntryIdOfZeroIsRefused()
        {
            using (PhrServiceProxy proxy = _Host.Address(new PhrServiceProxy(), "Phr"))
            {
                SoapException refused = Assert.Throws<SoapException>(() => proxy.GetPatientRecordEntryById(0));
                Assert.Equal("ArgumentException", refused.Code.Name);
            }
        }

        private static PatientRecordEntry NewEntry(long patientId, EntryType type, string text)
        {
            return new PatientRecordEntry { PatientId = patientId, EntryType = type, EntryDetail = new SimpleTextEntryDetail(text), TimeInserted = DateTime.Now, CostCenterId = 1, UserId = 1 };
        }
    }
}
