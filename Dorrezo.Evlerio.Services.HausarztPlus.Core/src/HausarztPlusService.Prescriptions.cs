/*
 * Collects prescriptions that have not been accounted yet and sends them to the prescriptions
 * endpoint returned by GetHPMHttpAddress. Prescriptions pass only if their contract has one of two
 * software functions and a participation-flag entry covers their date; they are then grouped per
 * contract, doctor and quarter. CreateVerordnungsContainer builds one request per group and calls
 * CreateVerordnungen, which regroups by patient and keeps only patients with a matching
 * participation and an insurance card. Each send result becomes an Account through CreateAccount.
 * MapPruefungsResultatToAccount then sets the dispatch state and turns error messages into
 * AccountingError entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Contract;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Fxr;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Web.Services3;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Security.AccessControl;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using AbstractRequest = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.AbstractRequest;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// Hausarzt-Plus Service, integrierter Service für das Modul ärztliche Abrechnung
    /// bzw. Abrechnung von besonderen Versorgungsformen
    /// </summary>
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        /// <summary>
        /// Returns one Account for each group that still has at least one documentation after
        /// filtering. Groups whose patients were all dropped are neither sent nor returned. Any
        /// exception inside leaves as a SoapException whose fault code is the exception type name.
        /// </summary>
        public Account[] SendUnsentPrescriptions(long costCenterId, long[] careProviderId, string[] contracts)
        {
            try
            {
                List<Account> accounts = new List<Account>();

                // endDate is tomorrow, so prescriptions created today still fall inside the range.
                // startDate is the start date of the Quarter value four steps before the quarter
                // that contains endDate.
                DateTime endDate = DateTime.Today.AddDays(1);
                DateTime startDate = (new Quarter(endDate) - 4).GetStartDate();

                // A null result counts as a failed lookup, and the else branch below throws for
                // it. An empty array instead passes through and returns an empty account list.
                GetFormularPrescriptionResponse[] prescriptions = DataProviderTools.CreateNotAccountedCoreVerordnungen(
                    costCenterId, careProviderId, 0, contracts, startDate, endDate);

                Dictionary<string, List<GetFormularPrescriptionResponse>> prescriptionnsGroups = new Dictionary<string, List<GetFormularPrescriptionResponse>>();

                if (prescriptions != null)
                {
                    foreach (GetFormularPrescriptionResponse prescription in prescriptions)
                    {
                        // The contract name is read from Packages[0], so prescriptions without
                        // packages cannot be assigned and are skipped. Only the first package
                        // decides the contract.
                        if (prescription.Packages.Length == 0) continue;
                        // The contract is resolved as of today, not as of the prescription date. A
                        // null contract makes prufung false, so the prescription is skipped.
                        IntegratedCareContract contract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, prescription.Packages[0].IdentifyingContractName, DateTime.Today);

                        Patient patient = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().GetPatientByID(prescription.PatientId.Value);
                        // The card stored on the patient is preferred, with GetKvk as the
                        // fallback. Its IK goes to both software-function checks below, and an
                        // empty string is passed when no card exists.
                        KVK kvk = patient.KVK ?? patient.GetKvk();
                        // Both codes are checked against the prescription's creation date, and
                        // either one is enough to let the prescription through.
                        bool prufung = contract != null && (contract.hasSoftwareFunction(costCenterId, "VSST650", kvk != null ? kvk.IK : string.Empty, prescription.CreatedDate.Date) || contract.hasSoftwareFunction(costCenterId, "VSST1548", kvk != null ? kvk.IK : string.Empty, prescription.CreatedDate.Date));

                        if (contract != null && prufung)
                        {
                            CostCenter cc = Dorrezo.Evlerio.Security.CostCenter.FindByID(costCenterId);
                            // The participation-flag entries are fetched as of today. The
                            // condition below still requires an entry whose validity range covers
                            // the prescription's own creation date.
                            List<MetaInformation> metaInformations = contract.GetMetaInformation(costCenterId, MetaInformationType.Hzv_Teilnahmekennzeichen, DateTime.Today);
                                
                            // A ReferenceValidUntil of DateTime.MinValue means open-ended. For
                            // example, an entry valid from the first day of a quarter with
                            // MinValue as its end accepts every prescription created on or after
                            // that day.
                            if (metaInformations != null && 
                                metaInformations.Exists(p => p.ReferenceValidFrom <= prescription.CreatedDate.Date && (p.ReferenceValidUntil.Equals(DateTime.MinValue) || p.ReferenceValidUntil >= prescription.CreatedDate.Date)))
                            {
                                // The key joins contract name, care provider and quarter
                                // with a separator, so each group holds prescriptions of one
                                // contract, one doctor and one quarter, which is what
                                // CreateVerordnungsContainer relies on when it reads only the
                                // first entry.
                                string key = string.Format("{0}|{1}|{2}", prescription.Packages[0].IdentifyingContractName, prescription.CareProviderId, new Quarter(prescription.CreatedDate));

                                // The first prescription that produces a given key creates that
                                // key's list, and later ones with the same key are appended to it.
                                if (!prescriptionnsGroups.ContainsKey(key))
                                    prescriptionnsGroups.Add(key, new List<GetFormularPrescriptionResponse>());

                                prescriptionnsGroups[key].Add(prescription);
                            }
                        }
                    }

                    // Each group becomes exactly one request and, if the request has content,
                    // exactly one account.
                    foreach (KeyValuePair<string, List<GetFormularPrescriptionResponse>> kvp in prescriptionnsGroups)
                    {
                        StarteVerordnungenRequest container = CreateVerordnungsContainer(kvp.Value);
                        // dokumentationen is empty when CreateVerordnungen dropped every patient
                        // of the group. Nothing is sent then and no account is created.
                        if (container.dokumentationen.Length > 0)
                        {
                            StarteVerordnungenResult result = StarteVerordnungRest(GetHPMHttpAddress(HPMConfigurationName.Verordnungen), container);

                            // A missing response does not abort the loop. An empty result is
                            // passed through AddError with a message and code, so an account is
                            // still created for this group and the remaining groups are still
                            // sent.
                            if (result == null)
                            {
                                result = new StarteVerordnungenResult();
                                result = (StarteVerordnungenResult)AddError(result, "api/latest/hzv/verordnungen: Vom HÄVG-Prüfmodul wurde kein gültiges Ergebnis zurückgeliefert. Bitte versuchen Sie es später erneut.", "CO00001");
                            }
                            // Account data is taken from the first prescription only, which holds
                            // because every member of a group shares contract, doctor and quarter.
                            // That prescription's Comment is passed as the lanr argument and ends
                            // up in the account's LANR.
                            Account account = CreateAccount(result, container, kvp.Value[0].CareProviderId, kvp.Value[0].CostCenterId, kvp.Value[0].Packages[0].IdentifyingContractName, kvp.Value[0].Comment);
                            // This must run after CreateAccount: it rebuilds the quarter from the
                            // account's Quarter and Year and may overwrite the Pending status set
                            // there.
                            MapPruefungsResultatToAccount(account, result);

                            accounts.Add(account);
                        }
                    }
                }
                else
                    throw new SoapException("Es konnten keine Verordnungen ermittelt werden, da beim Ermitteln der Daten ein Fehler aufgetreten ist", new XmlQualifiedName("SendUnsentPrescriptions"));

                return accounts.ToArray();
            }
            catch (Exception ex)
            {
                // Only a WebException with status ConnectFailure gets the connection message from
                // SR. Every other exception keeps its own message.
                if (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    throw new SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));

                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Expects a non-empty list whose entries share contract, doctor, cost center and quarter,
        /// because every header value is read from the first entry.
        /// </summary>
        private StarteVerordnungenRequest CreateVerordnungsContainer(List<GetFormularPrescriptionResponse> prescriptions)
        {
            string contractIdentifyingName = prescriptions[0].Packages[0].IdentifyingContractName;

            // Honoraranlage vom Hausarzt holen, aber nur wenn Teilnahme vorhanden ist
            // Ansonsten die erste bzw. Pauschale-Honoraranlage vom Vertrag ziehen
            string feeAnnexIdentifyingName = string.Empty;
            // The doctor's participation is looked up at the first prescription's creation date,
            // and its fee annex is preferred when it exists.
            CareProviderParticipation participation = Dorrezo.Evlerio.Security.CareProvider.FindByID(prescriptions[0].CareProviderId).getCareProviderParticipation(contractIdentifyingName, prescriptions[0].CostCenterId, prescriptions[0].CreatedDate);

            if (participation != null)
                feeAnnexIdentifyingName = participation.FeeAnnexIdentifyingName;
            else
            {
                IntegratedCareContract contract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(contractIdentifyingName);
                // Fallback order: the contract's first fee annex, otherwise the contract name
                // itself. For example, with no participation and an empty FeeAnnexes list,
                // honoraranlageIdentifikator equals vertragsIdentifikator.
                if (contract != null && contract.FeeAnnexes != null && contract.FeeAnnexes.FeeAnnexes != null && contract.FeeAnnexes.FeeAnnexes.Count > 0)
                    feeAnnexIdentifyingName = contract.FeeAnnexes.FeeAnnexes[0].IdentifyingName;
                else feeAnnexIdentifyingName = contractIdentifyingName;
            }

            // CreateVerordnungen runs inside this initializer, before the lines below. That order
            // matters because it may set ContractCareProviderId on the prescriptions, which is
            // read a few lines later.
            StarteVerordnungenRequest container = new StarteVerordnungenRequest
            {
                arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
                vertragskontext = new Vertragskontext
                {
                    abrechnungsJahr = new Quarter(prescriptions[0].CreatedDate).Year,
                    abrechnungsQuartal = (int)new Quarter(prescriptions[0].CreatedDate).QuarterIndex,
                    vertragsIdentifikator = contractIdentifyingName,
                    honoraranlageIdentifikator = feeAnnexIdentifyingName
                },
                testuebermittlung = false,
                dokumentationen = CreateVerordnungen(prescriptions)
            };

            container.absenderBsnr = Dorrezo.Evlerio.Security.CostCenter.FindByID(prescriptions[0].CostCenterId).BSNR;
            // The VPID comes from the contract care provider when one is set (greater than zero),
            // otherwise from the prescribing doctor.
            container.vertragspartneridentifikator = Dorrezo.Evlerio.Security.CareProvider.FindByID(prescriptions[0].ContractCareProviderId > 0 ? prescriptions[0].ContractCareProviderId : prescriptions[0].CareProviderId).GetVPID(contractIdentifyingName);

            // Under a test license, the system OID from HausarztPlusConstants is replaced by
            // _TestSystemOid after the request is built.
            if (CurrentLicenseIsTestLicense())
                container.arztInformationsSystem.systemOid = _TestSystemOid;
            return container;
        }

        /// <summary>
        /// Umwandeln der Sturktur, die der Dispensierung übergeben wurde, in Container für die
        /// Kommunikation mit dem Hausarztplus-Server
        /// </summary>
        private VerordnungDokumentationen[] CreateVerordnungen(List<GetFormularPrescriptionResponse> prescriptions)
        {
            // Receives one documentation per patient that passes every check below, so its length
            // can be lower than the number of distinct patients.
            List<VerordnungDokumentationen> accountList = new List<VerordnungDokumentationen>();

            // Groups the prescriptions by patient. Every prescription must carry a PatientId
            // value, since Value is read without a check.
            Dictionary<long, List<GetFormularPrescriptionResponse>> prescriptionsByPatient = new Dictionary<long, List<GetFormularPrescriptionResponse>>();

            foreach (GetFormularPrescriptionResponse p in prescriptions)
            {
                if (!prescriptionsByPatient.ContainsKey(p.PatientId.Value))
                    prescriptionsByPatient.Add(p.PatientId.Value, new List<GetFormularPrescriptionResponse>());
                    
                prescriptionsByPatient[p.PatientId.Value].Add(p);
            }

            foreach (KeyValuePair<long, List<GetFormularPrescriptionResponse>> kvp in prescriptionsByPatient)
            {
                IContractManagementService contractManagementService = Dorrezo.Common.Services.ServiceManager.GetService<IContractManagementService>();

                // Patienten immer noch Teilnehmer?
                Patient patient = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().GetPatientByID(kvp.Key);
                if (patient != null)
                {
                    // All patients are checked at the first prescription's cost center and
                    // creation date, not at each of their own dates.
                    List<PatientParticipation> participations = new List<PatientParticipation>(contractManagementService.GetPatientParticipationsActiveAtSpecificTime(kvp.Key, prescriptions[0].CostCenterId, prescriptions[0].CreatedDate));
                    // A match needs the group's contract, a participation start on or before the
                    // date, and either no end or an end on or after it. A patient without such a
                    // participation is dropped without any message.
                    PatientParticipation pp = participations.Find(p =>
                        p.IdentifyingContractName == prescriptions[0].Packages[0].IdentifyingContractName &&
                        p.ParticipationFrom.HasValue && p.ParticipationFrom.Value.Date <= prescriptions[0].CreatedDate.Date &&
                        (!p.ParticipationUntil.HasValue || p.ParticipationUntil.Value.Date >= prescriptions[0].CreatedDate.Date));

                    if (pp != null)
                    {
                        foreach (GetFormularPrescriptionResponse prescription in kvp.Value)
                        {
                            // When the participation belongs to another doctor and no contract
                            // doctor is set yet, the participating doctor is written into the
                            // caller's prescription objects. CreateVerordnungsContainer later
                            // reads this value for the VPID.
                            if (prescription.CareProviderId != pp.CareProviderId && prescription.ContractCareProviderId == 0)
                                prescription.ContractCareProviderId = pp.CareProviderId;
                        }

                        // Uses the card valid in the first prescription's quarter. A patient
                        // without one is dropped.
                        KVK kvk = Dorrezo.Common.Services.ServiceManager.GetService<IKvkService>().GetKvkForQuarter(kvp.Key, prescriptions[0].CostCenterId, prescriptions[0].CreatedDate, false);
                        if (kvk != null)
                        {
                            // BirthDate is read as ddMMyyyy after right-padding to eight
                            // characters with zeros. For example, "05031980" becomes "1980-03-05"
                            // and "0503" becomes "0000-03-05". A value longer than eight
                            // characters fails the match, so all groups are empty and the result
                            // is "0000-00-00".
                            Match m = Regex.Match(patient.BirthDate.PadRight(8, '0'), @"^(?<d>.{2})(?<m>.{2})(?<y>.{4})$");
                            string birthdate = string.Format("{0}-{1}-{2}", m.Groups["y"].Value.PadLeft(4, '0'), m.Groups["m"].Value.PadLeft(2, '0'), m.Groups["d"].Value.PadLeft(2, '0'));

                            VerordnungDokumentationen version = new VerordnungDokumentationen
                            {
                                verordnungen = Accounting.AccountingDataConverter.ConvertToCoreVerordnungen(kvp.Value.ToArray(), kvp.Value.First().Comment),
                                patient = new Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.AbrechnungPatient
                                {
                                    aktuelleVertragsteilnahmen = new[]
                                    {
                                        new VertragsTeilnahmen
                                        {
                                            // Only the one participation matched above is
                                            // reported, even if the patient has others active at
                                            // that time.
                                            vertragsIdentifikator = pp.IdentifyingContractName,
                                            istVertreterteilnahme = pp.IsParticipationByProxy
                                        }
                                    },
                                    geburtsdatum = birthdate,
                                    geschlecht = patient.Gender == GenderDef.Male ? "M" : patient.Gender == GenderDef.Female ? "W" : patient.Gender == GenderDef.Diverse ? "D" : patient.Gender == GenderDef.Intersex ? "X" : "U",
                                    nachname = patient.Name,
                                    patientenId = patient.PatientID.ToString(),
                                    versicherungsnachweis = Accounting.AccountingDataConverter.ConvertToVersicherungsnachweis(kvk, Dorrezo.Evlerio.Security.CostCenter.FindByID(prescriptions[0].CostCenterId)),
                                    vorname = patient.FirstName
                                }
                            };
                            // A documentation is kept only when the converter produced at least
                            // one Rezept from the patient's prescriptions.
                            if (version.verordnungen.rezepte.Length > 0) accountList.Add(version);
                        }
                    }
                }
            }
            return accountList.ToArray();
        }

        /// <summary>
        /// Konvertiert das Ergebnis in eine DorrezoGwDal-Account-Instanz
        /// </summary>
        private Account CreateAccount(TransferResult result, StarteVerordnungenRequest container, long careProviderId, long costCenterId, string identifyingName, string lanr)
        {
            // The account starts as Pending and Unaccounted, and MapPruefungsResultatToAccount may
            // later change it to Sent. The name ends with the current date formatted yyyy_MM_dd,
            // so every account created on the same day gets the same name.
            Account account = new Account
            {
                AccountName = string.Format("Elektr.Versand_Verordnungen_{0}", DateTime.Now.ToString("yyyy_MM_dd")),
                AttendingFileText = string.Empty,
                CareProviderID = careProviderId,
                CostCenterID = costCenterId,
                DispatchStatus = DispatchStatus.Pending,
                DispatchType = DispatchType.Online,
                Entries = new List<AccountEntry>(),
                State = AccountingState.Unaccounted,
                TestingDate = DateTime.Now,
                LANR = lanr,
                HasSchemaValidationErrors = false,
                Content = AccountContent.Verordnungen,
                SystemOid = container.arztInformationsSystem.systemOid,
                PrescriptionEntries = Accounting.AccountingDataConverter.ConvertCoreRezepteToPrescriptionEntries(container.dokumentationen, 0),
                Quarter = (byte)container.vertragskontext.abrechnungsQuartal,
                Year = container.vertragskontext.abrechnungsJahr,
                IdentifyingContractName = identifyingName
            };
            return account;
        }

        /// <summary>
        /// Rezepte entfernen, die keine Verordnungsposition/en enthalten.
        /// </summary>
        private void RemovePrescriptionsWithoutRebatesCategory(StarteVerordnungenRequest container)
        {
            if (container != null && container.dokumentationen != null)
            {
                // Each documentation keeps its place in the array even when all of its Rezept
                // entries are removed. Only the rezepte array inside it is rebuilt.
                for (int i = container.dokumentationen.Length - 1; i >= 0; i--)
                {
                    var rezepte = new List<Rezept>(container.dokumentationen[i].verordnungen.rezepte);

                    foreach (Rezept prescriptionContainer in rezepte)
                    {
                        List<Arzneimittel> arzneimittels = new List<Arzneimittel>(prescriptionContainer.arzneimittel);
                        if (arzneimittels.Count > 0) prescriptionContainer.arzneimittel = arzneimittels.ToArray();
                    }

                    // Keeps only Rezept entries with at least one Arzneimittel and writes the
                    // shortened array back into the documentation.
                    rezepte.RemoveAll(x => x.arzneimittel.Length == 0);
                    container.dokumentationen[i].verordnungen.rezepte = rezepte.ToArray();
                }
            }
        }

        /// <summary>
        /// Falls eine Testlizenz vorhanden ist, dann den Testmodus setzen
        /// </summary>
        private void CheckForTestLicense(Dictionary<Account, AbstractRequest> accounts)
        {
            if (CurrentLicenseIsTestLicense())
            {
                // Only the request values are changed; the Account keys stay untouched. Null
                // requests are skipped.
                foreach (AbstractRequest request in accounts.Values)
                {
                    if (request != null)
                        request.arztInformationsSystem.systemOid = _TestSystemOid;
                }
            }
        }

        /// <summary>
        /// Stellt fest, ob die aktuelle Lizenz eine Testlizenz ist.
        /// </summary>
        private bool CurrentLicenseIsTestLicense()
        {
            string licenceKey = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.LicenceKey;
            List<string> testLicenseKeys = new List<string>(_TestLicenseKeys);

            // A null or empty licence key counts as a test license. Otherwise the key must equal
            // one of _TestLicenseKeys exactly, using List.Contains with ordinary case-sensitive
            // string equality.
            return String.IsNullOrEmpty(licenceKey) || testLicenseKeys.Contains(licenceKey);
        }

        private void MapPruefungsResultatToAccount(Account account, TransferResult resultat)
        {
            // The quarter is rebuilt from the account's Quarter and Year, which CreateAccount took
            // from the request's Vertragskontext.
            Quarter quarter = new Quarter((QuarterIndex)account.Quarter, account.Year);
            if (resultat != null)
            {
                // The status may change only if the quarter starts on or after the fixed cutoff
                // date, or, for earlier quarters, if a transferId came back.
                if (quarter.GetStartDate() >= new DateTime(2017, 7, 1) || !string.IsNullOrEmpty(resultat.transferId))
                {
                    // Only the statuses "OK" and "TeilweiseVerarbeitet" mark the account as sent.
                    // Any other status leaves the Pending state from CreateAccount. An empty
                    // transferId does not overwrite an existing TransferId.
                    if (resultat.status == "OK" || resultat.status == "TeilweiseVerarbeitet")
                    {
                        if (!String.IsNullOrEmpty(resultat.transferId))
                            account.TransferId = resultat.transferId;
                        account.DispatchDate = DateTime.Now;
                        account.DispatchStatus = DispatchStatus.Sent;
                    }
                }
            }
            List<AccountingError> errors = new List<AccountingError>();
            // The overload is chosen by the runtime type of the result. SendUnsentPrescriptions
            // always passes a StarteVerordnungenResult, and a null result falls through to the
            // last branch.
            if (resultat is StarteAbrechnungResult)
                errors = CreateAccountingErrors((StarteAbrechnungResult)resultat, account);
            else if (resultat is StarteVerordnungenResult)
                errors = CreateAccountingErrors((StarteVerordnungenResult)resultat, account);
            else
                errors = CreateAccountingErrors(resultat);
            // AccountingErrors is always replaced, and it becomes an empty array when the result
            // holds no messages of kind Fehler.
            account.AccountingErrors = errors.ToArray();
        }

        /// <summary>
        /// Erzeugt eine Liste von Sonderbehandlungsfehlern aus dem Ergebnis eines Abrechnungsvorganges
        /// </summary>
        /// <param name="resultat">Ergebnis eines Abrechnungsvorganges</param>
        private static List<AccountingError> CreateAccountingErrors(StarteVerordnungenResult resultat, Account account)
        {
            // Only messages of kind Fehler become AccountingError entries. Hints and other kinds
            // are ignored.
            List<AccountingError> errors = new List<AccountingError>();

            if (resultat.meldungen != null)
            {
                foreach (Meldung meldung in resultat.meldungen)
                {
                    if (meldung.meldungsart == Meldungsart.Fehler)
                    {
                       long? patientId = null;
                       // Every Patient reference is parsed. Non-numeric ids are ignored, and a
                       // later numeric id overwrites an earlier one, so the last parsable id
                       // becomes PatientID.
                       if (meldung.referenzen != null && meldung.referenzen.Length > 0)
                        {
                            List<Referenz> references = new List<Referenz>(meldung.referenzen);
                            foreach (Referenz refe in references)
                            {
                                switch(refe.referenzTyp)
                                {
                                        case "Patient":
                                                long idValue;
                        if(long.TryParse(refe.id, out idValue))
                            patientId = idValue; 
                             break;
                    case "Diagnose":
                        // A Diagnose reference is matched against the display text of the
                        // account's diagnosis entries. When found, the code and the date as
                        // dd.MM.yyyy are added on a new line to the message, which also changes
                        // the Meldung object inside the result. Reference types other than Patient
                        // and Diagnose are ignored.
                        if(account.DiagnosisEntries.Exists(p=>p.DiagnosisCodeDisplayText.Equals(refe.id)))
                        {
                            DiagnosisEntry diagnosis = account.DiagnosisEntries.Find(p=>p.DiagnosisCodeDisplayText.Equals(refe.id));
                            if(diagnosis != null)
                            {
                                meldung.nachricht = meldung.nachricht + Environment.NewLine + "Diagnose: " + diagnosis.DiagnosisCode + ", " + diagnosis.DiagnosisDate.ToString("dd.MM.yyyy");
                            }
                        }
                        break;
                                }
                            }
                        }

                        // Enum.Parse throws if kategorie or uebermittlungsStatus is null or is not
                        // a member name of the target enum. In SendUnsentPrescriptions that
                        // exception is rethrown as a SoapException, so no accounts are returned.
                        AccountingError error = new AccountingError
                        {
                            ErrorCode = meldung.code,
                            ErrorMessage = meldung.nachricht,
                            ErrorType = (AccountingErrorType)Enum.Parse(typeof(AccountingErrorType), meldung.kategorie),
                            TransferStatus = (AccountingTransferStatus)Enum.Parse(typeof(AccountingTransferStatus), resultat.uebermittlungsStatus),
                            PatientID = patientId,
                        };
                        errors.Add(error);
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Erzeugt eine Liste von Sonderbehandlungsfehlern aus dem Ergebnis eines Abrechnungsvorganges
        /// </summary>
        /// <param name="resultat">Ergebnis eines Abrechnungsvorganges</param>
        private static List<AccountingError> CreateAccountingErrors(StarteAbrechnungResult resultat, Account account)
        {
            // Same logic as the StarteVerordnungenResult overload, applied to
            // StarteAbrechnungResult. Keep both overloads in step when changing how messages are
            // mapped.
            List<AccountingError> errors = new List<AccountingError>();

            if (resultat.meldungen != null)
            {
                foreach (Meldung meldung in resultat.meldungen)
                {
                    if (meldung.meldungsart == Meldungsart.Fehler)
                    {
                       long? patientId = null;
                       if (meldung.referenzen != null && meldung.referenzen.Length > 0)
                        {
                            List<Referenz> references = new List<Referenz>(meldung.referenzen);
                            foreach (Referenz refe in references)
                            {
                                switch(refe.referenzTyp)
                                {
                                        case "Patient":
                                                long idValue;
                        if(long.TryParse(refe.id, out idValue))
                            patientId = idValue; 
                             break;
                    case "Diagnose":
                        // As in the other overload, a diagnosis found by display text adds its
                        // code and date to the message text of the Meldung inside the result.
                        if(account.DiagnosisEntries.Exists(p=>p.DiagnosisCodeDisplayText.Equals(refe.id)))
                        {
                            DiagnosisEntry diagnosis = account.DiagnosisEntries.Find(p=>p.DiagnosisCodeDisplayText.Equals(refe.id));
                            if(diagnosis != null)
                            {
                                meldung.nachricht = meldung.nachricht + Environment.NewLine + "Diagnose: " + diagnosis.DiagnosisCode + ", " + diagnosis.DiagnosisDate.ToString("dd.MM.yyyy");
                            }
                        }
                        break;
                                }
                            }
                        }

                        // The kategorie and uebermittlungsStatus strings must be enum member names
                        // here as well, or Enum.Parse throws and no error list is returned.
                        AccountingError error = new AccountingError
                        {
                            ErrorCode = meldung.code,
                            ErrorMessage = meldung.nachricht,
                            ErrorType = (AccountingErrorType)Enum.Parse(typeof(AccountingErrorType), meldung.kategorie),
                            TransferStatus = (AccountingTransferStatus)Enum.Parse(typeof(AccountingTransferStatus), resultat.uebermittlungsStatus),
                            PatientID = patientId,
                        };
                        errors.Add(error);
                    }
                }
            }
            return errors;
        }
    }
}
