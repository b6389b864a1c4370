/*
 * Wraps HTTP endpoints of a remote JSON service as private typed methods of the partial
 * HausarztPlusService class, one method per endpoint. Each method builds an absolute address from
 * the scheme, host and port of the given Uri plus a fixed or identifier-bearing path, starts from
 * the dictionary returned by getAdditionalHeadersForAuth, and adds the partner identifier header.
 * It then hands a RESTRequest to RESTMethods.CallJsonRestEndpoint and casts the returned object to
 * the expected result type. The methods share no state of their own; the only shared input is the
 * header dictionary each call obtains afresh.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
	using Dorrezo.Common.Util.RESTUtils;

	/// <summary>
	/// Service für das Hausarzt-Vertrag PLUS.
	/// </summary>
	public partial class HausarztPlusService : Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService, IDisposable
	{
        /// <summary>
        /// Calls the certificate information endpoint with hpmReq as the POST body and vpID as the
        /// partner header. It is the pattern every method below follows, so the notes here apply to
        /// all of them unless a method says otherwise.
        /// </summary>
        private ZertifikatsInformationenResult LiefereZertifikatsInformationRest(Uri endPointAddress, string vpID, ZertifikatsInformationenRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/eav/zertifikate/informationen");
            // A new dictionary is asked for on every call and is then changed by Add, so the
            // header set of one request does not build up across calls, as long as
            // getAdditionalHeadersForAuth hands out a fresh dictionary.
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            // Dictionary.Add throws ArgumentException if the key is already present, so the auth
            // headers must not contain this key. A null vpID is stored as a null value, since
            // Dictionary allows null values but not null keys.
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            // ReturnTypeToUse tells the REST helper which type to deserialize the JSON answer
            // into, and it must match the cast on the next line. DateFormat selects ISO 8601 for
            // date values and JsonURLEncode is off.
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ZertifikatsInformationenResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            // The explicit cast throws InvalidCastException if the helper returns an object of
            // another type, while a null result passes through the cast and reaches the caller as
            // null.
            return (ZertifikatsInformationenResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Sends an incapacity certificate for validation: same address building, headers and POST
        /// as above, with the result deserialized as ValidiereeAUResult.
        /// </summary>
        private ValidiereeAUResult ValidiereeAURest(Uri endPointAddress, string vpID, ValidiereeAURequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/eav/arbeitsunfaehigkeitsbescheinigungen/validierung");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ValidiereeAUResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (ValidiereeAUResult)RESTMethods.CallJsonRestEndpoint(request);
        }
        
        /// <summary>
        /// Sends a referral letter for validation with the same request shape, returning
        /// ValidiereeEinweisungResult. Only the path and the request and result types differ from
        /// the method above.
        /// </summary>
        private ValidiereeEinweisungResult ValidiereeEinweisungRest(Uri endPointAddress, string vpID, ValidiereeEinweisungRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/eav/einweisungsbriefe/validierung");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ValidiereeEinweisungResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (ValidiereeEinweisungResult)RESTMethods.CallJsonRestEndpoint(request);
        }
        
        /// <summary>
        /// Searches for recipients: the request body carries the search input, and the answer is
        /// read as EmpfaengerVernetzungResult. The path is appended exactly as written after host
        /// and port.
        /// </summary>
        private EmpfaengerVernetzungResult SucheEmpfaengerVernetzungRest(Uri endPointAddress, string vpID, EmpfaengerVernetzungRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/empfaenger/suche");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(EmpfaengerVernetzungResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (EmpfaengerVernetzungResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Asks for recipient groups and reads the answer as EmpfaengerGruppenVernetzungResult,
        /// with the same partner header and POST body handling as the search method above it.
        /// </summary>
        private EmpfaengerGruppenVernetzungResult LiefereEmpfaengergruppenVernetzungRest(Uri endPointAddress, string vpID, EmpfaengerGruppenVernetzungRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/empfaenger/gruppen");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(EmpfaengerGruppenVernetzungResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (EmpfaengerGruppenVernetzungResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Requests a PDF rendering of a CDA document. The document travels inside hpmReq as part
        /// of the JSON body, and the answer is deserialized as PdfAusCdaDokumentResult.
        /// </summary>
        private PdfAusCdaDokumentResult ErzeugePdfAusCdaDokumentRest(Uri endPointAddress, string vpID, PdfAusCdaDokumentRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/pdferzeugung/cdadokument");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(PdfAusCdaDokumentResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (PdfAusCdaDokumentResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Requests a signature for a CDA document. The signing input is carried in hpmReq, and
        /// SigniereCDADokumentResult receives the answer.
        /// </summary>
        private SigniereCDADokumentResult SigniereCDADokumentRest(Uri endPointAddress, string vpID, SigniereCDADokumentRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/signaturen/erzeugung");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(SigniereCDADokumentResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (SigniereCDADokumentResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Posts a doctor's letter for dispatch; the letter and its addressing are whatever hpmReq
        /// holds when serialized. The answer is deserialized as SendeeABResult.
        /// </summary>
        private SendeeABResult SendeeABRest(Uri endPointAddress, string vpID, SendeeABRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/arztbriefe/versand");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(SendeeABResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (SendeeABResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Asks for the receipt status of documents. Although this is a query, it is sent as POST
        /// with hpmReq as the JSON body and not as URL parameters.
        /// </summary>
        private EmpfangsStatusResult LiefereDokumentenEmpfangsstatusRest(Uri endPointAddress, string vpID, EmpfangsStatusRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/dokumente/empfangsstatus");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(EmpfangsStatusResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (EmpfangsStatusResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Fetches doctor's letters via POST, with selection criteria in hpmReq, and reads them
        /// into ArztbriefAbrufResult.
        /// </summary>
        private ArztbriefAbrufResult LiefereArztbriefeRest(Uri endPointAddress, string vpID, ArztbriefAbrufRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/arztbriefe/abruf");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ArztbriefAbrufResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (ArztbriefAbrufResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Checks which doctor's letters are available for fetching. The path extends the fetch
        /// path of the method above with one more segment, and the answer type is
        /// ArztbriefVerfuegbarkeitResult.
        /// </summary>
        private ArztbriefVerfuegbarkeitResult LiefereArztbriefeVerfuegbarkeitRest(Uri endPointAddress, string vpID, ArztbriefVerfuegbarkeitRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/arztbriefe/abruf/verfuegbarkeit");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ArztbriefVerfuegbarkeitResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (ArztbriefVerfuegbarkeitResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Confirms retrieval of documents, presumably after the fetch above, though no call order
        /// is enforced here. It posts hpmReq and returns AbrufBestaetigungResult.
        /// </summary>
        private AbrufBestaetigungResult SendeAbrufBestaetigungRest(Uri endPointAddress, string vpID, AbrufBestaetigungRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/dokumente/abrufbestaetigung");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(AbrufBestaetigungResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (AbrufBestaetigungResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Submits a signature for checking and reads the outcome as PruefeSignaturResult, with the
        /// same header and body handling as the signing method.
        /// </summary>
        private PruefeSignaturResult PruefeSignaturRest(Uri endPointAddress, string vpID, PruefeSignaturRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/api/latest/eav/signaturen/pruefung");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(PruefeSignaturResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (PruefeSignaturResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Sends insured-person participation declarations under the hzv path group instead of eav,
        /// still with vpID as the header and hpmReq as the POST body.
        /// </summary>
        private VersichertenTeilnahmeErklaerungenResult SendeVersichertenTeilnahmeErklaerungenRest(Uri endPointAddress, string vpID, VersichertenTeilnahmeErklaerungenRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/hzv/versichertenteilnahmen/erklaerungen");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(VersichertenTeilnahmeErklaerungenResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (VersichertenTeilnahmeErklaerungenResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Requests a check of insured-person participation, again under the hzv path group, and
        /// returns PruefeVersichertenteilnahmeResult.
        /// </summary>
        private PruefeVersichertenteilnahmeResult PruefeVersichertenteilnahmeRest(Uri endPointAddress, string vpID, PruefeVersichertenteilnahmeRequest hpmReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endPointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endPointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endPointAddress.Port);
            sbBuilder.Append("/api/latest/hzv/versichertenteilnahmen/pruefungen");
            Dictionary<string, string> dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", vpID);
            var request = new RESTRequest { ParameterRequest = hpmReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(PruefeVersichertenteilnahmeResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (PruefeVersichertenteilnahmeResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Starts a billing run. Unlike the methods above, there is no separate vpID parameter: the
        /// partner header is taken from the request object itself, so the value in the body and in
        /// the header always come from the same field.
        /// </summary>
        private StarteAbrechnungResult StarteAbrechnungRest(Uri endpointAddress, StarteAbrechnungRequest saReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            sbBuilder.Append("/api/latest/hzv/abrechnungen");
            var keyValuePairs = getAdditionalHeadersForAuth();
            // Reading saReq.vertragspartneridentifikator dereferences saReq, so a null request
            // throws NullReferenceException here, before any HTTP call is made.
            keyValuePairs.Add("X-Vertragspartneridentifikator", saReq.vertragspartneridentifikator);
            var request = new RESTRequest { ParameterRequest = saReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(StarteAbrechnungResult), AdditionalHeaders = keyValuePairs, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (StarteAbrechnungResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Starts prescriptions under the amm path group. The partner header comes from svReq, as
        /// in the billing method, and the whole svReq is also posted as the body.
        /// </summary>
        private StarteVerordnungenResult StarteVerordnungRest(Uri endpointAddress, StarteVerordnungenRequest svReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            sbBuilder.Append("/api/latest/amm/verordnungen");
            var dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);
            var request = new RESTRequest { ParameterRequest = svReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(StarteVerordnungenResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (StarteVerordnungenResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Starts a consent process under hzv/einwilligungen. The answer, VorgangStartenResult, is
        /// what the caller gets back from the service; the two methods below take identifiers as
        /// request fields and put them into the URL.
        /// </summary>
        private VorgangStartenResult StarteVorgangRest(Uri endpointAddress, VorgangStartenRequest svReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            sbBuilder.Append("/api/latest/hzv/einwilligungen/vorgaenge");
            var dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);
            var request = new RESTRequest { ParameterRequest = svReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(VorgangStartenResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (VorgangStartenResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Requests the document copy for a template. The template identifier is put into the URL
        /// path, and the same svReq is still posted in full as the JSON body.
        /// </summary>
        private BelegExemplarResult ErmittleBelegExemplarRest(Uri endpointAddress, BelegExemplarRequest svReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            // The identifier is concatenated without URL escaping, so characters such as "/" or
            // "?" in it change the resulting path. A null identifier concatenates as an empty
            // string and yields "vorgaenge//belegexemplar".
            sbBuilder.Append("/api/latest/hzv/einwilligungen/vorgaenge/"+ svReq.vorlagenIdentifikator+"/belegexemplar");

            var dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);
            var request = new RESTRequest { ParameterRequest = svReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(BelegExemplarResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (BelegExemplarResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Requests a password-protected PDF of the consent document at a fixed path, with the
        /// partner header taken from svReq and svReq posted as the body.
        /// </summary>
        private BelegExemplarPasswortGeschuetztResult BelegExemplarPasswortRest(Uri endpointAddress, BelegExemplarPasswortGeschuetztRequest svReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            sbBuilder.Append("/api/latest/hzv/einwilligungen/pdf/passwortgeschuetzt");

            var dctAddHeaders = getAdditionalHeadersForAuth();
            dctAddHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);
            var request = new RESTRequest { ParameterRequest = svReq, JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(BelegExemplarPasswortGeschuetztResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "POST" };
            return (BelegExemplarPasswortGeschuetztResult)RESTMethods.CallJsonRestEndpoint(request);
        }

        /// <summary>
        /// Queries the status of a consent process. It is the only method here using GET, and
        /// ParameterRequest is not set, so no body is sent. All inputs travel in the path and in
        /// the headers.
        /// </summary>
        private ErmittleVorgangStatusResult ErmittleVorgangStatusRest(Uri endpointAddress, ErmittleVorgangStatusRequest svReq)
        {
            StringBuilder sbBuilder = new StringBuilder();
            sbBuilder.Append(endpointAddress.Scheme);
            sbBuilder.Append("://");
            sbBuilder.Append(endpointAddress.Host);
            sbBuilder.Append(":");
            sbBuilder.Append(endpointAddress.Port);
            // The process identifier is placed into the path unescaped, so a null value yields
            // "vorgaenge//status", just as with the template identifier above.
            sbBuilder.Append("/api/latest/hzv/einwilligungen/vorgaenge/" + svReq.vorgangsidentifikator +"/status");
            var dctAddHeaders = getAdditionalHeadersForAuth();
            // The process secret is sent as a header and not in the URL. Both keys added here must
            // be absent from the auth headers, because each Dictionary.Add throws on a key that is
            // already present.
            dctAddHeaders.Add("X-Einwilligungen-Vorgang-Secret", svReq.secret);
            dctAddHeaders.Add("X-Vertragspartneridentifikator", svReq.vertragspartneridentifikator);
            // Method is set to "GET" to match the missing body. ReturnTypeToUse and DateFormat
            // still control how the JSON answer is turned into ErmittleVorgangStatusResult.
            var request = new RESTRequest { JsonURLEncode = false, FullRequest = sbBuilder.ToString(), ReturnTypeToUse = typeof(ErmittleVorgangStatusResult), AdditionalHeaders = dctAddHeaders, DateFormat = JsonConvertDateFormat.ISO_8601, Method = "GET" };
            return (ErmittleVorgangStatusResult)RESTMethods.CallJsonRestEndpoint(request);
        }
    }
}
