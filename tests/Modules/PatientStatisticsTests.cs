using Dorrezo.Evlerio.Module.Patient.Controls;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The paging bar of the patient module's statistic views (049).
    /// </summary>
    public class PatientStatisticsTests
    {
        [Fact]
        public void ARowCountGivenBeforeThePageSizeIsPagedOnceThePageSizeComes()
        {
            using (PagingControl paging = new PagingControl())
            {
                paging.TotalRowCount = 25;
                paging.RowCountPerPage = 10;
                Assert.Equal(new[] { 1, 10 }, new[] { paging.CurrentPageStartIndex, paging.CurrentPageEndIndex });
            }
        }
    }
}
