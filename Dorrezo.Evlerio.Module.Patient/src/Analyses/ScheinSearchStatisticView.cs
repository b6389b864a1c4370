using System;
using System.Data;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// Scheine searched by kind (postponed Scheine by default) with their patient.
    /// </summary>
    public class ScheinSearchStatisticView : StatisticGridSubView
    {
        public static string DefaultSubViewKey
        {
            get { return "ScheinSearchStatisticView"; }
        }

        /// <summary>Which Scheine are searched.</summary>
        public ScheinSearchStatisticTypes StatisticType { get; set; }

        protected override DataTable Search(DateTime from, DateTime until)
        {
            ScheinSearchStatisticRequest request = new ScheinSearchStatisticRequest();
            request.CostCenterId = CostCenter.ID;
            request.StatisticType = (int)StatisticType;
            request.From = from;
            request.Until = until;
            ScheinSearchStatistic statistic;
            using (IAnalysesService service = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                statistic = service.GetScheinSearchStatistic(request);
            }
            DataTable table = new DataTable();
            table.Columns.Add("Patient", typeof(string));
            table.Columns.Add("Geburtsdatum", typeof(string));
            table.Columns.Add("Schein", typeof(string));
            table.Columns.Add("Quartal", typeof(int));
            table.Columns.Add("Angelegt", typeof(DateTime));
            if (statistic != null && statistic.Data != null)
            {
                foreach (ScheinSearchStatisticRow row in statistic.Data)
                {
                    if (row.Schein == null || row.Patient == null) continue;
                    table.Rows.Add(string.Format("{0}, {1}", row.Patient.Name, row.Patient.FirstName),
                        row.Patient.BirthDayAsDateTime?.ToString("dd.MM.yyyy"), row.Schein.ScheinType.ToString(), row.Schein.FK4101, row.Schein.CreationDate);
                }
            }
            return table;
        }
    }
}
