using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Remedy;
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

        [Fact]
        public void TheRgvPrintListsEachRemedyOfAPatient()
        {
            RGVStatisticPatient patient = new RGVStatisticPatient { PatientId = 7 };
            patient.Remedies = new List<RemedyPatientInfo> {
                new RemedyPatientInfo { Date = new DateTime(2026, 3, 2), Diagnosis = "M54.5", DiagnosisGroup = "WS1", Remedy = "KG", Quantity = 6, Frequency = "2x" },
                new RemedyPatientInfo { Date = new DateTime(2026, 4, 1), Diagnosis = "M54.5", DiagnosisGroup = "WS1", Remedy = "MT", Quantity = 6, Frequency = "1x" } };
            var print = new Dorrezo.Evlerio.Module.Patient.Analyses.AnalysesPrintRGVStatistic();
            print.CreatePrintingData(null, null, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30), new RGVStatistic { Data = new List<RGVStatisticPatient> { patient } });

            Assert.Equal(new object[] { "KG", "MT" }, print.Table.Rows.Cast<System.Data.DataRow>().Select(r => r["remedy"]));
        }
    }
}
