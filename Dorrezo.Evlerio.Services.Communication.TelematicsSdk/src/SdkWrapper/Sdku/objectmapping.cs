/*
 * Converts data in both directions between the Dorrezo.Communication.Data model and the objects of
 * the CyriVik SDK. The first region reads SDK objects into the data model, and the second builds
 * SDK objects from it. Composite objects are mapped by calling the overload for each part, so
 * overload resolution on the parameter types picks every step (patient to person to name, address
 * and telecoms). Enumerations and coded values are translated by switch or if chains, usually with
 * a fallback. The static logger and the sentinel authorization date are the only shared state.
 * Document binaries pass through temporary files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

using System.IO;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;
using Microsoft.Win32;
using PartialDate = Dorrezo.Common.PartialDate;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// Holds only static members; each `MapObject` overload is chosen by the static types of its
    /// two arguments, so passing a base type where a derived one is expected silently selects a
    /// different overload.
    /// </summary>
    internal class ObjectMapping
    {
        /// <summary>
        /// Used for the warning on empty insurance data, the incomplete-birthdate warning, the
        /// risk-factor relationship warning and the debug output of built query clauses.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.ObjectMapping");
        /// <summary>
        /// Compared only against the date part of SDK authorization start and end dates; a match
        /// means the SDK carried no real date, and the matching `*Exists` flag is set to false.
        /// </summary>
        private static DateTime AuthorizationNullDate = new DateTime(1899, 12, 30, 0, 0, 0);

		/// <summary>
		/// The private constructor keeps callers from creating instances; every member is static.
		/// </summary>
		private ObjectMapping()
		{
		}

        #region GetInfoOnHealthRecord

        /// <summary>
        /// Fills the destination patient first, so its `PatientInsurance` already holds the
        /// insurance type and properties when the card terminal id is added to the same property
        /// set.
        /// </summary>
        internal static void MapObject(CyriVik.ContractData source, Dorrezo.Communication.Data.ContractData destination)
        {
            MapObject(source.Patient, destination.Patient);
            // An empty or null terminal id writes nothing, so any value already in the insurance
            // property set stays.
            if (!string.IsNullOrEmpty(source.CardTerminalId))
            {
                destination.Patient.PatientInsurance.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.CardTerminalId, source.CardTerminalId);
            }

            // When the specification or its value is null, or the value matches no case,
            // `destination.CardSpecification` keeps whatever it held before.
            if (source.CardSpecification != null && source.CardSpecification.Value != null)
            {
                // Two unrelated enum types are compared through their integer values, so the cases
                // line up only as long as both enums keep these numeric values.
                switch ((int)source.CardSpecification.Value)
                {
                    case (int)Telematics.Credentials.CardSpecification.ELGK:
                        destination.CardSpecification = Dorrezo.Communication.Data.CardSpecification.ELGK;
                        break;
                    // Both `eGK` and `GVG` become the single target value `eHC`, so this direction
                    // cannot be reversed into the two source values.
                    case (int)Telematics.Credentials.CardSpecification.eGK:
                    case (int)Telematics.Credentials.CardSpecification.GVG:
                        destination.CardSpecification = Dorrezo.Communication.Data.CardSpecification.eHC;
                        break;
                    case (int)Telematics.Credentials.CardSpecification.G2gGVG:
                        destination.CardSpecification = Dorrezo.Communication.Data.CardSpecification.gGVGBund;
                        break;
                    case (int)Telematics.Credentials.CardSpecification.KVK:
                        destination.CardSpecification = Dorrezo.Communication.Data.CardSpecification.KVK;
                        break;
                    case (int)Telematics.Credentials.CardSpecification.undefined:
                        destination.CardSpecification = Dorrezo.Communication.Data.CardSpecification.Undefined;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps birthdate, gender, person data and insurance, in that order, onto one patient
        /// object.
        /// </summary>
        internal static void MapObject(CyriVik.Patient source, Dorrezo.Communication.Data.Patient destination)
        {
            destination.Birthdate = new PartialDate(source.BirthDate);
            // The SDK gender code is read as an integer: 1 gives Male, 2 gives Female, and any
            // other number, 0 included, gives Undefined.
            int val_gender = Convert.ToInt32(source.Gender.Value, CultureInfo.InvariantCulture);
            if (val_gender == 1)
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Male;
            }
            else if (val_gender == 2)
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Female;
            }
            else
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Undefined;
            }
            // The patient is passed as a `Person`, so this fills names, address, identifiers and
            // telecoms onto the same object before the insurance block is read.
            MapObject(source.Person, destination);
            MapObject(source, destination.PatientInsurance);
        }

        /// <summary>
        /// Checks the insurance blocks in a fixed order (GKV, PKV, UV, Bar) and maps only the first
        /// one that is not empty. If a patient has both GKV and PKV data, only GKV is used. If all
        /// four are empty, `pi` is left unchanged apart from a logged warning.
        /// </summary>
        internal static void MapObject(CyriVik.Patient source, Dorrezo.Communication.Data.PatientInsurance pi)
        {

            if (!source.GKV.IsEmpty)
            {
                pi.InsuranceType = Dorrezo.Communication.Data.InsuranceType.GKV;


                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertennummer, source.GKV.Versichertennummer);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.BeginnVersicherungsschutz, source.GKV.BeginnVersicherungsschutz);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.BisDatumDerGueltigkeit, source.GKV.BisDatumderGueltigkeit);
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.DMPKennzeichnung, source.GKV.DMPKennzeichnung.Value, 0);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.eGKEinlesedatum, source.GKV.eGKEinlesedatum);
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.Gebuehrenpflichtig, source.GKV.Gebuehrenpflichtig.Value, 0);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Kostentraegerbezeichnung, source.GKV.Kostentraegerbezeichnung);
                // A six-character identifier is padded to seven with a leading "0", so "123456"
                // becomes "0123456". The padded value is written back onto the SDK source object
                // as well as into the property set. A null identifier is passed on as null.
                if (source.GKV.Institutionskennzeichen != null)
                {
                    if (source.GKV.Institutionskennzeichen.Length == 6)
                    {
                        source.GKV.Institutionskennzeichen = "0" + source.GKV.Institutionskennzeichen;
                    }
                    else if (source.GKV.Institutionskennzeichen.Length == 9)
                    {
                        source.GKV.Institutionskennzeichen = source.GKV.Institutionskennzeichen;
                    }
                }
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Institutionskennzeichen, source.GKV.Institutionskennzeichen);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.AbrechnenderKostentraegerName, source.GKV.AbrechnenderKostentraegerName);
                // Uses the same padding rule as the institution identifier: a six-character value
                // gains a leading "0" and is stored back on the source.
                if (source.GKV.AbrechnenderKostentraegerKennung != null)
                {
                    if (source.GKV.AbrechnenderKostentraegerKennung.Length == 6)
                    {
                        source.GKV.AbrechnenderKostentraegerKennung = "0" + source.GKV.AbrechnenderKostentraegerKennung;
                    }
                    else if (source.GKV.AbrechnenderKostentraegerKennung.Length == 9)
                    {
                        source.GKV.AbrechnenderKostentraegerKennung = source.GKV.AbrechnenderKostentraegerKennung;
                    }
                }
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.AbrechnenderKostentraegerKennung, source.GKV.AbrechnenderKostentraegerKennung);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Kostentraegerlaendercode, source.GKV.KostentraegerLaendercode);
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.KostentraegerAbrechnungsbereich, source.GKV.KostentraegerAbrechnungsbereich.Value, "00");
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.KVBereich, source.GKV.KVBereich.Value, "00");
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.Personengruppe, source.GKV.Personengruppe.Value, 0);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Rechtskreis, source.GKV.Rechtskreis.Value);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.SKTZusatzangabe, source.GKV.SKTZusatzangabe);
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.Stichprobenzuordnung, source.GKV.Stichprobenzuordnung.Value, 0);
                pi.SetPropertyFromEnum(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertenstatus, source.GKV.Versichertenstatus.Value, 0);
                // Stores the German display text of the status next to the raw status value, so
                // readers can show the text without asking the SDK.
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.VersichertenstatusDisplay, source.GKV.Versichertenstatus.get_DisplayName("de"));
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.VKNR, source.GKV.VKNR);
                // Writes an empty string when no residence-principle value exists, so the `WOP`
                // property is always set after the GKV branch.
                if (source.GKV.WohnortPrinzip != null)
                    pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.WOP, source.GKV.WohnortPrinzip.Value);
                else
                    pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.WOP, "");

            }
            else if (!source.PKV.IsEmpty)
            {

                // Private insurance has no numeric insured number field here; the string form
                // `VersichertennummerStr` is stored under the same `Versichertennummer` key that
                // GKV uses.
                pi.InsuranceType = Dorrezo.Communication.Data.InsuranceType.PKV;

                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Kostentraegerbezeichnung, source.PKV.Kostentraegerbezeichnung);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertennummer, source.PKV.VersichertennummerStr);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Katasternummer, source.PKV.Katasternummer);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Regulierungsstelle, source.PKV.Regulierungsstelle);

            }
            else if (!source.UV.IsEmpty)
            {
                pi.InsuranceType = Dorrezo.Communication.Data.InsuranceType.UV;

                // Unlike the GKV branch, the institution identifier is stored unpadded.
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Aktenzeichen, source.UV.Aktenzeichen);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Institutionskennzeichen, source.UV.Institutionskennzeichen);
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Kostentraegerbezeichnung, source.UV.Kostentraegerbezeichnung);

            }
            else if (!source.Bar.IsEmpty)
            {
                pi.InsuranceType = Dorrezo.Communication.Data.InsuranceType.Bar;

                // Only the cash-payment flag is kept for this insurance type.
                pi.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Barzahlung, source.Bar.Barzahlung.Value);

            }
            else
            {
                log.Warn(SR.Log_Warn_ObjectMapping_MapObject_InsurantStatusInsurantStatus_RelatedDataIsEmpty);
            }
        }

        /// <summary>
        /// Telecom entries are appended to `destination.Telecoms` without clearing it first, so
        /// mapping into an object that already holds entries keeps the old ones.
        /// </summary>
        internal static void MapObject(CyriVik.Person source, Dorrezo.Communication.Data.Person destination)
        {
            MapObject(source.PersonName, destination);
            MapObject(source.Address, destination.Address);
            destination.IDExtension = source.IDExtension;
            destination.IDRoot = source.IDRoot;

            // A null telecom collection is skipped; address and name mapping have already run at
            // this point.
            if (source.Telecoms != null)
            {
                foreach (CyriVik.Telecom telecom in source.Telecoms)
                {
                    Telecom internTelecom = new Telecom();
                    MapObject(telecom, internTelecom);
                    destination.Telecoms.Add(internTelecom);
                }
            }
        }

        /// <summary>
        /// Adds prefixes to the existing title lists instead of replacing them, then sets first
        /// name and surname.
        /// </summary>
        internal static void MapObject(CyriVik.PersonName source, Dorrezo.Communication.Data.Person destination)
        {
            if (source.AcademicPfxs != null && source.AcademicPfxs.Count > 0)
            {
                foreach (CyriVik.Prefix prefix in source.AcademicPfxs)
                {
                    destination.TitleAcademic.Add(prefix.Value);
                }
            }

            // Any exception while reading nobility prefixes, COM or not, is discarded. Titles
            // added before the failure stay in the list, and given and family names are still
            // copied afterwards.
            try
            {
                if (source.NobilityPfxs != null && source.NobilityPfxs.Count > 0)
                {
                    foreach (CyriVik.Prefix prefix in source.NobilityPfxs)
                    {
                        destination.TitleNobility.Add(prefix.Value);
                    }
                }
            }
            catch (COMException)
            {
            }
            catch
            {
            }

            destination.Firstname = source.GivName;
            destination.Surname = source.FamName;
        }

        /// <summary>
        /// Does nothing if either side is null. Otherwise it copies the fields, replacing only the
        /// exact, case-sensitive country code "DE" with "Deutschland". Any other value, "de"
        /// included, is copied unchanged.
        /// </summary>
        internal static void MapObject(CyriVik.Address source, Dorrezo.Communication.Data.Address destination)
        {
            if (source == null || destination == null)
                return;

            destination.City = source.City;

            if (source.Country != null && source.Country.Equals("DE"))
                destination.Country = "Deutschland";
            else
                destination.Country = source.Country;

            destination.HouseNumber = source.HouseNumber;
            destination.PostalCode = source.PostalCode;
            destination.Street = source.StreetName;
        }

        /// <summary>
        /// Translates the SDK usage string into a telecom type. "WP" becomes Mobile. An unknown
        /// usage leaves `TelecomType` at its previous value, but the address text is still copied.
        /// </summary>
        internal static void MapObject(CyriVik.Telecom source, Dorrezo.Communication.Data.Telecom destination)
        {
            string telecomType = Convert.ToString(source.USE.Value, CultureInfo.InvariantCulture);
            switch (telecomType)
            {
                case "phone":
                    {
                        destination.TelecomType = Dorrezo.Communication.Data.TelecomType.Phone;
                        break;
                    }
                case "fax":
                    {
                        destination.TelecomType = Dorrezo.Communication.Data.TelecomType.Fax;
                        break;
                    }
                case "email":
                    {
                        destination.TelecomType = Dorrezo.Communication.Data.TelecomType.Email;
                        break;
                    }
                case "website":
                    {
                        destination.TelecomType = Dorrezo.Communication.Data.TelecomType.Website;
                        break;
                    }
                case "WP":
                    {
                        destination.TelecomType = Dorrezo.Communication.Data.TelecomType.Mobile;
                        break;
                    }
            }
            destination.Address = source.Value;
        }

        /// <summary>
        /// Copies the code value, and the system id and name only when the data-model code has a
        /// system. Otherwise the SDK code's system fields stay as they were.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Code code, CyriVik.Code dorrezo_code)
        {
            dorrezo_code.Code = code.Value;
            if (code.System != null)
            {
                dorrezo_code.System = code.System.SystemId;
                dorrezo_code.SystemName = code.System.SystemName;
            }
        }

        /// <summary>
        /// Always creates a new `CodeSystem`, so any system object already on the destination is
        /// replaced even when the SDK fields are empty.
        /// </summary>
        internal static void MapObject(CyriVik.Code dorrezo_code, Dorrezo.Communication.Data.Code code)
        {
            code.Value = dorrezo_code.Code;
            code.System = new CodeSystem();
            code.System.SystemId = dorrezo_code.System;
            code.System.SystemName = dorrezo_code.SystemName;
        }

        /// <summary>
        /// Nothing happens when either side is null. Present parts set their `Defined*` flag to
        /// true, and missing parts are passed to `SetDate` as 0. Flags are never reset to false
        /// here. Example: Year 1980, Month 5, Day null sets `DefinedYear` and `DefinedMonth`, then
        /// calls `SetDate(1980, 5, 0)`.
        /// </summary>
        public static void MapObject(CyriVik.PartialDate dorrezo_pd, PartialDate pd)
        {
            if (dorrezo_pd != null && pd != null)
            {
                int year = 0;
                int day = 0;
                int month = 0;

                if (dorrezo_pd.Day != null)
                {
                    pd.DefinedDay = true;
                    day = (int)dorrezo_pd.Day;
                }
                if (dorrezo_pd.Month != null)
                {
                    pd.DefinedMonth = true;
                    month = (int)dorrezo_pd.Month;
                }
                if (dorrezo_pd.Year != null)
                {
                    pd.DefinedYear = true;
                    year = (int)dorrezo_pd.Year;
                }

                pd.SetDate(year, month, day);
            }
        }

        /// <summary>
        /// Copies only the parts whose `Defined*` flag is set, reading them from `pd.DateTime`.
        /// Undefined parts leave the SDK fields as they were, so a year-only date writes only
        /// `Year`.
        /// </summary>
        public static void MapObject(PartialDate pd, CyriVik.PartialDate dorrezo_pd)
        {
            if (dorrezo_pd != null && pd != null)
            {
                if (pd.DefinedDay)
                {
                    dorrezo_pd.Day = pd.DateTime.Day;
                }
                if (pd.DefinedMonth)
                {
                    dorrezo_pd.Month = pd.DateTime.Month;
                }
                if (pd.DefinedYear)
                {
                    dorrezo_pd.Year = pd.DateTime.Year;
                }
            }
        }



        #endregion

        #region SetInfoAboutHealthRecord

        /// <summary>
        /// Builds a registration person from a patient. The patient is passed as a `Person` to fill
        /// the SDK name, then the address, telecoms, birth date and gender code are copied.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Patient source, CyriVik.RegistrationPerson destination)
        {
            MapObject(source, destination.PersonName);
            MapObject(source.Address, destination.Address);

            // Each SDK telecom is created through the collection's `New` factory, filled, and then
            // added explicitly.
            foreach (Telecom telecom in source.Telecoms)
            {
                CyriVik.Telecom internTelecom = destination.Telecoms.New();
                MapObject(telecom, internTelecom);
                destination.Telecoms.Add(internTelecom);
            }

            // Uses `Birthdate.DateTime` directly, so the unknown parts of a partial birthdate are
            // sent as whatever that property returns.
            destination.DateOfBirth = source.Birthdate.DateTime;

            try
            {
                // Here gender is written as the strings "2", "1" or "undefined". Any exception
                // from setting it is discarded, so registration continues without a gender value.
                switch (source.Gender)
                {
                    case Dorrezo.Communication.Data.Gender.Female:
                        destination.Gender.Value = "2";
                        break;
                    case Dorrezo.Communication.Data.Gender.Male:
                        destination.Gender.Value = "1";
                        break;
                    case Dorrezo.Communication.Data.Gender.Undefined:
                        destination.Gender.Value = "undefined";
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the patient overload, but every value is read from the professional's
        /// `Person`.
        /// </summary>
        internal static void MapObject(MedicalProfessional source, CyriVik.RegistrationPerson destination)
        {
            MapObject(source.Person, destination.PersonName);
            MapObject(source.Person.Address, destination.Address);
            foreach (Telecom telecom in source.Person.Telecoms)
            {
                CyriVik.Telecom internTelecom = destination.Telecoms.New();
                MapObject(telecom, internTelecom);
                destination.Telecoms.Add(internTelecom);
            }
            destination.DateOfBirth = source.Person.Birthdate.DateTime;
            try
            {
                switch (source.Person.Gender)
                {
                    case Dorrezo.Communication.Data.Gender.Female:
                        destination.Gender.Value = "2";
                        break;
                    case Dorrezo.Communication.Data.Gender.Male:
                        destination.Gender.Value = "1";
                        break;
                    case Dorrezo.Communication.Data.Gender.Undefined:
                        destination.Gender.Value = "undefined";
                        break;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null or empty list returns without touching the SDK collection. Each identifier is
        /// created with `New`, filled with root and extension, and appended.
        /// </summary>
        internal static void MapObject(List<Dorrezo.Common.Cda.InstanceIdentifier> source, CyriVik.InstanceIdentifiers destination)
        {
            if (source == null || source.Count == 0)
                return;

            foreach (Dorrezo.Common.Cda.InstanceIdentifier ii in source)
            {
                CyriVik.InstanceIdentifier iII = destination.New();
                iII.IDRoot = ii.Root;
                iII.IDExtension = ii.Extension;
                destination.Add(iII);
            }
        }

        /// <summary>
        /// A null or empty SDK collection leaves `destination` unchanged. Otherwise one new
        /// identifier per SDK entry is appended to the list.
        /// </summary>
        internal static void MapObject(CyriVik.InstanceIdentifiers source, List<Dorrezo.Common.Cda.InstanceIdentifier> destination)
        {
            if (source == null || source.Count == 0)
                return;

            foreach (CyriVik.InstanceIdentifier ii in source)
            {
                CyriVik.InstanceIdentifier iII = ii;
                Dorrezo.Common.Cda.InstanceIdentifier sII = new Dorrezo.Common.Cda.InstanceIdentifier();
                sII.Root = iII.IDRoot;
                sII.Extension = iII.IDExtension;
                destination.Add(sII);
            }
        }

        /// <summary>
        /// Titles that are null or empty are skipped. Nobility titles are added inside a handler
        /// that discards any failure, so names are still copied if the SDK rejects a prefix.
        /// </summary>
        internal static void MapObject(Person source, CyriVik.PersonName destination)
        {
            if (source.TitleAcademic != null && source.TitleAcademic.Count > 0)
            {
                foreach (string title in source.TitleAcademic)
                {
                    if (!String.IsNullOrEmpty(title))
                    {
                        CyriVik.Prefix internPrefix = destination.AcademicPfxs.New();
                        internPrefix.Value = title;
                        destination.AcademicPfxs.Add(internPrefix);
                    }
                }
            }

            try
            {
                if (source.TitleNobility != null && source.TitleNobility.Count > 0)
                {
                    foreach (string title in source.TitleNobility)
                    {
                        if (!String.IsNullOrEmpty(title))
                        {
                            CyriVik.Prefix internPrefix = destination.NobilityPfxs.New();
                            internPrefix.Value = title;
                            destination.NobilityPfxs.Add(internPrefix);
                        }
                    }
                }
            }
            catch
            {
            }

            destination.FamName = source.Surname;
            destination.GivName = source.Firstname;
        }

        /// <summary>
        /// Copies the address fields one to one. The country text goes over unchanged, so a country
        /// read earlier as "Deutschland" is written back as "Deutschland" rather than "DE".
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Address source, CyriVik.Address destination)
        {
            if (source == null || destination == null)
                return;

            destination.City = source.City;
            destination.Country = source.Country;
            destination.HouseNumber = source.HouseNumber;
            destination.PostalCode = source.PostalCode;
            destination.StreetName = source.Street;
        }

        /// <summary>
        /// Unlike the private `Person` overload, this one copies no identifiers and passes telecoms
        /// through the typed mapper, which keeps their usage codes.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Patient source, CyriVik.Person destination)
        {
            MapObject(source, destination.PersonName);
            MapObject(source.Address, destination.Address);

            foreach (Telecom telecom in source.Telecoms)
            {
                CyriVik.Telecom internTelecom = destination.Telecoms.New();
                MapObject(telecom, internTelecom);
                destination.Telecoms.Add(internTelecom);
            }
        }

        /// <summary>
        /// Sets value and primary flag, then the usage string. Mobile is written as "WP". A type
        /// outside the five listed leaves `USE` unset.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Telecom source, CyriVik.Telecom destination)
        {
            destination.Value = source.Address;
            destination.Primary = source.Primary;
            if (source.TelecomType == TelecomType.Phone)
            {
                destination.USE.Value = "phone";
            }
            else if (source.TelecomType == TelecomType.Fax)
            {
                destination.USE.Value = "fax";
            }
            else if (source.TelecomType == TelecomType.Email)
            {
                destination.USE.Value = "email";
            }
            else if (source.TelecomType == TelecomType.Website)
            {
                destination.USE.Value = "website";
            }
            else if (source.TelecomType == TelecomType.Mobile)
            {
                destination.USE.Value = "WP";
            }
        }

        /// <summary>
        /// Writes every telecom with usage "WP". Phone, fax and email addresses get "tel: ", "fax:
        /// " and "mailto: " prefixes, including the space. The prefixed text is also stored back on
        /// the source telecom, so mapping the same object a second time prefixes it again.
        /// </summary>
        private static void MapObject(Person source, CyriVik.Person destination)
        {
            MapObject(source, destination.PersonName);
            MapObject(source.Address, destination.Address);
            destination.IDExtension = source.IDExtension;
            destination.IDRoot = source.IDRoot;

            foreach (Dorrezo.Communication.Data.Telecom telecom in source.Telecoms)
            {
                CyriVik.Telecom internTelecom = destination.Telecoms.New();
                if (telecom.TelecomType == TelecomType.Phone)
                {
                    telecom.Address = "tel: " + telecom.Address;
                }
                else if (telecom.TelecomType == TelecomType.Fax)
                {
                    telecom.Address = "fax: " + telecom.Address;
                }
                else if (telecom.TelecomType == TelecomType.Email)
                {
                    telecom.Address = "mailto: " + telecom.Address;
                }
                internTelecom.USE.Value = "WP";
                internTelecom.Value = telecom.Address;
                destination.Telecoms.Add(internTelecom);
            }
        }

        /// <summary>
        /// Logs a warning when the birthdate has unknown parts. It then sends the full `DateTime`
        /// when the year is known, and 1900-01-01 otherwise.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Patient source, CyriVik.Patient destination)
        {

            if ((source).Birthdate.HasUnknownParts)
            {
                log.Warn(String.Format(SR.Log_Warn_ObjectMapping_MapObjectPatientPatient_IncompletePartialDate2DateTime, (source).Birthdate.ToDateString()));
            }
            if ((source).Birthdate.DefinedYear)
            {
                destination.BirthDate = (source).Birthdate.DateTime;
            }
            else
            {
                destination.BirthDate = new DateTime(1900, 1, 1);
            }

            // Gender is written as the integers 1 and 2 here. Undefined writes nothing, so the SDK
            // keeps its existing gender value.
            if ((source).Gender == Dorrezo.Communication.Data.Gender.Male)
            {
                destination.Gender.Value = 1;
            }
            else if ((source).Gender == Dorrezo.Communication.Data.Gender.Female)
            {
                destination.Gender.Value = 2;
            }

            // The overload taking `Data.Patient` and `CyriVik.Person` is the closest match here,
            // so names, address and telecoms are filled but identifiers are not.
            MapObject(source, destination.Person);
        }

        /// <summary>
        /// Groups several SDK entry types into one health-record category; for example, all five
        /// allergy variants give Allergy. Any type not listed throws an `ArgumentException` with
        /// the type name in its message.
        /// </summary>
        internal static HealthRecordEntryType MapObjectEntryType(SystemEntryType type)
        {
            switch (type)
            {
                case SystemEntryType.BLOOD_PRESSURE:
                case SystemEntryType.TEMPERATURE:
                    return HealthRecordEntryType.VitalSigns;

                case SystemEntryType.RISK_FACTOR:
                case SystemEntryType.ANAMNESIS:
                    return HealthRecordEntryType.Additional;

                case SystemEntryType.ALLERGY:
                case SystemEntryType.PHR_ALLERGY:
                case SystemEntryType.PHR_ALLERGY_OBSERVATION:
                case SystemEntryType.PHR_ALLERGY_OBSERVATION_LEGACY:
                case SystemEntryType.PHR_ALLERGY_OBSERVATION_EMPTY:
                    return HealthRecordEntryType.Allergy;

                case SystemEntryType.PHARMACY_PROFILE:
                    return HealthRecordEntryType.Medication;

                case SystemEntryType.MEDICAL_DIARY:
                    return HealthRecordEntryType.Diagnosis;

                default:
                    throw new ArgumentException(String.Format(SR.Exception_ObjectMapping_MapObjectEntryType_NoMapping, type.ToString()));
            }
        }

        /// <summary>
        /// Returns the SDK entry type used when writing a category. Both TreatmentActivity and
        /// VitalSignRiskFactor give `ENTRY_TREATMENT`. An unlisted category throws an
        /// `ArgumentException`.
        /// </summary>
        internal static CyriVik.dorrezoEntryType MapObjectEntryType(HealthRecordEntryType type)
        {
            switch (type)
            {
                case HealthRecordEntryType.Diagnosis:
                    return CyriVik.dorrezoEntryType.ENTRY_MEDICALDIARY;

                case HealthRecordEntryType.Medication:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Medication;

                case HealthRecordEntryType.Allergy:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Allergy;

                case HealthRecordEntryType.Vaccination:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_VaccinationEntry;

                case HealthRecordEntryType.VitalSigns:
                    return CyriVik.dorrezoEntryType.ENTRY_MEDICALHISTORY;

                case HealthRecordEntryType.Additional:
                    return CyriVik.dorrezoEntryType.ENTRY_ANAMNESIS;

                case HealthRecordEntryType.Study:
                    return CyriVik.dorrezoEntryType.ENTRY_STUDY;

                case HealthRecordEntryType.TreatmentActivity:
                    return CyriVik.dorrezoEntryType.ENTRY_TREATMENT;

                case HealthRecordEntryType.VitalSignRiskFactor:
                    return CyriVik.dorrezoEntryType.ENTRY_TREATMENT;

                default:
                    throw new ArgumentException(string.Format(SR.Exception_ObjectMapping_MapObjectEntryType_NoMapping, type.ToString()));
            }
        }

        /// <summary>
        /// Email and Both give the email channel, ChipCard gives card-only, and every other value
        /// also falls back to card-only.
        /// </summary>
        internal static CyriVik.dorrezoDocRecvChannel MapObject(Dorrezo.Communication.Data.DocumentChannel channel)
        {
            switch (channel)
            {
                case Dorrezo.Communication.Data.DocumentChannel.Email:
                    return CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;

                case Dorrezo.Communication.Data.DocumentChannel.Both:
                    return CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;

                case Dorrezo.Communication.Data.DocumentChannel.ChipCard:
                    return CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_CARD_ONLY;

                default:
                    return CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_CARD_ONLY;
            }
        }

        /// <summary>
        /// Only Pdf gives the PDF response type; every other value, Xml included, gives XML.
        /// </summary>
        internal static CyriVik.dorrezoResponseDocType MapObject(Dorrezo.Communication.Data.ContractDocumentType type)
        {
            switch (type)
            {
                case Dorrezo.Communication.Data.ContractDocumentType.Pdf:
                    return CyriVik.dorrezoResponseDocType.dorrezoResponseDocType_PDF;

                case Dorrezo.Communication.Data.ContractDocumentType.Xml:
                    return CyriVik.dorrezoResponseDocType.RESPONSE_DOCTYPE_XML;

                default:
                    return CyriVik.dorrezoResponseDocType.RESPONSE_DOCTYPE_XML;
            }
        }

        /// <summary>
        /// Austria and Germany have their own codes; any other country gives
        /// `dorrezoCountry_Unknown`.
        /// </summary>
        internal static CyriVik.dorrezoCountry MapObject(Dorrezo.Communication.Data.Country country)
        {
            if (country == Dorrezo.Communication.Data.Country.Austria)
            {
                return CyriVik.dorrezoCountry.dorrezoCountry_AT;
            }
            if (country == Dorrezo.Communication.Data.Country.Germany)
            {
                return CyriVik.dorrezoCountry.dorrezoCountry_DE;
            }

            return CyriVik.dorrezoCountry.dorrezoCountry_Unknown;
        }

        /// <summary>
        /// Matches exact lowercase strings only, so "Certain" gives Unknown. A null string also
        /// gives Unknown, because a switch on a null string goes to the default branch.
        /// </summary>
        internal static Dorrezo.Communication.Data.DiagnosisAddendum MapObjectAddendum(string val)
        {
            switch (val)
            {
                case "certain":
                    return Dorrezo.Communication.Data.DiagnosisAddendum.Certain;

                case "suspected":
                    return Dorrezo.Communication.Data.DiagnosisAddendum.Suspected;

                case "exclusion":
                    return Dorrezo.Communication.Data.DiagnosisAddendum.Exclusion;

                case "condition":
                    return Dorrezo.Communication.Data.DiagnosisAddendum.Condition;

                default:
                    return Dorrezo.Communication.Data.DiagnosisAddendum.Unknown;
            }
        }

        /// <summary>
        /// Exclusion and Condition are written only when `phrVersion` is above 6. Version 6 gets
        /// "unknown" instead, while version 7 gets "exclusion". Unknown and any other value give
        /// "suspected".
        /// </summary>
        internal static string MapObjectAddendum(Dorrezo.Communication.Data.DiagnosisAddendum da, int phrVersion)
        {
            switch (da)
            {
                case Dorrezo.Communication.Data.DiagnosisAddendum.Certain:
                    return "certain";

                case Dorrezo.Communication.Data.DiagnosisAddendum.Suspected:
                    return "suspected";

                case Dorrezo.Communication.Data.DiagnosisAddendum.Exclusion:
                    return phrVersion > 6 ? "exclusion" : "unknown";

                case Dorrezo.Communication.Data.DiagnosisAddendum.Condition:
                    return phrVersion > 6 ? "condition" : "unknown";

                default:
                    return "suspected";
            }
        }

        /// <summary>
        /// Matching is case-insensitive through `ToUpper`, so "admdx" gives ADMDX. A null string
        /// throws before the switch.
        /// </summary>
        internal static DiagnosisType MapObjectType(string val)
        {
            switch (val.ToUpper())
            {
                case "ADMDX":
                    return Dorrezo.Communication.Data.DiagnosisType.ADMDX;

                case "DISDX":
                    return Dorrezo.Communication.Data.DiagnosisType.DISDX;

                case "FRGDX":
                    return Dorrezo.Communication.Data.DiagnosisType.FRGDX;

                case "INTDX":
                    return Dorrezo.Communication.Data.DiagnosisType.INTDX;

                case "ORDDX":
                    return Dorrezo.Communication.Data.DiagnosisType.ORDDX;

                default:
                    return Dorrezo.Communication.Data.DiagnosisType.Unknown;
            }
        }

        /// <summary>
        /// Returns the link object type string for three categories, and null for every other
        /// category.
        /// </summary>
        internal static string MapObjectEntryTypeToLinkObjectType(HealthRecordEntryType entryType)
        {
            if (entryType == HealthRecordEntryType.Additional)
                return "diagnose";

            if (entryType == HealthRecordEntryType.VitalSigns || entryType == HealthRecordEntryType.VitalSigns)
                return "imagedata";

            if (entryType == HealthRecordEntryType.Allergy)
                return "medication";

            return null;
        }

        /// <summary>
        /// Accepts both the full word and its one-letter form in any case, so "L" and "left" both
        /// give Left. Anything else gives Undefined.
        /// </summary>
        internal static DiagnosisLocalization MapObjectLocalization(string ev)
        {
            switch (ev.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "left":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Left;

                case "l":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Left;

                case "right":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Right;

                case "r":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Right;

                case "both":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Both;

                case "b":
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Both;

                default:
                    return Dorrezo.Communication.Data.DiagnosisLocalization.Undefined;
            }
        }

        /// <summary>
        /// Writes the one-letter uppercase forms. Undefined and any other value give an empty
        /// string.
        /// </summary>
        internal static string MapObjectLocalization(DiagnosisLocalization local)
        {
            switch (local)
            {
                case Dorrezo.Communication.Data.DiagnosisLocalization.Left:
                    return "L";

                case Dorrezo.Communication.Data.DiagnosisLocalization.Right:
                    return "R";

                case Dorrezo.Communication.Data.DiagnosisLocalization.Both:
                    return "B";

                case Dorrezo.Communication.Data.DiagnosisLocalization.Undefined:
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of the string-to-type mapper above. Unknown and unlisted values give an empty
        /// string instead of a code.
        /// </summary>
        internal static string MapObjectType(DiagnosisType local)
        {
            switch (local)
            {
                case Dorrezo.Communication.Data.DiagnosisType.ADMDX:
                    return "ADMDX";

                case Dorrezo.Communication.Data.DiagnosisType.DISDX:
                    return "DISDX";

                case Dorrezo.Communication.Data.DiagnosisType.FRGDX:
                    return "FRGDX";

                case Dorrezo.Communication.Data.DiagnosisType.INTDX:
                    return "INTDX";

                case Dorrezo.Communication.Data.DiagnosisType.ORDDX:
                    return "ORDDX";

                case Dorrezo.Communication.Data.DiagnosisType.Unknown:
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Case-insensitive; any text other than "current" or "past" gives Unknown.
        /// </summary>
        internal static DiagnosisState MapObjectState(string ev)
        {
            switch (ev.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "current":
                    return Dorrezo.Communication.Data.DiagnosisState.Current;

                case "past":
                    return Dorrezo.Communication.Data.DiagnosisState.Past;

                default:
                    return Dorrezo.Communication.Data.DiagnosisState.Unknown;
            }
        }

        /// <summary>
        /// For states other than Past and Current, the result depends on the version: above 6 it is
        /// an empty string, otherwise "unknown". For example, version 6 gives "unknown" and version
        /// 7 gives "".
        /// </summary>
        internal static string MapObjectState(DiagnosisState ev, int phrVersion)
        {
            switch (ev)
            {
                case Dorrezo.Communication.Data.DiagnosisState.Past:
                    return "past";

                case Dorrezo.Communication.Data.DiagnosisState.Current:
                    return "current";

                default:
                    {
                        return phrVersion > 6 ? string.Empty : "unknown";
                    }
            }
        }

        /// <summary>
        /// Both dates are copied whether or not the `*Exists` flags are set. Only All, Doctor,
        /// Pharmacist and FrdCore are written as strings; other profiles leave the SDK profile
        /// unchanged.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Authorization source, CyriVik.Authorization destination)
        {
            destination.StartDate = source.StartDate;
            destination.EndDate = source.EndDate;

            if (source.Profile == AuthorizationProfile.All)
                destination.Profile.Value = "all";
            else if (source.Profile == AuthorizationProfile.Doctor)
                destination.Profile.Value = "doctor";
            else if (source.Profile == AuthorizationProfile.Pharmacist)
                destination.Profile.Value = "pharmacist";
            else if (source.Profile == AuthorizationProfile.FrdCore)
                destination.Profile.Value = "FRD-CORE";
        }

        /// <summary>
        /// Compares the date part of each SDK date with the sentinel. For example, a start of
        /// 1899-12-30 14:00 has the date part 1899-12-30, so `StartDateExists` becomes false and
        /// `StartDate` is not written. Any other date is copied in full, time included, and flagged
        /// as existing.
        /// </summary>
        internal static void MapObject(CyriVik.Authorization source, Dorrezo.Communication.Data.Authorization destination)
        {
            DateTime valueInterface = source.StartDate;
            DateTime valueConvert = new DateTime();
            valueConvert = valueInterface.Date;
            if (valueConvert.Equals(AuthorizationNullDate))
            {
                destination.StartDateExists = false;
            }
            else
            {
                destination.StartDate = source.StartDate;
                destination.StartDateExists = true;
            }
            valueInterface = source.EndDate;
            valueConvert = valueInterface.Date;
            if (valueConvert.Equals(AuthorizationNullDate))
            {
                destination.EndDateExists = false;
            }
            else
            {
                destination.EndDate = source.EndDate;
                destination.EndDateExists = true;
            }

            if (source.Profile != null)
            {
                // The profile value must be a string or null; any other type makes this cast
                // throw. The "-CORE" codes fold into the older profiles (GAT-CORE gives All,
                // PHY-CORE Doctor, PHA-CORE Pharmacist). Unknown strings leave the profile
                // unchanged.
                string check_val = (string)source.Profile.Value;
                switch (check_val)
                {
                    case "all":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.All;
                        break;
                    case "doctor":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Doctor;
                        break;
                    case "pharmacist":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Pharmacist;
                        break;
                    case "FRD-CORE":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.FrdCore;
                        break;
                    case "GAT-CORE":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.All;
                        break;
                    case "PHY-CORE":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Doctor;
                        break;
                    case "PHA-CORE":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Pharmacist;
                        break;
                    case "OWN-CORE":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Own;
                        break;
                    case "EMERGENCY":
                        destination.Profile = Dorrezo.Communication.Data.AuthorizationProfile.Emergency;
                        break;
                }
            }
        }

        /// <summary>
        /// The user goes through the `IUser` overload with version 7, so occupation and
        /// academic-title translation are skipped.
        /// </summary>
        internal static void MapObject(CyriVik.GrantedAuthorization source, Dorrezo.Communication.Data.GrantedAuthorization destination)
        {
            MapObject(source.Authorization, destination.Authorization);
            MapObject(source.User, destination.Person);
        }

        /// <summary>
        /// Builds one query clause by joining "(Field='value')" groups, for example
        /// "(GivName='A')(FamName='B')(City='Bonn')". A new platform object is created on each call
        /// to get its query manager. Values are inserted as given, and null is returned when no
        /// criterion was added.
        /// </summary>
        internal static CyriVik.Criteria MapObjectCriteria(IHealthRecordQuery query)
        {
            CyriVik.QueryManager qm = new CyriVik.Platform().QueryManager;
            StringBuilder builder = new StringBuilder();

            // The identifier adds criteria only when it is a `UserMapping`; any other identifier
            // type adds nothing. A missing root falls back to the fixed root literal.
            if (query.Identifier != null)
            {
                UserMapping identifier = query.Identifier as UserMapping;
                if (identifier != null)
                {
                    builder.Append(String.Concat("(Id='", identifier.Id, "')"));
                    if (!String.IsNullOrEmpty(identifier.Root))
                        builder.Append(String.Concat("(Root='", identifier.Root, "')"));
                    else
                        builder.Append("(Root='lifesensor')");
                }
            }

            if (query.Person != null)
            {
                if (query.Person.Firstname != null && !String.IsNullOrEmpty(query.Person.Firstname))
                    builder.Append(String.Concat("(GivName='", query.Person.Firstname, "')"));

                if (query.Person.Surname != null && !String.IsNullOrEmpty(query.Person.Surname))
                    builder.Append(String.Concat("(FamName='", query.Person.Surname, "')"));

                // The birthdate is added only when defined, in day.month.year form with invariant
                // culture, so 5 March 1980 becomes "05.03.1980".
                if (query.Person.Birthdate != null && query.Person.Birthdate.IsDefined)
                    builder.Append(String.Concat("(DateOfBirth='", query.Person.Birthdate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), "')"));
            }

            if (query.Address != null)
            {
                if (query.Address.City != null && !String.IsNullOrEmpty(query.Address.City))
                    builder.Append(String.Concat("(City='", query.Address.City, "')"));

                if (query.Address.Street != null && !String.IsNullOrEmpty(query.Address.Street))
                    builder.Append(String.Concat("(StreetName='", query.Address.Street, "')"));

                if (query.Address.PostalCode != null && !String.IsNullOrEmpty(query.Address.PostalCode))
                    builder.Append(String.Concat("(PostalCode='", query.Address.PostalCode, "')"));

                if (query.Address.Country != null && !String.IsNullOrEmpty(query.Address.Country))
                    builder.Append(String.Concat("(Country='", query.Address.Country, "')"));
            }

            // The clause is logged before the empty check, so an empty clause is also written to
            // the debug log.
            log.Debug(String.Format(SR.Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause, builder.ToString()));
            if (builder.Length > 0)
                return (CyriVik.Criteria)qm.NewClause(builder.ToString());

            return null;
        }

        /// <summary>
        /// Adds "Last" only for positive counts, so `Last` = 5 gives "(Last='5')" while 0 adds
        /// nothing. `NewerThan` uses the same day.month.year format as the person query. With
        /// neither set, null is returned.
        /// </summary>
        internal static CyriVik.Criteria MapObjectCriteria(HealthRecordEntryQuery entryQuery)
        {
            CyriVik.QueryManager qm = new CyriVik.Platform().QueryManager;
            StringBuilder builder = new StringBuilder();

            if (entryQuery.Last > 0)
            {
                builder.Append(String.Concat("(Last='", entryQuery.Last, "')"));
            }
            if (entryQuery.NewerThan.HasValue)
            {
                builder.Append(String.Concat("(NewerThan='", entryQuery.NewerThan.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), "')"));
            }

            log.Debug(String.Format(SR.Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause, builder.ToString()));
            if (builder.Length > 0)
                return (CyriVik.Criteria)qm.NewClause(builder.ToString());

            return null;
        }

        /// <summary>
        /// ChipCard and All ask for the medication-only contract channel, and Email asks for
        /// print-only. Any other channel leaves the SDK channel unchanged. Language is "DE" for
        /// Germany and "EN" for every other country.
        /// </summary>
        internal static void MapObject(NonProfessionalRegistration source, CyriVik.NonProfessionalRegistration destination)
        {
            switch (source.SendContractVia)
            {
                case DocumentChannel.ChipCard:
                case DocumentChannel.All:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_MEDS_ONLY;
                    break;
                case DocumentChannel.Email:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_PRINT_ONLY;
                    break;
            }
            destination.LicenseKey = source.LicenseKey;
            destination.InsuranceNumber = source.InsuranceNumber;
            destination.InsurantNumber = source.InsurantNumber;
            if (source.Country == Country.Germany)
            {
                destination.Language.Value = "DE";
            }
            else
            {
                destination.Language.Value = "EN";
            }
            MapObject(source.Patient, destination.RegistrationPerson);
        }

        /// <summary>
        /// Every unlisted registration channel falls back to card-only. The language is set only
        /// when non-empty, so the SDK default stays otherwise.
        /// </summary>
        internal static void MapObject(ProfessionalRegistration source, CyriVik.ProfessionalRegistration destination)
        {
            switch (source.ContractRecvChannel)
            {
                case DocumentRegChannel.DocMorris:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_CARD_ONLY_DME;
                    break;
                case DocumentRegChannel.MailAndMedication:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_EML_AND_CARD;
                    break;
                case DocumentRegChannel.MailAndPrint:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;
                    break;
                case DocumentRegChannel.MailAndPrintAndhaMed:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_RESPONSE_EML_LIEFERMEDS;
                    break;
                case DocumentRegChannel.MedicationOnly:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_MEDS_ONLY;
                    break;
                case DocumentRegChannel.PrintAndPrint:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_PRINT_ONLY;
                    break;
                case DocumentRegChannel.MedicationAndDocMorris:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_MEDS_AND_CARD_DME;
                    break;
                default:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.DOCRECVCHANNEL_CARD_ONLY;
                    break;
            }

            if (!String.IsNullOrEmpty(source.Language))
            {
                destination.Language.Value = source.Language;
            }

            destination.LicenseKey = source.LicenseKey;
            // Username and password are passed only when health-professional-card login is off.
            // With the card, the SDK auth info is left untouched.
            if (!source.UseHpc)
            {
                destination.AuthInfo.Username = source.AuthUser;
                destination.AuthInfo.Password = source.AuthPassword;
            }
            if (source.User != null && source.User.OrganisationName != null)
            {
                destination.OrganisationName = source.User.OrganisationName;
            }
            MapObject(source.Organisation, destination.Organisation);
            MapObject(source.OrgExtIdentifiers, destination.OrgExtIdentifiers);

            // Qualifications are appended one by one with root, extension and primary flag; the
            // source collection is enumerated without a null check.
            CyriVik.ProfessionalRegistrationQualifications dorrezoQualifications = destination.Qualifications;
            foreach (Dorrezo.Communication.Data.ProfessionalQualification qualification in source.Qualifications)
            {
                CyriVik.ProfessionalQualification dorrezoQualification = dorrezoQualifications.New();
                dorrezoQualification.IDRoot = qualification.Root;
                dorrezoQualification.IDExtension = qualification.Extension;
                dorrezoQualification.IsPrimary = qualification.IsPrimary;
                dorrezoQualifications.Add(dorrezoQualification);
            }

            // The user is mapped onto the registration person first, so its external identifier
            // collection exists on the SDK object before the user identifiers are added to it.
            MapObject(source.User, destination.RegistrationPerson);
            MapObject(source.UserExtIdentifiers, destination.RegistrationPerson.ExternalIdentifiers);
        }

        /// <summary>
        /// Only the transaction id is carried over for non-professional registrations.
        /// </summary>
        internal static void MapObject(CyriVik.RegistrationResponse source, Dorrezo.Communication.Data.NonProfessionalRegistrationResult destination)
        {
            destination.TransactionId = source.TransactionId;
        }

        /// <summary>
        /// Each confirmation document is converted with its binary content, which goes through a
        /// temporary file. Service entries are copied field by field. All items are appended to the
        /// result's existing collections.
        /// </summary>
        internal static void MapObject(CyriVik.RegistrationResponse source, Dorrezo.Communication.Data.ProfessionalRegistrationResult destination)
        {
            foreach (CyriVik.Document doc in source.ConfirmationDocuments)
            {
                Dorrezo.Communication.Data.Document internDoc = new Dorrezo.Communication.Data.Document();
                MapObject(doc, internDoc);
                destination.ConfirmationDocuments.Add(internDoc);
            }


            foreach (CyriVik.WebServiceInfo info in source.Services)
            {
                Dorrezo.Communication.Data.RegistrationWebServiceInfo internInfo = new Dorrezo.Communication.Data.RegistrationWebServiceInfo();
                internInfo.Root = info.IDRoot;
                internInfo.Extension = info.IDExtension;
                internInfo.WsdlLocation = info.WSDLLocation;
                internInfo.Description = info.Description;
                internInfo.Version = info.Version;
                destination.Services.Add(internInfo);
            }
            destination.TransactionId = source.TransactionId;
        }

        /// <summary>
        /// Fills a person from an SDK user. The root is set to a fixed literal and the extension to
        /// the user id. Version 6 and below also get occupation and translated academic titles.
        /// </summary>
        internal static void MapObject(CyriVik.IUser source, Dorrezo.Communication.Data.Person destination, int phrVersion)
        {
            MapObject(source.Person, destination);
            destination.IDRoot = "lifesensor";
            destination.IDExtension = source.ID;
            MapObject(source.Address, destination.Address);
            MapObject(source.Telecoms, destination.Telecoms);
            destination.Birthplace = source.PlaceOfBirth;

            if (phrVersion <= 6)
            {
                destination.Occupation = source.Occupation;
            }

            destination.Birthdate = new PartialDate(source.DateOfBirth);

            // A null gender leaves the destination gender unchanged. Otherwise the string "1"
            // gives Male, "2" gives Female, and anything else gives Undefined.
            if (source.Gender != null)
            {
                string gen = (string)source.Gender.Value;
                if (gen == "1")
                {
                    destination.Gender = Gender.Male;
                }
                else if (gen == "2")
                {
                    destination.Gender = Gender.Female;
                }
                else
                {
                    destination.Gender = Gender.Undefined;
                }
            }


            // The titles are rebuilt from the coded prefixes just read: "0008" becomes "Dr.",
            // "0009" becomes "Dr. Dr." and "00012" becomes "Prof Dr.". Any other title is dropped.
            // For example, ["0008", "Ing."] becomes ["Dr."]. The new titles are collected
            // separately first because the list cannot change while it is being enumerated.
            if (phrVersion <= 6)
            {
                Collection<string> newAcademicTitles = new Collection<string>();
                foreach (string academic in destination.TitleAcademic)
                {
                    if (academic.Equals("0008"))
                    {
                        newAcademicTitles.Add("Dr.");
                    }
                    else if(academic.Equals("0009"))
                    {
                        newAcademicTitles.Add("Dr. Dr.");
                    }
                    else if(academic.Equals("00012"))
                    {
                        newAcademicTitles.Add("Prof Dr.");
                    }
                }
                destination.TitleAcademic.Clear();
                foreach (string academicTitle in newAcademicTitles)
                {
                    destination.TitleAcademic.Add(academicTitle);
                }
            }
        }

        /// <summary>
        /// Uses version 7, so neither occupation nor the title translation applies.
        /// </summary>
        internal static void MapObject(CyriVik.IUser source, Dorrezo.Communication.Data.Person person)
        {
            MapObject(source, person, 7);
        }

        /// <summary>
        /// A null SDK collection adds nothing. Only "phone", "email" and "website" set a type;
        /// "fax" and "WP" leave each telecom at its default type, unlike the single-telecom mapper.
        /// </summary>
        internal static void MapObject(CyriVik.UserTelecoms source, Collection<Dorrezo.Communication.Data.Telecom> destination)
        {
            if (source != null)
            {
                foreach (CyriVik.Telecom telecom in source)
                {
                    Dorrezo.Communication.Data.Telecom teco = new Telecom();
                    teco.Address = telecom.Value;
                    teco.Primary = telecom.Primary;
                    string telecomType = telecom.USE.Value.ToString();
                    if (telecomType == "phone")
                    {
                        teco.TelecomType = TelecomType.Phone;
                    }
                    else if (telecomType == "email")
                    {
                        teco.TelecomType = TelecomType.Email;
                    }
                    else if (telecomType == "website")
                    {
                        teco.TelecomType = TelecomType.Website;
                    }
                    destination.Add(teco);
                }
            }
        }

        /// <summary>
        /// Reads address, name, occupation and organisation name. Telecoms of the contact are not
        /// read here.
        /// </summary>
        internal static void MapObject(CyriVik.ProfessionalContact source, MedicalProfessional destination)
        {
            MapObject(source.Address, destination.Person.Address);

            MapObject(source.PersonName, destination.Person);
            destination.Person.Occupation = source.Occupation;
            destination.OrganisationName = source.Organisation.Name;
        }

        /// <summary>
        /// Telecoms are added only when the SDK contact exposes a telecom collection, and are then
        /// appended.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.MedicalProfessional source, CyriVik.ProfessionalContact destination)
        {
            MapObject(source.Person.Address, destination.Address);
            MapObject(source.Person, destination.PersonName);
            destination.Occupation = source.Person.Occupation;
            if (destination.Telecoms != null)
            {
                foreach (Dorrezo.Communication.Data.Telecom telecom in source.Person.Telecoms)
                {
                    CyriVik.Telecom internTelecom = destination.Telecoms.New();
                    MapObject(telecom, internTelecom);
                    destination.Telecoms.Add(internTelecom);
                }
            }
            destination.Organisation.Name = source.OrganisationName;
        }

        /// <summary>
        /// Metadata is written first, then the binary content. `CyriVik.Document` is passed as
        /// `DocumentInfo` to reach the metadata overload.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Document source, CyriVik.Document destination)
        {
            MapObject(source, (CyriVik.DocumentInfo)destination);
            MapObjectBinary(source, destination.BinaryData);
        }

        /// <summary>
        /// In-memory bytes are written to a new temporary file, and the SDK loads from that path.
        /// Without bytes, the SDK loads from the document's own `FileName`.
        /// </summary>
        internal static void MapObjectBinary(Dorrezo.Communication.Data.Document source, CyriVik.BinaryData destination)
        {
            byte[] bytes = source.GetBinaryData();
            if (bytes != null)
            {
                string tempName = Path.GetTempPath() + SR.ObjectMapping_MapObjectBinary_DocumentBinaryData_BaseFileName + Path.GetRandomFileName();

                FileStream fileStream = null;
                BinaryWriter br = null;

                try
                {
                    fileStream = File.OpenWrite(tempName);
                    br = new BinaryWriter(fileStream);
                    br.Write(bytes, 0, bytes.Length);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (br != null)
                        br.Close();
                    if (fileStream != null)
                        fileStream.Close();
                    br = null;
                    fileStream = null;
                }
                destination.LoadFromFile(tempName);
            }
            else
            {
                destination.LoadFromFile(source.FileName);
            }
        }

        /// <summary>
        /// Gets the SDK content back by saving it to a fresh temporary file and reading all of its
        /// bytes into the document.
        /// </summary>
        internal static void MapObjectBinary(CyriVik.BinaryData source, Dorrezo.Communication.Data.Document destination)
        {
            string tempName = Path.GetTempPath() + SR.ObjectMapping_MapObjectBinary_BinaryDataDocument_BaseFileName + Path.GetRandomFileName();
            source.SaveToFile(tempName);
            byte[] bytes = File.ReadAllBytes(tempName);
            destination.SetBinaryData(bytes);
        }

        internal static void MapObject(CyriVik.Document source, Dorrezo.Communication.Data.Document destination)
        {
            MapObject((CyriVik.DocumentInfo)source, destination);

            MapObjectBinary(source.BinaryData, destination);

        }

        /// <summary>
        /// Copies metadata with a separate handler around each field the SDK may fail to provide.
        /// Inside the large handler, one failure skips all later fields in that block, children
        /// included, but the author is still mapped.
        /// </summary>
        internal static void MapObject(CyriVik.DocumentInfo source, Dorrezo.Communication.Data.DocumentInfo destination)
        {
            destination.CreationDate = source.CreationDate;
            destination.EntryId = source.EntryId;
            destination.FileName = source.FileName;
            destination.Description = source.Description;

            try
            {
                destination.Note = source.Note;
            }
            catch { }

            // `Type` is read outside any handler, so a missing type value stops the whole mapping
            // here.
            destination.Type = source.Type.Value.ToString();
            try
            {
                destination.TypeVersion = (string)source.TypeVersion.Value;
            }
            catch { }
            destination.VersionId = source.VersionId;
            destination.TypeOther = source.OtherType;

            try
            {
                destination.TypeOtherSystem = source.OtherTypeSystem;
            }
            catch { }
            try
            {
                destination.Encoding = (string)source.Encoding.Value;
                destination.Confidentiality = (string)source.Confidentiality.Value;
                destination.IDExtension = source.IDExtension;
                destination.IDRoot = source.IDRoot;
                destination.Language = (string)source.Language.Value;
                destination.MimeType = (string)source.MimeType.Value;

                // Children are mapped recursively. Each child's `ParentID` is the parent's
                // `EntryId`, which was copied earlier in this method, so it is already set here.
                if (source.Children != null && source.Children.Count > 0)
                {
                    foreach (CyriVik.DocumentInfo docInfo in source.Children)
                    {
                        Dorrezo.Communication.Data.DocumentInfo internDocInfo = new DocumentInfo();
                        MapObject(docInfo, internDocInfo);
                        internDocInfo.ParentID = destination.EntryId;
                        destination.Children.Add(internDocInfo);
                    }
                }
            }
            catch { }
            MapObject(source.Author, destination.Author);
        }

        /// <summary>
        /// Looks up the extension, such as ".pdf", under the registry classes root and returns its
        /// "Content Type" value. A missing key, an empty value or any exception gives
        /// "application/octet-stream".
        /// </summary>
        private static string ResolveMimeType(string extension)
        {
            try
            {
                RegistryKey extensionKeys = Registry.ClassesRoot.OpenSubKey(extension as string);
                if (extensionKeys != null)
                {
                    string mimeType = extensionKeys.GetValue("Content Type") as string;
                    if(string.IsNullOrEmpty(mimeType) == false)
                        return mimeType;
                }

            }
            catch
            {
            }

            return "application/octet-stream";
        }

        /// <summary>
        /// Only the file name part is sent, so "C:\\tmp\\a.pdf" becomes "a.pdf". As in the read
        /// direction, note and type version have their own handlers, and one failure in the last
        /// block skips the remaining fields.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.DocumentInfo source, CyriVik.DocumentInfo destination)
        {
            destination.CreationDate = source.CreationDate;
            destination.EntryId = source.EntryId;
            destination.FileName = System.IO.Path.GetFileName(source.FileName);
            destination.Description = source.Description;

            try
            {
                destination.Note = source.Note;
            }
            catch { }

            try
            {
                destination.TypeVersion.Value = source.TypeVersion;
            }
            catch { }

            destination.Type.Value = source.Type;
            destination.VersionId = source.VersionId;
            try
            {
                destination.Encoding.Value = source.Encoding;
                destination.Confidentiality.Value = source.Confidentiality;
                destination.IDExtension = source.IDExtension;
                destination.IDRoot = source.IDRoot;
                destination.Language.Value = source.Language;
                destination.ParentEntryID = source.ParentID;

                // With no MIME type, the helper gets the document and its extension before
                // `MimeType` is read on the next step. The `as` cast gives null when the source is
                // only a `DocumentInfo`.
                if (string.IsNullOrEmpty(source.MimeType))
                {
                    Dorrezo.Communication.LifeSensor.LifeSensorHelperFunctions.GetMimeTypeAndTypeForDocument(
                        source as Dorrezo.Communication.Data.Document, Path.GetExtension(source.FileName));
                } 
                
                destination.MimeType.Value = source.MimeType;
                destination.OtherType = source.TypeOther;
                destination.OtherTypeSystem = source.TypeOtherSystem;
            }
            catch { }
        }

        /// <summary>
        /// Addendum, localization and state are mapped only when their SDK objects exist. Code and
        /// diagnosing professional get new objects first, and their failures are discarded. `Type`
        /// is mapped last, with no guard.
        /// </summary>
        internal static void MapObject(CyriVik.Diagnosis source, Dorrezo.Communication.Data.Diagnosis destination)
        {
            if (source.Addendum != null)
            {
                destination.Addendum = MapObjectAddendum((string)source.Addendum.Value);
            }
            if (source.Localization != null)
            {
                destination.Localization = MapObjectLocalization((string)source.Localization.Value);
            }
            if (source.State != null)
            {
                destination.State = MapObjectState((string)source.State.Value);
            }
            try
            {
                destination.Code = new Code();
                MapObject(source.Code, destination.Code);
            }
            catch { }
            try
            {
                destination.DiagnosedBy = new MedicalProfessional();
                MapObject(source.DiagnosedBy, destination.DiagnosedBy);
            }
            catch { }
            destination.Emergency = source.Emergency;
            try
            {
                MapObject(source.FirstDiagnoseDate, destination.FirstDiagnoseDate);
            }
            catch { }
            try
            {
                MapObject(source.EndDate, destination.EndDate);
            }
            catch { }
            try
            {
                // The source code is taken as a string and mapped case-insensitively; any failure,
                // such as a missing value, leaves the previous source.
                destination.Source = MapEntrySource(source.Source.Value.ToString());
            }
            catch { }
            destination.Text = source.Text;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Longterm = source.LongTerm;
            destination.Type = MapObjectType((string)source.Type.Value);
        }

        /// <summary>
        /// Writes the diagnosis using the version rules of the addendum and state mappers, so
        /// Exclusion with version 6 is sent as "unknown".
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Diagnosis source, CyriVik.Diagnosis destination, int phrVersion)
        {
            destination.Addendum.Value = MapObjectAddendum(source.Addendum, phrVersion);
            destination.Localization.Value = MapObjectLocalization(source.Localization);
            destination.State.Value = MapObjectState(source.State, phrVersion);
            try
            {
                MapObject(source.Code, destination.Code);
            }
            catch { }
            try
            {
                MapObject(source.DiagnosedBy, destination.DiagnosedBy);
                // An empty occupation is replaced with "Physician" after mapping, so the
                // professional always carries an occupation when this block succeeds.
                if (String.IsNullOrEmpty(destination.DiagnosedBy.Occupation))
                {
                    destination.DiagnosedBy.Occupation = "Physician";
                }
            }
            catch { }
            destination.Emergency = source.Emergency;
            try
            {
                MapObject(source.FirstDiagnoseDate, destination.FirstDiagnoseDate);
            }
            catch { }
            try
            {
                MapObject(source.EndDate, destination.EndDate);
            }
            catch { }
            if (source.Longterm)
            {
                destination.LongTerm = true;
            }
            destination.Text = source.Text;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            // Overwrites the flag set just above with the source value, so the final `LongTerm`
            // equals `source.Longterm`.
            destination.LongTerm = source.Longterm;
            destination.Type.Value = MapObjectType(source.Type);
        }

        /// <summary>
        /// Both intake dates get new `PartialDate` objects before mapping, because the partial-date
        /// mapper does nothing when its target is null.
        /// </summary>
        internal static void MapObject(CyriVik.Medication source, Dorrezo.Communication.Data.Medication destination)
        {
            destination.IntakeDate = new PartialDate();
            MapObject(source.PartialDate, destination.IntakeDate);

            destination.IntakeEndDate = new PartialDate();
            MapObject(source.IntakeEndDate, destination.IntakeEndDate);
            destination.PrescribedBy = new MedicalProfessional();
            MapObject(source.PrescribedBy, destination.PrescribedBy);
            destination.Amount = source.Amount;
            destination.Code = source.Code;
            destination.Directions = source.Directions;
            destination.Emergency = source.Emergency;
            destination.EntryId = source.EntryId;
            destination.MedicationName = source.MedicationName;
            destination.Manufacturer = source.ManufacturedOrganisation;
            destination.Note = source.Note;
            destination.Reason = source.Reason;
            destination.SelfMedication = source.SelfMedication;
            // `LongTerm` is only ever set to true, so a destination already marked long-term stays
            // so when the SDK value is false.
            if (source.LongTerm)
            {
                destination.LongTerm = true;
            }
            // Matches exact state strings; a value outside the four leaves `destination.State`
            // unchanged.
            if (source.State.Value.Equals("chronic"))
            {
                destination.State = MedicationState.Chronic;
            }
            else if (source.State.Value.Equals("as-needed"))
            {
                destination.State = MedicationState.AsNeeded;
            }
            else if (source.State.Value.Equals("acute"))
            {
                destination.State = MedicationState.Acute;
            }
            else if (source.State.Value.Equals("stopped"))
            {
                destination.State = MedicationState.Stopped;
            }

            destination.Source = MapEntrySource(source.Source.Value.ToString());
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Dates and prescriber are mapped only when present. State values outside the four listed
        /// leave the SDK state unset, and `LongTerm` is set only when true.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Medication source, CyriVik.Medication destination)
        {
            if (source.IntakeDate != null)
            {
                MapObject(source.IntakeDate, destination.PartialDate);
            }
            if (source.IntakeEndDate != null)
            {
                MapObject(source.IntakeEndDate, destination.IntakeEndDate);
            }
            if (source.PrescribedBy != null)
            {
                MapObject(source.PrescribedBy, destination.PrescribedBy);
            }
            destination.Amount = source.Amount;
            destination.Code = source.Code;
            destination.Directions = source.Directions;
            destination.Emergency = source.Emergency;
            destination.EntryId = source.EntryId;
            destination.MedicationName = source.MedicationName;
            destination.ManufacturedOrganisation = source.Manufacturer;
            destination.Note = source.Note;
            destination.Reason = source.Reason;
            destination.SelfMedication = source.SelfMedication;

            if (source.State == MedicationState.Chronic)
            {
                destination.State.Value = "chronic";
            }
            else if (source.State == MedicationState.AsNeeded)
            {
                destination.State.Value = "as-needed";
            }
            else if (source.State == MedicationState.Acute)
            {
                destination.State.Value = "acute";
            }
            else if (source.State == MedicationState.Stopped)
            {
                destination.State.Value = "stopped";
            }

            if (source.LongTerm)
            {
                destination.LongTerm = true;
            }
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Case-insensitive single letters N, V and R; anything else gives Unknown.
        /// </summary>
        internal static Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality MapAllergyObservationConfidentiality(string conf)
        {
            switch (conf.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "n":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality.N;
                case "v":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality.V;
                case "r":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality.R;
                default:
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality.Unknown;
            }
        }

        /// <summary>
        /// Matches the lowercase state names case-insensitively; unknown text gives Unknown.
        /// </summary>
        internal static Dorrezo.Communication.Data.AllergyObservation.AllergyState MapAllergyObservationState(string state)
        {
            switch (state.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "aborted":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Aborted;
                case "active":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Active;
                case "cancelled":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Cancelled;
                case "completed":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Completed;
                case "held":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Held;
                case "new":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.New;
                case "normal":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Normal;
                case "nullified":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Nullified;
                case "obsolete":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Obsolete;
                case "suspended":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Suspended;
                default:
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyState.Unknown;
            }
        }

        /// <summary>
        /// Compared in upper case, so "g" and "G" both give G; any other letter gives U.
        /// </summary>
        internal static Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum MapAllergyObservationAddendum(string addendum)
        {
            switch (addendum.ToUpper(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "G":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.G;
                case "A":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.A;
                case "V":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.V;
                case "Z":
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.Z;
                default:
                    return Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.U;
            }
        }

        /// <summary>
        /// Fills an allergy observation. Addendum, confidentiality and state are read without null
        /// checks, while a failing source mapping is ignored.
        /// </summary>
        internal static void MapObject(CyriVik.AllergyObservation source, Dorrezo.Communication.Data.AllergyObservation.AllergyObservation destination)
        {
            destination.Code = new Code();
            MapObject(source.Code, destination.Code);
            destination.Addendum = MapAllergyObservationAddendum(source.Addendum.Value.ToString());
            destination.AllergyIdentifier = source.AllergyIdentifier;
            destination.Confidentiality = MapAllergyObservationConfidentiality(source.Confidentiality.Value.ToString());
            try
            {
                destination.Source = MapEntrySource(source.Source.Value.ToString());
            }
            catch { }
            destination.State = MapAllergyObservationState(source.State.Value.ToString());
            destination.EntryId = source.EntryId;
            destination.Text = source.Text;
            destination.VersionId = source.VersionId;
            // The resolver on the SDK object is pointed at the code so its German display text can
            // be read as the description; this changes the source object.
            source.CodeSystemResolver.Value = source.Code.Code;
            destination.Description = source.CodeSystemResolver.get_DisplayName("DE");
            MapObject(source.FirstObservedDate, destination.FirstObservedDate);
            // The first observed date is mapped before this check, so the entry creation date
            // comes from it when the year is known, and is `DateTime.MinValue` otherwise.
            if (destination.FirstObservedDate.DefinedYear)
            {
                destination.EntryCreationDate = destination.FirstObservedDate.DateTime;
            }
            else
            {
                destination.EntryCreationDate = DateTime.MinValue;
            }
            MapObject(source.DiagnosedBy, destination.DiagnosedBy);
            MapObject(source.ValidUntil, destination.ValidUntil);
        }

        /// <summary>
        /// Before mapping, a code that has a value but no system id gets the constant system id.
        /// This assignment is made on the source code object itself.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.AllergyObservation.AllergyObservation source, CyriVik.AllergyObservation destination)
        {
            const string phrCodeSystem = "2.16.840.1.113883.3.37.1.9.3.1";
            if (string.IsNullOrEmpty(source.Code.Value) == false && string.IsNullOrEmpty(source.Code.System.SystemId) == true)
            {
                source.Code.System.SystemId = phrCodeSystem;
            }

            MapObject(source.Code, destination.Code);
            destination.AllergyIdentifier = source.AllergyIdentifier;
            // Unknown enum members are skipped, so the SDK keeps its existing value. Known ones
            // are written from their enum names: Addendum and Confidentiality in upper case (N
            // gives "N"), State in lower case (Active gives "active").
            if (source.Addendum != Dorrezo.Communication.Data.AllergyObservation.AllergyAddendum.U)
            {
                destination.Addendum.Value = source.Addendum.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (source.Confidentiality != Dorrezo.Communication.Data.AllergyObservation.AllergyConfidentiality.Unknown)
            {
                destination.Confidentiality.Value = source.Confidentiality.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (source.State != Dorrezo.Communication.Data.AllergyObservation.AllergyState.Unknown)
            {
                destination.State.Value = source.State.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture);
            }
            destination.EntryId = source.EntryId;
            destination.Text = source.Text;
            destination.VersionId = source.VersionId;
            MapObject(source.FirstObservedDate, destination.FirstObservedDate);
            MapObject(source.DiagnosedBy, destination.DiagnosedBy);

            MapObject(source.ValidUntil, destination.ValidUntil);
        }

        /// <summary>
        /// Same letter rules as the allergy confidentiality mapper, returning the vaccination enum.
        /// </summary>
        internal static Dorrezo.Communication.Data.Vaccination.VaccinationConfidentiality MapVaccinationConfidentiality(string conf)
        {
            switch (conf.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "n":
                    return Dorrezo.Communication.Data.Vaccination.VaccinationConfidentiality.N;
                case "v":
                    return Dorrezo.Communication.Data.Vaccination.VaccinationConfidentiality.V;
                case "r":
                    return Dorrezo.Communication.Data.Vaccination.VaccinationConfidentiality.R;
                default:
                    return Dorrezo.Communication.Data.Vaccination.VaccinationConfidentiality.Unknown;
            }
        }

        /// <summary>
        /// Vaccination types are appended as new items with code text and description. Date and
        /// performer go through their own overloads, and a failing source mapping is ignored.
        /// </summary>
        internal static void MapObject(CyriVik.VaccinationEntry source, Dorrezo.Communication.Data.Vaccination.Vaccination destination)
        {
            MapObject(source.Date, destination.Date);
            foreach (CyriVik.VaccinationType type in source.Types)
            {
                Dorrezo.Communication.Data.Vaccination.VaccinationType devType = new Dorrezo.Communication.Data.Vaccination.VaccinationType();
                devType.Code.Value = type.Code.Value.ToString();
                devType.Description = type.Description;
                destination.VaccinationType.Add(devType);
            }
            MapObject(source.PerformedBy, destination.PerformedBy);
            destination.Confidentiality = MapVaccinationConfidentiality(source.Confidentiality.Value.ToString());
            try
            {
                destination.Source = MapEntrySource(source.Source.Value.ToString());
            }
            catch { }
            MapObject(source.Product, destination.Product);
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.AdverseReaction = source.AdverseReaction;
        }

        /// <summary>
        /// Copies product name, code, code value, lot number and manufacturing organisation; the
        /// code goes through the SDK-to-model code mapper, which replaces the code system.
        /// </summary>
        internal static void MapObject(CyriVik.ManufactoredProduct source, MedicationProduct destination)
        {
            destination.Name = source.Name;
            MapObject(source.Code, destination.Code);
            destination.CodeValue = source.CodeValue;
            destination.LotNumber = source.LotNumber;
            destination.ManufactoredOrganization = source.ManufactoredOrganization;
        }

        internal static void MapObject(MedicationProduct source, CyriVik.ManufactoredProduct destination)
        {
            destination.Name = source.Name;
            MapObject(source.Code, destination.Code);
            destination.CodeValue = source.CodeValue;
            destination.LotNumber = source.LotNumber;
            destination.ManufactoredOrganization = source.ManufactoredOrganization;
        }

        /// <summary>
        /// Confidentiality is written using the enum name exactly as `ToString` returns it, without
        /// changing case, so Unknown is sent as "Unknown". Entry id is not written in this
        /// direction.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Vaccination.Vaccination source, CyriVik.VaccinationEntry destination)
        {
            MapObject(source.Date, destination.Date);
            foreach (Dorrezo.Communication.Data.Vaccination.VaccinationType type in source.VaccinationType)
            {
                CyriVik.VaccinationType internType = destination.Types.New();
                internType.Code.Value = type.Code.Value.ToString();
                internType.Description = type.Description;
                destination.Types.Add(internType);
            }
            MapObject(source.PerformedBy, destination.PerformedBy);
            destination.Confidentiality.Value = source.Confidentiality.ToString();
            MapObject(source.Product, destination.Product);
            destination.Note = source.Note;
            destination.AdverseReaction = source.AdverseReaction;
        }

        /// <summary>
        /// Type and substance are cast to strings. Only the diagnostic at `Item(1)` is read, and
        /// only when the collection has entries.
        /// </summary>
        internal static void MapObject(CyriVik.Allergy source, Dorrezo.Communication.Data.Allergy destination)
        {
            destination.AllergyType = (string)source.Type.Value;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Substance = (string)source.Substance.Value;
            destination.VersionId = source.VersionId;

            if (source.Diagnostics != null && source.Diagnostics.Count > 0)
            {
                CyriVik.AllergyDiagnostic allergyDiagnostic = source.Diagnostics.Item(1);
                MapObject(allergyDiagnostic.FirstDiagnoseDate, destination.FirstDiagnosedDate);
                MapObject(allergyDiagnostic.DiagnosedBy, destination.DiagnosedBy);
            }

            // Without a diagnostic, or when its date has no year, the creation date becomes
            // `DateTime.MinValue`.
            if (destination.FirstDiagnosedDate.DefinedYear)
            {
                destination.EntryCreationDate = destination.FirstDiagnosedDate.DateTime;
            }
            else
            {
                destination.EntryCreationDate = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Writes only type, id, note, substance and version; diagnostics are not sent.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Allergy source, CyriVik.Allergy destination)
        {
            destination.Type.Value = source.AllergyType;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Substance.Value = source.Substance;
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Time, source, measurer, ids and localization come from the observation at `Item(1)`.
        /// Values are then collected from every observation by its type code.
        /// </summary>
        internal static void MapObject(CyriVik.ObservationView source, Dorrezo.Communication.Data.BloodPressure bloodPress)
        {
            string[] oSubtypes = { "blood_pressure_syst", "blood_pressure_diast", "heart_rate" };
            string[] oSubtypesMed = { "STSMED", "STSALC", "STSSMK", "STSRLX", "STSMOV" };
            bloodPress.MeasureTime = GetObsTime(source.Observations.Item(1).ObservationDate);
            bloodPress.Source = MapEntrySource(source.Observations.Item(1).Source.Value.ToString());
            bloodPress.MeasuredBy = new MedicalProfessional();
            MapObject(source.Observations.Item(1).ObservedBy, bloodPress.MeasuredBy);
            bloodPress.EntryId = source.Observations.Item(1).EntryId;
            bloodPress.VersionId = source.Observations.Item(1).VersionId;
            // The localization is compared in upper case, so "lua" gives LeftUpperArm; every other
            // code gives Other.
            string localization = source.Observations.Item(1).Localization.Value.ToString().ToUpperInvariant();
            switch (localization)
            {
                case "RLFA":
                    bloodPress.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.RightLowerForeArm;
                    break;
                case "LLFA":
                    bloodPress.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.LeftLowerForeArm;
                    break;
                case "RUA":
                    bloodPress.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.RightUpperArm;
                    break;
                case "LUA":
                    bloodPress.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.LeftUpperArm;
                    break;
                default:
                    bloodPress.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.Other;
                    break;
            }

            foreach (CyriVik.Observation obs in source.Observations)
            {
                // Keeps the first non-null observation text, and keeps a comment that was already
                // set.
                if (bloodPress.Comment == null && obs.Text != null)
                    bloodPress.Comment = obs.Text;

                if (ValueCheck(obs, oSubtypes[0]))
                {
                    // Values are rounded with `Math.Round`'s default to-even rule, so 120.5 gives
                    // 120 and 121.5 gives 122.
                    bloodPress.Systolic = CheckZero((int)Math.Round(obs.Value));
                }
                else if (ValueCheck(obs, oSubtypes[1]))
                {
                    bloodPress.Diastolic = CheckZero((int)Math.Round(obs.Value));
                }
                else if (ValueCheck(obs, oSubtypes[2]))
                {
                    bloodPress.Pulse = CheckZero((int)Math.Round(obs.Value));
                }
                else if (ValueCheck(obs, oSubtypesMed[0]))
                {
                    bloodPress.DailyBook.TookMedication = true;
                }
            }
        }

        /// <summary>
        /// Uses the same first-observation metadata and localization codes as blood pressure,
        /// stored in the blood-pressure localization enum.
        /// </summary>
        internal static void MapObject(CyriVik.ObservationView source, Dorrezo.Communication.Data.Temperature temparature)
        {
            temparature.MeasureTime = GetObsTime(source.Observations.Item(1).ObservationDate);
            temparature.Source = MapEntrySource(source.Observations.Item(1).Source.Value.ToString());
            temparature.MeasuredBy = new MedicalProfessional();
            MapObject(source.Observations.Item(1).ObservedBy, temparature.MeasuredBy);
            temparature.EntryId = source.Observations.Item(1).EntryId;
            temparature.VersionId = source.Observations.Item(1).VersionId;
            string localization = source.Observations.Item(1).Localization.Value.ToString().ToUpperInvariant();
            switch (localization)
            {
                case "RLFA":
                    temparature.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.RightLowerForeArm;
                    break;
                case "LLFA":
                    temparature.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.LeftLowerForeArm;
                    break;
                case "RUA":
                    temparature.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.RightUpperArm;
                    break;
                case "LUA":
                    temparature.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.LeftUpperArm;
                    break;
                default:
                    temparature.Localization = Dorrezo.Communication.Data.BloodPressureLocalization.Other;
                    break;
            }

            foreach (CyriVik.Observation obs in source.Observations)
            {
                if (temparature.Comment == null && obs.Text != null)
                    temparature.Comment = obs.Text;

                if (ValueCheck(obs, "body_temp"))
                {
                    // Rounded to one decimal place, so 37.46 gives 37.5. With several temperature
                    // observations, the last one wins.
                    temparature.Temparature = Math.Round(obs.Value, 1);
                }
            }
        }

        /// <summary>
        /// Dates, id and texts are copied directly. Coded values are copied only when their SDK
        /// objects exist, and a failed relationship mapping is logged as a warning without
        /// stopping.
        /// </summary>
        internal static void MapObject(CyriVik.RiskFactor source, Dorrezo.Communication.Data.RiskFactor destination)
        {
            MapObject(source.BeginDate, destination.BeginDate);
            MapObject(source.EndDate, destination.EndDate);
            destination.EntryId = source.EntryId;
            if (source.Quantity != null)
            {
                destination.Quantity = (string)source.Quantity.Value;
            }
            try
            {
                MapObject(source.Relationship, destination.Relationship);
            }
            catch (Exception ex)
            {
                log.Warn("Exception", ex);
            }

            if (source.RelationshipKind != null)
            {
                destination.RelationshipKind = (string)source.RelationshipKind.Value;
            }
            if (source.RiskSubType != null)
            {
                destination.RiskSubType = (string)source.RiskSubType.Value;
            }
            destination.RiskSubTypeText = source.RiskSubTypeText;
            if (source.RiskType != null)
            {
                destination.RiskType = (string)source.RiskType.Value;
            }

            destination.RiskTypeText = source.RiskTypeText;
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Quantity and relationship are written without guards. Kind, subtype and type are written
        /// only when the SDK object exposes them.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.RiskFactor source, CyriVik.RiskFactor destination)
        {
            MapObject(source.BeginDate, destination.BeginDate);
            MapObject(source.EndDate, destination.EndDate);
            destination.EntryId = source.EntryId;
            destination.Quantity.Value = source.Quantity;
            MapObject(source.Relationship, destination.Relationship);
            if (destination.RelationshipKind != null)
            {
                destination.RelationshipKind.Value = source.RelationshipKind;
            }
            if (destination.RiskSubType != null)
            {
                destination.RiskSubType.Value = source.RiskSubType;
            }
            if (destination.RiskType != null)
            {
                destination.RiskType.Value = source.RiskType;
            }
            destination.RiskSubTypeText = source.RiskSubTypeText;
            destination.RiskTypeText = source.RiskTypeText;
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Case-insensitive; anything other than "dev", "exp" or "np" gives Unknown.
        /// </summary>
        internal static Dorrezo.Communication.Data.EntrySource MapEntrySource(string src)
        {
            switch (src.ToLower(System.Globalization.CultureInfo.CurrentCulture))
            {
                case "dev":
                    return Dorrezo.Communication.Data.EntrySource.Dev;

                case "exp":
                    return Dorrezo.Communication.Data.EntrySource.Exp;

                case "np":
                    return Dorrezo.Communication.Data.EntrySource.Np;

                default:
                    return Dorrezo.Communication.Data.EntrySource.Unknown;
            }
        }

        /// <summary>
        /// Year, month, day, hour and minute must all be present and valid. Seconds are always 0,
        /// and an out-of-range part makes the `DateTime` constructor throw.
        /// </summary>
        private static DateTime GetObsTime(CyriVik.PartialDate dt)
        {
            return new DateTime((int)dt.Year, (int)dt.Month, (int)dt.Day,
                                    (int)dt.Hour, (int)dt.Minutes, 0);
        }

        /// <summary>
        /// Compares the type value with `Equals`, so the match is exact and case-sensitive for
        /// string values.
        /// </summary>
        private static bool ValueCheck(CyriVik.Observation obs, string value)
        {
            if (obs.Type.Value.Equals(value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null value gives 0; any other value is returned unchanged.
        /// </summary>
        private static int CheckZero(int? value)
        {
            if (value == null)
            {
                return 0;
            }
            else
            {
                return value.Value;
            }
        }

        /// <summary>
        /// Starts from `HPCMODE_USER`, so any mode other than System gives user mode.
        /// </summary>
        internal static CyriVik.dorrezoHPCMode MapObjectHpcMode(Dorrezo.Communication.Data.HpcMode hpcmode)
        {
            CyriVik.dorrezoHPCMode InternHpcMode = CyriVik.dorrezoHPCMode.HPCMODE_USER;

            if (hpcmode == HpcMode.User)
            {
                InternHpcMode = CyriVik.dorrezoHPCMode.HPCMODE_USER;
            }
            else if (hpcmode == HpcMode.System)
            {
                InternHpcMode = CyriVik.dorrezoHPCMode.HPCMODE_SYSTEM;
            }

            return InternHpcMode;
        }

        /// <summary>
        /// Every input gives the drugs kind, because the default and the single branch return the
        /// same value.
        /// </summary>
        internal static CyriVik.dorrezoPrescriptionKind MapObjectPrescriptionKind(Dorrezo.Communication.Data.PrescriptionKind pkind)
        {
            CyriVik.dorrezoPrescriptionKind InternPkind = CyriVik.dorrezoPrescriptionKind.dorrezoPrescriptionKind_Drugs;

            if (pkind == PrescriptionKind.PrescriptionDrugs)
            {
                InternPkind = CyriVik.dorrezoPrescriptionKind.dorrezoPrescriptionKind_Drugs;
            }

            return InternPkind;
        }

        /// <summary>
        /// Organisation types are written as German display labels. An unlisted type leaves the SDK
        /// type unchanged, and address and telecoms are mapped only when present.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Organisation source, CyriVik.Organisation destination)
        {
            destination.Name = source.Name;
            if (source.Type == OrganisationType.Einzelpraxis)
            {
                destination.Type.Value = "Einzelpraxis";
            }
            else if (source.Type == OrganisationType.ErmaechtigterArzt)
            {
                destination.Type.Value = "ermächtigter Arzt";
            }
            else if (source.Type == OrganisationType.FachuebergreifendeGemeinschaftspraxis)
            {
                destination.Type.Value = "Fachübergreifende Gemeinschaftspraxis";
            }
            else if (source.Type == OrganisationType.Gemeinschaftspraxis)
            {
                destination.Type.Value = "Gemeinschaftspraxis";
            }
            else if (source.Type == OrganisationType.Krankenhaus)
            {
                destination.Type.Value = "Krankenhaus oder ärztlich geleitete Einrichtung";
            }
            else if (source.Type == OrganisationType.Praxisgemeinschaft)
            {
                destination.Type.Value = "Praxisgemeinschaft";
            }

            if (source.Address != null)
            {
                MapObject(source.Address, destination.Address);
            }

            if (source.Telecoms != null && source.Telecoms.Count > 0)
            {
                foreach (Dorrezo.Communication.Data.Telecom telecom in source.Telecoms)
                {
                    CyriVik.Telecom internTelecom = destination.Telecoms.New();
                    MapObject(telecom, internTelecom);
                    destination.Telecoms.Add(internTelecom);
                }
            }
        }

        /// <summary>
        /// Booleans are sent as the strings "true" and "false".
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Position source, CyriVik.Position destination)
        {
            MapObject(source.Medicament, destination.Arzneimittel);
            destination.Factor = source.Factor;
            destination.Kommentar = source.Comment;
            destination.AutIdem.Value = source.AutIdem ? "true" : "false";
            destination.Impfstoff.Value = source.Vaccine ? "true" : "false";
        }

        internal static void MapObject(CyriVik.Position source, Dorrezo.Communication.Data.Position destination)
        {
            MapObject(source.Arzneimittel, destination.Medicament);
            destination.Factor = source.Factor;
            destination.Comment = source.Kommentar;
            // Only the exact string "true" gives true; "True", "1" or any other value gives false.
            destination.AutIdem = source.AutIdem.Value.Equals("true") ? true : false;
            destination.Vaccine = source.Impfstoff.Value.Equals("true") ? true : false;
        }

        internal static void MapObject(Dorrezo.Communication.Data.Medicament source, CyriVik.Arzneimittel destination)
        {
            destination.PZN = source.PZN;
            destination.PZNNM = source.PZNNM;
            MapObject(source.Medication, destination.Medikation);
        }

        /// <summary>
        /// Quantities are appended as SDK amounts with unit and value only when the source list
        /// exists.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.PrescriptionMedication source, CyriVik.Medikation destination)
        {
            destination.ID = source.Id;
            destination.Name = source.Name;
            if (source.Quantity != null)
            {
                foreach (Dorrezo.Communication.Data.PrescriptionQuantity quantity in source.Quantity)
                {
                    CyriVik.Menge internQuantity = destination.Mengen.New();
                    internQuantity.Einheit.Value = quantity.Unit;
                    internQuantity.Value = quantity.Value;
                    destination.Mengen.Add(internQuantity);
                }
            }
        }

        internal static void MapObject(CyriVik.Arzneimittel source, Dorrezo.Communication.Data.Medicament destination)
        {
            destination.PZN = source.PZN;
            destination.PZNNM = source.PZNNM;
            MapObject(source.Medikation, destination.Medication);
        }

        /// <summary>
        /// Quantities read from the SDK are dropped when the destination list is null.
        /// </summary>
        internal static void MapObject(CyriVik.Medikation source, Dorrezo.Communication.Data.PrescriptionMedication destination)
        {
            destination.Id = source.ID;
            destination.Name = source.Name;

            foreach (CyriVik.Menge quantity in source.Mengen)
            {
                Dorrezo.Communication.Data.PrescriptionQuantity internQuantity = new PrescriptionQuantity();
                internQuantity.Unit = (string)quantity.Einheit.Value;
                internQuantity.Value = quantity.Value;
                if (destination.Quantity != null)
                {
                    destination.Quantity.Add(internQuantity);
                }
            }
        }

        /// <summary>
        /// Appends one new prescription info per SDK item, without clearing the collection first.
        /// </summary>
        internal static void MapObject(CyriVik.PrescriptionInfos source, Collection<Dorrezo.Communication.Data.PrescriptionInfo> destination)
        {
            foreach (CyriVik.PrescriptionInfo pi in source)
            {
                PrescriptionInfo internPi = new PrescriptionInfo();
                MapObject(pi, internPi);
                destination.Add(internPi);
            }
        }

        internal static void MapObject(CyriVik.PrescriptionInfo source, Dorrezo.Communication.Data.PrescriptionInfo destination)
        {
            destination.CreationDateTime = source.CreationDateTime;
            destination.HealthProfessionalName = source.HealthProfessionalName;
            destination.PrescriptionId = source.PrescriptionId;
            destination.Tan = source.TAN;
        }

        /// <summary>
        /// Positions are appended. An unknown document type code leaves the previous value, and
        /// patient and provider are mapped through their own overloads.
        /// </summary>
        internal static void MapObject(CyriVik.Prescription source, Dorrezo.Communication.Data.Prescription destination)
        {
            foreach (CyriVik.Position position in source.Positions)
            {
                Dorrezo.Communication.Data.Position internPosition = new Position();
                MapObject(position, internPosition);
                destination.Positions.Add(internPosition);
            }
            destination.OriginationDate = source.OriginationDttm;
            if (source.DocumentTypeCd.Value.Equals("ERE"))
            {
                destination.DocumentTypeCd = PrescriptionDocumentType.Ere;
            }
            else if (source.DocumentTypeCd.Value.Equals("EPRE"))
            {
                destination.DocumentTypeCd = PrescriptionDocumentType.Epre;
            }
            else if (source.DocumentTypeCd.Value.Equals("BTMERE"))
            {
                destination.DocumentTypeCd = PrescriptionDocumentType.BtmEre;
            }
            else if (source.DocumentTypeCd.Value.Equals("BTMEPRE"))
            {
                destination.DocumentTypeCd = PrescriptionDocumentType.BtmEpre;
            }
            MapObject(source.Patient, destination.Patient);
            MapObject(source.Provider, destination.Provider);
        }

        /// <summary>
        /// The `YesNo` flag is set to "1" because an accident object exists; the employer number is
        /// not written in this direction.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.PrescriptionOccupationalAccident source, CyriVik.ArbeitsUnfall destination)
        {
            destination.UnfallBetrieb = source.Unfallbetrieb;
            destination.Unfalltag = source.Unfalltag;
            destination.YesNo.Value = "1";
        }

        /// <summary>
        /// The SDK object passed as `destination` is the one read from, and the data-model object
        /// passed as `source` is filled, employer number included.
        /// </summary>
        internal static void MapObject(CyriVik.ArbeitsUnfall destination, Dorrezo.Communication.Data.PrescriptionOccupationalAccident source)
        {
            source.Arbeitgebernummer = destination.Arbeitgebernummer;
            source.Unfallbetrieb = destination.UnfallBetrieb;
            source.Unfalltag = destination.Unfalltag;
        }

        /// <summary>
        /// Positions are added only when present. A missing occupational accident sets the SDK flag
        /// to "0"; otherwise the accident overload sets it to "1".
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Prescription source, CyriVik.Prescription destination)
        {
            if (source.Positions != null && source.Positions.Count > 0)
            {
                foreach (Dorrezo.Communication.Data.Position position in source.Positions)
                {
                    CyriVik.Position internPosition = destination.Positions.New();
                    MapObject(position, internPosition);
                    destination.Positions.Add(internPosition);
                }
            }
            destination.OriginationDttm = source.OriginationDate;

            if (source.OccupationalAccident == null)
                destination.ArbeitsUnfall.YesNo.Value = "0";
            else
                MapObject(source.OccupationalAccident, destination.ArbeitsUnfall);

            // Chargeable states map to "1", "2" and "3"; an unlisted state leaves the SDK value
            // unset.
            if (source.Chargable == PrescriptionChargeable.FreeOfCharge)
            {
                destination.Gebuehrenpflicht.Value = "1";
            }
            else if (source.Chargable == PrescriptionChargeable.NotFreeOfCharge)
            {
                destination.Gebuehrenpflicht.Value = "2";
            }
            else if (source.Chargable == PrescriptionChargeable.FreeOfChargeParentalCare)
            {
                destination.Gebuehrenpflicht.Value = "3";
            }
            destination.Unfall.Value = source.Accident ? "1" : "0";
            destination.Notdienst.Value = source.Emergency ? "1" : "0";
            destination.IsBVG.Value = source.IsBvg ? "true" : "false";
            // The narcotics code letters N, S, K and A are written only when a code is present.
            if (source.BtmCode != null)
            {
                if (source.BtmCode == PrescriptionBtmCode.Emergency)
                {
                    destination.BtmKennzeichen.Value = "N";
                }
                else if (source.BtmCode == PrescriptionBtmCode.Substitution)
                {
                    destination.BtmKennzeichen.Value = "S";
                }
                else if (source.BtmCode == PrescriptionBtmCode.Merchantman)
                {
                    destination.BtmKennzeichen.Value = "K";
                }
                else if (source.BtmCode == PrescriptionBtmCode.Exception)
                {
                    destination.BtmKennzeichen.Value = "A";
                }
            }
            if (source.DocumentTypeCd == PrescriptionDocumentType.Ere)
            {
                destination.DocumentTypeCd.Value = "ERE";
            }
            else if (source.DocumentTypeCd == PrescriptionDocumentType.Epre)
            {
                destination.DocumentTypeCd.Value = "EPRE";
            }
            else if (source.DocumentTypeCd == PrescriptionDocumentType.BtmEre)
            {
                destination.DocumentTypeCd.Value = "BTMERE";
            }
            else if (source.DocumentTypeCd == PrescriptionDocumentType.BtmEpre)
            {
                destination.DocumentTypeCd.Value = "BTMEPRE";
            }

            // Ids are overwritten only when present. The `SetID` fields are then copied from the
            // destination's ids, so they match even when the source had none.
            if (source.IDExtension != null)
            {
                destination.IDExtension = source.IDExtension;
            }
            if (source.IDRoot != null)
            {
                destination.IDRoot = source.IDRoot;
            }
            destination.SetIDExtension = destination.IDExtension;
            destination.SetIDRoot = destination.IDRoot;
            if (source.Patient != null)
            {
                MapObject(source.Patient, destination.Patient);
            }
            if (source.Provider != null)
            {
                MapObject(source.Provider, destination.Provider);
            }
            if (source.Organisation != null)
            {
                MapObject(source.Organisation, destination.Organisation);
            }
        }

        /// <summary>
        /// Person and provider type are mapped as they are.
        /// </summary>
        internal static void MapObject(Dorrezo.Communication.Data.Provider source, CyriVik.Provider destination)
        {
            MapObject(source.Person, destination.Person);
            destination.Type.Value = source.Type;
        }

        /// <summary>
        /// Provider type must be a string value for this cast to succeed.
        /// </summary>
        internal static void MapObject(CyriVik.Provider source, Dorrezo.Communication.Data.Provider destination)
        {
            MapObject(source.Person, destination.Person);
            destination.Type = (string)source.Type.Value;
        }

        /// <summary>
        /// Stores raw fee and status codes together with their German display names under separate
        /// property keys.
        /// </summary>
        internal static void MapObject(CyriVik.InsurantStatus source, Dorrezo.Communication.Data.InsurantStatus destination)
        {
            destination.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.BisDatumDerGueltigkeit, source.BisDatumderGueltigkeit);
            destination.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Gebuehrenpflichtig, source.Gebuehrenpflichtig.Value);
            destination.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.GebuehrenpflichtigDisplay, source.Gebuehrenpflichtig.get_DisplayName("de"));
            destination.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.Versichertenstatus, source.Versichertenstatus.Value);
            destination.SetProperty(Dorrezo.Communication.Data.InsurancePropertyDE.VersichertenstatusDisplay, source.Versichertenstatus.get_DisplayName("de"));
        }

        #endregion
    }
}
