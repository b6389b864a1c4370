using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CDataContainer
    {
        public System.Collections.Generic.List<object> AM { get; set; }
        public System.Collections.Generic.List<object> BQ { get; set; }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForAge(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForATC(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForDiagnosis(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForFormular(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForPCN(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForRemedy(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public string ContractContent { get; set; }
        public System.DateTime ContractDataValidFrom { get; set; }
        public System.DateTime ContractDataValidUntil { get; set; }
        public object ContractForCareProvider { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPatient> ContractForPatient { get; set; }
        public bool ContractMatchesToPatient(Dorrezo.Evlerio.Security.CostCenterBase p0, object p1, System.DateTime p2, object p3) { throw new NotImplementedException(); }
        public string ContractName { get; set; }
        public string ContractNumber { get; set; }
        public object ContractReference { get; set; }
        public object ContractRegionNumber { get; set; }
        public bool ContractRulesRegistration(System.DateTime p0, object p1, object p2) { throw new NotImplementedException(); }
        public object ContractText(System.DateTime p0, Dorrezo.Evlerio.Security.S3C.enum_dokumentenverweis_typ p1) { throw new NotImplementedException(); }
        public System.DateTime ContractValidFrom { get; set; }
        public System.DateTime ContractValidUntil { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CCriteriaContainer> CriteriasInsurant { get; set; }
        public object GetAM(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object GetBQ(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.kriterien GetCareProviderCriterias(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object GetCareProviderGroup() { throw new NotImplementedException(); }
        public object GetKVRegion(Dorrezo.Evlerio.Security.CostCenterBase p0) { throw new NotImplementedException(); }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPCN> GetPCNDetails(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public System.DateTime GetRegistrationDate(string p0, object p1, bool p2) { throw new NotImplementedException(); }
        public bool HasCareProviderCriterias(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public bool HasFunction(string p0, System.DateTime p1) { throw new NotImplementedException(); }
        public bool IsIkOf(Dorrezo.Evlerio.Security.CostCenterBase p0, string p1, System.DateTime p2) { throw new NotImplementedException(); }
        public bool IsInRegion(Dorrezo.Evlerio.Security.CostCenterBase p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object VD { get; set; }
    }
}
