using System;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Communication.Connector;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using KVK = Dorrezo.Evlerio.Beo.PatientManagement.KVK;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs;

namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    /// <summary>
    /// The purpose of this class is to encapsulate the handling of calls to the
    /// ELGA Data Gateway connectors and provide a simple interface for it, as well as handle
    /// exceptions that occur in this context to prevent the client from crashing on SDK errors.
    /// </summary>
    public class ConnectorUtil
    {
        /// <summary>
        /// The null date used by the SDK, which has to be ignored.
        /// </summary>
        private static DateTime _SdkNullDate = new DateTime(1899, 12, 30);
        private ConnectorOptions _ConnectorOptions;
        private CommunicationUtil _CommunicationUtil;
        private static ILog _Log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.Telematics.ConnectorUtil");
        /// <summary>
        /// Two fixed instances, one bound to the active connector and communication settings and
        /// one to the temporary ones, so a settings dialog can test values without touching the
        /// live configuration.
        /// </summary>
        private static ConnectorUtil _CurrentActive = new ConnectorUtil(true);
        private static ConnectorUtil _Temporary = new ConnectorUtil(false);

        #region construction
        /// <summary>
        /// Static retrieval point for this class.
        /// </summary>
        public static ConnectorUtil CurrentActive
        {
            get { return _CurrentActive; }
        }
        public static ConnectorUtil Temporary
        {
            get { return _Temporary; }
        }
        private ConnectorUtil(bool currentActive)
        {
            if (currentActive)
            {
                _ConnectorOptions = ConnectorOptions.CurrentActive;
                _CommunicationUtil = CommunicationUtil.CurrentActive;
            }
            else
            {
                _ConnectorOptions = ConnectorOptions.Temporary;
                _CommunicationUtil = CommunicationUtil.Temporary;
            }
        }
        #endregion        

        #region KVK/EHC Action Handling
        #region read

        /// <summary>
        /// Performs an EHC/KVK operation in the UI and handles/suppresses exceptions thrown in
        /// this context.
        /// </summary>
        /// <param name="owner">Control that is the owner of this operation.</param>
        /// <param name="msg">OperationDialog message.</param>
        /// <param name="check">The check that is to be performed prior to the action.
        /// This governs whether an error is returned if the ECHC is missing, or whether instead
        /// the EHC-KVK should be read first and then handed to the SDK.
        /// </param>
        /// <param name="kvk">The data of the KVK card that need to be mapped to an EHC object.
        /// Optional, may be null in which case the EHC is not filled with KVK data.</param>
        /// <param name="cardoperation">Method with specific EHC operation that is called after the read.
        /// Can be null if there is no need for a specific context-dependent follow-up operation.</param>
        /// <returns>True if the operation and method chain succeeded, false if not or if it failed.</returns>
        public bool CardOperation(
            Control owner,
            string msg,
            CardPresentCheck check,
            CardOperationStart cardoperation)
        {
            return CardOperation(owner, msg, check, cardoperation, _CommunicationUtil.GetWorkplaceSettings());
        }

        public static bool CardOperation(
            Control owner,
            string msg,
            CardPresentCheck check,
            CardOperationStart cardoperation,
            WorkplaceSetting wp)
        {
            return CardOperation(owner, msg, check, null, cardoperation, wp);
        }

        public static bool CardOperation(
            Control owner,
            string msg,
            CardPresentCheck check,
            KVK kvk,
            CardOperationStart cardoperation,
            WorkplaceSetting wp)
        {
            // Only a check that carries the Manual flag suppresses the error dialogs; in that case
            // the caller gets false and must report the failure itself.
            bool handle_exception = ((check & CardPresentCheck.Manual) != CardPresentCheck.Manual);
            CardPresentCheck missing_card = CardPresentCheck.None;
            CardHandle cardhandle = null;
            Dorrezo.Communication.Data.ContractData cd = null;
            try
            {
                Exception inner_exception = null;
                // The work runs inside the operation dialog, so exceptions are caught in the
                // delegate and rethrown only after the dialog has closed and the missing-card
                // results have been checked.
                LengthyOperation.Perform(owner, msg, typeof(EhcCardOperationDialog),
                    delegate()
                    {
                        try
                        {
                            IConnectorService con = ServiceManager.GetService<IConnectorService>();
                            // missing_card, cardhandle and cd are out values filled here and read
                            // after the dialog returns, so they must be assigned before any error
                            // is thrown.
                            Dorrezo.Communication.Data.OperationContainer op = con.InitCardOperation(wp, kvk, check, out missing_card, out cardhandle, out cd);
                            if (op.ErrorContainer != null)
                                throw new ConnectorException(op.ErrorContainer.Message, null, op.ErrorContainer.Detail);
                            //KVK Reading gets exclusively handled by the SDK, thus we only need to check if there is no KVK in the insertion slot. 
                            //If the user wants to insert a KVK card, a KVK card must be the the reader. This is the main detection point.
                            if (missing_card == CardPresentCheck.None && cardoperation != null)
                            {
                                // The follow-up operation runs only when every required card is
                                // present; a null result from it counts as success.
                                op = cardoperation(con, cardhandle, cd);
                                if (op != null && op.ErrorContainer != null)
                                    throw new ConnectorException(op.ErrorContainer.Message, null, op.ErrorContainer.Detail);
                            }
                        }
                        catch (Exception ex)
                        {
                            inner_exception = ex;
                        }
                    });
                // Missing cards take priority over any stored exception, so the user sees the card
                // message and not the error that followed it.
                if (missing_card == CardPresentCheck.EhcAndKvk)
                {
                    if (handle_exception)
                        MessageDialog.ShowError(owner, SR.Communication_Connector_NoHPCandEHC);
                    return false;
                }    
                if (missing_card == CardPresentCheck.EHC)
                {
                    if (handle_exception)
                        MessageDialog.ShowError(owner, SR.Communication_Connector_NoHPC);
                    return false;
                }
                if (missing_card == CardPresentCheck.KVK)
                {
                    if (handle_exception)
                        MessageDialog.ShowError(owner, SR.Communication_Connector_NoEHC);
                    return false;
                }
                // Rethrowing here sends the stored exception to the matching catch below: a
                // ConnectorException gets the connector messages, anything else the generic
                // format.
                if (inner_exception != null)
                    throw inner_exception;

            }
            catch (Dorrezo.Communication.Connector.ConnectorException e)
            {
                // Codes 1093 and 1094 get a dedicated trusted-viewer message, 1031 an abort
                // message, and every other connector error shows its own text.
                if (handle_exception)
                {
                    //Special error handling on trusted viewer errors to notify the user to prevent closing of the main window
                    if (e.ErrorDetail != null && (e.ErrorDetail.UniqueCode == 1093 || e.ErrorDetail.UniqueCode == 1094))
                    {
                        MessageDialog.ShowError(owner, SR.Communication_Connector_TrustedViewerAbort);
                    }//Used for the eprescription SDK, since abort errors are generally pushed by user actions
                    else if (e.ErrorDetail != null && e.ErrorDetail.UniqueCode == 1031)
                    {
                        MessageDialog.ShowError(owner, SR.Communication_Connector_TrustedViewer_DoAbort);
                    }
                    else
                    {
                        MessageDialog.ShowError(owner, e.Message);
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                if (handle_exception)
                    MessageDialog.ShowError(owner, String.Format(SR.Communication_Connector_Exception, ex.Message));
                return false;
            }
            // True is reached only when no card was missing and neither the init step nor the
            // follow-up operation reported an error.
            return true;
        }
        #endregion
        #region KVK to EHC Mapping

        /// <summary>
        /// Maps data from an EHC to a KVK.
        /// </summary>
        /// <param name="cd"></param>
        /// <param name="kvk"></param>
        /// <exception cref="ArgumentNullException"/>
        public static void CreateKvkFromContractData(Dorrezo.Communication.Data.ContractData cd, KVK kvk)
        {
            if (cd == null)
                throw new ArgumentNullException("cd");
            // Nobility and academic titles are joined with single spaces; an empty list leaves an
            // empty string, not null.
            kvk.NameAffix = string.Empty;
            foreach (string awt in cd.Patient.TitleNobility)
            {
                if (kvk.NameAffix.Length > 0)
                    kvk.NameAffix += " ";
                kvk.NameAffix += awt;
            }
            kvk.NameAffix = kvk.NameAffix.Trim();

            kvk.Title = string.Empty;
            foreach (string at in cd.Patient.TitleAcademic)
            {
                if (kvk.Title.Length > 0)
                    kvk.Title += " ";
                kvk.Title += at;
            }
            kvk.Title = kvk.Title.Trim();
            kvk.City = cd.Patient.Address.City.Trim();
            kvk.Country = cd.Patient.Address.Country;
            kvk.DateOfBirth = cd.Patient.Birthdate.ToDateString();
            kvk.Gender = GetPatientGender(cd);
            kvk.IsApproved = true;
            kvk.FirstName = cd.Patient.Firstname.Trim();
            string iinse = (string)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Institutionskennzeichen);
            string kvnse = (string)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Kostentraegerbezeichnung);
            string iinsz = (string)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.AbrechnenderKostentraegerKennung);
            string kvnsz = (string)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.AbrechnenderKostentraegerName);
            // The policyholder's IK and insurer name win over the institution's whenever the
            // policyholder IK is set.
            if (!string.IsNullOrEmpty(iinsz))
            {
                kvk.IK = iinsz;
                kvk.KVName = kvnsz;
            }
            else
            {
                kvk.IK = iinse;
                kvk.KVName = kvnse;
            }
            kvk.LastRead = (DateTime?)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.eGKEinlesedatum);
            //if the sdk returned it's nulldate, set current lead time to current time
            if (kvk.LastRead.HasValue)
            {
                // The SDK null date counts as "not set", so the read date becomes the current time
                // instead of 1899-12-30.
                if (kvk.LastRead.Equals(_SdkNullDate))
                    kvk.LastRead = DateTime.Now;
            }

            kvk.MembershipID = (string)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertennummer);
            kvk.Name = cd.Patient.Surname.Trim();
            // With a separate house number, a trailing copy of it is removed from the street, e.g.
            // "Hauptstr. 12" with "12" becomes "Hauptstr.".
            if (!string.IsNullOrEmpty(cd.Patient.Address.HouseNumber))
            {
                kvk.StreetOhneHN = cd.Patient.Address.Street.Trim();
                string hn = cd.Patient.Address.HouseNumber.Trim();
                kvk.Hausnummer = hn;
                if (kvk.StreetOhneHN.EndsWith(hn))
                    kvk.StreetOhneHN = kvk.StreetOhneHN.Substring(0, kvk.StreetOhneHN.Length - hn.Length).Trim();
            }
            else
            {
                //EGK
                string streetname;
                string housenumber;
                // Without a house number the street line is split into street and number by
                // pattern.
                RegexUtil.SplitStreetAndHousenumber(cd.Patient.Address.Street.Trim(), out streetname, out housenumber);
                kvk.StreetOhneHN = streetname;
                kvk.Hausnummer = housenumber;
            }
            kvk.ValidUntil = (DateTime?)cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.BisDatumDerGueltigkeit);

            string vspotts = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertenstatus));
            string prstat = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Personengruppe));
            string vsgstd = "";
            // Insured status is status + patient status + two-digit birth year, or "00" as the
            // year when the patient status is "0", e.g. "1" + "1" + "85" = "1185".
            if (prstat.Equals("0"))
            {
                vsgstd = "00";
            }
            else
            {
                vsgstd = cd.Patient.Birthdate.DateTime.ToString("yy");
            }
            kvk.Versichertenstatus = vspotts + prstat + vsgstd;
            kvk.WLC = kvk.Country;
            kvk.VKNR = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.VKNR));
            kvk.WOP = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.WOP));
            kvk.ZipCode = cd.Patient.Address.PostalCode.Trim();

            string vsdkr = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.DMPKennzeichnung));
            string ste = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.KostentraegerAbrechnungsbereich));
            string vsgrke = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Rechtskreis));
            // Legal area "0" is logged and treated as "1", so hasrk1 and the fallback value below
            // never see "0".
            if (vsgrke.Equals("0"))
            {
                _Log.Warn("eGK-Warning: Rechtskreis may not be 0");
                vsgrke = "1";
            }
            bool hasrk1 = vsgrke.Equals("1");
            int vsskzr = -1;
            if (!string.IsNullOrEmpty(ste))
                int.TryParse(ste, out vsskzr);
            // A positive cost-carrier billing section takes priority, then a non-zero DMP code
            // mapped to a letter by legal area, and only then the legal area itself.
            if (vsskzr > 0)
            {
                kvk.Statusergaenzung = ste;
            }
            else if (!string.IsNullOrEmpty(vsdkr) && !vsdkr.Equals("0"))
            {
                switch (vsdkr)
                {
                    case "1": vsdkr = hasrk1 ? "M" : "X"; break;
                    case "2": vsdkr = hasrk1 ? "A" : "C"; break;
                    case "3": vsdkr = hasrk1 ? "K" : "L"; break;
                    case "4": vsdkr = hasrk1 ? "E" : "N"; break;
                    case "5": vsdkr = hasrk1 ? "D" : "F"; break;
                    case "6": vsdkr = hasrk1 ? "S" : "P"; break;
                    default: vsdkr = "?"; break;
                }
                kvk.Statusergaenzung = vsdkr;
            }
            else
            {
                kvk.Statusergaenzung = vsgrke;
            }
            // Only the four known genders get the card type and eGK mapping; GenderDef.NONE keeps
            // the values set above.
            if (kvk.Gender == GenderDef.Mann || kvk.Gender == GenderDef.Frau || kvk.Gender == GenderDef.Inter || kvk.Gender == GenderDef.Unbest)
            {
                kvk.CardType = KVKCardType.VersichertenKarte;
                ApplyEgkKvkMapping(cd, kvk);
            }
            // Private insurance or legal area "-1" overwrites the statutory fields with fixed
            // values and puts the IK after the insurer name.
            if (cd.Patient.PatientInsurance.InsuranceType == Dorrezo.Communication.Data.InsuranceType.PKV || vsgrke.Equals("-1"))
            {
                kvk.KVName = kvk.KVName + " " + kvk.IK;
                kvk.IK = "0000000";
                kvk.VKNR = "00000";
                kvk.Versichertenstatus = "0001";
                kvk.Statusergaenzung = "1";
            }

            //Versicherer-/Versichertenstatus
            kvk.InsuranceType = kvk.GetInsuranceType();
            kvk.InsurantType = kvk.GetInsurantType();

            kvk.ReaderApprovalNumber = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.eGKReaderCertificationId));
        }
        #endregion

        #region KVK-EHC helper methods
        /// <summary>
        /// Extracted explicit EGK-KVK transformation after KVK mapping.
        /// This is vital for other modules such as Medication-Prescription which rely on KVK type semantics.
        /// The second parameter is a KVK instance (possibly initially) prefilled with KVK 
        /// information from the EKG, which then gets modified. This acts as a kind of 
        /// constructor, therefore no return value is needed.
        /// </summary>
        /// <param name="cd"></param>
        /// <param name="kvk"></param>
        private static void ApplyEgkKvkMapping(Dorrezo.Communication.Data.ContractData cd, KVK kvk)
        {
            //replace egk iin format with kvk iin format
            if (!string.IsNullOrEmpty(kvk.IK) && kvk.IK.Length == 9)
                kvk.IK = kvk.IK.Substring(2);
            //in case the egk extractor has just mapped the date from the ehc to the kvk the leadate remains at nulldate
            //we assume the KVK is still unvalidated, set it to the most favourable valuation: 3 months from here
            //all other modules take the nulldate to mean there has not been any validation at all.
            if (!kvk.ValidUntil.HasValue || kvk.ValidUntil.Value.Equals(_SdkNullDate))
                kvk.ValidUntil = KVK.EndOfQuarter(DateTime.Today).AddMonths(3);
            // VKNR is left-padded to five digits, e.g. "123" becomes "00123".
            if (!string.IsNullOrEmpty(kvk.VKNR) && kvk.VKNR.Length < 5)
                kvk.VKNR = kvk.VKNR.PadLeft(5, '0');
            string vspotts = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertenstatus));
            string prstat = System.Convert.ToString(cd.Patient.PatientInsurance.GetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Personengruppe));
            string vsgstd = string.Empty;
            if (prstat.Equals("0"))
            {
                vsgstd = "00";
            }
            else
            {
                /*
                	Kennzeichen „Versichertenjahr Geb.dat.“ (VSGSTD)
                    Jahreszahl nach § 312 Absatz 1 des Fünften Buches Sozialgesetzbuch 
                    (SGB V) (zweistellig). Im Falle unbekannter oder nicht zu verschlüsselnder 
                    Jahreszahlen ist „00“ zu verwenden. 
                */

                vsgstd = cd.Patient.Birthdate.DefinedYear ? cd.Patient.Birthdate.DateTime.ToString("yy") : "00";
                // This rebuilds the insured status set by the caller; patient status "1" is split
                // by birth year and gender (before 1900: 5/6, after 1999: 7/8, else 1/2), "2" by
                // gender (3/4), and any other value becomes "0" with year "00".
                switch (prstat)
                {
                    case "1":
                        if (!cd.Patient.Birthdate.HasUnknownParts && cd.Patient.Birthdate.DateTime.CompareTo(new DateTime(1900, 01, 01)) < 0)
                        {
                            prstat = (kvk.Gender == GenderDef.Frau) ? "5" : "6";
                        }
                        else if (!cd.Patient.Birthdate.HasUnknownParts && cd.Patient.Birthdate.DateTime.CompareTo(new DateTime(1999, 12, 31)) > 0)
                        {
                            prstat = (kvk.Gender == GenderDef.Frau) ? "7" : "8";
                        }
                        else
                        {
                            prstat = (kvk.Gender == GenderDef.Frau) ? "1" : "2";
                        }
                        break;
                    case "2": prstat = (kvk.Gender == GenderDef.Frau) ? "3" : "4"; break;
                    default: prstat = "0"; vsgstd = "00"; break;
                }
            }
            kvk.Versichertenstatus = vspotts + prstat + vsgstd;
            // Text fields are cut to fixed lengths (affix and title 15, names 28, house number 9,
            // street 18 or 28, zip 7, city 23) and trimmed after cutting.
            if (!string.IsNullOrEmpty(kvk.NameAffix.Trim()) && kvk.NameAffix.Length > 15)
                kvk.NameAffix = kvk.NameAffix.Substring(0, 15).Trim();
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Length > 15)
                kvk.Title = kvk.Title.Substring(0, 15).Trim();
            // An empty first name becomes "-" so the field is never blank.
            if (string.IsNullOrEmpty(kvk.FirstName))
                kvk.FirstName = "-";
            else if (kvk.FirstName.Length > 28)
                kvk.FirstName = kvk.FirstName.Substring(0, 28).Trim();
            if (!string.IsNullOrEmpty(kvk.Name) && kvk.Name.Length > 28)
                kvk.Name = kvk.Name.Substring(0, 28).Trim();
            //Adressdaten
            if (!string.IsNullOrEmpty(cd.Patient.Address.Street))
            {
                if (!string.IsNullOrEmpty(cd.Patient.Address.HouseNumber.Trim()))
                {
                    kvk.Hausnummer = (cd.Patient.Address.HouseNumber.Trim().Length > 9)
                        ? cd.Patient.Address.HouseNumber.Substring(0, 9).Trim()
                        : cd.Patient.Address.HouseNumber;
                    kvk.StreetOhneHN = (kvk.StreetOhneHN.Length > 18)
                        ? kvk.StreetOhneHN.Substring(0, 18).Trim()
                        : kvk.StreetOhneHN.Trim();
                }
                else
                {
                    if (kvk.StreetOhneHN.Length > 28) kvk.StreetOhneHN = kvk.StreetOhneHN.Substring(0, 28).Trim();
                    else kvk.StreetOhneHN = kvk.StreetOhneHN.Trim();
                }
            }
            // WLC takes the address country only when it is non-empty and differs from
            // kvk.Country.
            if (!string.IsNullOrEmpty(cd.Patient.Address.Country) && !kvk.Country.Equals(cd.Patient.Address.Country))
                kvk.WLC = cd.Patient.Address.Country;
            if (!string.IsNullOrEmpty(kvk.ZipCode) && kvk.ZipCode.Length > 7)
                kvk.ZipCode = kvk.ZipCode.Substring(0, 7).Trim();
            if (!string.IsNullOrEmpty(kvk.City) && kvk.City.Length > 23)
                kvk.City = kvk.City.Substring(0, 23).Trim();
        }

        /// <summary>
        /// Convenience method for gender-explicit logic.
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        private static GenderDef GetPatientGender(Dorrezo.Communication.Data.ContractData cd)
        {
            // Intersexed maps to Unbest and Unknown maps to Inter; both still count as known
            // genders for the eGK mapping.
            if (cd.Patient.Gender == Dorrezo.Communication.Data.Gender.Male) return GenderDef.Mann;
            if (cd.Patient.Gender == Dorrezo.Communication.Data.Gender.Female) return GenderDef.Frau;
            if (cd.Patient.Gender == Dorrezo.Communication.Data.Gender.Divers) return GenderDef.Unbest;
            if (cd.Patient.Gender == Dorrezo.Communication.Data.Gender.Unknown) return GenderDef.Inter;
            return GenderDef.NONE;
        }
        #endregion
        #endregion
    }
}
