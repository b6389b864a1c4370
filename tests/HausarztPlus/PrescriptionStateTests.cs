using System;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Xunit;

namespace Dorrezo.Evlerio.Tests.HausarztPlus
{
    /// <summary>The state an accounting's prescription entry gets from the prescription's times.</summary>
    public class PrescriptionStateTests
    {
        [Fact]
        public void APrescriptionChangedLaterButNeverPrintedIsChangedAndAPrintAfterTheChangeIsAReprint()
        {
            Verordnungszeitpunkte changed = new Verordnungszeitpunkte { erstellt = new DateTime(2020, 5, 11, 10, 0, 0), geaendert = new DateTime(2020, 5, 11, 10, 5, 0) };
            Verordnungszeitpunkte reprinted = new Verordnungszeitpunkte { erstellt = changed.erstellt, geaendert = changed.geaendert, gedruckt = new DateTime(2020, 5, 11, 10, 5, 10) };
            VerordnungDokumentationen doku = new VerordnungDokumentationen
            {
                verordnungen = new Verordnungen
                {
                    rezepte = new[]
                    {
                        new Rezept { rezeptId = Guid.NewGuid().ToString(), verordnungsZeitpunkte = changed },
                        new Rezept { rezeptId = Guid.NewGuid().ToString(), verordnungsZeitpunkte = reprinted }
                    }
                }
            };

            var entries = AccountingDataConverter.ConvertCoreRezepteToPrescriptionEntries(new[] { doku }, 0);

            Assert.Equal(MedicationPrescriptionState.Changed, entries[0].MedicationPrescriptionState);
            Assert.Equal(MedicationPrescriptionState.Reprinted, entries[1].MedicationPrescriptionState);
        }
    }
}
