using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Dal.Sdkv;
using Dorrezo.Evlerio.Services.Legacy.Contract.SDKV;

namespace Dorrezo.Evlerio.ServerModule.Sdkv
{
    /// <summary>
    /// The SDKV service (083's SdkvServiceProxy, served as "Sdkv"): the KV-specific rules of the
    /// SDKV catalogue for a KV region and quarter (the current one where no date is given) and the
    /// mapping of sub-regions (UKV) to main regions (OKV), over 103's DataAccessSdkv. Failures reach
    /// the client as SOAP faults.
    /// </summary>
    [WebService(Name = "Sdkv", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class SdkvService : ISdkvService
    {
        public bool CatalogForQuartalInserted(string kv, DateTime dateInQuartal)
        {
            return Call(da => da.CatalogInserted(kv, dateInQuartal));
        }

        public bool CatalogInserted(string kv)
        {
            return Call(da => da.CatalogInserted(kv));
        }

        public bool TimeStampRequiredForQuartal(string kv, DateTime dateInQuartal)
        {
            return Call(da => da.TimeStampRequired(kv, dateInQuartal));
        }

        public bool TimeStampRequired(string kv)
        {
            return TimeStampRequiredForQuartal(kv, DateTime.Today);
        }

        public DkmBmaeUsage GetDkmBmaeUsageForQuartal(string kv, DateTime dateInQuartal)
        {
            return Call(da => da.GetDkmBmaeUsage(kv, dateInQuartal));
        }

        public DkmBmaeUsage GetDkmBmaeUsage(string kv)
        {
            return GetDkmBmaeUsageForQuartal(kv, DateTime.Today);
        }

        public DkmEgoUsage GetDkmEgoUsageForQuartal(string kv, DateTime dateInQuartal)
        {
            return Call(da => da.GetDkmEgoUsage(kv, dateInQuartal));
        }

        public DkmEgoUsage GetDkmEgoUsage(string kv)
        {
            return GetDkmEgoUsageForQuartal(kv, DateTime.Today);
        }

        public bool UsePseudoGNRForQuartal(string kv, DateTime dateInQuartal)
        {
            return Call(da => da.UsePseudoGnr(kv, dateInQuartal));
        }

        public bool UsePseudoGNR(string kv)
        {
            return UsePseudoGNRForQuartal(kv, DateTime.Today);
        }

        public DictionaryWrapper<string, string> GetPseudoGnrListForQuartal(string kv, DateTime dateInquartal)
        {
            return Call(da => new DictionaryWrapper<string, string>(da.GetPseudoGnrList(kv, dateInquartal)));
        }

        public DictionaryWrapper<string, string> GetPseudoGnrList(string kv)
        {
            return GetPseudoGnrListForQuartal(kv, DateTime.Today);
        }

        public Ktab[] GetValidKtabs(string kv)
        {
            return GetValidKtabsForQuartal(kv, DateTime.Today);
        }

        public Ktab[] GetValidKtabsForQuartal(string kv, DateTime dateInQartal)
        {
            return Call(da => da.GetValidKtabs(kv, dateInQartal));
        }

        public DictionaryWrapper<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppe(string kv)
        {
            return GetValidScheinUnterGruppeForQuartal(kv, DateTime.Today);
        }

        public DictionaryWrapper<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppeForQuartal(string kv, DateTime dateInquartal)
        {
            return Call(da => new DictionaryWrapper<ScheinUntergruppe, List<AbrechnungsGebiet>>(da.GetValidScheinSubGroups(kv, dateInquartal)));
        }

        /// <summary>The groups of persons (FK 4123) the cost unit allows, all of them, not only the required ones.</summary>
        public PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab)
        {
            return Call(da => da.GetAdditionalData4123(kv, ktGroup, ktab, DateTime.Today, false));
        }

        /// <summary>The FK 4124 rule of the cost unit: the catalogue's value where it holds one, else none (0).</summary>
        public AdditionalData4124Spec GetAdditionalData4124(string kv, string ktGroup, string ktab)
        {
            return Call(da => da.GetAdditionalData4124(kv, ktGroup, ktab, DateTime.Today, false).Last());
        }

        public AdditionalData4125Spec GetAdditionalData4125ForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
        {
            return Call(da => da.GetAdditionalData4125(kv, ktGroup, ktab, dateInQuartal, false).Last());
        }

        public AdditionalData4125Spec GetAdditionalData4125(string kv, string ktGroup, string ktab)
        {
            return GetAdditionalData4125ForQuartal(kv, ktGroup, ktab, DateTime.Today);
        }

        /// <summary>The additional data group; it carries no data of its own (029's AdditionalDataGroup).</summary>
        public AdditionalDataGroup GetAdditionalDataGroupForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
        {
            return new AdditionalDataGroup();
        }

        public ScheinType[] GetNonValidDataPackagesForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
        {
            return Call(da => da.GetNonValidDataPackages(kv, ktGroup, ktab, dateInQuartal));
        }

        public ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab)
        {
            return GetNonValidDataPackagesForQuartal(kv, ktGroup, ktab, DateTime.Today);
        }

        public InsurantTypes[] GetNonValidMfrTypesforQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal)
        {
            return Call(da => da.GetNonValidMfrTypes(kv, ktGroup, ktab, dateInQuartal));
        }

        public InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab)
        {
            return GetNonValidMfrTypesforQuartal(kv, ktGroup, ktab, DateTime.Today);
        }

        public Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, DateTime dateInQuartal)
        {
            return Call(da => da.GetAllowedKtabsForQuartal(kv, ktGroup, scheinType, insurantType, dateInQuartal));
        }

        public Ktab[] GetAllowedKtabs(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType)
        {
            return GetAllowedKtabsForQuartal(kv, ktGroup, scheinType, insurantType, DateTime.Today);
        }

        public bool UkvValid(string kv, DateTime dateTime)
        {
            return Call(da => da.UkvValid(kv, dateTime));
        }

        public bool IsOkvOrUkvValid(string kv, DateTime dateTime)
        {
            return Call(da => da.IsOkvOrUkvValid(kv, dateTime));
        }

        public bool IsUkvValid(string kv, DateTime dateTime)
        {
            return Call(da => da.IsUkvValid(kv, dateTime));
        }

        public bool IsOkvValid(string kv, DateTime dateTime)
        {
            return Call(da => da.IsOkvValid(kv, dateTime));
        }

        public UKV2OKV GetUkv2Okv(int kvNr, DateTime dateTime)
        {
            return Call(da => da.GetUkv2Okv(kvNr, dateTime));
        }

        public UKV2OKV[] GetAllUkvForOkv(string okv, DateTime dateTime)
        {
            return Call(da => da.GetAllUkvForOkv(okv, dateTime));
        }

        private static T Call<T>(Func<DataAccessSdkv, T> call)
        {
            try
            {
                using (DbContext db = new DbContext())
                {
                    return call(new DataAccessSdkv(db));
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ClientFaultCode);
            }
        }

        public void Dispose()
        {
        }
    }
}
