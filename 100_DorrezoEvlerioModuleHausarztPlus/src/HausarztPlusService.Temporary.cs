using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    public partial class HausarztPlusService
    {
        /// <summary>
        /// Form infos handed from the contract views to the dynamic forms they open, by the form
        /// instance id.
        /// </summary>
        private readonly Dictionary<string, object> _DynFormInfos = new Dictionary<string, object>();

        private LeistungSearchValidationInfo _TemporaryLeistungSearchValidationInfo;

        public string TemporarilySelectedIdentifyingName { get; set; }

        public CareProvider TemporarilySelectedCareProvider { get; set; }

        public string TemporaryDataBindingCareProviderNumber { get; set; }

        /// <summary>
        /// The validation info the Leistung search reads and writes its selected date to; one
        /// instance for the service's lifetime.
        /// </summary>
        public LeistungSearchValidationInfo TemporaryLeistungSearchValidationInfo
        {
            get { return _TemporaryLeistungSearchValidationInfo ?? (_TemporaryLeistungSearchValidationInfo = new LeistungSearchValidationInfo()); }
        }

        public void AddDynFormInfo(string instanceId, object info)
        {
            _DynFormInfos[instanceId] = info;
        }

        public object GetDynFormInfo(string instanceId, bool removeInfo)
        {
            object info;
            if (instanceId == null || !_DynFormInfos.TryGetValue(instanceId, out info))
            {
                return null;
            }
            if (removeInfo)
            {
                _DynFormInfos.Remove(instanceId);
            }
            return info;
        }

        public void ClearDynFormInfos()
        {
            _DynFormInfos.Clear();
        }
    }
}
