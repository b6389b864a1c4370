/*
 * Talks to a remote REST API for consent processes and arriba consultations, and assembles the
 * contract data shown for a patient. Each private ...Rest helper builds a base URL from only the
 * scheme, host and port of the given endpoint and appends a fixed API path. It then takes the
 * authentication headers from getAdditionalHeadersForAuth, adds request-specific headers, passes
 * everything to RESTMethods.CallJsonRestEndpoint and casts the returned object to the expected
 * result type. GetPatientContractUiData gathers the patient's participations from the contract
 * management service and Iv-Scheine from the Schein service, and the contracts from
 * World.Instance. It then asks the database through
 * CheckPatientParticipationsHasTeilnahmeerklaerung which participations have a declaration, and
 * flattens the result through WrapParticipationDicionary. The service references in the fields are
 * resolved from ServiceManager each time an instance is created.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Statistic;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.HausarztPlus;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util.RESTUtils;
using Dorrezo.FormDesigner.FormElements;
using Microsoft.Web.Services3;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService : Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService, IDisposable
    {
        #region Constructors and Destructors

        /// <summary>
        /// Empty, but the field initializers run before this body, so every new instance looks up
        /// IPhrService and IPatientManagementService from ServiceManager.
        /// </summary>
        public HausarztPlusService()
        {
        }
        #endregion

        #region Public Methods and Operators

        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ErmittleVorgangStatusResult ErmittleVorgangErgebnisRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ErmittleVorgangErgebnisRequest svReq)
        {
            // Uri.Port returns the scheme's default when none was given, so a URI without a port
            // still produces ":443" or ":80" in the string.
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            // The identifier is concatenated as is, without escaping, so it has to be usable as a
            // path segment already.
            sb.Append("/api/latest/hzv/einwilligungen/vorgaenge/" + svReq.vorgangsidentifikator + "/ergebnis");

            // Starts from the authentication headers and appends the two per-request values taken
            // from svReq.
            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-Einwilligungen-Vorgang-Secret", svReq.secret);
            additionalHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);

            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "GET",
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ErmittleVorgangStatusResult),
                JsonURLEncode = false
            });

            // The cast relies on CallJsonRestEndpoint having deserialized the response into
            // ReturnTypeToUse.
            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ErmittleVorgangStatusResult)er;
        }

        /// <summary>
        /// Sends a POST to .../{vorgangsidentifikator}/abbruch. svReq is sent as the JSON body, and
        /// its secret and partner id are also copied into headers.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangAbbrechenResult VorgangAbbrechenRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangAbbrechenRequest svReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/einwilligungen/vorgaenge/" + svReq.vorgangsidentifikator + "/abbruch");

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-Einwilligungen-Vorgang-Secret", svReq.secret);
            additionalHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);

            object er;
            er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = svReq,
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangAbbrechenResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangAbbrechenResult)er;
        }

        /// <summary>
        /// Same request type, headers and body as VorgangErgebnisEmpfangsBestaetigungSendenRest.
        /// Only the path differs: it ends in /empfangsbestaetigung instead of
        /// /ergebnis/empfangsbestaetigung, so swapping the two would confirm the wrong resource.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult VorgangEmpfangsBestaetigungSendenRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungRequest svReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/einwilligungen/vorgaenge/" + svReq.vorgangsidentifikator + "/empfangsbestaetigung");

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-Einwilligungen-Vorgang-Secret", svReq.secret);
            additionalHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);

            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = svReq,
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult)er;
        }

        /// <summary>
        /// Sends a POST to .../{vorgangsidentifikator}/ergebnis/empfangsbestaetigung with svReq as
        /// the body and the same secret and partner headers as the other Vorgang calls.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult VorgangErgebnisEmpfangsBestaetigungSendenRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungRequest svReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/einwilligungen/vorgaenge/" + svReq.vorgangsidentifikator + "/ergebnis/empfangsbestaetigung");

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-Einwilligungen-Vorgang-Secret", svReq.secret);
            additionalHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);

            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = svReq,
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.VorgangEmpfangsBestaetigungResult)er;
        }

        /// <summary>
        /// Sends a POST to the fixed path /api/latest/hzv/arriba/konsultation, which carries no
        /// identifier in the URL. The sender BSNR, partner id and contract id go into headers, and
        /// arrReq is the JSON body.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationResult ArribaStartConsultationRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationRequest arrReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/arriba/konsultation");

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-AbsenderBsnr", arrReq.absenderBsnr);
            additionalHeaders.Add("X-Vertragspartneridentifikator", arrReq.vertragspartneridentifikator);
            additionalHeaders.Add("X-Vertragsidentifikator", arrReq.vertragsidentifikator);

            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = arrReq,
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationResult)er;
        }

        /// <summary>
        /// Sends a POST to .../konsultation/{konsultationID}/empfangsbestaetigung with the same
        /// three headers as the start call and arrReq as the body.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptResult ArribaConsultationReceiptRest(
            Uri endpointAddress,
            Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptRequest arrReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/arriba/konsultation/" + arrReq.konsultationID + "/empfangsbestaetigung");

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-AbsenderBsnr", arrReq.absenderBsnr);
            additionalHeaders.Add("X-Vertragsidentifikator", arrReq.vertragsidentifikator);
            additionalHeaders.Add("X-Vertragspartneridentifikator", arrReq.vertragspartneridentifikator);

            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = arrReq,
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptResult)er;
        }

        /// <summary>
        /// Sends a GET to .../konsultation/{konsultationID} with no body. arrReq supplies only the
        /// id for the path and the three header values.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateResult ArribaConsultationStateRest(
           Uri endpointAddress,
           Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateRequest arrReq)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/arriba/konsultation/" + arrReq.konsultationID);

            var additionalHeaders = this.getAdditionalHeadersForAuth();
            additionalHeaders.Add("X-AbsenderBsnr", arrReq.absenderBsnr);
            additionalHeaders.Add("X-Vertragsidentifikator", arrReq.vertragsidentifikator);
            additionalHeaders.Add("X-Vertragspartneridentifikator", arrReq.vertragspartneridentifikator);


            var er = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaders,
                DateFormat = JsonConvertDateFormat.DefaultFormat,
                FullRequest = sb.ToString(),
                Method = "GET",
                ReturnTypeToUse = typeof(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateResult),
                JsonURLEncode = false
            });

            return (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateResult)er;
        }

        /// <summary>
        /// Empty, so disposing an instance releases nothing in this method.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Builds the UI data for the patient's contracts in several steps. It filters the current
        /// participations, adds those reached through Iv-Scheine of the Schein's quarter, and
        /// resolves each contract name to contract information. It then checks which participations
        /// have a declaration. contractRevisionDate can be overridden by the Schein's ValidFrom
        /// before any contracts are loaded.
        /// </summary>
        public PatientContractUiData GetPatientContractUiData(long patientId, long costCenterId, long careProviderId, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, DateTime contractRevisionDate)
        {
            // Returned with nothing filled in when neither contract list is available.
            PatientContractUiData returnvalue = new PatientContractUiData();
            IContractManagementService cms = ServiceManager.GetService<IContractManagementService>();
            IScheinManagementService sms = ServiceManager.GetService<IScheinManagementService>();

            //Teilnahmeerklärungen des Patienten vom KTR holen
            List<PatientParticipation> pl = new List<PatientParticipation>();
            // Loads all participations of the patient for the cost center; the RemoveAll below
            // narrows them.
            pl.AddRange(cms.GetAllPatientParticipations(patientId, null, costCenterId));
            //Verträge des Patienten filtern, die noch nicht beendet sind und auch die ausgewählte KV des Patienten sind
            pl.RemoveAll(pp => (pp.ParticipationUntil != null && pp.ParticipationUntil.Value < DateTime.Now.Date) || pp.CareProviderId != careProviderId);

            //Quartal für den Schein holen
            List<IvSchein> liv = new List<IvSchein>();
            // Collects contract names for EnabledContracts. A name can appear twice if it is both
            // the current Schein's contract and a requested participation that has not started
            // yet.
            List<string> enabledContracts = new List<string>();

            if (schein != null)
            {
                // Iv-Scheine are loaded only when at least one remaining participation is HA or
                // IntegratedCareContract.
                if (pl.Exists(p => p.TypeOfParticipation == ParticipationType.HA || p.TypeOfParticipation == ParticipationType.IntegratedCareContract))
                {
                    // Loads the patient's Iv-Scheine for the quarter of schein.CreationDate,
                    // including each Schein's participation.
                    liv.AddRange(sms.GetIvScheineOfPatientAndQuarter(patientId, schein.CreationDate, false, ScheinDataToLoad.BasicDataWithOnlyParticipationAndSchGroups));
                    foreach (IvSchein ivS in liv)
                    {
                        // A participation reached through an Iv-Schein is added even if the
                        // RemoveAll above excluded it. The id check keeps it from appearing twice.
                        if (!pl.Exists(pp => pp.PatientParticipationId == ivS.PatientParticipation.PatientParticipationId))
                        {
                            pl.Add(ivS.PatientParticipation);
                        }
                        // Only the Iv-Schein that matches the passed Schein moves
                        // contractRevisionDate to schein.ValidFrom. That date then decides which
                        // contract revisions are loaded below.
                        if (ivS.ScheinId == schein.ScheinId)
                        {
                            contractRevisionDate = schein.ValidFrom;
                            enabledContracts.Add(ivS.PatientParticipation.IdentifyingContractName);
                        }
                    }
                }
            }

            //alle Hausarztplus-Verträge der KV holen
            List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> contracts = World.Instance.IntegratedCareContracts.getIntegratedCareContracts(costCenterId, contractRevisionDate);
            
            //und alle S3C-Verträge
            List<S3CDataContainer> s3cContracts = World.Instance.S3CContracts.GetContracts(costCenterId, contractRevisionDate, false);

            // Stops early with the empty result when neither the integrated-care list nor the S3C
            // list could be loaded.
            if (pl == null || (contracts == null && s3cContracts == null))
            {
                return returnvalue;
            }
            // Maps each contract name to its contract information. The first participation seen
            // for a name claims the key, and later ones with that name are not added.
            Dictionary<string, GeneralContractInformation> patientParticipations = new Dictionary<string, GeneralContractInformation>();
            // Receives the id of every participation in pl, in both branches below, for the
            // declaration lookup.
            List<long> retParmetricIds = new List<long>();
            foreach (PatientParticipation p in pl)
            {
                // Picks participations that were requested but have not started, meaning
                // ParticipationFrom is unset or after today. With ParticipationFrom set to
                // tomorrow this branch is taken; set to today, the strict comparison sends it to
                // the matching loops below. Here the contract is looked up at the
                // ParticipationRequested date, not at contractRevisionDate.
                if (p.ParticipationRequested.HasValue && !patientParticipations.ContainsKey(p.IdentifyingContractName) && ( p.ParticipationFrom == null || (p.ParticipationFrom.HasValue && p.ParticipationFrom.Value > DateTime.Now.Date)))
                {
                    enabledContracts.Add(p.IdentifyingContractName);

                    //Vertragsinformationen (IntegratedCareContract) falls HausarztPlus besteht
                    GeneralContractInformation contractinfo = null;

                    // Any other participation type leaves contractinfo null. The key is still
                    // stored and blocks later matches for that name, and
                    // WrapParticipationDicionary skips it.
                    switch (p.TypeOfParticipation)
                    {
                        case ParticipationType.HA:
                        case ParticipationType.IntegratedCareContract:
                            {
                                contractinfo = new GeneralContractInformation(World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, p.IdentifyingContractName, p.ParticipationRequested.Value));
                                break;
                            }
                        case ParticipationType.S3C:
                            {
                                contractinfo = new GeneralContractInformation(World.Instance.S3CContracts.GetContract(costCenterId, p.IdentifyingContractName, p.ParticipationRequested.Value));
                                break;
                            }
                        default:
                            break;
                    }
                    // The ContainsKey check in the condition keeps this Add from throwing on a
                    // duplicate name.
                    patientParticipations.Add(p.IdentifyingContractName, contractinfo);
                    retParmetricIds.Add(p.PatientParticipationId);

                    continue;   //zur nächsten PP
                }

                // Started or unrequested participations get a contract only from the lists loaded
                // at contractRevisionDate.
                retParmetricIds.Add(p.PatientParticipationId);
                //notwendiger Vertrags-Stammdatensatz für die vorhandene teilnahme erklärung in der Variablen $contracts suchen
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract contract in contracts ?? Enumerable.Empty<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract>())
                {
                    // Matches on IdentifyingName and only for the selected care provider, so a
                    // participation added from an Iv-Schein for another care provider gets no
                    // entry.
                    if (p.IdentifyingContractName == contract.IdentifyingName && p.CareProviderId == careProviderId && !patientParticipations.Keys.Contains(p.IdentifyingContractName))
                    {
                        patientParticipations.Add(p.IdentifyingContractName, new GeneralContractInformation(contract));
                    }
                }
                foreach (S3CDataContainer contract in s3cContracts ?? Enumerable.Empty<S3CDataContainer>())
                {
                    // S3C contracts match on ContractNumber instead. If the integrated-care loop
                    // already added the name, it keeps that entry.
                    if (p.IdentifyingContractName == contract.ContractNumber && p.CareProviderId == careProviderId && !patientParticipations.Keys.Contains(p.IdentifyingContractName))
                    {
                        patientParticipations.Add(p.IdentifyingContractName, new GeneralContractInformation(contract));
                    }
                }
            }

            // für jeden KTR-Eintrag ob eine Teilnahmeerklärung vorliegt;
            Dictionary<string, bool> hasTeilnahmeerklärungen = new Dictionary<string, bool>();
            // One database query covers all collected participation ids.
            List<long> filteredPatiParticSet = CheckPatientParticipationsHasTeilnahmeerklaerung(retParmetricIds);
            foreach (PatientParticipation p in pl)
            {
                // The first participation in pl for a name decides its flag; later participations
                // with the same name don't change it.
                if (!hasTeilnahmeerklärungen.ContainsKey(p.IdentifyingContractName))
                {
                    bool exist = filteredPatiParticSet.Contains(p.PatientParticipationId);
                    hasTeilnahmeerklärungen.Add(p.IdentifyingContractName, exist);
                }
            }

            returnvalue.EnabledContracts = enabledContracts;
            // Every key in patientParticipations came from a participation in pl, so the flag
            // dictionary always has a value for it and the indexer in WrapParticipationDicionary
            // finds it.
            returnvalue.PatientParticipations = WrapParticipationDicionary(patientParticipations, hasTeilnahmeerklärungen);

            return returnvalue;
        }

        /// <summary>
        /// Turns the name-to-contract map into list entries that combine the key, contract name,
        /// participation type and declaration flag. It returns null for a null map, and the order
        /// follows the dictionary's key enumeration.
        /// </summary>
        private List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContractHasTeilnahme> WrapParticipationDicionary(IDictionary<string, GeneralContractInformation> patientParticipations, IDictionary<string, bool> teilnahmeErklaerungen)
        {
            if (patientParticipations == null)
            {
                return null;
            }
            List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContractHasTeilnahme> returnValue = new List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContractHasTeilnahme>();
            Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContractHasTeilnahme icusWithTeilnahme = null;
            foreach (string key in patientParticipations.Keys)
            {
                // Keys with a null contract value are skipped.
                if (patientParticipations[key] != null)
                {
                    icusWithTeilnahme = new Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContractHasTeilnahme
                    {
                        Key = key,
                        CareContract = patientParticipations[key].IdentifyingName,
                        HasTeilnahmeerklaerung = teilnahmeErklaerungen[key],
                        TypeOfParticipation = patientParticipations[key].TypeOfParticipation
                    };
                    returnValue.Add(icusWithTeilnahme);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Opens a DbContext for this single query and disposes it before returning. It returns the
        /// ids that the data access reports for the given list, which the caller tests with
        /// Contains.
        /// </summary>
        private List<long> CheckPatientParticipationsHasTeilnahmeerklaerung(List<long> patientParticipationIds)
        {
            using (DbContext context = new DbContext())
            {
                HausarztPlusDataAccess hausarztPlusDataAccess = new HausarztPlusDataAccess(context);
                return hausarztPlusDataAccess.CheckExistingTeilnahmeerklaerungOfPatientParticipation(patientParticipationIds);
            }
        }


        /// <summary>
        /// Reads from the application's appSettings; a missing key yields null.
        /// </summary>
        public string GetAppSetting(string appSettingName)
        {
            return System.Configuration.ConfigurationManager.AppSettings[appSettingName] as string;
        }
        #endregion

        #region Fields

        /// <summary>
        ///     The system oid Testsystem.
        /// </summary>
        private static readonly string _TestSystemOid = "fe336fec-504f-4e47-a4f5-36f7827dff80";

        /// <summary>
        /// Resolved per instance when the object is created, before the constructor body runs.
        /// </summary>
        private IPhrService _PhrService = ServiceManager.GetService<IPhrService>();

        private IPatientManagementService _PatientManagementService = ServiceManager.GetService<IPatientManagementService>();

        private static string[] _PracticeFeeZiffernForQ4 = new string[] {
            "pg01", "pg02", "pg03", "80010", "80030", "80030N",
            "80031", "80031P", "80032", "80033", "80033N", "80034",
            "80035", "80036", "80037", "80038", "80039", "80040",
            "80044", "80045", "80046", "80047", "80050", "80070",
            "80091", "80092", "80093", "80094", "80099"
        };

        private static readonly string[] _TestLicenseKeys = new string[] {
            "HAP_TEST_KEY",
            "DummyLicenceKey","P4M_<TEST_LICENSE_KEY_1>", "PCD_<TEST_LICENSE_KEY_2>",
            "HA+_<TEST_LICENSE_KEY_3>",
            "HA+_test-hap-1234-0000-0000-000000000001",
            "PCD_test-pcd-5678-0000-0000-000000000002",
            "HA+_prod-hap-1234-0000-0000-000000000004",
            "PCD_prod-pcd-5678-0000-0000-000000000005"
        };

        #endregion
    }
}
