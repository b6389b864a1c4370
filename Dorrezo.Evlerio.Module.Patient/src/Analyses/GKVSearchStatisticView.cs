using System;
using System.Data;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using Schein = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Schein;
    /// <summary>
    /// The statutory (GKV) patients of the period with their Scheine (the daily list of the KV
    /// accounting).
    /// </summary>
    public class GKVSearchStatisticView : StatisticGridSubView
    {
        public static string DefaultSubViewKey
        {
            get { return "GKVSearchStatisticView"; }
        }

        protected override DataTable Search(DateTime from, DateTime until)
        {
            DailyListRequest request = new DailyListRequest();
            request.CostCenterId = CostCenter.ID;
            request.AccountingMode = AccountingMode.Gesetzlich;
            request.From = from;
            request.Until = until;
            DailyList list;
            using (IAnalysesService service = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                list = service.GetDailyList(request);
            }
            DataTable table = new DataTable();
            table.Columns.Add("Patient", typeof(string));
            table.Columns.Add("Geburtsdatum", typeof(string));
            table.Columns.Add("Schein", typeof(string));
            table.Columns.Add("Quartal", typeof(int));
            table.Columns.Add("Abgerechnet", typeof(bool));
            if (list != null && list.Patients != null)
            {
                foreach (DailyListPatientContainer container in list.Patients)
                {
                    if (container.Patient == null || container.Scheine == null) continue;
                    foreach (Schein schein in container.Scheine)
                        table.Rows.Add(string.Format("{0}, {1}", container.Patient.Name, container.Patient.FirstName),
                            container.Patient.BirthDayAsDateTime?.ToString("dd.MM.yyyy"), schein.ScheinType.ToString(), schein.FK4101, schein.Abgerechnet);
                }
            }
            return table;
        }
    }
}
