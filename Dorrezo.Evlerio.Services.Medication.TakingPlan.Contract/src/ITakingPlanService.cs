using System.Xml.Serialization;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// Basisklasse für Egebnisse der Service Methoden./.
    /// </summary>
    [System.Serializable]
    public abstract class TakingPlanResponse
    {
        #region properties

        public string ErrorMessage { get; set; }
        public ResultCode State { get; set; }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name = "Medication.TakingPlanServiceSoap", Namespace = "http://dorrezo.de/p4m")]
    [XmlInclude(typeof(TakingPlanResponse))]
    [System.ComponentModel.ToolboxItem(false)]
    public class MedicationTakingPlanServiceProxy : WebServiceAccessBase, ITakingPlanService
    {
        public MedicationTakingPlanServiceProxy()
        {
            ServiceName = "Medication.TakingPlanService";
        }

        #region Methoden vom ITakingPlanService

        #region SavePatientRecordEntry vom MedicationTakingPlanServiceProxy

        /// <summary>
        /// Wraps a service call
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SavePatientRecordEntry",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SavePatientRecordEntry(Plan plan)
        {
            object[] results = Invoke("SavePatientRecordEntry", new object[]
            {
                plan
            });
            return ((long)(results[0]));
        }

        #endregion

        #region SavePatientRecordEntryForBMP vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SavePatientRecordEntryForBMP",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SavePatientRecordEntryForBMP(
            BMP.BMPlan plan,
            long PatientID,
            long CareProviderId,
            long CostCenterBaseId)
        {
            object[] results = Invoke("SavePatientRecordEntryForBMP", new object[]
            {
                plan,
                PatientID,
                CareProviderId,
                CostCenterBaseId
            });
            return ((long)(results[0]));
        }

        #endregion

        #region GetOptions vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetOptions",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TakingPlanOptions GetOptions(long userID)
        {
            object[] results = Invoke("GetOptions", new object[]
            {
                userID
            });
            return ((TakingPlanOptions)(results[0]));
        }

        #endregion

        #region SaveOptions vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SaveOptions",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveOptions(TakingPlanOptions options, long userID)
        {
            Invoke("SaveOptions", new object[]
            {
                options,
                userID
            });
        }
        #endregion

        #region LoadTakingPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/LoadTakingPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Plan LoadTakingPlan(long planID)
        {
            object[] results = Invoke("LoadTakingPlan", new object[]
            {
                planID
            });
            return ((Plan)(results[0]));
        }
        #endregion

        #region SaveTakingPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SaveTakingPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveTakingPlan(Plan plan, long userID)
        {
            object[] results = Invoke("SaveTakingPlan", new object[]
            {
                plan,
                userID
            });
            return ((long)(results[0]));
        }
        #endregion

        #region DeleteTakingPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/DeleteTakingPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteTakingPlanResponse DeleteTakingPlan(DeleteTakingPlanRequest request)
        {
            object[] results = Invoke("DeleteTakingPlan", new object[]
            {
                request
            });
            return ((DeleteTakingPlanResponse)(results[0]));
        }



        #endregion

        #region SaveMarcumarPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SaveMarcumarPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MarcumarPlanContainer SaveMarcumarPlan(MarcumarPlanContainer plan)
        {
            object[] results = Invoke("SaveMarcumarPlan", new object[]
            {
                plan
            });
            return ((MarcumarPlanContainer)(results[0]));
        }
        #endregion

        #region DeleteMarcumarPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/DeleteMarcumarPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMarcumarPlan(long patientId, long id)
        {
            Invoke("DeleteMarcumarPlan", new object[]
            {
                patientId,
                id
            });
        }
        #endregion

        #region LoadMarcumarPlan vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/LoadMarcumarPlan",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MarcumarPlanContainer LoadMarcumarPlan(MarcumarPlanRequest r)
        {
            object[] results = Invoke("LoadMarcumarPlan", new object[]
            {
                r
            });
            return ((MarcumarPlanContainer)(results[0]));
        }
        #endregion

        #region CreateBMPOld vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/CreateBMPOld",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] CreateBMPOld(Plan plan)
        {
            object[] results = Invoke("CreateBMPOld", new object[]
            {
                plan
            });
            return ((byte[])(results[0]));
        }
        #endregion

        #region GetMostRecentMEPForPatient vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetMostRecentMEPForPatient",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMostRecentMEPForPatient(long PatientID)
        {
            object[] results = Invoke("GetMostRecentMEPForPatient", new object[]
            {
                PatientID
            });
            return ((long)(results[0]));
        }

        #endregion

        #region CreateBMP vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/CreateBMP",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] CreateBMP(BMP.BMPlan plan)
        {
            object[] results = Invoke("CreateBMP", new object[]
            {
                plan
            });
            return ((byte[])(results[0]));
        }

        #endregion

        #region GetMostRecentBMPIdByPatient vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetMostRecentBMPIdByPatient",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMostRecentBMPIdByPatient(long PatientID)
        {
            object[] results = Invoke("GetMostRecentBMPIdByPatient", new object[]
            {
                PatientID
            });
            return ((long)(results[0]));
        }


        #endregion

        #region GetBMPCarrierById vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetBMPCarrierById",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBMPCarrierById(long BMPID)
        {
            object[] results = Invoke("GetBMPCarrierById", new object[]
            {
                BMPID
            });
            return ((string)(results[0]));
        }

        #endregion

        #region GetFullBMPByID vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetFullBMPByID",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BMP.BMPlan GetFullBMPByID(long BMPId)
        {
            object[] results = Invoke("GetFullBMPByID", new object[]
            {
                BMPId
            });
            return ((BMP.BMPlan)(results[0]));
        }

        #endregion

        #region SaveBMP vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/SaveBMP",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveBMP(long BMPID, long PatientID, System.DateTime LastTimeStamp, string BmpFullCarrierXml, long CareProviderId, long CostCenterBaseId, bool deleted, System.DateTime? wasPrinted)
        {
            object[] results = Invoke("SaveBMP", new object[]
            {
                BMPID,
                PatientID,
                LastTimeStamp,
                BmpFullCarrierXml,
                CareProviderId,
                CostCenterBaseId,
                deleted,
                wasPrinted
            });
            return ((long)(results[0]));
        }

        #endregion

        #region DeleteBMP vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/DeleteBMP",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteBMP(long BMPID, bool logicallyOnly)
        {
            Invoke("DeleteBMP", new object[]
            {
                BMPID,
                logicallyOnly
            });
        }

        #endregion

        #region GetXMLCarrierFromMEP vom MedicationTakingPlanServiceProxy

        [System.Web.Services.Protocols.SoapDocumentMethod(
            "http://dorrezo.de/p4m/GetXMLCarrierFromMEP",
            RequestNamespace = "http://dorrezo.de/p4m",
            ResponseNamespace = "http://dorrezo.de/p4m",
            Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetXMLCarrierFromMEP(long MEPId)
        {
            object[] results = Invoke("GetXMLCarrierFromMEP", new object[]
            {
                MEPId
            });
            return ((string)(results[0]));
        }
        #endregion

        #endregion
    }

    public class UnitHelper
    {
        #region methods

        public static string Localize(Unit unit)
        {
            switch (unit)
            {
                case Unit.None:
                    return SR.MEP_None;
                case Unit.CM:
                    return SR.MEP_CM;
                case Unit.G:
                    return SR.MEP_G;
                case Unit.KG:
                    return SR.MEP_KG;
                case Unit.L:
                    return SR.MEP_L;
                case Unit.M:
                    return SR.MEP_M;
                case Unit.MG:
                    return SR.MEP_MG;
                case Unit.ML:
                    return SR.MEP_ML;
                case Unit.P:
                    return SR.MEP_P;
                case Unit.ST:
                    return SR.MEP_ST;
                case Unit.UG:
                    return SR.MEP_UG;
                case Unit.EL:
                    return SR.MEP_EL;
                case Unit.IE:
                    return SR.MEP_IE;
                default:
                    return string.Empty;
            }
        }

        public static bool TryParseLocalized(string unit, ref Unit result)
        {
            if (string.Compare(unit, SR.MEP_None, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                result = Unit.None;
            else
                if (string.Compare(unit, SR.MEP_CM, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    result = Unit.CM;
                else
                    if (string.Compare(unit, SR.MEP_G, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        result = Unit.G;
                    else
                        if (string.Compare(unit, SR.MEP_KG, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                            result = Unit.KG;
                        else
                            if (string.Compare(unit, SR.MEP_M, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                result = Unit.M;
                            else
                                if (string.Compare(unit, SR.MEP_MG, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                    result = Unit.MG;
                                else
                                    if (string.Compare(unit, SR.MEP_ML, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                        result = Unit.ML;
                                    else
                                        if (string.Compare(unit, SR.MEP_P, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                            result = Unit.P;
                                        else
                                            if (string.Compare(unit, SR.MEP_ST, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                                result = Unit.ST;
                                            else
                                                if (string.Compare(unit, SR.MEP_UG, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                                    result = Unit.UG;
                                                else
                                                    if (string.Compare(unit, SR.MEP_EL, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                                        result = Unit.EL;
                                                    else
                                                        if (string.Compare(unit, SR.MEP_IE, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                                            result = Unit.IE;
                                                        else
                                                            if (string.Compare(unit, SR.MEP_L, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                                                result = Unit.L;
                                                            else
                                                                return false;
            return true;
        }

        public static Unit ParseLocalized(string unit)
        {
            Unit parsedUnit = Unit.None;

            if (!TryParseLocalized(unit, ref parsedUnit))
                throw new System.ArgumentException(string.Format("Unable to parse: '{0}' as a Unit.", unit));

            return parsedUnit;
        }

        public static Unit ParseShortNotation(string shortUnit)
        {
            Unit result = Unit.None;

            if (!string.IsNullOrEmpty(shortUnit))
                return ((Unit)System.Enum.Parse(typeof(Unit), shortUnit, true));

            return result;
        }

        public static Unit ParseAmontUnit(int amountUnit)
        {
            Unit result = Unit.None;
            switch (amountUnit)
            {
                case 1:
                    result = Unit.CM;
                    break;
                case 2:
                    result = Unit.G;
                    break;
                case 3:
                    result = Unit.KG;
                    break;
                case 4:
                    result = Unit.L;
                    break;
                case 5:
                    result = Unit.M;
                    break;
                case 6:
                    result = Unit.MG;
                    break;
                case 7:
                    result = Unit.ML;
                    break;
                case 8:
                    result = Unit.P;
                    break;
                case 9:
                    result = Unit.ST;
                    break;
                case 10:
                    result = Unit.UG;
                    break;
                case 11:
                    result = Unit.EL;
                    break;
                case 12:
                    result = Unit.IE;
                    break;
            }
            return result;
        }

        #endregion methods
    }
}
