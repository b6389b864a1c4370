/*
 * Forwards parsed PDF form data for three document kinds, "Überweisung", "Rezept" and
 * "KHEinweisung", to the data-exchange service, which creates the document. Each public method
 * opens its own service from ServiceManager inside a using block. It copies every List argument to
 * an array with ToArray and passes all other values through unchanged, in the service's parameter
 * order. The class keeps no state between calls, so one instance can serve any number of imports,
 * and the calls may come in any order.
 */
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.Services.Legacy.Contract;
    using Dorrezo.Common.Services;
    using Dorrezo.FormDesigner.FormElements;

    #endregion

    /// <summary>
    /// Holds no fields. The only work is converting arguments and calling the service, so nothing
    /// here checks flags, dates or identifiers before they reach the service.
    /// </summary>
    class PdfFormParserObserver
    {
        #region Ctor

        /// <summary>
        /// The constructor is empty because there are no dependencies to inject; the service is
        /// looked up afresh on every call.
        /// </summary>
        public PdfFormParserObserver()
        {
        }

        #endregion
        /// <summary>
        /// Creates a new "Überweisung" document and inserts the parsed PDF form data into it
        /// </summary>
        /// <param name="isCurative">Curative?</param>
        /// <param name="isPreventive">Preventive?</param>
        /// <param name="isAccident">Accident?</param>
        /// <param name="quarterCount">Count of <see cref="DateTimeBoxElement"/>s that represent quarters</param>
        /// <param name="quarterYear">Year of quarters</param>
        /// <param name="isMale">Gender</param>
        /// <param name="referralInstitution">Referral institution</param>
        /// <param name="isRequestedService">Whether RequestedServices Radio button is selected</param>
        /// <param name="isKonsiliar">Konsiliar</param>
        /// <param name="isAftertreatment">Aftertreatment</param>
        /// <param name="requests">Requests</param>
        public void InsertUeberweisungDataFromPdf(bool isCurative,
                                                  bool isPreventive,
                                                  bool isBelegaerztlich,
                                                  bool isAccident,
                                                  string quarterCount,
                                                  string quarterYear,
                                                  DateTime? dateOP312,
                                                  bool? isMale,
                                                  string referralInstitution,
                                                  bool isRequestedService,
                                                  bool isKonsiliar,
                                                  bool isAftertreatment,
                                                  DateTime? dateAU,
                                                  List<string> requests,
                                                  long patientID,
                                                  long careProviderID,
                                                  long costCenterID)
        {
            // The service is resolved for each call and disposed when the block ends, even if the
            // call throws. No instance is kept between imports.
            using (var service = ServiceManager.GetService<IDataExchangeService>())
            {
                // Arguments are passed by position and most are bool, so swapping two flags here
                // or in the signature still compiles but silently sets the wrong box on the
                // document. The quarter values stay strings and are not parsed here, and nullable
                // values such as isMale and dateOP312 pass their null unchanged. requests must not
                // be null: ToArray on it would throw a NullReferenceException after the service
                // was obtained, and the using block would then dispose the service.
                service.InsertUeberweisungDataFromPdf(isCurative,
                                                                 isPreventive,
                                                                 isBelegaerztlich,
                                                                 isAccident,
                                                                 quarterCount,
                                                                 quarterYear,
                                                                 dateOP312,
                                                                 isMale,
                                                                 referralInstitution,
                                                                 isRequestedService,
                                                                 isKonsiliar,
                                                                 isAftertreatment,
                                                                 dateAU,
                                                                 requests.ToArray(),
                                                                 patientID,
                                                                 careProviderID,
                                                                 costCenterID);
            }
        }

        /// <summary>
        /// Creates a new "Rezept" document and inserts the parsed PDF form data into it
        /// </summary>
        public void InsertRezeptDataFromPdf(string rezeptTemplateName,
                                            bool isChargable,
                                            bool isNoctu,
                                            bool isMisc,
                                            bool? isPrivateOrWorkAccident,
                                            bool isBVG,
                                            bool isAdditive,
                                            bool isSerum,
                                            bool isClinicConsumable,
                                            bool isReasonRequested,
                                            List<bool> autIdems,
                                            List<string> pharmaceuticalCentralNumbers,
                                            DateTime? dateOfAccident,
                                            string employer,
                                            long patientID,
                                            long careProviderID,
                                            long costCenterID)
        {
            // Uses the same per-call service lifetime as the Überweisung import; the service is
            // disposed after the call returns or throws.
            using (var service = ServiceManager.GetService<IDataExchangeService>())
            {
                // autIdems and pharmaceuticalCentralNumbers are copied to separate arrays, and
                // this method does not check that their lengths match. isPrivateOrWorkAccident has
                // three states, and its null passes through as is. Both lists must be non-null.
                // Because ToArray takes a snapshot, changing a list after this call does not
                // change what was sent.
                service.InsertRezeptDataFromPdf(rezeptTemplateName,
                                                               isChargable,
                                                               isNoctu,
                                                               isMisc,
                                                               isPrivateOrWorkAccident,
                                                               isBVG,
                                                               isAdditive,
                                                               isSerum,
                                                               isClinicConsumable,
                                                               isReasonRequested,
                                                               autIdems.ToArray(),
                                                               pharmaceuticalCentralNumbers.ToArray(),
                                                               dateOfAccident,
                                                               employer,
                                                               patientID,
                                                               careProviderID,
                                                               costCenterID);
            }
        }

        /// <summary>
        /// Creates a "KHEinweisung" document from the parsed form. Each of the six list arguments
        /// becomes an array for the service call, and the two nullable flags carry a third, unset
        /// state as null.
        /// </summary>
        public void InsertKHEinweisungDataFromPdf(List<FormDiagnosis> diagnoses,
                                                         List<string> findings,
                                                         List<string> measures,
                                                         List<string> advices,
                                                         List<string> statements,
                                                         List<string> hospitals,
                                                         bool? isBelegarztOrNotfall,
                                                         bool? isUnfallOrVersorgungsleiden,
                                                         long patientID,
                                                         long careProviderID,
                                                         long costCenterID)
        {
            // Opens a fresh service for this call, as the other two imports do; the using block
            // disposes it even when converting an argument throws.
            using (var service = ServiceManager.GetService<IDataExchangeService>())
            {
                // All six lists, from diagnoses through hospitals, must be non-null, since each is
                // converted with ToArray before the call. An empty list becomes an empty array,
                // which is still sent. The order of findings, measures, advices, statements and
                // hospitals matters because they share the type string[], so a swap would compile
                // and file the entries under the wrong heading.
                service.InsertKHEinweisungDataFromPdf(diagnoses.ToArray(),
                                                                 findings.ToArray(),
                                                                 measures.ToArray(),
                                                                 advices.ToArray(),
                                                                 statements.ToArray(),
                                                                 hospitals.ToArray(),
                                                                 isBelegarztOrNotfall,
                                                                 isUnfallOrVersorgungsleiden,
                                                                 patientID,
                                                                 careProviderID,
                                                                 costCenterID);
            }
        }
    }
}
