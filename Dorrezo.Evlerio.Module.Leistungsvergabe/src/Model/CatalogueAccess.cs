/*
 * Loads Leistung and TopLeistung lists through ILeistungService, by the selected Schein, by a
 * given Schein id, by the patient, or by the user's cost center. Each method gets the service from
 * the ServiceManager, copies its results into a new List inside a using block so the data is held
 * before the service is disposed, and returns that copy. Methods taking a LeistungContext return
 * an empty list without calling the service when no Schein is selected.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal class CatalogueAccess
    {
        public List<Leistung> GetLeistungenToCurrentSchein(LeistungContext context)
        {
            // With no Schein selected there is no id to query, so an empty list is returned.
            if (context.GetCurrentSelectedSchein() == null)
                return new List<Leistung>();

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<Leistung>(service.GetLeistungByScheinId(context.GetCurrentSelectedSchein().ScheinId));
            }

        }

        public List<Leistung> GetLeistungenToSchein(long scheinId)
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<Leistung>(service.GetLeistungByScheinId(scheinId));
            }
        }

        public List<Leistung> GetAllLeistungenToPatient(LeistungContext context)
        {
            if (context.GetCurrentSelectedSchein() == null)
                return new List<Leistung>();

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                // Queries by the patient id of the selected Schein rather than by its Schein id.
                return new List<Leistung>(service.GetLeistungByPatientId(context.GetCurrentSelectedSchein().PatientId));
            }
        }

        public List<TopLeistung> GetAllTopLeistungenToPatient(LeistungContext context)
        {
            if (context.GetCurrentSelectedSchein() == null)
                return new List<TopLeistung>();

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<TopLeistung>(service.GetTopLeistungByPatientId(context.GetCurrentSelectedSchein().PatientId));
            }
        }

        public List<TopLeistung> GetSurgeryMostAssignedZiffern(short resultCount)
        {
            // The query is scoped to the user's selected cost center and to the quarter containing
            // the current local date; resultCount is passed on unchanged.
            long costCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
            int quarterId = Quarter.ToInt32(new Quarter(DateTime.Now));

            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return new List<TopLeistung>(service.GetSurgeryMostAssignedZiffern(costCenterId, quarterId, resultCount));
            }
        }
    }
}
