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

        /// <summary>The codes the open Leistung search lists (see ShowLeistungSearchDialog).</summary>
        private List<Leistungsziffer> _TemporaryLeistungsZiffern;

        private Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch.LeistungSearchDialog _SearchDialog;

        private IHaPdfClient _PdfClient;

        // The client services the service calls, looked up on each use (as ServiceManager holds them).
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UserManagementService => Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        private Dorrezo.Evlerio.Client.Services.IScheinManagementService _ScheinManagementService => Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();

        private Dorrezo.Evlerio.Client.Services.IPatientRecordService _PhrService => Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();

        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PatientManagementService => Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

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
