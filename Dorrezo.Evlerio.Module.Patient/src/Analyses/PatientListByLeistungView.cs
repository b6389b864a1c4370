using System;
using System.Data;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using Leistung = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Leistung;
    /// <summary>
    /// The patients with a given service (code) in the period, one row per service given.
    /// </summary>
    public class PatientListByLeistungView : StatisticGridSubView
    {
        public static string DefaultSubViewKey
        {
            get { return "PatientListByLeistungView"; }
        }

        /// <summary>The service code searched (empty: all services).</summary>
        public string Leistung { get; set; }

        protected override DataTable Search(DateTime from, DateTime until)
        {
            PatientListByLeistungRequest request = new PatientListByLeistungRequest();
            request.CostCenterId = CostCenter.ID;
            request.Leistung = Leistung;
            request.From = from;
            request.Until = until;
            PatientListWithSchein list;
            using (IAnalysesService service = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                list = service.GetPatientListByLeistung(request);
            }
            DataTable table = new DataTable();
            table.Columns.Add("Patient", typeof(string));
            table.Columns.Add("Geburtsdatum", typeof(string));
            table.Columns.Add("Datum", typeof(DateTime));
            table.Columns.Add("Leistung", typeof(string));
            if (list != null && list.Patients != null)
            {
                foreach (PatientContainer container in list.Patients)
                {
                    if (container.Patient == null || container.Leistungen == null) continue;
                    foreach (Leistung leistung in container.Leistungen)
                        table.Rows.Add(string.Format("{0}, {1}", container.Patient.Name, container.Patient.FirstName),
                            container.Patient.BirthDayAsDateTime?.ToString("dd.MM.yyyy"), leistung.VergabeDatum, leistung.FK5001);
                }
            }
            return table;
        }
    }
}
