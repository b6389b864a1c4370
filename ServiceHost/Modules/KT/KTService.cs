using System;
using System.Linq;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Dal.KT;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;

namespace Dorrezo.Evlerio.ServerModule.KT
{
    /// <summary>
    /// The cost-bearer master data (KT files, cost bearers with their IKs, billing areas and
    /// addresses, their searches and validation) and the private cost bearers, over 103's
    /// KTDataAccess (served as "KTService"). A search by date searches the file valid on it.
    /// </summary>
    [WebService(Name = "KTService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class KTService : IKTService
    {
        /// <summary>A job on the KT data access, in one transaction (ServiceCall).</summary>
        private static T Run<T>(Func<KTDataAccess, T> job)
        {
            return ServiceCall.Run(db =>
            {
                using (KTDataAccess dataAccess = new KTDataAccess(db))
                {
                    return job(dataAccess);
                }
            });
        }

        private static void Run(Action<KTDataAccess> job)
        {
            Run<object>(dataAccess => { job(dataAccess); return null; });
        }

        public KTStammdatei[] KTGetCatalogues()
        {
            return Run(kt => kt.KTGetCatalogues().ToArray());
        }

        public KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, DateTime currentDate, string kvArztNr, SearchWindowFilter searchfilter)
        {
            return Run(kt => kt.KTGetStammsaetzeByKassensuchname(searchName, kt.KTGetActiveStammdateiId(currentDate), kvArztNr, searchfilter));
        }

        public KTStammsatz KTGetStammsatzByVknr(string vknr, DateTime currentDate)
        {
            return Run(kt => kt.KTGetStammsatzByVknr(vknr, currentDate));
        }

        public KTStammsatz[] KTGetStammsaetzeByVknr(string searchName, DateTime currentDate, SearchWindowFilter searchfilter)
        {
            return Run(kt => kt.KTGetStammsaetzeByVknr(searchName, kt.KTGetActiveStammdateiId(currentDate), searchfilter).ToArray());
        }

        public KTStammsatzByIk[] KTGetStammsaetzeByIk(string searchName, DateTime currentDate, SearchWindowFilter searchfilter)
        {
            return Run(kt => kt.KTGetStammsaetzeByIk(searchName, kt.KTGetActiveStammdateiId(currentDate), searchfilter).ToArray());
        }

        public KTStammsatzByOrtssuchname[] KTGetStammsaetzeByOrtssuchname(string searchName, DateTime currentDate, SearchWindowFilter searchfilter)
        {
            return Run(kt => kt.KTGetStammsaetzeByOrtssuchname(searchName, kt.KTGetActiveStammdateiId(currentDate), searchfilter).ToArray());
        }

        public KTStammsatz KTGetStammsatz(Guid stammsatzId)
        {
            return Run(kt => kt.KTGetStammsatz(stammsatzId));
        }

        public KTStammsatz KTGetStammsatz(KTStammsatz stammsatz)
        {
            return Run(kt => kt.KTGetStammsatz(stammsatz));
        }

        /// <summary>Validates the cost bearer through its billing IK (else its first IK) for the KV on the day.</summary>
        public KTValidationResult KTStammsatzValidation(Guid stammsatzId, string kvAbrechnungsnummer, DateTime currentDate)
        {
            return Run(kt =>
            {
                KTIk ik = kt.KTGetIkByStammsatz(stammsatzId).OrderByDescending(i => i.AbrechnungsIk == true).FirstOrDefault();
                return kt.KTIkValidation(ik, kvAbrechnungsnummer, null, currentDate);
            });
        }

        public KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, DateTime currentDate)
        {
            return Run(kt => kt.KTIkValidation(ik_Fk2003, kvAbrechnungsnummer, null, currentDate));
        }

        public KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, string ktab, DateTime currentDate)
        {
            return Run(kt => kt.KTIkValidation(ik_Fk2003, kvAbrechnungsnummer, ktab, currentDate));
        }

        /// <summary>
        /// The name to print for the cost bearer of the VKNR on the day: that of its billing area
        /// with the code, else of its first billing area; null where the VKNR names none.
        /// </summary>
        public string GetKassennameBedruckung(string vknr, string ktab, DateTime date)
        {
            return Run(kt =>
            {
                KTStammsatz stammsatz = kt.KTGetStammsatzByVknr(vknr, date);
                if (stammsatz == null)
                    return null;
                KTAbrechnungsbereich[] areas = kt.KTGetAbrechnungsbereiche(stammsatz.StammsatzId).ToArray();
                return (areas.FirstOrDefault(a => a.AbrechnungsbereichCode == ktab) ?? areas.FirstOrDefault())?.KassennameBedruckung;
            });
        }

        public void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar)
        {
            Run(kt => kt.InsertTemporaryStammsatz(Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, Temporar));
        }

        public Kostentraeger KTGetKostentraegerByStammsatzID(Guid StammsatzID)
        {
            return Run(kt => kt.KTGetKostentraegerByStammsatzID(StammsatzID));
        }

        public void UpdateTemporaryStammsatz(Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar)
        {
            Run(kt => kt.UpdateTemporaryStammsatz(StammsatzID, Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, Temporar));
        }

        public KTStammsatz KTGetStammsatzByIk(string ik, DateTime QuarterDate)
        {
            return Run(kt => kt.KTGetStammsatzByIk(ik, QuarterDate));
        }

        public KTStammsatzPrivat[] KTGetPrivatStammsaetze(int searchType, string searchText)
        {
            return Run(kt => kt.KTGetPrivatStammsaetze(searchType, searchText).ToArray());
        }

        public Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
            return Run(kt => kt.KTInsertPrivatStammsatz(stammsatz));
        }

        public void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz)
        {
            Run(kt => kt.KTUpdatePrivatStammsatz(stammsatz));
        }

        public void KTDeletePrivatStammsatzByID(Guid id)
        {
            Run(kt => kt.KTDeletePrivatStammsatzByID(id));
        }

        public KTKeytab[] KTGetAllKeyTabsByQuarterDate(DateTime quarterDate)
        {
            return Run(kt => kt.KTGetAllKeyTabsByQuarterDate(quarterDate));
        }

        public KTStammsatz KTGetEKRegionalStammsatzByVKNR(string vknr, DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz)
        {
            return Run(kt => kt.KTGetEKRegionalStammsatzByVKNR(vknr, kt.KTGetActiveStammdateiId(currentDate), patient_wlc, patient_plz, praxis_plz));
        }

        /// <summary>The IKs of the cost bearer of the VKNR on the day, its billing IKs only where asked.</summary>
        public KTIk[] KTGetIksFromStammsatzByVKNR(string vknr, DateTime currentDate, bool abrechnungsIksOnly)
        {
            return Run(kt =>
            {
                KTStammsatz stammsatz = kt.KTGetStammsatzByVknr(vknr, currentDate);
                if (stammsatz == null)
                    return new KTIk[0];
                return kt.KTGetIkByStammsatz(stammsatz.StammsatzId).Where(i => !abrechnungsIksOnly || i.AbrechnungsIk == true).ToArray();
            });
        }

        public void Dispose()
        {
        }
    }
}
