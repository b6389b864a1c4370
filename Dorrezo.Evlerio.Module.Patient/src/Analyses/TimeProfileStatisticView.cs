using System;
using System.Data;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// Time profile: per day the minutes of the services given (day and quarter profile time).
    /// </summary>
    public class TimeProfileStatisticView : StatisticGridSubView
    {
        public static string DefaultSubViewKey
        {
            get { return "TimeProfileStatisticView"; }
        }

        protected override DataTable Search(DateTime from, DateTime until)
        {
            TimeProfileStatisticRequest request = new TimeProfileStatisticRequest();
            request.CostCenterId = CostCenter.ID;
            request.From = from;
            request.Until = until;
            TimeProfileStatistic statistic;
            using (IAnalysesService service = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                statistic = service.GetTimeProfileStatistic(request);
            }
            DataTable table = new DataTable();
            table.Columns.Add("Datum", typeof(DateTime));
            table.Columns.Add("Tagesprofil (min)", typeof(int));
            table.Columns.Add("Quartalsprofil (min)", typeof(int));
            table.Columns.Add("Patienten", typeof(int));
            if (statistic != null && statistic.Data != null)
            {
                foreach (TimeProfileStatisticRow row in statistic.Data)
                    table.Rows.Add(row.VergabeDatum, row.ProfileTimeDay, row.ProfileTimeQuarter, row.Patients == null ? 0 : row.Patients.Count);
            }
            return table;
        }
    }
}
