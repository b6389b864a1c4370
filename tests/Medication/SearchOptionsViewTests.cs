using System.Reflection;
using Dorrezo.Evlerio.Module.Medication.Search;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Medication
{
    /// <summary>
    /// The search view chosen in the medication options ('Suchansicht') is the one the medication
    /// search opens with.
    /// </summary>
    public class SearchOptionsViewTests
    {
        [Fact]
        public void TheViewsOfTheOptionsOpenTheirSearch()
        {
            MethodInfo keyOf = typeof(MedicamentSearchWindow).GetMethod("GetSearchChildWindowKeyFromViewType", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal("patientBasedSearch", keyOf.Invoke(null, new object[] { SearchView.PatientSearch }));
            Assert.Equal("surgeryBasedSearch", keyOf.Invoke(null, new object[] { SearchView.PracticeSearch }));
            Assert.Equal("surgeryBasedSearch", keyOf.Invoke(null, new object[] { SearchOptions.CreateDefault().UnknownPatientDefaultView }));
        }
    }
}
