/*
 * Declares the SOAP web service contract for prescriptions. It covers creating, reading, updating,
 * deleting and importing prescriptions, and also handles prescription options, taking-plan
 * prescriptions, hidden medications and BMP records. Most operations take one request object and
 * return a response type; a few take plain parameters instead. Overloaded methods carry distinct
 * MessageName values, so each overload becomes its own SOAP operation under the
 * MedicamentPrescriptionBinding. The interface extends IDisposable, so instances should be
 * disposed after use.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Client;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    /// <summary>
    /// ConformsTo is WsiProfiles.None, so no WS-I profile is claimed or checked for this binding.
    /// </summary>
    [WebServiceBinding(Name = "MedicamentPrescriptionBinding", Namespace = "http://dorrezo.de/p4m", ConformsTo = WsiProfiles.None, EmitConformanceClaims = true)]
    public interface IMedicamentPrescriptionService : IDisposable
    {
        #region PrescriptionService aka Arztee-Panel
        [WebMethod(MessageName="CreatePrescription")]
        GetFormularPrescriptionResponse CreatePrescription(CreateReceiptPrescriptionRequest request);
        
        [WebMethod]
        UpdatePrescriptionResponse UpdatePrescription(UpdatePrescriptionRequest request);
        
        /// <summary>
        /// GetPrescription is overloaded on its request type. The message names GetPrescriptionBy
        /// and GetPrescriptionById keep the two lookups apart as separate SOAP operations.
        /// </summary>
        [WebMethod(MessageName="GetPrescriptionBy")]
        GetFormularPrescriptionResponse GetPrescription(GetFormularPrescriptionRequest request);

        [WebMethod(MessageName = "GetPrescriptionById")]
        GetFormularPrescriptionResponse GetPrescription(GetPrescriptionByIdRequest request);
        
        /// <summary>
        /// As with GetPrescription, the two DeletePrescription overloads are told apart on the wire
        /// only by their message names.
        /// </summary>
        [WebMethod(MessageName="DeletePrescriptionById")]
        DeletePrescriptionResponse DeletePrescription(DeletePrescriptionByIdRequest request);

        [WebMethod(MessageName = "DeletePrescription")]
        DeletePrescriptionResponse DeletePrescription(DeletePrescriptionRequest request);

        
        [WebMethod(MessageName="CreatePrescriptionMetaDataShort")]
        CreatePrescriptionMetaDataResponse CreatePrescriptionMetaData(CreatePrescriptionMetaDataRequest request);
        [WebMethod(MessageName = "PrescriptionImport")]
        PrescriptionImportResponse PrescriptionImport(PrescriptionImportRequest  request);
        #endregion
        #region PrescriptionOptions

        [WebMethod]
        GetPrescriptionOptionsResponse GetOptions(GetPrescriptionOptionsRequest request);
        [WebMethod]
        SaveOptionsResponse SaveOptions(SaveOptionsRequest request);

        #endregion

		#region Panel
        [WebMethod]
        GetFormularPrescriptionsResponse GetPrescriptions(GetFormularPrescriptionsRequest request);
        [WebMethod]
        GetFormularPrescriptionsResponse GetPrescriptionsByPatientID(GetPrescriptionsByPatientIDRequest request);

        [WebMethod]
        GetFormularPrescriptionResponse GetPrescriptionByReferenceKey(GetPrescriptionByReferenceKeyRequest request);
		#endregion

		#region Takingplan Prescriptions
        [WebMethod(MessageName = "GetTakingPlanPrescriptions")]
        GetTakingPlanPrescriptionsResponse GetTakingPlanPrescriptions(GetTakingPlanPrescriptionsRequest request);

        [WebMethod(MessageName = "SaveTakingPlanPrescription")]
        SaveTakingPlanPrescriptionResponse SaveTakingPlanPrescription(SaveTakingPlanPrescriptionRequest request);
		#endregion




        #region New services
        [WebMethod]
        CreateFormularPrescriptionResponse CreateFormularPrescription(CreateFormularPrescriptionRequest request);

        /// <summary>
        /// Takes the same request type as GetPrescription(GetFormularPrescriptionRequest) but keeps
        /// its default method name as the operation name, so both operations exist side by side.
        /// </summary>
        [WebMethod]
        GetFormularPrescriptionResponse GetFormularPrescription(GetFormularPrescriptionRequest request);
        [WebMethod]
        CheckReferenceKeysContainsPrescriptionDataResponse CheckReferenceKeysContainsPrescriptionData(CheckReferenceKeysContainsPrescriptionDataRequest request);
        [WebMethod]
        GetFormularPrescriptionsResponse GetFormularPrescriptions(GetFormularPrescriptionsRequest request);
        [WebMethod]
        CheckPatientHasPrescriptionsResponse CheckPatientHasPrescriptions(CheckPatientHasPrescriptionsRequest request);
        [WebMethod]
        SetPrescriptionStatusResponse SetPrescriptionStatus(SetPrescriptionStatusRequest request);
        /// <summary>
        /// Unlike most operations here, this one takes its filters as plain parameters. Both dates
        /// are nullable, and contracts is passed as one string.
        /// </summary>
        [WebMethod]
        GetFormularPrescriptionsResponse GetNotAccountedFormularPrescriptions(long costCenterId, string careProvider, long patientId, string contracts, DateTime? startDate, DateTime? endDate);

        #endregion


        #region Further services
        #region hide medication
        /// <summary>
        /// Gets a list of medication pznos, that should be hidden
        /// </summary>
        /// <param name="patientId"></param>
        [WebMethod]
        string[] GetMedicationsToHide(long patientId);

        /// <summary>
        /// sends the data to hide prescriptions
        /// </summary>
        /// <param name="req"></param>
        [WebMethod]
        void HidePrescriptionData(HidePrescriptionDataRequest req);

        /// <summary>
        /// removes a pzn from the medications to hide
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="pcn"></param>
        [WebMethod]
        void RemoveMedicationToHide(long patientId, string pcn);
        #endregion
        #region prescription
        [WebMethod]
        string[] GetPackagePZNByPatient(long costCenterId, long patientId, int recipeType);

        [WebMethod]
        Prescription[] GetPresciptionInfoByPatient(long costCenterId, long patientId, int recipeType);
        #endregion
        #region BMPs
        [WebMethod]
        long GetMostRecentMEPByPrescriptions(long PatientID);

        [WebMethod]
        long GetMostRecentBMPIdByPatient(long PatientID);

        [WebMethod]
        string GetBMPCarrierById(long BMPID);

        /// <summary>
        /// Returns the BMPlan type from the TakingPlan contract namespace directly rather than a
        /// response wrapper.
        /// </summary>
        [WebMethod]
        TakingPlan.Contract.BMP.BMPlan GetFullBMPByID(long BMPId);

        /// <summary>
        /// The timestamp, carrier XML, deleted flag and nullable print date all travel in one call,
        /// and a long comes back.
        /// </summary>
        [WebMethod]
        long SaveBMP(long BMPID, long PatientID, DateTime LastTimeStamp, string BmpFullCarrierXml, bool deleted, DateTime? wasPrinted);
        [WebMethod]
        void DeleteBMP(long BMPID, bool logicallyOnly);
        #endregion

        #endregion



    }
}
