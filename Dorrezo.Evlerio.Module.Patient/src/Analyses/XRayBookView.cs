using System;
using System.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// The X-ray book: the X-ray entries of the cost center in the period.
    /// </summary>
    public class XRayBookView : StatisticGridSubView
    {
        public static string DefaultSubViewKey
        {
            get { return "XRayBookView"; }
        }

        protected override DataTable Search(DateTime from, DateTime until)
        {
            XRayBookEntryRequest request = new XRayBookEntryRequest();
            request.CostCenterId = CostCenter.ID;
            request.From = from;
            request.Until = until;
            XRayBookEntryResponse response;
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service =
                Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                response = service.XRayBookEntryGetList(request);
            }
            DataTable table = new DataTable();
            table.Columns.Add("Nr", typeof(long));
            table.Columns.Add("Datum", typeof(DateTime));
            table.Columns.Add("Untersuchung", typeof(string));
            table.Columns.Add("Arbeitsplatz", typeof(string));
            table.Columns.Add("kV/mAs", typeof(string));
            table.Columns.Add("mGy", typeof(string));
            table.Columns.Add("Durchleuchtung", typeof(string));
            table.Columns.Add("MTAR", typeof(string));
            if (response != null && response.Data != null)
            {
                foreach (XRayBookEntry entry in response.Data)
                {
                    if (entry.Deleted) continue;
                    table.Rows.Add(entry.XRayNr, entry.Date, entry.XRayedWhat, entry.WorkingPlace, entry.KvMAS, entry.MGY, entry.DLTime, entry.MTAR);
                }
            }
            return table;
        }
    }
}
