/*
 * Assembles the header and body of a DMP export document for one documentation, and leaves each
 * disease-specific paragraph and BuildContext to subclasses. The load methods must run first:
 * GetCareProvider and GetCostCenter fill the provider and cost center, and GetPatient then uses
 * that cost center's ID to fetch the patient and the KVK for the documentation date. BuildHeader
 * reads all of this state and sets _isPreQ32015 from the documentation's creation date, then pulls
 * in BuildCareProvider, BuildPatient and BuildInsurance. The common-data builders read that flag,
 * so they must run after BuildHeader; if they run earlier they see its initial value, true. The
 * Convert* helpers and Truncate turn nullable values into the empty-string, zero-padded or
 * length-capped text the export fields use, and the service properties fetch their service from
 * ServiceManager on first use.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Exception;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.SDKV;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;
using Dorrezo.Common;
using Dorrezo.Common.Services;

// ReSharper disable IsExpressionAlwaysTrue
namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// This abstract class is a basic builder for DMP template context.
    /// </summary>
    public abstract class DmpTemplateContextBuilder
    {
        #region Private Members

        /// <summary>
        /// The care provider.
        /// </summary>
        private CareProvider _CareProvider;

        /// <summary>
        /// The patient.
        /// </summary>
        private Patient _Patient;

        /// <summary>
        /// The cost center.
        /// </summary>
        private CostCenter _CostCenter;

        /// <summary>
        /// The KVK.
        /// </summary>
        private KVK _KVK;

        /// <summary>
        /// The saved documentation type
        /// </summary>
        private DmpDocumentationTypes _DocumentationType;

        /// <summary>
        /// The SDKV service.
        /// </summary>
        private ISdkvService _SdkvService;

        /// <summary>
        /// The KT service.
        /// </summary>
        private IKTService _KtService;

        /// <summary>
        /// The DMP service.
        /// </summary>
        private IDmpService _DMPService;

        /// <summary>
        /// The schein management service.
        /// </summary>
        private IScheinManagementService _ScheinManagementService;

        /// <summary>
        /// Regular expression for separating street name from street number.
        /// Not precise but will work in most cases.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private Regex _StreetNumberRegex = new Regex(@"(?<street>.*?)(?<number>\d+[A-Za-z]*)$");

        /// <summary>
        /// Indicates if the documentation was created before Q3/2015. This indicator 
        /// is used for some values that are different before and after this quarter.
        /// </summary>
        // For safety reasons the indicator is initialized with true, which will create 
        // an export in compliance with the specification Version 3.
        private bool _isPreQ32015 = true;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Builds the context.
        /// </summary>
        /// <returns></returns>
        public abstract DmpTemplateContext BuildContext();

        /// <summary>
        /// Gets the type of the documentation.
        /// </summary>
        /// <returns></returns>
        protected abstract DmpDocumentationTypes GetDocumentationType();

        /// <summary>
        /// Identifies the name of the template class
        /// </summary>
        /// <returns>The name of the template class</returns>
        protected abstract string GetIdentifyingName();

        /// <summary>
        /// Gets the kbv pruefnummer.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetKbvPruefnummer();

        /// <summary>
        /// Gets the name of the XSD software.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetXsdSoftwareName();

        /// <summary>
        /// Gets the XSD software version.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetXsdSoftwareVersion();

        /// <summary>
        /// Gets the name of the XPM software.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetXpmSoftwareName();

        /// <summary>
        /// Gets the XPM software version.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetXpmSoftwareVersion();

        /// <summary>
        /// Builds the paragraph administrative data.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphAdministrativeData();

        /// <summary>
        /// Builds the paragraph anamnesis.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphAnamnesis();

        /// <summary>
        /// Builds the paragraph relevant occurrences.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphRelevantOccurrences();

        /// <summary>
        /// Builds the paragraph medication.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphMedication();

        /// <summary>
        /// Builds the paragraph training.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphTraining();

        /// <summary>
        /// Builds the paragraph treatment plan.
        /// </summary>
        /// <returns></returns>
        protected abstract SciphoxParagraphElement BuildParagraphTreatmentPlan();

        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Gets the specified patient.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="documentationCreationDate">The Documentation creation date.</param>
        protected virtual void GetPatient(long patientId, DateTime documentationCreationDate)
        {
            //Use an actual patient speed up query performance
            IPatientManagementService svcPatients = ServiceManager.GetService<IPatientManagementService>();
            // Loads the full patient record by id. It backs the Patient property and feeds
            // BuildPatient and the birth date and gender written in BuildHeader.
            _Patient = svcPatients.GetFullPatientByID(patientId);

            // Load KVK
            IKvkService kvkService = ServiceManager.GetService<IKvkService>();
            // Stops with a clear message when the KVK service cannot be resolved, rather than
            // failing on a null reference at the next call.
            if (kvkService == null)
                throw new InvalidOperationException("Unable to retrieve IKvkService.");

            // Reads _CostCenter.ID, so GetCostCenter must have run before this method. The KVK
            // requested is the one for the quarter that contains documentationCreationDate;
            // BuildInsurance returns an empty element and BuildPatient uses the patient's own
            // title and affix when it is null.
            _KVK = kvkService.GetKvkForQuarter(_Patient.PatientID, _CostCenter.ID, documentationCreationDate, false);
        }

        /// <summary>
        /// Return physician
        /// </summary>
        /// <param name="careProviderId"></param>
        protected virtual void GetCareProvider(long careProviderId)
        {
            // BuildCareProvider reads the name and title of this care provider, so it must be
            // loaded before BuildHeader runs.
            _CareProvider = CareProvider.FindByID(careProviderId);
        }

        /// <summary>
        /// Get costCenter
        /// </summary>
        /// <param name="careProviderContractId"></param>
        protected virtual void GetCostCenter(long careProviderContractId)
        {
            ServiceManager.GetService<IContractManagementService>();

            // The cost center comes from the care provider's participation in the given contract;
            // its CostCenterID is converted to long before the lookup.
            long costCenterId = Convert.ToInt64(CareProvider.getCareProviderParticipation(careProviderContractId).CostCenterID);

            // This cost center supplies the ID that GetPatient passes to the KVK lookup. It also
            // supplies the fallback BSNR, KrankenhausIK, KV, address and contact data used by
            // BuildHeader, BuildInsurance and BuildCareProvider, so it has to be loaded first.
            _CostCenter = CostCenter.FindByID(costCenterId);
        }

        /// <summary>
        /// Check if pseudo schein has HZV participation
        /// </summary>
        /// <param name="doc">The documentation.</param>
        /// <returns></returns>
        protected virtual bool GetHasHzvParticipation(DmpDocumentation doc)
        {
            // Starts as false, so a documentation without a schein, or one whose schein is not an
            // IvSchein, reports no participation.
            var result = false;

            if (doc.ScheinId.HasValue)
            {
                // The 'as' cast yields null for any other schein type, and the next line then
                // leaves the result false.
                var vSchein = ScheinManagementService.GetScheinById(doc.ScheinId.Value) as IvSchein;
                if (vSchein != null) result = vSchein.HasCALLEZOContext;
            }

            return result;
        }

        /// <summary>
        /// Builds the header.
        /// </summary>
        /// <param name="doc">The Documentation.</param>
        /// <returns></returns>
        protected virtual HeaderElement BuildHeader(DmpDocumentation doc)
        {
            // The header is filled from the documentation and from the care provider, cost center,
            // patient and KVK loaded earlier, and from the documentation type set through
            // DocumentationType.
            var header = new HeaderElement();
            header.Id = Oids.SystemOid;
            header.SetId = Oids.DmpExportPVSOid;
            header.LANR = doc.LANR;

            // Solution for MANTIS 23367: We need the BSNR for ext. HKS as well
            string bsnr = string.Empty;
            // BSNR selection: a CostCenterBaseID on the documentation wins. That id is looked up
            // first as a cost center, then as a cost center annex with the same id. Only when the
            // id is absent is the builder's own cost center used, giving its BSNR or, failing
            // that, its KVAbrechnungsnummer. If the id is set but matches neither record, the BSNR
            // stays empty and the builder's cost center is not consulted.
            if (doc.CostCenterBaseID.HasValue)
            {
                CostCenter cc = CostCenter.FindByID(doc.CostCenterBaseID.Value);
                if (cc != null)
                    bsnr = cc.BSNR;
                else
                {
                    // check annex
                    CostCenterAnnex annex = CostCenterAnnex.FindByID(doc.CostCenterBaseID.Value);
                    if (annex != null)
                        bsnr = annex.BSNR;
                } //if (annex != null)
            }
            else if (!string.IsNullOrEmpty(_CostCenter.BSNR))
            {
                bsnr = _CostCenter.BSNR;
            }
            else if (!string.IsNullOrEmpty(_CostCenter.KVAbrechnungsnummer))
            {
                bsnr = _CostCenter.KVAbrechnungsnummer;
            }

            header.BSNR = bsnr;

            // HksDocumentation instances get no KrankenhausIK. For all others a missing value
            // becomes an empty string, which the amendment originator below checks.
            if (!(doc is HksDocumentation))
            {
                header.KrankenhausIK = _CostCenter.KrankenhausIK == null ? String.Empty : _CostCenter.KrankenhausIK;
            }

            // For an amendment the originator is the KrankenhausIK when it is non-empty and the
            // BSNR otherwise, so it is the BSNR whenever KrankenhausIK was left empty.
            if (doc.IsAmendment)
            {
                header.Amendment = new HeaderElement.DocumentAmendment();
                header.Amendment.DocumentID = Oids.SystemOid;
                header.Amendment.Originator = !string.IsNullOrEmpty(header.KrankenhausIK) ? header.KrankenhausIK : header.BSNR;
            }

            // Deputy takes precedence: a deputy documentation is marked VERTRETER even when
            // Arztwechsel is also true. Otherwise Arztwechsel == true gives ARZTW, and false or
            // null gives BEHA.
            if (doc.Deputy)
            {
                header.CFunction = new HeaderElement.CareProviderFunction("VERTRETER", "Vertreter");
            }
            else
            {
                if (doc.Arztwechsel == true)
                {
                    header.CFunction = new HeaderElement.CareProviderFunction("ARZTW", "Arztwechsel");
                }
                else
                {
                    header.CFunction = new HeaderElement.CareProviderFunction("BEHA", "Behandelnder Arzt");
                }
            }

            // A documentation with no stored version number is exported as version "1".
            header.VersionsNr = doc.DocumentVersion.HasValue ? doc.DocumentVersion.ToString() : "1";
            // Reads _DocumentationType, which can only be set through the DocumentationType
            // property; it must be set before the header is built.
            SetHeaderDocumentationType(header);
            // Signature and creation dates are written as yyyy-MM-dd, or as an empty string when
            // unset.
            header.SignatureDate = ConvertToDateString(doc.SignatureDate);          
            header.CreationDate = ConvertToDateString(doc.CreatedDate);

            // This flag must be set before BuildCommonDataAnamnesis, BuildCommonDataTreatment and
            // BuildSecondaryDisorderResult read it, because they choose parameters by it. Until
            // this line runs, it keeps its initial value, true.
            _isPreQ32015 = DmpUtilities.IsPreQ32015(doc.CreatedDate);

            header.Provider = BuildCareProvider();
            // A missing DmpFallNummer is written as an empty string; DmpPatientParticipation
            // itself is dereferenced and must be present.
            header.DmpFallNr = doc.DmpPatientParticipation.DmpFallNummer == null ? string.Empty : doc.DmpPatientParticipation.DmpFallNummer;
            header.Patient = BuildPatient();
            // The birth date is held as text. ConvertPatientBirthDateToDateString still produces a
            // full yyyy-MM-dd value when the day or month is 00.
            header.PatientBirthdate = ConvertPatientBirthDateToDateString(_Patient.BirthDate);
            // Gender coding depends on DmpUtilities.IsDocumentationPreQ22019, which changes how
            // intersex and unknown values are written; see ConvertGender.
            header.PatientGender = ConvertGender(_Patient.Gender, DmpUtilities.IsDocumentationPreQ22019(doc));
            // BuildInsurance throws DmpPrivateInsurantException for a private insurant, and the
            // exception leaves BuildHeader without a header.
            header.Gkv = BuildInsurance(doc);

            header.KbvPruefnummer = GetKbvPruefnummer();

            // Software names, versions and types come from the verification module info for this
            // documentation. When none is returned, all of these header fields stay unset. The XPM
            // name is the one value taken from the subclass through GetXpmSoftwareName, and the
            // product and version are written as empty strings.
            var vInfo = this.DMPService.GetVerificationModuleInfo(doc);
            if (vInfo != null)
            {
                header.XsdSoftwareVersion = vInfo.XSDSoftwareVersion;
                header.XsdSoftwareName = vInfo.XSDSoftwareName;
                header.XsdSoftwareType = vInfo.XSDSoftwareType;
                header.XpmSoftwareVersion = vInfo.XPMSoftwareVersion;
                header.XpmSoftwareName = GetXpmSoftwareName();
                header.XpmSoftwareType = vInfo.XPMSoftwareType;
                header.SoftwareProduct = "";
                header.SoftwareVersion = "";
            }
            return header;
        }

        /// <summary>
        /// Builds the insurance.
        /// </summary>
        /// <param name="doc">The Documentation.</param>
        /// <returns></returns>
        protected virtual HeaderElement.Versicherung BuildInsurance(DmpDocumentation doc)
        {
            // Returns an empty element when no KVK was loaded, so every insurance field keeps its
            // default.
            var insurance = new HeaderElement.Versicherung();

            if (this._KVK == null) return insurance;

            // Private insurants cannot be exported, and this exception ends the whole header
            // build.
            if (this._KVK.InsurantType == InsurantTypes.ePrivatpatient)
                throw new DmpPrivateInsurantException(SR.Msg_DmpPrivateInsurantError);

            // Build Ktab
            var ktab = Ktab.Kein_K_Tab;
            if ((_KVK != null)
                && (_KVK.IsValidStatusergaenzung()))
            {
                // Status supplement "6" maps to KTAB 02 (BVG) and "7" or "8" to KTAB 01 (social security agreement). Any
                // other value, or an invalid supplement, keeps "not known".
                switch (_KVK.Statusergaenzung)
                {
                    case "6":
                        ktab = Ktab.BVG;
                        break;
                    case "7":
                    case "8":
                        ktab = Ktab.Sozialversicherungsabkommen;
                        break;
                    default:
                        break;
                }
            } //Build Ktab
            
            // The display text of the chosen KTAB is cut at its first space so that only the
            // leading token reaches the KT service. For example, a text "AB some explanation" is
            // passed on as "AB".
            string ktabText = ContainerTools.GetDisplayText(ktab, null);
            if (!string.IsNullOrEmpty(ktabText))
            {
                //ktabText might contains a explanation of the key as well
                string[] a = ktabText.Split(' ');
                if (a != null && a.Length != 0)
                    ktabText = a[0];
            }

            // The printed insurer name is looked up for the VKNR and KTAB at the current time, not
            // at the documentation date. An empty result falls back to the KVK's KVName.
            var kostentraegerbedruckung = KTService.GetKassennameBedruckung(_KVK.VKNR, ktabText, DateTime.Now);
            insurance.Kostentraegerbezeichnung = string.IsNullOrEmpty(kostentraegerbedruckung) ? _KVK.KVName : kostentraegerbedruckung;

            insurance.KrankenkassennummerIK = _KVK.IK == null ? String.Empty : _KVK.IK;

            Schein schein = null;
            // The schein is loaded once here and reused for SKTZusatzangabe below. Without a
            // ScheinId, or when the lookup returns null, neither KostentraegerAbrechnungsbereich
            // nor SKTZusatzangabe is set.
            if (doc.ScheinId.HasValue)
            {
                schein = ScheinManagementService.GetScheinById(doc.ScheinId.Value);
                if (schein != null)
                    insurance.KostentraegerAbrechnungsbereich = KBVKTAbrechnungsbereich.FindKeyByKTab(schein.FK4106.ToString());
            }

            // WOP is copied only when it is non-empty; otherwise the field stays unset.
            if (!string.IsNullOrEmpty(_KVK.WOP))
            {
                insurance.WOP = _KVK.WOP;
            }

            // SKTZusatzangabe gets the schein's FK4124 only when the IK validates to the group
            // "Sonstige Kostenträger" in the cost center's KV as of the creation date. In that
            // path doc.CreatedDate must have a value, because .Value is read.
            if (_KVK.IK != null)
            {
                KTValidationResult validatiomResult = KTService.KTIkValidation(_KVK.IK, _CostCenter.KV, doc.CreatedDate.Value);
                if (validatiomResult != null && validatiomResult.KTKostentraegerValidationResult != null)
                {
                    if (validatiomResult.KTKostentraegerValidationResult.KostentraegergruppeDefinition == "Sonstige Kostenträger")
                    {
                        if (schein != null)
                        {
                            insurance.SKTZusatzangabe = schein.FK4124;
                        }
                    }
                }
            }

            /*
             * We have no VKNR value before A2015, hence we need this precondition in order to avoid 
             * missing required data according to the specification. (MANTIS 27990)
             */
            insurance.AbrechnungsVKNR = _KVK.VKNR == null ? String.Empty : _KVK.VKNR;

            // A missing membership id becomes an empty string here, and the truncation step at the
            // end turns it into null.
            insurance.Versichertennummer = _KVK.MembershipID == null ? String.Empty : _KVK.MembershipID;
            // The insurant type is written as the number of its enum value.
            insurance.VersichertenartMFR = ((int)_KVK.InsurantType).ToString();

            // Documentations signed before the fixed cutoff date get BesPersonengruppe and
            // DMPKennzeichnung only when the value is defined, and without padding. Documentations
            // signed on or after the cutoff, and those with no signature date, always get both as
            // two-digit numbers, undefined values included; for example, 4 becomes "04".
            if ((doc.SignatureDate.HasValue)
                && (doc.SignatureDate.Value.Date < new DateTime(2018, 7, 1)))
            {
                if (_KVK.BesPersonengruppe != BesonderePersonengruppe.eUNDEFINED)
                    insurance.BesPersonengruppe = ((int)_KVK.BesPersonengruppe).ToString();

                //Hint: Do never change this validation without knowing about the side effects!
                if (_KVK.DmpKennzeichen != DMPKennzeichen.eDMP_NOT_DEFINED)
                    insurance.DMPKennzeichnung = ((int)_KVK.DmpKennzeichen).ToString();
            }
            else
            {
                insurance.BesPersonengruppe = ((int) _KVK.BesPersonengruppe).ToString("00");

                insurance.DMPKennzeichnung = ((int) _KVK.DmpKennzeichen).ToString("00");
            }
            
            // Validity start, end and last-read dates use ConvertToDateString, so an unset date
            // becomes an empty string.
            insurance.VersicherungsschutzBeginn = ConvertToDateString(_KVK.ValidFrom);
            insurance.BisDatumDerGueltigkeit = ConvertToDateString(_KVK.ValidUntil);
            insurance.KVKEinlesedatum = ConvertToDateString(_KVK.LastRead);


            // Pads the IK to nine characters with leading zeros. "{0,9}" right-aligns the value in
            // a nine-wide field and every space then becomes '0'. So "1234567" becomes
            // "001234567", an empty IK becomes "000000000", and a longer value keeps its length.
            insurance.KrankenkassennummerIK = String.Format("{0,9}", insurance.KrankenkassennummerIK).Replace(" ", "0");
            // Truncate trims the number and cuts it to 12 characters; an empty number ends as
            // null.
            insurance.Versichertennummer = !String.IsNullOrEmpty(insurance.Versichertennummer) ? Truncate(insurance.Versichertennummer, 12) : null;

            return insurance;
        }

        /// <summary>
        /// Builds the header patient.
        /// </summary>
        /// <returns></returns>
        protected virtual HeaderElement.Person BuildPatient()
        {
            // An empty person is returned only when both the KVK and the patient are missing.
            var patient = new HeaderElement.Person();
            if (this._KVK == null && this._Patient == null) return patient;

            // For names, zip, city and country code, the Alt* field wins whenever it is non-empty.
            // The house number is the exception: it prefers HausNummer and uses AltHausNummer only
            // as the fallback. Street comes only from StreetOhneHN.
            patient.FirstName = !String.IsNullOrEmpty(_Patient.AltFirstName) ? _Patient.AltFirstName : _Patient.FirstName;
            patient.LastName = !String.IsNullOrEmpty(_Patient.AltName) ? _Patient.AltName : _Patient.Name;
            patient.Street = !String.IsNullOrEmpty(_Patient.StreetOhneHN) ? _Patient.StreetOhneHN : String.Empty;
            patient.HouseNo = !String.IsNullOrEmpty(_Patient.HausNummer) ? _Patient.HausNummer : _Patient.AltHausNummer;
            patient.AnschriftZusatz = !String.IsNullOrEmpty(_Patient.AnschriftZusatz) ? _Patient.AnschriftZusatz : String.Empty;
            patient.Zip = !String.IsNullOrEmpty(_Patient.AltZipCode) ? _Patient.AltZipCode : _Patient.ZipCode;
            patient.City = !String.IsNullOrEmpty(_Patient.AltCity) ? _Patient.AltCity : _Patient.City;
            patient.CountryCode = !String.IsNullOrEmpty(_Patient.AltAddressCode) ? _Patient.AltAddressCode : _Patient.AddressCode;

            // When no city is known but a post box city is, the address switches to the post box.
            // PostFach and the post box zip, city and country code replace the values chosen
            // above, and each falls back to those values when it is empty; street and house number
            // are kept.
            if (String.IsNullOrEmpty(patient.City) && !String.IsNullOrEmpty(_Patient.PostFachCity))
            {
                if (!String.IsNullOrEmpty(_Patient.PostFach))
                    patient.PostFach = _Patient.PostFach;

                if (!String.IsNullOrEmpty(_Patient.PostFachZipCode))
                {
                    patient.Zip = _Patient.PostFachZipCode;
                }
                else
                {
                    patient.Zip = !String.IsNullOrEmpty(_Patient.AltZipCode) ? _Patient.AltZipCode : _Patient.ZipCode;
                }

                if (!String.IsNullOrEmpty(_Patient.PostFachCity))
                {
                    patient.City = _Patient.PostFachCity;
                }
                else
                {
                    patient.City = !String.IsNullOrEmpty(_Patient.AltCity) ? _Patient.AltCity : _Patient.City;
                }

                if (!String.IsNullOrEmpty(_Patient.PostFachWLC))
                {
                    patient.CountryCode = _Patient.PostFachWLC;
                }
                else
                {
                    patient.CountryCode = !String.IsNullOrEmpty(_Patient.AltAddressCode) ? _Patient.AltAddressCode : _Patient.AddressCode;
                }
            }

            // Title and NameAffix take the KVK values when a KVK is loaded and they are non-empty,
            // and come from the patient record otherwise.
            patient.Title = this._KVK != null && !String.IsNullOrEmpty(_KVK.Title) ? _KVK.Title : _Patient.Title;
            patient.NameAffix = this._KVK != null && !String.IsNullOrEmpty(_KVK.NameAffix) ? _KVK.NameAffix : _Patient.NameAffix;
            patient.Vorsatzwort = !String.IsNullOrEmpty(_Patient.VorsatzWort) ? _Patient.VorsatzWort : String.Empty;

            // Each field below is trimmed and capped to its export length by Truncate, and an
            // empty value becomes null so it is omitted; City alone becomes an empty string
            // instead. For example, a 50-character last name keeps its first 45 characters.
            patient.FirstName = !String.IsNullOrEmpty(patient.FirstName) ? Truncate(patient.FirstName, 45) : null;
            patient.LastName = !String.IsNullOrEmpty(patient.LastName) ? Truncate(patient.LastName, 45) : null;
            patient.Title = !String.IsNullOrEmpty(patient.Title) ? Truncate(patient.Title, 20) : null;
            patient.Vorsatzwort = !String.IsNullOrEmpty(patient.Vorsatzwort) ? Truncate(patient.Vorsatzwort, 20) : null;
            patient.Street = !String.IsNullOrEmpty(patient.Street) ? Truncate(patient.Street, 46) : null;
            patient.HouseNo = !String.IsNullOrEmpty(patient.HouseNo) ? Truncate(patient.HouseNo, 9) : null;
            patient.AnschriftZusatz = !String.IsNullOrEmpty(patient.AnschriftZusatz) ? Truncate(patient.AnschriftZusatz, 40) : null;
            patient.Zip = !String.IsNullOrEmpty(patient.Zip) ? Truncate(patient.Zip, 10) : null;
            patient.City = !String.IsNullOrEmpty(patient.City) ? Truncate(patient.City, 40) : String.Empty;
            patient.CountryCode = !String.IsNullOrEmpty(patient.CountryCode) ? Truncate(patient.CountryCode, 3) : null;

            return patient;
        }

        /// <summary>
        /// Builds the care provider.
        /// </summary>
        /// <returns></returns>
        protected virtual HeaderElement.Person BuildCareProvider()
        {
            // Names and title come from the care provider, and address and contact data from the
            // cost center, so both must have been loaded.
            var provider = new HeaderElement.Person();
            provider.FirstName = _CareProvider.Vorname == null ? String.Empty : _CareProvider.Vorname;
            provider.LastName = _CareProvider.Name == null ? String.Empty : _CareProvider.Name;
            provider.Title = _CareProvider.Titel == null ? String.Empty : _CareProvider.Titel;
            provider.Street = _CostCenter.Street == null ? String.Empty : _CostCenter.Street;
            provider.HouseNo = _CostCenter.HouseNumber == null ? String.Empty : _CostCenter.HouseNumber;
            provider.Zip = _CostCenter.PostCode == null ? String.Empty : _CostCenter.PostCode;
            provider.City = _CostCenter.City == null ? String.Empty : _CostCenter.City;

            // Telecom entries are URI-style strings in the fixed order phone, fax, email, and each
            // is added only when present. For example, a phone "0301234" is added as
            // "tel:0301234".
            provider.Telecom = new List<String>();

            if (!String.IsNullOrEmpty(_CostCenter.Phone))
                provider.Telecom.Add("tel:" + _CostCenter.Phone);

            if (!String.IsNullOrEmpty(_CostCenter.Fax))
                provider.Telecom.Add("fax:" + _CostCenter.Fax);

            if (!String.IsNullOrEmpty(_CostCenter.Email))
                provider.Telecom.Add("mailto:" + _CostCenter.Email);

            // The null checks above first turned missing values into empty strings, and this step
            // turns them into null again. So every missing provider field here ends as null, City
            // included, unlike BuildPatient.
            provider.FirstName = !String.IsNullOrEmpty(provider.FirstName) ? Truncate(provider.FirstName, 45) : null;
            provider.LastName = !String.IsNullOrEmpty(provider.LastName) ? Truncate(provider.LastName, 45) : null;
            provider.Title = !String.IsNullOrEmpty(provider.Title) ? Truncate(provider.Title, 20) : null;
            provider.Street = !String.IsNullOrEmpty(provider.Street) ? Truncate(provider.Street, 46) : null;
            provider.HouseNo = !String.IsNullOrEmpty(provider.HouseNo) ? Truncate(provider.HouseNo, 9) : null;
            provider.Zip = !String.IsNullOrEmpty(provider.Zip) ? Truncate(provider.Zip, 10) : null;
            provider.City = !String.IsNullOrEmpty(provider.City) ? Truncate(provider.City, 40) : null;

            return provider;
        }

        /// <summary>
        /// Sets the type of the header documentation.
        /// </summary>
        /// <param name="header">The header.</param>
        private void SetHeaderDocumentationType(HeaderElement header)
        {
            // Maps each listed documentation type to its matching key and display text from Keys.
            // Any other value leaves both fields as empty strings.
            switch (_DocumentationType)
            {
                case DmpDocumentationTypes.AbFirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyAsthmaEE;
                    header.DocumentationTypeText = Keys.TextAsthmaEE;
                    break;
                case DmpDocumentationTypes.AbFollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyAsthmaEV;
                    header.DocumentationTypeText = Keys.TextAsthmaEV;
                    break;
                case DmpDocumentationTypes.CopdFirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyCopdEE;
                    header.DocumentationTypeText = Keys.TextCopdEE;
                    break;
                case DmpDocumentationTypes.CopdFollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyCopdEV;
                    header.DocumentationTypeText = Keys.TextCopdEV;
                    break;
                case DmpDocumentationTypes.Dm1FirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyDiabetes1EE;
                    header.DocumentationTypeText = Keys.TextDiabetes1EE;
                    break;
                case DmpDocumentationTypes.Dm1FollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyDiabetes1EV;
                    header.DocumentationTypeText = Keys.TextDiabetes1EV;
                    break;
                case DmpDocumentationTypes.Dm2FirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyDiabetes2EE;
                    header.DocumentationTypeText = Keys.TextDiabetes2EE;
                    break;
                case DmpDocumentationTypes.Dm2FollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyDiabetes2EV;
                    header.DocumentationTypeText = Keys.TextDiabetes2EV;
                    break;
                case DmpDocumentationTypes.KhkFirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyKhkEE;
                    header.DocumentationTypeText = Keys.TextKhkEE;
                    break;
                case DmpDocumentationTypes.KhkFollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyKhkEV;
                    header.DocumentationTypeText = Keys.TextKhkEV;
                    break;
                case DmpDocumentationTypes.OstFirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyOstEE;
                    header.DocumentationTypeText = Keys.TextOstEE;
                    break;
                case DmpDocumentationTypes.OstFollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyOstEV;
                    header.DocumentationTypeText = Keys.TextOstEV;
                    break;
                case DmpDocumentationTypes.BrkFirstDocumentation:
                    header.DocumentationTypeKey = Keys.KeyBrustkrebsEE;
                    header.DocumentationTypeText = Keys.TextBrustkrebsEE;
                    break;
                case DmpDocumentationTypes.BrkFollowupDocumentation:
                    header.DocumentationTypeKey = Keys.KeyBrustkrebsEV;
                    header.DocumentationTypeText = Keys.TextBrustkrebsEV;
                    break;
                case DmpDocumentationTypes.HKSD:
                    header.DocumentationTypeKey = Keys.KeyHksD;
                    header.DocumentationTypeText = Keys.TextHksD;
                    break;
                case DmpDocumentationTypes.HKSDEV:
                    header.DocumentationTypeKey = Keys.KeyHksDEV;
                    header.DocumentationTypeText = Keys.TextHksDEV;
                    break;
                case DmpDocumentationTypes.HKSND:
                    header.DocumentationTypeKey = Keys.KeyHksND;
                    header.DocumentationTypeText = Keys.TextHksND;
                    break;
                case DmpDocumentationTypes.HKSNDEV:
                    header.DocumentationTypeKey = Keys.KeyHksNDEV;
                    header.DocumentationTypeText = Keys.TextHksNDEV;
                    break;
                default:
                    header.DocumentationTypeKey = string.Empty;
                    header.DocumentationTypeText = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Builds the body.
        /// </summary>
        /// <returns></returns>
        protected virtual BodyElement BuildBody()
        {
            // All six paragraph builders are called in this order before anything is added, so
            // each one runs even when an earlier one returns null.
            var body = new BodyElement();

            SciphoxParagraphElement administrativeData = BuildParagraphAdministrativeData();
            SciphoxParagraphElement anamnesis = BuildParagraphAnamnesis();
            SciphoxParagraphElement relevantOccurrences = BuildParagraphRelevantOccurrences();
            SciphoxParagraphElement medication = BuildParagraphMedication();
            SciphoxParagraphElement training = BuildParagraphTraining();
            SciphoxParagraphElement treatmentPlan = BuildParagraphTreatmentPlan();

            // A null paragraph is left out. The others are appended in this order: administrative
            // data, anamnesis, relevant occurrences, medication, training, treatment plan.
            if (administrativeData != null)
                body.AddParagraphElement(administrativeData);

            if (anamnesis != null)
                body.AddParagraphElement(anamnesis);

            if (relevantOccurrences != null)
                body.AddParagraphElement(relevantOccurrences);

            if (medication != null)
                body.AddParagraphElement(medication);

            if (training != null)
                body.AddParagraphElement(training);

            if (treatmentPlan != null)
                body.AddParagraphElement(treatmentPlan);

            return body;
        }

        /// <summary>
        /// Adds the module participation result. This must be the first 
        /// parameter in commmon data body paragraph.
        /// </summary>
        /// <param name="dmpDocumentation">The DMP documentation.</param>
        /// <param name="paragraph">The paragraph.</param>
        protected virtual void AddModuleParticipationResult(DmpDocumentation dmpDocumentation, SciphoxParagraphElement paragraph)
        {
            // Both arguments are checked with Guard before use.
            Guard.ArgumentNotNull(dmpDocumentation, "dmpDocumentation");
            Guard.ArgumentNotNull(paragraph, "paragraph");

            // The parameter is written only when the signature date, or the creation date for an
            // unsigned documentation, passes DmpUtilities.IsPreQ22018; for later documentations
            // this method adds nothing.
            if (DmpUtilities.IsPreQ22018(dmpDocumentation.SignatureDate ?? dmpDocumentation.CreatedDate))
            {
                var result = ConvertBoolToString(dmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure);
                // An unanswered chronic heart failure flag is exported as No instead of an empty
                // result.
                if (result == string.Empty) result = Results.No;
                var parameter = new SciphoxParameterElement(Parameters.ModuleParticipationChronicHeartFailure);
                var resultElement = new SciphoxResultElement(result);
                parameter.AddResultElement(resultElement);
                paragraph.AddParameterElement(parameter);
            }
        }

        /// <summary>
        /// Builds the common data anamnesis.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <returns></returns>
        protected virtual List<SciphoxParameterElement> BuildCommonDataAnamnesis(DmpDocumentationGeneral doc)
        {
            // Height, weight and smoker are always added, even with empty values. Blood pressure,
            // secondary disorders and serum creatinine appear only when they have data.
            var commonDataAnamnesis = new List<SciphoxParameterElement>();

            SciphoxParameterElement bodyHeight = new SciphoxParameterElement(Parameters.BodyHeight);
            // Height is formatted by ConvertDecimalToString with meters as the unit. Weight is
            // padded to three digits, so 72 kg is written as "072".
            SciphoxResultElement bodyHeightResult = new SciphoxResultElement(ConvertDecimalToString(doc.BodyHeight), Units.Meter);
            bodyHeight.AddResultElement(bodyHeightResult);
            commonDataAnamnesis.Add(bodyHeight);

            SciphoxParameterElement weight = new SciphoxParameterElement(Parameters.Weight);
            SciphoxResultElement weightResult = new SciphoxResultElement(ConvertInt32ToString(doc.Weight, 3), Units.Kilo);
            weight.AddResultElement(weightResult);
            commonDataAnamnesis.Add(weight);

            // Systolic and diastolic values are added together or not at all; a documentation with
            // only one of them gets no blood pressure parameter.
            if (doc.BloodPressureSystolic.HasValue && doc.BloodPressureDiastolic.HasValue)
            {
                SciphoxParameterElement bloodPressureSys = new SciphoxParameterElement(Parameters.BloodPressureSystolic);
                SciphoxResultElement bloodPressureSysResult = new SciphoxResultElement(
                    ConvertInt32ToString(doc.BloodPressureSystolic, 0), Units.MmHg);
                bloodPressureSys.AddResultElement(bloodPressureSysResult);
                commonDataAnamnesis.Add(bloodPressureSys);

                SciphoxParameterElement bloodPressureDia = new SciphoxParameterElement(Parameters.BloodPressureDiastolic);
                SciphoxResultElement bloodPressureDiaResult = new SciphoxResultElement(
                    ConvertInt32ToString(doc.BloodPressureDiastolic, 0), Units.MmHg);
                bloodPressureDia.AddResultElement(bloodPressureDiaResult);
                commonDataAnamnesis.Add(bloodPressureDia);
            }

            SciphoxParameterElement smoker = new SciphoxParameterElement(Parameters.Smoker);
            // An unanswered smoker question still adds the parameter, with an empty result value.
            SciphoxResultElement smokerResult = new SciphoxResultElement(ConvertBoolToString(doc.IsSmoker));
            smoker.AddResultElement(smokerResult);
            commonDataAnamnesis.Add(smoker);

            List<SciphoxResultElement> secondaryDisorders = BuildSecondaryDisorderResult(doc.SecondaryDisorders);
            // The secondary disorders parameter is added only if at least one disorder is flagged
            // true, and all the flagged results share that one parameter element.
            if (secondaryDisorders.Count > 0)
            {
                SciphoxParameterElement secondaryDisorder = new SciphoxParameterElement(Parameters.SecondaryDisorders);
                foreach (SciphoxResultElement disorder in secondaryDisorders)
                {
                    secondaryDisorder.AddResultElement(disorder);
                }
                commonDataAnamnesis.Add(secondaryDisorder);
            }
            
            // Serum creatinine is added only while _isPreQ32015 is true, and the flag is true by
            // default until BuildHeader sets it.
            if (_isPreQ32015)
            {
                SciphoxParameterElement serumCreatinine = BuildSerumCratinineParameter(doc);
                if (serumCreatinine != null) commonDataAnamnesis.Add(serumCreatinine);
            }

            return commonDataAnamnesis;
        }

        /// <summary>
        /// Builds the common data treatment.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <returns></returns>
        protected virtual List<SciphoxParameterElement> BuildCommonDataTreatment(DmpDocumentationGeneral doc)
        {
            var commonDataTreatment = new List<SciphoxParameterElement>();

            // The offer-of-information parameter exists only when at least one offer is flagged.
            // Its code depends on _isPreQ32015: OfferOfInformation while the flag is true,
            // OfferOfInformationKK otherwise.
            List<SciphoxResultElement> offersOfInformation = BuildOfferOfInformationResult(doc.OfferOfInformation);
            if (offersOfInformation.Count > 0)
            {
                SciphoxParameterElement offerOfInformation;
                
                if (_isPreQ32015)
                    offerOfInformation = new SciphoxParameterElement(Parameters.OfferOfInformation);
                else
                    offerOfInformation = new SciphoxParameterElement(Parameters.OfferOfInformationKK);

                foreach (SciphoxResultElement result in offersOfInformation)
                {
                    offerOfInformation.AddResultElement(result);
                }
                commonDataTreatment.Add(offerOfInformation);
            }

            // The interval is written only when set. For the two Brk documentation types, the
            // every-second-quarter interval uses its separate BRK text.
            if (doc.DocumentationInterval.HasValue)
            {
                var documentationIntervalParameter = new SciphoxParameterElement(Parameters.DocumentationInterval);
                var documentationIntervalResult = new SciphoxResultElement(ConvertDmpDocumentationInterval(doc.DocumentationInterval,
                    _DocumentationType == DmpDocumentationTypes.BrkFirstDocumentation || _DocumentationType == DmpDocumentationTypes.BrkFollowupDocumentation));
                documentationIntervalParameter.AddResultElement(documentationIntervalResult);
                commonDataTreatment.Add(documentationIntervalParameter);
            }

            // The planned next documentation date is exported only while _isPreQ32015 is true and
            // only when the date is set, as a date-typed result in yyyy-MM-dd form.
            if (_isPreQ32015)
            {
                if (doc.NextDocumentationPlanned.HasValue)
                {
                    var nextDocumentationPlanned = new SciphoxParameterElement(Parameters.NextDocumentationPlanned);
                    var nextDocumentationPlannedResult = new SciphoxResultElement(
                        ResultValueType.Date, ConvertToDateString(doc.NextDocumentationPlanned), null);
                    nextDocumentationPlanned.AddResultElement(nextDocumentationPlannedResult);
                    commonDataTreatment.Add(nextDocumentationPlanned);
                }
            }

            return commonDataTreatment;
        }

        /// <summary>
        /// Builds the secondary disorder result.
        /// </summary>
        /// <param name="disorders">The disorders.</param>
        /// <returns></returns>
        private List<SciphoxResultElement> BuildSecondaryDisorderResult(DmpSecondaryDisorders disorders)
        {
            // Adds one result for each flag that is true, in the fixed order below. Null and false
            // flags are both skipped, so an empty list means nothing was flagged.
            var result = new List<SciphoxResultElement>();
            SciphoxResultElement element;

            if (disorders.ArterialHypertension.HasValue)
                if (disorders.ArterialHypertension.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderArterialHypertension);
                    result.Add(element);
                }
            if (disorders.AsthmaBronchiale.HasValue)
                if (disorders.AsthmaBronchiale.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderAsthmaBronchiale);
                    result.Add(element);
                }
            if (disorders.Avk.HasValue)
                if (disorders.Avk.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderAvk);
                    result.Add(element);
                }
            if (disorders.ChronCardiacInsufficiency.HasValue)
                if (disorders.ChronCardiacInsufficiency.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderChronCardiacInsufficiency);
                    result.Add(element);
                }
            if (disorders.Copd.HasValue)
                if (disorders.Copd.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderCopd);
                    result.Add(element);
                }
            if (disorders.DiabetesMellitus.HasValue)
                if (disorders.DiabetesMellitus.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderDiabetesMellitus);
                    result.Add(element);
                }
            if (disorders.Khk.HasValue)
                if (disorders.Khk.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderKhk);
                    result.Add(element);
                }
            if (disorders.LipometabolicDisorder.HasValue)
                if (disorders.LipometabolicDisorder.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderLipometabolicDisorder);
                    result.Add(element);
                }
            if (disorders.NotSpecified.HasValue)
                if (disorders.NotSpecified.Value)
                {
                    element = new SciphoxResultElement(Results.SecondaryDisorderNotSpecified);
                    result.Add(element);
                }
            // Stroke is reported only while _isPreQ32015 is true.
            if (_isPreQ32015)
            {
                if (disorders.Stroke.HasValue)
                    if (disorders.Stroke.Value)
                    {
                        element = new SciphoxResultElement(Results.SecondaryDisorderStroke);
                        result.Add(element);
                    }
            }

            return result;
        }

        /// <summary>
        /// Precedence: the not-specified flag beats any value, then the mg/dl value, then the
        /// µmol/l value. When none applies, the method returns null and the caller adds no
        /// parameter.
        /// </summary>
        private SciphoxParameterElement BuildSerumCratinineParameter(DmpDocumentationGeneral doc)
        {
            SciphoxResultElement result = null;

            if (doc.SerumCreatinineNotSpecified.HasValue && doc.SerumCreatinineNotSpecified.Value)
            {
                result = new SciphoxResultElement(Results.NotSpecified);
            }
            else if (doc.SerumCreatinineMg.HasValue)
            {
                result = new SciphoxResultElement(ConvertDecimalToString(doc.SerumCreatinineMg), Units.Mgdl);
            }
            else if (doc.SerumCreatinineMol.HasValue)
            {
                result = new SciphoxResultElement(
                                    ConvertDecimalToString(doc.SerumCreatinineMol), Units.Umol);
            }

            if (result != null)
            {
                var serumCreatinine = new SciphoxParameterElement(Parameters.SerumCreatinine);
                serumCreatinine.AddResultElement(result);
                return serumCreatinine;
            }

            return null;
        }

        // Generates a list of sciphox result elements from offer of information.
        private List<SciphoxResultElement> BuildOfferOfInformationResult(DmpOfferOfInformation offer)
        {
            // Adds one result for each offer flagged true, in the order non-smoking, nutritional
            // advice, workout; null and false are skipped.
            var result = new List<SciphoxResultElement>();
            SciphoxResultElement element;

            if (offer.NonSmoking.HasValue)
                if (offer.NonSmoking.Value)
                {
                    element = new SciphoxResultElement(Results.OfferInformationNonSmoking);
                    result.Add(element);
                }
            if (offer.NutritionalAdvice.HasValue)
                if (offer.NutritionalAdvice.Value)
                {
                    element = new SciphoxResultElement(Results.OfferInformationNutritionalAdvice);
                    result.Add(element);
                }
            if (offer.Workout.HasValue)
                if (offer.Workout.Value)
                {
                    element = new SciphoxResultElement(Results.OfferInformationWorkout);
                    result.Add(element);
                }

            return result;
        }

        /// <summary>
        /// Converts the bool to string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected virtual string ConvertBoolToString(bool? value)
        {
            // Three-valued: null gives an empty string, which callers can treat as unanswered;
            // AddModuleParticipationResult, for example, turns it into No.
            if (!value.HasValue) return string.Empty;
            return value.Value ? Results.Yes : Results.No;
        }

        /// <summary>
        /// Converts the DMP tream ent plan excluding triple value to string.
        /// </summary>
        /// <param name="valueToConvert">The value to convert.</param>
        /// <returns></returns>
        protected virtual string ConvertDmpTreamentPlanExcludingTripleValueToString(DmpTreamentPlanExcludingTripleValue? valueToConvert)
        {
            // Null gives an empty string. Yes and CurrentlyNotPossible map to their own results,
            // and every other value is written as No.
            if (valueToConvert.HasValue)
            {
                switch (valueToConvert.Value)
                {
                    case DmpTreamentPlanExcludingTripleValue.Yes:
                        return Results.Yes;
                    case DmpTreamentPlanExcludingTripleValue.CurrentlyNotPossible:
                        return Results.TrainingNotPossible;
                    default:
                        return Results.No;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts the decimal to string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        protected virtual string ConvertDecimalToString(decimal? value, string format = "")
        {
            // ToString follows the current culture, so a decimal comma is replaced by a dot. Under
            // a German culture, 1.75 formats as "1,75" and is returned as "1.75". Null gives an
            // empty string.
            if (!value.HasValue) return string.Empty;

            return value.Value.ToString(format).Replace(",", ".");
        }

        /// <summary>
        /// Converts the int32 to string.
        /// It is possible to define the result with leading zeros with the length parameter.
        /// </summary>
        /// <param name="intValue">The int value.</param>
        /// <param name="length">Length of the string.</param>
        /// <returns></returns>
        protected virtual string ConvertInt32ToString(int? intValue, int length = 0)
        {
            // A positive length becomes a custom format of that many zeros, so 72 with length 3
            // gives "072" and 5 with length 2 gives "05". Longer values are not cut, and a length
            // of 0 or less means no padding.
            if (!intValue.HasValue) return string.Empty;

            var format = string.Empty;
            if (length > 0) format = new string('0', length);

            return intValue.Value.ToString(format);
        }

        /// <summary>
        /// Converts the date to string.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        protected virtual string ConvertToDateString(DateTime? date)
        {
            if (!date.HasValue) return string.Empty;
            // Formats as yyyy-MM-dd; null gives an empty string.
            return date.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Uses stringDate to decide precision. If its trimmed text is four characters, only the
        /// year of date is returned. If it is longer, the text itself is read as ddMMyyyy: blanks
        /// become zeros and a 00 day or month becomes 01. Shorter text falls back to the full date.
        /// Example: "  031980" trims to six characters, becomes "00031980" and returns
        /// "1980-03-01".
        /// </summary>
        protected virtual string ConvertToDateString(DateTime? date, string stringDate)
        {
            if (!date.HasValue)
                return string.Empty;

            int length = stringDate.Trim().Length;

            // return only year
            if (length == 4)
                return date.Value.ToString("yyyy");

            // replace empty spaces with zeros
            stringDate = stringDate.Replace(' ', '0');

            if (length > 4)
            {
                string day = stringDate.Substring(0,2);
                string month = stringDate.Substring(2,2);
                string year = stringDate.Substring(4,4);

                if (day == "00") day = "01";
                if (month == "00") month = "01";

                return String.Format("{0}-{1}-{2}", year, month, day);
            }

            // return full date
            return date.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Expects eight characters in the form ddMMyyyy. A 00 day or month becomes 01, so
        /// "00001975" gives "1975-01-01" and "15031975" gives "1975-03-15". Year 0000, a different
        /// length or text the pattern does not match all give an empty string.
        /// </summary>
        protected virtual string ConvertPatientBirthDateToDateString(String birthDate)
        {
            String result = String.Empty;
            if (!String.IsNullOrEmpty(birthDate) && birthDate.Length == 8)
            {
                Match match = Regex.Match(birthDate, @"^((?<d>\d{2})(?<m>\d{2})(?<y>\d{4}))");
                var d = match.Groups["d"].Value;
                var m = match.Groups["m"].Value;
                var y = match.Groups["y"].Value;

                if (!String.IsNullOrEmpty(y) && y != "0000")
                    result = String.Format("{0}-{1}-{2}", y,
                        !String.IsNullOrEmpty(m) && m != "00" ? m : "01",
                        !String.IsNullOrEmpty(d) && d != "00" ? d : "01");
            }
            return result;
        }

        /// <summary>
        /// Converts the date to string, only used for extByCS
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        protected virtual string ConvertToDateMonthString(DateTime? date)
        {
            if (!date.HasValue) return string.Empty;
            // Year and month only, as yyyy-MM; null gives an empty string.
            return date.Value.ToString("yyyy-MM");
        }

        /// <summary>
        /// Converts the type of the gender (int) to their string representation for DMP.
        /// </summary>
        /// <param name="gender">The gender.</param>
        /// <param name="isDokuPreQ22019">Indicates if the documentation is before Q2/2019.</param>
        /// <returns></returns>
        protected virtual string ConvertGender(GenderDef gender, bool isDokuPreQ22019)
        {
            // Male and female are M and F in both branches. When isDokuPreQ22019 is true, intersex
            // is written as UN and any other value as an empty string. Otherwise intersex becomes
            // X and any other value becomes UN.
            if (isDokuPreQ22019)
            {
                switch (gender)
                {
                    case GenderDef.eMale:
                        return "M";
                    case GenderDef.eFemale:
                        return "F";
                    case GenderDef.eInterSexual:
                        return "UN";
                    default:
                        return string.Empty;
                }
            }

            switch (gender)
            {
                case GenderDef.eMale:
                    return "M";
                case GenderDef.eFemale:
                    return "F";
                case GenderDef.eInterSexual:
                    return "X";
                default:
                    return "UN";
            }
        }

        /// <summary>
        /// Converts dmp documentation interval to string representation according to their values
        /// for XML element of documentation interval
        /// </summary>
        /// <param name="isBRK"></param>
        /// <param name="interval">Variant of DmpDocumentationInterval</param>
        /// <returns></returns>
        protected virtual string ConvertDmpDocumentationInterval(DmpDocumentationInterval? interval, bool isBRK = false)
        {            
            // EverySecondQuarter has a separate text for Brk documentations; a null or unmatched
            // interval gives an empty string.
            if (interval.HasValue)
            {
                switch (interval)
                {
                    case DmpDocumentationInterval.Quaterly:
                        return Results.Quarterly;
                    case DmpDocumentationInterval.EverySecondQuarter:
                        return isBRK ? Results.TwoQuarterlyBRK : Results.TwoQuarterly;
                    case DmpDocumentationInterval.EveryYear:
                        return Results.EveryYear;
                    default:
                        break;
                }
            }
            return string.Empty;
        }

        protected virtual string ConvertDmpTrainingStatus(DmpTrainingStatus? status)
        {
            // Each listed training status maps to its own result text; null or any other value
            // gives an empty string.
            if (status.HasValue)
            {
                switch(status)
                {
                    case Contract.DmpTrainingStatus.CurrentlyNotPossible:
                        return Results.TrainingNotPossible;
                    case Contract.DmpTrainingStatus.No:
                        return Results.No;
                    case Contract.DmpTrainingStatus.NotAdvised:
                        return Results.TrainingNotAdvised;
                    case Contract.DmpTrainingStatus.Yes:
                        return Results.Yes;
                    default:
                        break;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the length of the max.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static String Truncate(String source, Int32 length)
        {
            // Null or empty input is returned unchanged. Otherwise the text is trimmed first, so
            // surrounding blanks never count toward the limit, then passed through a
            // SecurityElement and read back from its Text before being cut. For example,
            // Truncate("  Abcdefgh ", 5) returns "Abcde".
            if (!String.IsNullOrEmpty(source))
            {
                source = source.Trim();
                SecurityElement element = new SecurityElement("notrelevant", source);
                source = element.Text;
                if (source.Length > length) source = source.Substring(0, length);
            }
            return source;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the patient.
        /// </summary>
        /// <value>
        /// The patient.
        /// </value>
        public Patient Patient
        {
            // Null until GetPatient has run.
            get { return _Patient; }
        }

        /// <summary>
        /// Gets the KVK.
        /// </summary>
        /// <value>
        /// The KVK.
        /// </value>
        public KVK KVK
        {
            // Null until GetPatient has loaded it.
            get { return this._KVK; }
        }

        /// <summary>
        /// Document type of the template
        /// </summary>
        protected virtual DmpDocumentationTypes DocumentationType
        {
            get { return _DocumentationType; }
            // This setter is the only way to write _DocumentationType. It must be called before
            // BuildHeader and BuildCommonDataTreatment, which both read the field.
            set { _DocumentationType = value; }
        }

        /// <summary>
        /// Service for SDKV
        /// </summary>
        internal ISdkvService SdkvService
        {
            get
            {
                // Resolves the service from ServiceManager on first access and caches it. A null
                // result is not cached, so the lookup is repeated on the next access; the other
                // service properties follow the same pattern.
                if (_SdkvService == null)
                {
                    _SdkvService = ServiceManager.GetService<ISdkvService>();
                }
                return _SdkvService;
            }
        }

        /// <summary>
        /// Service for KT
        /// </summary>
        internal IKTService KTService
        {
            get
            {
                // BuildInsurance uses this service for the printed insurer name and the IK
                // validation.
                if (_KtService == null)
                    _KtService = ServiceManager.GetService<IKTService>();

                return _KtService;
            }
        }

        /// <summary>
        /// Service for schein management
        /// </summary>
        internal IScheinManagementService ScheinManagementService
        {
            get
            {
                // GetHasHzvParticipation and BuildInsurance use this service to load the
                // documentation's schein.
                if (_ScheinManagementService == null)
                    _ScheinManagementService = ServiceManager.GetService<IScheinManagementService>();

                return _ScheinManagementService;
            }
        }

        /// <summary>
        /// Service for DMP
        /// </summary>
        internal IDmpService DMPService
        {
            get
            {
                // BuildHeader uses this service to fetch the verification module info.
                if (_DMPService == null)
                    _DMPService = ServiceManager.GetService<IDmpService>();

                return _DMPService;
            }
        }

        #endregion
    }
}

// ReSharper restore IsExpressionAlwaysTrue
