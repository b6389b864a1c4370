using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Medication
{
    /// <summary>
    /// The Medikamentensuche's "Patient" > "Dauermedikation" list runs its search as 039's
    /// MedicamentSearchCatalogInputControlPatientHistory sets it, and 039's MedicamentSearchResultsControl
    /// offers "Aus Dauermedikation löschen" (and withholds "Zur Dauermedikation") only for a list of
    /// that search: both name the one search type.
    /// </summary>
    public class ContinuousMedicationSearchTests
    {
        [Fact]
        public void TheDauermedikationListIsTheListItsDeleteIsOfferedIn()
        {
            PackageDataRequest request = new PackageDataRequest();
            request.Filter.SearchType = SearchType.SearchByPatientContinuousMedications;

            Assert.True(request.Filter.SearchType == SearchType.ContinousMedicationsForPatient);
        }
    }
}
