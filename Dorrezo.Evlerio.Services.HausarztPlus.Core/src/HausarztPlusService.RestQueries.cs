/*
 * Wraps the connector's REST interface, one private method per remote function, inside the partial
 * HausarztPlusService class. Every method follows the same path: it builds an absolute URL from a
 * scheme, host and port plus a fixed or caller-supplied path, gets a fresh header dictionary from
 * getAdditionalHeadersForAuth and usually adds the partner identifier to it, then passes a
 * RESTRequest to RESTMethods.CallJsonRestEndpoint. It casts the returned object to the expected
 * result type. The first three methods send no body and leave Method empty. All the others POST a
 * request object as JSON, and most of them fill in the AIS identification from
 * HausarztPlusConstants. No state is shared between calls apart from what the helpers return.
 */
#region Using-Directives

using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Common.Util.RESTUtils;
using Microsoft.Web.Services3;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Services;

#endregion Using-Directives

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// Klasse für den Webdienst des HausarztPlus-Added-Value
    /// </summary>
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region REST-Makros

        /// <summary>
        /// holt vom Konnektor die passende vpid lt. Med-Id
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="weldelor"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private CareproviderParticipationResult GetVertragspartnerIdRest(Uri endpointAddress, bool weldelor, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/migrationen/vertragspartneridentifikator/");
            // weldelor selects the GP endpoint queried by HÄVG ID; otherwise the specialist endpoint
            // is queried by Medi ID. value is appended unencoded, so it must already be URL-safe.
            if (weldelor)
            {
                sb.Append("hausarzt?haevgid=");
            }
            else
            {
                sb.Append("facharzt?mediId=");
            }
            sb.Append(value);

            // No partner-identifier header is added here, because the partner identifier is the
            // value this lookup returns.
            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // Method is empty and no ParameterRequest is given, so the query travels entirely in
            // the URL, unlike the POST calls further down.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = string.Empty,
                ReturnTypeToUse = typeof(CareproviderParticipationResult)
            });
            // A direct cast: if the helper returns an object of another type, this throws
            // InvalidCastException, while a null result is passed through as null.
            return (CareproviderParticipationResult)result;
        }

        /// <summary>
        /// hole von HPM die Informationen zur IskV
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private Beo.HausarztPlus.HpmInformationResult LiefereHpmInformationenRest(Uri endpointAddress, string functionName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/");
            sb.Append(functionName);

            // Only the authentication headers are sent; no BSNR or partner identifier is attached.
            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = string.Empty,
                ReturnTypeToUse = typeof(Beo.HausarztPlus.HpmInformationResult),
            });
            // A direct cast of the helper's object; null passes through unchanged.
            return (Beo.HausarztPlus.HpmInformationResult)result;
        }

        /// <summary>
        /// Prüfe HPM Konnektivität mit TestÜbermittlung
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="functionName"></param>
        /// <param name="IsTestUebermittlung"></param>
        /// <returns></returns>
        private TransferResult PruefeKonnektivitaetRest(Uri endpointAddress, string functionName, bool IsTestUebermittlung)
        {

            // Built the same way as LiefereHpmInformationenRest, with a boolean query parameter
            // added at the end.
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/");
            sb.Append(functionName);
            // bool.ToString() yields "True" or "False". Lower-casing makes the query read
            // "?testuebermittlung=true" or "?testuebermittlung=false".
            sb.Append("?testuebermittlung=" + IsTestUebermittlung.ToString().ToLower());

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = string.Empty,
                ReturnTypeToUse = typeof(TransferResult),
            });
            // The cast result is returned as is; a null from the helper stays null.
            return (TransferResult)result;
        }

        /// <summary>
        /// frag HPM nach Plausibilisierung für die Vertragsteilnahme
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="bsnr"></param>
        /// <param name="endpointAddress"></param>
        /// <returns></returns>
        private ContractParticipationResult LiefereHpmVertragsteilnahmenRest(Uri endpointAddress, string vpid, string bsnr)
        {
            // The partner identifier goes into the path itself, so vpid is appended without
            // encoding and must not contain '/', '?' or similar characters.
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/vertragspartner/");
            // For example, vpid "V1" gives
            // ".../api/latest/hzv/vertragspartner/V1/vertragsteilnahmen".
            sb.Append(vpid);
            sb.Append("/vertragsteilnahmen");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // The BSNR and the partner identifier also go out as headers, so vpid is sent in both
            // the path and a header. Dictionary.Add throws ArgumentException if
            // getAdditionalHeadersForAuth already returned either key.
            additionalHeaderXxxFields.Add("X-AbsenderBsnr", bsnr);
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpid);
            // This is still a bodiless call with an empty Method, like the two methods above.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = string.Empty,
                ReturnTypeToUse = typeof(ContractParticipationResult),
            });
            return (ContractParticipationResult)result;
        }

        /// <summary>
        /// liefert die Indikatorwirkstoffliste zum Vertrag eines Vertragspartners
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="endpointAddress"></param>
        /// <returns></returns>
        private IndikatorWirkstoffListeResult LiefereIndikatorWirkstoffListeRest(Uri endpointAddress, string vpid, string contract)
        {
            // A fixed path: the partner and the contract are not part of the URL and travel in a
            // header and in the body instead.
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/amm/indikatorwirkstoffe");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // The partner identifier is sent only as a header; the request body does not carry it.
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpid);

            // The body holds just the contract identifier and the fixed AIS identification.
            IndikatorWirkstoffListeRequest iwlReq = new IndikatorWirkstoffListeRequest();
            iwlReq.vertragsIdentifikator = contract;
            iwlReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            // This is the first POST in the file: ParameterRequest is serialized as the JSON body,
            // and JsonURLEncode is false, as on every POST call here.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = iwlReq,
                ReturnTypeToUse = typeof(IndikatorWirkstoffListeResult),
                JsonURLEncode = false
            });
            return (IndikatorWirkstoffListeResult)result;
        }

        /// <summary>
        /// liefert die Bereitgestellten Teilnehmerverzeichnisse der Selektierten Vertragspartners
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="bsnr"></param>
        /// <param name="endpointAddress"></param>
        /// <returns></returns>
        private BereitgestellteTeilnehmerVerzeichnisseResult LiefereBereitgestellteTeilnehmerverzeichnisseRest(Uri endpointAddress, string vpid, string bsnr, bool testUebermittlung)
        {
            // A fixed path; the partner, BSNR and test flag all go into the header and the body.
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/bereitgestellteteilnehmerverzeichnisse");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // vpid is sent twice, here as a header and below as the vertragspartneridentifikator
            // body field, and both copies come from the same argument.
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpid);

            BereitgestellteTeilnehmerVerzeichnisseRequest ptlReq = new BereitgestellteTeilnehmerVerzeichnisseRequest();
            ptlReq.absenderBsnr = bsnr;
            // The test flag travels in the JSON body here, whereas PruefeKonnektivitaetRest sends
            // it as a query parameter.
            ptlReq.testuebermittlung = testUebermittlung;
            ptlReq.vertragspartneridentifikator = vpid;
            ptlReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = ptlReq,
                ReturnTypeToUse = typeof(BereitgestellteTeilnehmerVerzeichnisseResult),
                JsonURLEncode = false
            });
            return (BereitgestellteTeilnehmerVerzeichnisseResult)result;
        }

        /// <summary>
        /// Liefert eine Teilnehmerliste an HPM Wirkstoffliste vom Pat mit dessem Code
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="ppr"></param>
        /// <returns></returns>
        private TeilnehmerVerzeichnisResult LiefereTeilnehmerverzeichnisRest(Uri endpointAddress, Beo.HausarztPlus.Classes.PatientParticipantRequest ppr)
        {
            // Unlike the methods above, everything except the endpoint comes from the single ppr
            // object.
            StringBuilder sb = new StringBuilder();
            sb.Append(endpointAddress.Scheme);
            sb.Append("://");
            sb.Append(endpointAddress.Host);
            sb.Append(":");
            sb.Append(endpointAddress.Port);
            sb.Append("/api/latest/hzv/teilnehmerverzeichnis");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // The header value comes from ppr.VPID, the same field later copied into the body.
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", ppr.VPID);

            TeilnehmerVerzeichnisRequest ptlReq = new TeilnehmerVerzeichnisRequest();

            // The sender BSNR is not passed in but looked up from ppr.CostCenterId, so each call
            // performs a cost-center lookup before the request is sent.
            CostCenter cost = CostCenter.FindByID(ppr.CostCenterId);
            ptlReq.absenderBsnr = cost.BSNR;
            // ppr.ICode becomes the retrieval code, and ppr.DocumentIdentificator identifies the
            // document being requested.
            ptlReq.abrufcode = ppr.ICode;
            ptlReq.dokumentIdentifikator = ppr.DocumentIdentificator;
            ptlReq.testuebermittlung = ppr.TestUebermittlung;
            ptlReq.vertragspartneridentifikator = ppr.VPID;
            ptlReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            // The cast happens here rather than at the return, because the next step reads
            // PatientParticipationList on the typed result; that step needs a non-null result.
            var result = (TeilnehmerVerzeichnisResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = ptlReq,
                ReturnTypeToUse = typeof(TeilnehmerVerzeichnisResult),
                JsonURLEncode = false
            });

            // die Teilnehmerliste vom hpm muss HTML-dekodiert werden
            result.PatientParticipationList = HttpUtility.HtmlDecode(result.PatientParticipationList);
            // The decoded list replaces the original on the same result object. For example,
            // "&lt;" in the connector's text becomes "<" before it is returned.
            return result;
        }

        /// <summary>
        /// liefert die ArzneimittelInformation für Hausärzte
        /// </summary>
        /// <param name="miReq"></param>
        /// <returns></returns>
        private ArzneimittelInformationenResult LiefereArzneimittelInformationRest(MedicationInformationRequest miReq)
        {
            // The target comes from miReq's Scheme, Host and Port instead of a Uri; the next three
            // methods do the same. Port is appended as given, so it must hold the intended port.
            StringBuilder sb = new StringBuilder();
            sb.Append(miReq.Scheme);
            sb.Append("://");
            sb.Append(miReq.Host);
            sb.Append(":");
            sb.Append(miReq.Port);
            sb.Append("/api/latest/amm/arzneimittel/informationen");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", miReq.VPID);

            // miReq.Date is sent as the reference date, formatted according to the
            // xmlDateTimeString setting passed below.
            ArzneimittelInformationenRequest aiReq = new ArzneimittelInformationenRequest();
            aiReq.ik = miReq.Ik;
            aiReq.referenzDatum = miReq.Date;
            // The PZN array is set only when at least one PZN is present. With a null or empty
            // list, pzNs keeps whatever value the request class gives it, and ToArray is never
            // called on null.
            if (miReq.PCNs != null && miReq.PCNs.Count > 0)
            {
                aiReq.pzNs = miReq.PCNs.ToArray();
            }
            // The contract identifier and the AIS identification are set the same way in every
            // medication request in this file.
            aiReq.vertragsIdentifikator = miReq.Contract;
            aiReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            // Like the other POST calls, the JSON body is the request object built above, and the
            // response is deserialized into the named result type.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = aiReq,
                ReturnTypeToUse = typeof(ArzneimittelInformationenResult),
                JsonURLEncode = false
            });
            return (ArzneimittelInformationenResult)result;
        }

        /// <summary>
        /// liefert die ArzneimittelListe für Hausärzte
        /// </summary>
        /// <param name="miReq"></param>
        /// <returns></returns>
        private ArzneimittelListeResult LiefereArzneimittelListeRest(MedicationInformationRequest miReq)
        {
            // The same endpoint derivation as the information call, but for the list path.
            StringBuilder sb = new StringBuilder();
            sb.Append(miReq.Scheme);
            sb.Append("://");
            sb.Append(miReq.Host);
            sb.Append(":");
            sb.Append(miReq.Port);
            sb.Append("/api/latest/amm/arzneimittel/liste");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", miReq.VPID);

            // This request has no PZN field, so the list is selected only by IK, reference date
            // and contract; miReq.PCNs is ignored here.
            ArzneimittelListeRequest aiReq = new ArzneimittelListeRequest();
            aiReq.ik = miReq.Ik;
            aiReq.referenzDatum = miReq.Date;
            aiReq.vertragsIdentifikator = miReq.Contract;
            aiReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;

            // The result type differs from the information call, although the headers and the POST
            // settings are identical.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = aiReq,
                ReturnTypeToUse = typeof(ArzneimittelListeResult),
                JsonURLEncode = false
            });
            return (ArzneimittelListeResult)result;
        }

        /// <summary>
        /// liefert die Substitutionsmöglichkeiten für die PZN eines Patienten aus der Patientenmedikation
        /// </summary>
        /// <param name="miReq"></param>
        /// <returns></returns>
        private SubstitutionenResult LiefereSubstitutionenRest(MedicationInformationRequest miReq)
        {
            // The same endpoint derivation as the two methods above, for the substitutions path.
            StringBuilder sb = new StringBuilder();
            sb.Append(miReq.Scheme);
            sb.Append("://");
            sb.Append(miReq.Host);
            sb.Append(":");
            sb.Append(miReq.Port);
            sb.Append("/api/latest/amm/arzneimittel/substitutionen");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", miReq.VPID);

            SubstitutionenRequest subReq = new SubstitutionenRequest();
            subReq.ik = miReq.Ik;
            subReq.referenzDatum = miReq.Date;
            subReq.vertragsIdentifikator = miReq.Contract;
            // A single PZN is taken from miReq.PCN, not from the PCNs list used by the information
            // call.
            subReq.pzn = miReq.PCN;
            subReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;

            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = subReq,
                ReturnTypeToUse = typeof(SubstitutionenResult),
                JsonURLEncode = false
            });
            return (SubstitutionenResult)result;
        }

        /// <summary>
        /// liefert die Pzns und Atc für Hochverordnungen zum Vertrag
        /// </summary>
        /// <param name="miReq"></param>
        /// <returns></returns>
        private HochverordnungenResult LieferePznAtcFuerHochverordnungRest(MedicationInformationRequest miReq)
        {
            // The same endpoint derivation, for the high-prescription path.
            StringBuilder sb = new StringBuilder();
            sb.Append(miReq.Scheme);
            sb.Append("://");
            sb.Append(miReq.Host);
            sb.Append(":");
            sb.Append(miReq.Port);
            sb.Append("/api/latest/amm/hochverordnungen");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", miReq.VPID);

            // Only the contract and the AIS identification are sent; miReq's IK, Date and PCN play
            // no part in this request.
            HochverordnungenRequest hvoReq = new HochverordnungenRequest();
            hvoReq.vertragsIdentifikator = miReq.Contract;
            hvoReq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            // miReq.VPID still goes out as the partner header, added above.
            var result = RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hvoReq,
                ReturnTypeToUse = typeof(HochverordnungenResult),
                JsonURLEncode = false
            });
            return (HochverordnungenResult)result;
        }

        /// <summary>
        /// Rest-Makro für die Krankheitsbildgruppe A2b
        /// </summary>
        /// <param name="endPointAddress"></param>
        /// <param name="cppr"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private KrankheitsbildAuswertungResult LiefereKrankheitsbildAuswertungRest(Uri endPointAddress, ClinicalPicturePatientRequest cppr, List<PatientenKrankheitsbildAuswertungRequest> list)
        {
            // result starts as null and stays null when no partner identifier can be found, in
            // which case no request is sent.
            KrankheitsbildAuswertungResult result = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/hzv/auswertungen");



            // The cost center is used twice: as the source of fallback care providers and as the
            // source of the sender BSNR.
            CostCenter cost = CostCenter.FindByID(cppr.CostCenterId);

            
            // The care provider named in the request is tried first.
            CareProvider cp = CareProvider.FindByID(cppr.CareProviderId);
            if (cp == null)
            {
                // The fallback runs only when FindByID returns null. It takes the first provider
                // of the cost center, listed for AccountingMode.Amts, that has a non-empty partner
                // identifier for cppr.Contract. For example, with providers A (none), B ("X") and
                // C ("Y"), B is chosen.
                foreach (CareProvider cpItem in cost.GetCareProviders(AccountingMode.Amts))
                {
                    if (string.IsNullOrEmpty(cpItem.GetVPID(cppr.Contract)) == false)
                    {
                        cp = cpItem;
                        break;
                    }
                }
            }
            String vpid = string.Empty;

            // If the named provider exists but has no identifier for this contract, no fallback
            // search is made. vpid then stays empty and the method returns null.
            if (cp != null)
            {
                vpid = cp.GetVPID(cppr.Contract);
            }

            // The remote call is made only when a partner identifier was found; an empty vpid
            // skips the whole block.
            if (string.IsNullOrEmpty(vpid) == false)
            {
                Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
                // The partner identifier found above is used both here as a header and below in
                // the body.
                additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpid);

                KrankheitsbildAuswertungRequest kbreq = new KrankheitsbildAuswertungRequest();
                kbreq.absenderBsnr = cost.BSNR;
                kbreq.auswertungsJahr = cppr.Year;
                kbreq.auswertungsKontext = cppr.Context;
                kbreq.auswertungsQuartal = cppr.Quarter;
                // The patient list is copied into an array, so list must not be null. An empty
                // list sends an empty patient array.
                kbreq.patienten = list.ToArray();
                kbreq.vertragspartneridentifikator = vpid;
                kbreq.vertragsIdentifikator = cppr.Contract;
                kbreq.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
                // The year, quarter and evaluation context are passed through from cppr unchanged.
                result = (KrankheitsbildAuswertungResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
                {
                    AdditionalHeaders = additionalHeaderXxxFields,
                    DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                    FullRequest = sb.ToString(),
                    Method = "POST",
                    ParameterRequest = kbreq,
                    ReturnTypeToUse = typeof(KrankheitsbildAuswertungResult),
                    JsonURLEncode = false
                });
            }
            // Returns null both when no partner identifier exists and when the helper itself
            // returns null.
            return result;
        }

#region SEC-REST

        /// <summary>
        /// Posts a pre-built request unchanged. The header value is read from
        /// hpmReq.vertragspartneridentifikator, so the header and the body always carry the same
        /// identifier.
        /// </summary>
        private TransferResult SendeVorEinschreibeLeistungRest(Uri endPointAddress, VorEinschreibeLeistungRequest hpmReq)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/hzv/abrechnungen/voreinschreibeleistungen");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            // hpmReq must not be null, because its field is read before the call.
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", hpmReq.vertragspartneridentifikator);

            return (TransferResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hpmReq,
                ReturnTypeToUse = typeof(TransferResult),
                JsonURLEncode = false
            });
        }

        /// <summary>
        /// erzeugt die Zertifikatsdatei für den Arzt
        /// </summary>
        /// <param name="endPointAddress"></param>
        /// <param name="hpmReq"></param>
        /// <returns></returns>
        private ArztZertifikatResult ErzeugeZertifikatArztRest(Uri endPointAddress, String vpID, ArztZertifikatRequest hpmReq)
        {
            // Unlike SendeVorEinschreibeLeistungRest, the header value comes from the separate
            // vpID argument rather than from hpmReq, so the caller must keep the two consistent.
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/eav/zertifikate/erzeugung/arzt");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpID);

            // hpmReq is posted exactly as supplied; this method adds nothing to the body.
            return (ArztZertifikatResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hpmReq,
                ReturnTypeToUse = typeof(ArztZertifikatResult),
                JsonURLEncode = false
            });
        }

        /// <summary>
        /// erzeugt die Zertifikatsdatei für den Betriebsstätte
        /// </summary>
        /// <param name="endPointAddress"></param>
        /// <param name="hpmReq"></param>
        /// <returns></returns>
        private BetriebsstaetteZertifikatResult ErzeugeZertifikatBetriebsstaetteRest(Uri endPointAddress, String vpID, BetriebsstaetteZertifikatRequest hpmReq)
        {
            // The same pattern as ErzeugeZertifikatArztRest, only the path and the result type
            // differ.
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/eav/zertifikate/erzeugung/betriebsstaette");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpID);

            // The cast result is returned directly; null from the helper is passed on.
            return (BetriebsstaetteZertifikatResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hpmReq,
                ReturnTypeToUse = typeof(BetriebsstaetteZertifikatResult),
                JsonURLEncode = false
            });
        }

        /// <summary>
        /// prüft die Versichertenteilnahme des Versicherten an der Hausarztzentrierten Versorgung des Vertragspartners 
        /// für die Einschreibung ab 01.07.2016
        /// </summary>
        /// <param name="endPointAddress"></param>
        /// <param name="vpID"></param>
        /// <param name="hpmReq"></param>
        /// <returns></returns>
        private VersichertenTeilnahmeResult PruefeVersichertenTeilnahmeRest(Uri endPointAddress, String vpID, VersichertenTeilnahmeRequest hpmReq)
        {
            // The header takes vpID, and the supplied request is posted unchanged as the JSON
            // body.
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/eav/versichertenteilnahme");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpID);

            // The result is cast to VersichertenTeilnahmeResult and returned without further
            // checks.
            return (VersichertenTeilnahmeResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hpmReq,
                ReturnTypeToUse = typeof(VersichertenTeilnahmeResult),
                JsonURLEncode = false
            });
        }

        /// <summary>
        /// zum Extrahieren der Zertifikatsinformationen
        /// </summary>
        /// <param name="endPointAddress"></param>
        /// <param name="vpID"></param>
        /// <param name="hpmReq"></param>
        /// <returns></returns>
        private ZertifikatsAnalyseResult ExtrahiereZertifikatsInformationRest(Uri endPointAddress, String vpID, ZertifikatsAnalyseRequest hpmReq)
        {
            // The request is posted to the certificate analysis path, with vpID as the partner
            // header.
            StringBuilder sb = new StringBuilder();
            sb.Append(endPointAddress.Scheme);
            sb.Append("://");
            sb.Append(endPointAddress.Host);
            sb.Append(":");
            sb.Append(endPointAddress.Port);
            sb.Append("/api/latest/eav/zertifikate/analyse");

            Dictionary<string, string> additionalHeaderXxxFields = getAdditionalHeadersForAuth();
            additionalHeaderXxxFields.Add("X-Vertragspartneridentifikator", vpID);

            // As in every method here, a wrong result type from the helper causes
            // InvalidCastException at this cast.
            return (ZertifikatsAnalyseResult)RESTMethods.CallJsonRestEndpoint(new RESTRequest
            {
                AdditionalHeaders = additionalHeaderXxxFields,
                DateFormat = JsonConvertDateFormat.xmlDateTimeString,
                FullRequest = sb.ToString(),
                Method = "POST",
                ParameterRequest = hpmReq,
                ReturnTypeToUse = typeof(ZertifikatsAnalyseResult),
                JsonURLEncode = false
            });

        }
#endregion SEC-REST-METHODS


#endregion
    }
}
