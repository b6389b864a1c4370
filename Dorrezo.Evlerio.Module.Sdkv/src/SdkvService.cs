/*
 * Implements ISdkvService as a thin adapter over the legacy SDKV contract and is registered by
 * ModuleInitialization. Members other than the FK4113 list and the identity members each follow
 * the same steps. They fetch a LegacySdkvService from the common service manager, forward their
 * arguments to the legacy method of the same name and return its result. The proxy is disposed
 * when the using block ends, even if the call throws. No proxy is kept between calls. Most lookups
 * come in pairs: one takes the KV or cost-unit data alone, and its ForQuartal twin adds a
 * dateInQuartal argument.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Windows.Forms;
using LegacySdkvService = Dorrezo.Evlerio.Services.Legacy.Contract.SDKV.ISdkvService;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Sdkv
{
    /// <summary>
    /// Implementation des SdkvService
    /// 
    /// </summary>
    public class SdkvService : ISdkvService
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor; the property hands
        /// out this same List, so an Add or Remove by any caller changes what every later caller
        /// sees.
        /// </summary>
        private static List<string> _ValidFK4113Values;

        static SdkvService()
        {
            // Lookups compare strings with default equality, so ValidFK4113Values.Contains("M") is
            // true while Contains("m") is false.
            _ValidFK4113Values = new List<string>(new string[] { "1", "4", "6", "7", "8", "9", "M", "X", "A", "C", "K", "L", "E", "N", "D", "F", "S", "P" });
        }

        #region IService Members

        /// <summary>
        /// Reuses Name, so both return "SdkvService".
        /// </summary>
        public string Description
        {
            get { return Name; }
        }

        /// <summary>
        /// Empty because the class keeps no connection; each member fetches and disposes its own
        /// legacy proxy.
        /// </summary>
        public void Initialize()
        {
        }

        public string Name
        {
            get { return "SdkvService"; }
        }

        /// <summary>
        /// A new Guid is parsed on every get, but the text is fixed, so ServiceID values from any
        /// instance compare equal with ==.
        /// </summary>
        public Guid ServiceID
        {
            get { return new Guid("09E816B7-D641-4F22-A53A-6F826B595F74"); }
        }

        public void Shutdown()
        {
        }

        #endregion

        #region ISdkvService Members

        public List<string> ValidFK4113Values
        {
            get { return _ValidFK4113Values; }
        }

        /// <summary>
        /// ForQuartal form: kv and dateInQuartal go to the legacy method unchanged, while
        /// CatalogInserted below asks with kv alone.
        /// </summary>
        public bool CatalogForQuartalInserted(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            // If GetService yields null, the using block skips Dispose but the call on the next
            // line throws a NullReferenceException; the same holds for every forwarding member
            // below.
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.CatalogForQuartalInserted(kv, dateInQuartal);
            }
        }

        public bool CatalogInserted(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.CatalogInserted(kv);
            }
        }

        /// <summary>
        /// Same pairing as the catalog checks: this form forwards dateInQuartal, and
        /// TimeStampRequired below omits it.
        /// </summary>
        public bool TimeStampRequiredForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.TimeStampRequiredForQuartal(kv, dateInQuartal);
            }
        }

        public bool TimeStampRequired(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.TimeStampRequired(kv);
            }
        }

        /// <summary>
        /// The DKM lookups return the object the legacy call gives, with no conversion or
        /// defaulting here.
        /// </summary>
        public Beo.Sdkv.DkmBmaeUsage GetDkmBmaeUsageForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetDkmBmaeUsageForQuartal(kv, dateInQuartal);
            }
        }

        public Beo.Sdkv.DkmBmaeUsage GetDkmBmaeUsage(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetDkmBmaeUsage(kv);
            }
        }

        public Beo.Sdkv.DkmEgoUsage GetDkmEgoUsageForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetDkmEgoUsageForQuartal(kv, dateInQuartal);
            }
        }

        public Beo.Sdkv.DkmEgoUsage GetDkmEgoUsage(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetDkmEgoUsage(kv);
            }
        }

        /// <summary>
        /// Both pseudo-GNR checks return the legacy bool directly, with no caching between calls.
        /// </summary>
        public bool UsePseudoGNRForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.UsePseudoGNRForQuartal(kv, dateInQuartal);
            }
        }

        public bool UsePseudoGNR(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.UsePseudoGNR(kv);
            }
        }

        public Dictionary<string, string> GetPseudoGnrListForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                // The legacy call returns a wrapper; its Dictionary property is read while
                // evaluating the return value, before the proxy is disposed, and only the
                // dictionary leaves this method.
                return service.GetPseudoGnrListForQuartal(kv, dateInQuartal).Dictionary;
            }
        }

        public Dictionary<string, string> GetPseudoGnrList(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                // Unwrapped the same way as the ForQuartal form above.
                return service.GetPseudoGnrList(kv).Dictionary;
            }
        }

        /// <summary>
        /// Like every other member, this one lets backend exceptions reach the caller, so a failure
        /// is not mistaken for a KV with no valid cost-unit tables.
        /// </summary>
        public Ktab[] GetValidKtabs(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                // The try sits inside the using block, so the proxy is still disposed after an
                // exception has been rethrown.
                try
                {
                    return service.GetValidKtabs(kv);
                }
                catch (Exception)
                {
                    // A bare throw rethrows the caught exception with its original stack trace, so
                    // the outcome matches having no catch at all.
                    throw;
                }
            }
        }

        /// <summary>
        /// This quarter-based variant also lets backend exceptions reach the
        /// caller.
        /// </summary>
        public Ktab[] GetValidKtabsForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetValidKtabsForQuartal(kv, dateInQuartal);
            }
        }

        public Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppe(string kv, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                // Unwrapped like the pseudo-GNR lists: each ScheinUntergruppe key maps to the
                // AbrechnungsGebiet list the legacy service built.
                return service.GetValidScheinUnterGruppe(kv).Dictionary;
            }
        }

        public Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppeForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetValidScheinUnterGruppeForQuartal(kv, dateInQuartal).Dictionary;
            }
        }

        /// <summary>
        /// The 4123, 4124 and 4125 lookups take kv, the group ktGroup and ktab in that order,
        /// matching the legacy signatures.
        /// </summary>
        public PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAdditionalData4123(kv, ktGroup, ktab);
            }
        }

        public AdditionalData4124Spec GetAdditionalData4124(string kv, string ktGroup, string ktab, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAdditionalData4124(kv, ktGroup, ktab);
            }
        }

        public AdditionalData4125Spec GetAdditionalData4125ForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAdditionalData4125ForQuartal(kv, ktGroup, ktab, dateInQuartal);
            }
        }

        /// <summary>
        /// Unlike the 4125 lookups, AdditionalDataGroup is offered here only in its ForQuartal
        /// form.
        /// </summary>
        public AdditionalDataGroup GetAdditionalDataGroupForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAdditionalDataGroupForQuartal(kv, ktGroup, ktab, dateInQuartal);
            }
        }

        public AdditionalData4125Spec GetAdditionalData4125(string kv, string ktGroup, string ktab, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAdditionalData4125(kv, ktGroup, ktab);
            }
        }

        /// <summary>
        /// The ScheinType array from the legacy call is passed on without filtering or copying into
        /// a new array.
        /// </summary>
        public ScheinType[] GetNonValidDataPackagesForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetNonValidDataPackagesForQuartal(kv, ktGroup, ktab, dateInQuartal);
            }
        }

        public ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetNonValidDataPackages(kv, ktGroup, ktab);
            }
        }

        /// <summary>
        /// The lower-case "for" in this name matches the legacy method it calls.
        /// </summary>
        public InsurantTypes[] GetNonValidMfrTypesforQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetNonValidMfrTypesforQuartal(kv, ktGroup, ktab, dateInQuartal);
            }
        }

        public InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetNonValidMfrTypes(kv, ktGroup, ktab);
            }
        }

        /// <summary>
        /// All four filters (kv, ktGroup, scheinType, insurantType) are forwarded, so selecting the
        /// Ktab entries happens on the legacy side.
        /// </summary>
        public Ktab[] GetAllowedKtabs(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAllowedKtabs(kv, ktGroup, scheinType, insurantType);
            }
        }

        public Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, DateTime dateInQuartal, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAllowedKtabsForQuartal(kv, ktGroup, scheinType, insurantType, dateInQuartal);
            }
        }

        #endregion

        #region ISdkvService Members


        /// <summary>
        /// The KV validity checks take a plain dateTime rather than dateInQuartal and have no
        /// date-free form.
        /// </summary>
        public bool IsOkvOrUkvValid(string kv, DateTime dateTime, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.IsOkvOrUkvValid(kv, dateTime);
            }
        }

        public bool IsUkvValid(string kv, DateTime dateTime, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.IsUkvValid(kv, dateTime);
            }
        }

        public bool IsOkvValid(string kv, DateTime dateTime, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.IsOkvValid(kv, dateTime);
            }
        }

        /// <summary>
        /// Takes the KV number as an int, unlike the string kv used elsewhere, and passes it to the
        /// legacy call as is.
        /// </summary>
        public UKV2OKV GetUkv2Okv(int kvNr, DateTime dateTime, IWin32Window winContext)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetUkv2Okv(kvNr, dateTime);
            }
        }

        /// <summary>
        /// The only ISdkvService member here without a winContext parameter; it forwards okv and
        /// dateTime and returns the legacy UKV2OKV array.
        /// </summary>
        public UKV2OKV[] GetAllUkvForOkv(string okv, DateTime dateTime)
        {
            using (LegacySdkvService service = CommonServiceManager.GetService<LegacySdkvService>())
            {
                return service.GetAllUkvForOkv(okv, dateTime);
            }
        }

        #endregion

    }
}
