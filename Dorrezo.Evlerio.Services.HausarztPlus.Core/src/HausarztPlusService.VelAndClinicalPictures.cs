using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Converter;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService
    {
        /// <summary>
        /// Sends a pre-enrolment service (VEL) with the given number for the patient to the check
        /// module; the messages of kind error come back as accounting errors.
        /// </summary>
        public VorEinschreibeLeistungResult DoSendVEL(long costCenterId, long careProviderId, Patient patient, string identifyingName, string cypher, DateTime date)
        {
            VorEinschreibeLeistungResult velResult = new VorEinschreibeLeistungResult();
            try
            {
                CostCenter costCenter = CostCenter.FindByID(costCenterId);
                CareProvider careProvider = CareProvider.FindByID(careProviderId);
                KVK kvk = Dorrezo.Common.Services.ServiceManager.GetService<IKvkService>().GetKvkForQuarter(patient.PatientID, costCenterId, date, false);
                List<PatientParticipation> participations = new List<PatientParticipation>(Dorrezo.Common.Services.ServiceManager.GetService<IContractManagementService>().GetPatientParticipationsActiveAtSpecificTime(patient.PatientID, costCenterId, date));
                bool byProxy = participations.Exists(p => p.IdentifyingContractName == identifyingName && p.IsParticipationByProxy);

                // The doctor's fee annex for the contract, else the contract's first one, as for
                // prescriptions.
                string feeAnnexIdentifyingName = identifyingName;
                CareProviderParticipation participation = careProvider.getCareProviderParticipation(identifyingName, costCenterId, date);
                if (participation != null)
                    feeAnnexIdentifyingName = participation.FeeAnnexIdentifyingName;
                else
                {
                    IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                    if (contract != null && contract.FeeAnnexes != null && contract.FeeAnnexes.FeeAnnexes != null && contract.FeeAnnexes.FeeAnnexes.Count > 0)
                        feeAnnexIdentifyingName = contract.FeeAnnexes.FeeAnnexes[0].IdentifyingName;
                }

                VorEinschreibeLeistungRequest request = new VorEinschreibeLeistungRequest
                {
                    arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
                    patient = AccountingDataConverter.ConvertToPatientRest(patient, kvk, costCenter, identifyingName, participations, byProxy),
                    vorEinschreibeLeistung = AccountingDataConverter.ConvertToVEL(date, cypher),
                    vertragskontext = AccountingDataConverter.ConvertToVertragsKontext(date, identifyingName, feeAnnexIdentifyingName),
                    vertragspartneridentifikator = careProvider.GetVPID(identifyingName),
                    testuebermittlung = false,
                    nurPrueflauf = false
                };
                request.absenderBsnr = costCenter.BSNR;
                if (CurrentLicenseIsTestLicense())
                    request.arztInformationsSystem.systemOid = _TestSystemOid;

                TransferResult result = SendeVorEinschreibeLeistungRest(GetHPMHttpAddress(HPMConfigurationName.HPM), request);
                velResult.TransferSucceeded = result != null && result.OK;
                if (result != null && result.meldungen != null)
                {
                    foreach (Meldung meldung in result.meldungen)
                    {
                        if (meldung.meldungsart == Meldungsart.Fehler)
                            velResult.AccountingErrors.Add(new VorEinschreibeLeistungError { ErrorMessage = meldung.nachricht });
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    throw new SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                throw new SoapException(SR.Error_SendVEL + ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
            return velResult;
        }

        /// <summary>
        /// Asks the check module which clinical pictures the request's patients fall under; null
        /// comes back as a response without patients.
        /// </summary>
        public ClinicalPictureResponse GetClinicalPicturesOfPatients(ClinicalPicturePatientRequest cppr)
        {
            try
            {
                List<PatientenKrankheitsbildAuswertungRequest> patients = cppr.ClinicalPicturePatients.Select(AnalysesDataConverter.ConvertToKrankheitsBildPatient).ToList();
                KrankheitsbildAuswertungResult result = LiefereKrankheitsbildAuswertungRest(GetHPMHttpAddress(HPMConfigurationName.HPM), cppr, patients);
                return AnalysesDataConverter.ConvertToClinicalPictureResponse(result, cppr);
            }
            catch (Exception ex)
            {
                if (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    throw new SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Marks a result as failed ("fehlgeschlagen") and adds an error message with the given
        /// text and code, as the check module itself would answer.
        /// </summary>
        private static AbstractResult AddError(AbstractResult result, string message, string code)
        {
            List<Meldung> meldungen = result.meldungen == null ? new List<Meldung>() : new List<Meldung>(result.meldungen);
            meldungen.Add(new Meldung { nachricht = message, code = code, art = Meldungsart.Fehler.ToString() });
            result.meldungen = meldungen.ToArray();
            result.status = "fehlgeschlagen";
            return result;
        }
    }
}
