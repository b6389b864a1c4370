/*
 * Converts objects between the application's own data model and the CyriVik SDK object model, in
 * both directions, through a family of static MapObject overloads that the compiler picks by
 * argument types. Most overloads fill a destination object the caller already created. They build
 * SDK child items with the collection's New() and then Add(), and they reuse smaller mappings for
 * names, addresses, telecoms, identifiers and partial dates inside the larger ones for patients,
 * registrations, documents, health record entries and prescriptions. Enum values travel as fixed
 * strings or integers in the SDK objects' Value properties, and several string mappings change
 * with a phrVersion integer (above 6 or not). Binary document content crosses the boundary through
 * temporary files, and query objects become clause strings for QueryManager.NewClause. Many SDK
 * property reads sit in try blocks that swallow exceptions, so a failure leaves the destination
 * partly filled instead of stopping the mapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Cda;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;
using Microsoft.Win32;
using HealthRecordEntryQuery = Dorrezo.Communication.Data.HealthRecordEntryQuery;
using Authorization = Dorrezo.Communication.Data.Authorization;
using GrantedAuthorization = Dorrezo.Communication.Data.GrantedAuthorization;

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Mapping of Dorrezo.Communication objects to ehealth SDK objects.
    /// </summary>
    internal class ObjectMapping
    {
        /// <summary>
        /// Private constructor because it is a static class.
        /// </summary>
        private ObjectMapping()
        {
        }

        #region logger

        /// <summary>
        /// Used for logging.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.ObjectMapping");

        #endregion

        /// <summary>
        /// The date the SDK uses for an authorization date that is not set.
        /// </summary>
        private static DateTime AuthorizationNullDate = new DateTime(1899, 12, 30, 0, 0, 0);

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Code to SDK Code.
        /// </summary>
        /// <param name="code">The actual value.</param>
        /// <param name="dorrezoCode">The dorrezo code destination.</param>
        internal static void MapObject(Code code, CyriVik.Code dorrezoCode)
        {
            // The value is copied even when it is null, and a null code throws
            // NullReferenceException here. System and SystemName are written only when a code
            // system is attached. When System is null, whatever the SDK code already held in those
            // two properties is left in place.
            dorrezoCode.Code = code.Value;

            if (code.System != null)
            {
                dorrezoCode.System = code.System.SystemId;
                dorrezoCode.SystemName = code.System.SystemName;
            }
        }

        /// <summary>
        /// Mapping from SDK Code to Dorrezo.Communication.Data.Code.
        /// </summary>
        /// <param name="dorrezoCode">The dorrezo code src value.</param>
        /// <param name="code">The Dorrezo.Communication.Data.Code destination.</param>
        internal static void MapObject(CyriVik.Code dorrezoCode, Code code)
        {
            // Unlike the other direction, this always replaces code.System with a fresh
            // CodeSystem, so code.System is never null afterwards. When the SDK code carries no
            // system, that CodeSystem simply holds null identifiers and any CodeSystem object the
            // caller had attached is dropped.
            code.Value = dorrezoCode.Code;
            code.System = new CodeSystem();
            code.System.SystemId = dorrezoCode.System;
            code.System.SystemName = dorrezoCode.SystemName;
        }

        /// <summary>
        /// Mapping from PartialDate to Dorrezo.Common.PartialDate.
        /// </summary>
        /// <param name="dorrezoPd">The sdk partial date src value.</param>
        /// <param name="pd">The dorrezo common partial date destination.</param>
        public static void MapObject(CyriVik.PartialDate dorrezoPd, Dorrezo.Common.PartialDate pd)
        {
            // A null on either side makes the call a no-op, with no exception or log. The Defined
            // flags are only ever set to true here and never reset, so a destination that already
            // had a part marked defined keeps that flag even when the SDK date leaves the part
            // empty.
            if (dorrezoPd != null && pd != null)
            {
                // Validate to see what parts of the date are defined
                int year = 0;
                // Parts that the SDK date leaves null stay 0 and go into SetDate as 0.
                int month = 0;
                int day = 0;

                // Worked trace: an SDK date with Year 2010, Month 5 and Day null marks DefinedYear
                // and DefinedMonth, leaves day at 0 and ends in SetDate(2010, 5, 0). How a zero
                // part is stored is up to SetDate.
                if (dorrezoPd.Day != null)
                {
                    pd.DefinedDay = true;
                    day = (int)dorrezoPd.Day;
                }

                if (dorrezoPd.Month != null)
                {
                    pd.DefinedMonth = true;
                    month = (int)dorrezoPd.Month;
                }

                if (dorrezoPd.Year != null)
                {
                    pd.DefinedYear = true;
                    year = (int)dorrezoPd.Year;
                }

                // SetDate runs after all three flags are set, so it sees which parts are defined.
                pd.SetDate(year, month, day);
            }
        }

        /// <summary>
        /// Mapping from Dorrezo.Common.PartialDate to PartialDate.
        /// </summary>
        /// <param name="pd">The dorrezo common partial date src value.</param>
        /// <param name="dorrezoPd">The sdk partial date destination.</param>
        public static void MapObject(Dorrezo.Common.PartialDate pd, CyriVik.PartialDate dorrezoPd)
        {
            // Only the parts whose Defined flag is set are read from pd.DateTime and written.
            // Parts that are not defined are left as they were on the SDK object, not cleared. For
            // example, a date with only DefinedYear writes Year and keeps any Month or Day the SDK
            // object already had.
            if (dorrezoPd != null && pd != null)
            {
                // Validate to see what parts of the date are defined
                if (pd.DefinedDay)
                {
                    dorrezoPd.Day = pd.DateTime.Day;
                }

                if (pd.DefinedMonth)
                {
                    dorrezoPd.Month = pd.DateTime.Month;
                }

                if (pd.DefinedYear)
                {
                    dorrezoPd.Year = pd.DateTime.Year;
                }
            }
        }

        /// <summary>
        /// Mappes CyriVik.PersonName object to Dorrezo.Communication.Data.Person object.
        /// </summary>
        /// <param name="source">The CyriVik.PersonName source object.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Person destination object.</param>
        internal static void MapObject(CyriVik.PersonName source, Dorrezo.Communication.Data.Person destination)
        {
            // Titles are appended to the existing TitleAcademic collection rather than replacing
            // it, so mapping into a Person that already has titles adds to them. The destination
            // collections must be non-null.
            if (source.AcademicPfxs != null && source.AcademicPfxs.Count > 0)
            {
                foreach (CyriVik.Prefix p in source.AcademicPfxs)
                {
                    destination.TitleAcademic.Add(p.Value);
                }
            }

            // The existing catch comment says some SDK name objects have no nobility prefixes and
            // surface this as a COMException. Every other exception is swallowed as well. If
            // reading fails partway, the titles added so far stay and the rest are lost without
            // notice.
            try
            {
                if (source.NobilityPfxs != null && source.NobilityPfxs.Count > 0)
                {
                    foreach (CyriVik.Prefix p in source.NobilityPfxs)
                    {
                        destination.TitleNobility.Add(p.Value);
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // there is no nobility pfxs property for this object-type
            }
            catch (Exception)
            {
            }

            // The names are copied after the title blocks, so they are set even when reading
            // nobility prefixes failed.
            destination.Firstname = source.GivName;
            destination.Surname = source.FamName;
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Patient object to CyriVik.RegistrationPerson object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Patient source object.</param>
        /// <param name="destination">The CyriVik.RegistrationPerson destination object.</param>
        internal static void MapObject(Patient source, CyriVik.RegistrationPerson destination)
        {
            // A Patient is passed where a Person is expected, so the Person-to-PersonName overload
            // fills the name and skips null or empty titles.
            MapObject(source, destination.PersonName);

            // The Address overload returns without effect when either address is null, so a
            // patient without an address leaves the SDK address untouched.
            MapObject(source.Address, destination.Address);

            // Each telecom is created by the SDK collection's New(), filled by the typed Telecom
            // overload and then appended, keeping source order. source.Telecoms must be non-null.
            foreach (Telecom pTelecom in source.Telecoms)
            {
                CyriVik.Telecom tmpTc = destination.Telecoms.New();
                MapObject(pTelecom, tmpTc);
                destination.Telecoms.Add(tmpTc);
            }

            // The full DateTime of the PartialDate is sent whether or not day, month and year are
            // defined. The Patient-to-CyriVik.Patient overload handles a missing year differently.
            destination.DateOfBirth = source.Birthdate.DateTime;

            // Gender is written as string codes: Female "2", Male "1", Unknown "undefined". Any
            // other enum value leaves the SDK gender untouched. An exception while setting the
            // value is swallowed, and the name, address, telecoms and birth date already mapped
            // are kept.
            try
            {
                switch (source.Gender)
                {
                    case Dorrezo.Communication.Data.Gender.Female:
                        destination.Gender.Value = "2";
                        break;
                    case Dorrezo.Communication.Data.Gender.Male:
                        destination.Gender.Value = "1";
                        break;
                    case Dorrezo.Communication.Data.Gender.Unknown:
                        destination.Gender.Value = "undefined";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Person object to CyriVik.RegistrationPerson object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Person source object.</param>
        /// <param name="destination">The CyriVik.RegistrationPerson destination object.</param>
        internal static void MapObject(Person source, CyriVik.RegistrationPerson destination)
        {
            // Same steps as the Patient overload above, but without birth date or gender, because
            // only name, address and telecoms are taken from a plain Person.
            MapObject(source, destination.PersonName);

            MapObject(source.Address, destination.Address);

            // Telecoms are appended in order. An SDK person that already holds telecoms keeps
            // them.
            foreach (Telecom pTelecom in source.Telecoms)
            {
                CyriVik.Telecom tmpTc = destination.Telecoms.New();
                MapObject(pTelecom, tmpTc);
                destination.Telecoms.Add(tmpTc);
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.MedicalProfessional to CyriVik.RegistrationPerson object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.MedicalProfessional source object.</param>
        /// <param name="destination">The CyriVik.RegistrationPerson destination object.</param>
        internal static void MapObject(
            Dorrezo.Communication.Data.MedicalProfessional source,
            CyriVik.RegistrationPerson destination)
        {
            // source.Person must be non-null; name, address, telecoms, birth date and gender all
            // come from that inner person.
            MapObject(source.Person, destination.PersonName);
            MapObject(source.Person.Address, destination.Address);

            foreach (Telecom pTelecom in source.Person.Telecoms)
            {
                CyriVik.Telecom tmpTc = destination.Telecoms.New();
                MapObject(pTelecom, tmpTc);
                destination.Telecoms.Add(tmpTc);
            }

            // As in the Patient overload, the PartialDate is sent as a full DateTime regardless of
            // undefined parts.
            destination.DateOfBirth = source.Person.Birthdate.DateTime;

            try
            {
                // On top of the gender code, this overload also sets Salutation: "mrs" for Female,
                // "mr" for Male and an empty string for Unknown. Any other gender value leaves
                // both untouched. Failures are swallowed after the earlier fields are already set.
                switch (source.Person.Gender)
                {
                    case Dorrezo.Communication.Data.Gender.Female:
                        destination.Gender.Value = "2";
                        destination.Salutation = "mrs";
                        break;
                    case Dorrezo.Communication.Data.Gender.Male:
                        destination.Gender.Value = "1";
                        destination.Salutation = "mr";
                        break;
                    case Dorrezo.Communication.Data.Gender.Unknown:
                        destination.Gender.Value = "undefined";
                        destination.Salutation = string.Empty;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mappes InstanceIdentifier object to CyriVik.InstanceIdentifiers object.
        /// </summary>
        /// <param name="source">The list of InstanceIdentifier source value.</param>
        /// <param name="destination">The CyriVik.InstanceIdentifiers object.</param>
        internal static void MapObject(List<InstanceIdentifier> source, CyriVik.InstanceIdentifiers destination)
        {
            // A null or empty list leaves the SDK collection unchanged. Otherwise each
            // identifier's Root and Extension become IDRoot and IDExtension on a new SDK item that
            // is appended after any existing ones.
            if (source == null || source.Count == 0)
            {
                return;
            }

            foreach (InstanceIdentifier id in source)
            {
                CyriVik.InstanceIdentifier tmp = destination.New();
                tmp.IDRoot = id.Root;
                tmp.IDExtension = id.Extension;

                destination.Add(tmp);
            }
        }

        /// <summary>
        /// Mappes CyriVik.InstanceIdentifiers object to a list of InstanceIdentifier objects.
        /// </summary>
        /// <param name="source">The CyriVik.InstanceIdentifiers source value.</param>
        /// <param name="destination">The list of InstanceIdentifier objects.</param>
        internal static void MapObject(CyriVik.InstanceIdentifiers source, List<InstanceIdentifier> destination)
        {
            // Mirror of the previous overload. A null or empty SDK collection adds nothing, and
            // each SDK identifier is appended to the list as a new InstanceIdentifier.
            if (source == null || source.Count == 0)
            {
                return;
            }

            foreach (CyriVik.InstanceIdentifier tmp in source)
            {
                InstanceIdentifier id = new InstanceIdentifier();
                id.Root = tmp.IDRoot;
                id.Extension = tmp.IDExtension;
                destination.Add(id);
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Person object to CyriVik.PersonName object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Person source object.</param>
        /// <param name="destination">The CyriVik.PersonName destination object.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Person source, CyriVik.PersonName destination)
        {
            // Null or empty title strings are skipped, so the SDK never gets a blank prefix.
            // Example: titles { "Dr.", "", null } produce a single academic prefix. Prefixes are
            // appended to those the SDK name already holds.
            if (source.TitleAcademic != null && source.TitleAcademic.Count > 0)
            {
                foreach (string p in source.TitleAcademic)
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        CyriVik.Prefix pfx = destination.AcademicPfxs.New();
                        pfx.Value = p;
                        destination.AcademicPfxs.Add(pfx);
                    }
                }
            }

            // Same skip rule for nobility titles. Any exception, including a missing NobilityPfxs
            // on this kind of name object, is swallowed, and prefixes added before the failure
            // stay.
            try
            {
                if (source.TitleNobility != null && source.TitleNobility.Count > 0)
                {
                    foreach (string p in source.TitleNobility)
                    {
                        if (!string.IsNullOrEmpty(p))
                        {
                            CyriVik.Prefix pfx = destination.NobilityPfxs.New();
                            pfx.Value = p;
                            destination.NobilityPfxs.Add(pfx);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // there is no nobility pfxs property for this object-type
            }

            // Names are written last, so they are set even when the nobility block failed.
            destination.FamName = source.Surname;
            destination.GivName = source.Firstname;
        }

        /// <summary>
        /// Mappes and CyriVik.Adress object to Dorrezo.Communication.Data.Address object.
        /// </summary>
        /// <param name="source">The CyriVik.Adress source value.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Address value.</param>
        internal static void MapObject(CyriVik.Address source, Dorrezo.Communication.Data.Address destination)
        {
            // A null on either side makes the call a no-op. Both the SDK and the application
            // address model are optional on many objects, so callers can pass them without
            // checking first.
            if (source == null || destination == null)
            {
                return;
            }

            // Fields are copied one to one. Only the street changes name, from StreetName to
            // Street.
            destination.City = source.City;
            destination.Country = source.Country;
            destination.HouseNumber = source.HouseNumber;
            destination.PostalCode = source.PostalCode;
            destination.Street = source.StreetName;
        }

        /// <summary>
        /// Mappes and Dorrezo.Communication.Data.Adress object to CyriVik.Address object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Adress source value.</param>
        /// <param name="destination">The CyriVik.Address destination value.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Address source, CyriVik.Address destination)
        {
            // Same null rule as the reverse mapping: a missing address on either side leaves
            // everything unchanged.
            if (source == null || destination == null)
            {
                return;
            }

            destination.City = source.City;
            destination.Country = source.Country;
            destination.HouseNumber = source.HouseNumber;
            destination.PostalCode = source.PostalCode;
            // Street goes to StreetName; the other four fields keep their names.
            destination.StreetName = source.Street;
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Patient object to CyriVik.Person object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Patient source object.</param>
        /// <param name="destination">The CyriVik.Person destination object.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Patient source, CyriVik.Person destination)
        {
            // This exact Patient overload wins over the private Person overload below. It maps
            // only name, address and telecoms, keeps each telecom's typed USE value and copies no
            // IDRoot or IDExtension.
            MapObject(source, destination.PersonName);

            MapObject(source.Address, destination.Address);

            // Each telecom is mapped through the typed overload and appended in source order.
            foreach (Dorrezo.Communication.Data.Telecom pTelecom in source.Telecoms)
            {
                CyriVik.Telecom tmpTc = destination.Telecoms.New();
                MapObject(pTelecom, tmpTc);
                destination.Telecoms.Add(tmpTc);
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Telecom object to CyriVik.Telecom object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Telecom source object.</param>
        /// <param name="destination">The CyriVik.Telecom destination object.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Telecom source, CyriVik.Telecom destination)
        {
            // Address and Primary are always copied. USE is set from the type: Phone "phone", Fax
            // "fax", Email "email", Website "website", Workplace "WP". Any other TelecomType
            // leaves USE.Value as the SDK created it.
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
            else if (source.TelecomType == TelecomType.Workplace)
            {
                destination.USE.Value = "WP";
            }
        }

        /// <summary>
        /// Mappes CyriVik.Telecom object to Dorrezo.Communication.Data.Telecom object.
        /// </summary>
        /// <param name="source">The CyriVik.Telecom source object.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Telecom destination object.</param>
        internal static void MapObject(CyriVik.Telecom source, Dorrezo.Communication.Data.Telecom destination)
        {
            // The USE value is turned into a string with the invariant culture before the
            // case-sensitive match, so "Phone" would not match. An unknown or empty USE leaves
            // TelecomType as it was.
            switch (Convert.ToString(source.USE.Value, CultureInfo.InvariantCulture))
            {
                case "phone":
                    destination.TelecomType = TelecomType.Phone;
                    break;
                case "fax":
                    destination.TelecomType = TelecomType.Fax;
                    break;
                case "email":
                    destination.TelecomType = TelecomType.Email;
                    break;
                case "website":
                    destination.TelecomType = TelecomType.Website;
                    break;
                case "WP":
                    destination.TelecomType = TelecomType.Workplace;
                    break;
            }

            // The address is copied whatever the USE value was. A round trip keeps the type for
            // the five strings above, for example Workplace to "WP" and back to Workplace.
            destination.Address = source.Value;
        }

        /// <summary>
        /// Mappes CyriVik.Person object to Dorrezo.Communication.Data.Person object.
        /// </summary>
        /// <param name="source">The CyriVik.Person source object.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Person destination object.</param>
        internal static void MapObject(CyriVik.Person source, Dorrezo.Communication.Data.Person destination)
        {
            // The name is mapped through the PersonName overload, which appends titles, so mapping
            // twice into the same Person duplicates them.
            MapObject(source.PersonName, destination);

            MapObject(source.Address, destination.Address);

            // The SDK person's identifier pair is copied straight across. Callers such as the
            // IUser mapping overwrite these afterwards.
            destination.IDExtension = source.IDExtension;
            destination.IDRoot = source.IDRoot;

            // Telecoms are read only when the SDK collection exists. Each becomes a new
            // application Telecom through the typed USE mapping and is appended.
            if (source.Telecoms != null)
            {
                foreach (CyriVik.Telecom tel in source.Telecoms)
                {
                    Dorrezo.Communication.Data.Telecom tmp = new Dorrezo.Communication.Data.Telecom();
                    MapObject(tel, tmp);
                    destination.Telecoms.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Person object to CyriVik.Person object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Person source object.</param>
        /// <param name="destination">The CyriVik.Person destination object.</param>
        private static void MapObject(Dorrezo.Communication.Data.Person source, CyriVik.Person destination)
        {
            // Private variant for a plain Person. Unlike the Patient overload, it also copies
            // IDExtension and IDRoot and encodes telecoms differently.
            MapObject(source, destination.PersonName);

            MapObject(source.Address, destination.Address);

            // Identifiers are copied as they are, including nulls.
            destination.IDExtension = source.IDExtension;
            destination.IDRoot = source.IDRoot;

            // The type is put into the value as a prefix instead of into USE. Phone gets "tel: ",
            // Fax "fax: " and Email "mailto: ", while Website and Workplace get none. The prefix
            // is written into the source telecom's own Address before copying, so the caller's
            // Person changes too. For example, Phone "0123" becomes "tel: 0123" in both objects.
            foreach (Dorrezo.Communication.Data.Telecom pTelecom in source.Telecoms)
            {
                CyriVik.Telecom tmpTc = destination.Telecoms.New();
                if (pTelecom.TelecomType == TelecomType.Phone)
                {
                    // tel
                    pTelecom.Address = "tel: " + pTelecom.Address;
                }
                else if (pTelecom.TelecomType == TelecomType.Fax)
                {
                    // fax
                    pTelecom.Address = "fax: " + pTelecom.Address;
                }
                else if (pTelecom.TelecomType == TelecomType.Email)
                {
                    // email
                    pTelecom.Address = "mailto: " + pTelecom.Address;
                }

                // Every telecom goes out with USE "WP" whatever its original type. The kind can be
                // told apart only by the prefix added above.
                tmpTc.USE.Value = "WP";
                tmpTc.Value = pTelecom.Address;

                destination.Telecoms.Add(tmpTc);
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Patient object to CyriVik.Patient object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Patient source value.</param>
        /// <param name="destination">The CyriVik.Patient destination value.</param>
        internal static void MapObject(Patient source, CyriVik.Patient destination)
        {
            // An incomplete birth date only logs a warning; mapping goes on.
            if (source.Birthdate.HasUnknownParts)
            {
                log.Warn(string.Format(SR.Log_Warn_ObjectMapping_MapObjectPatientPatient_IncompletePartialDate2DateTime, source.Birthdate.ToDateString()));
            }

            // Whenever the year is known, the PartialDate's full DateTime is used, however it
            // fills a missing month or day. Without a year, the fixed fallback DateTime below is
            // sent instead.
            if (source.Birthdate.DefinedYear)
            {
                destination.BirthDate = source.Birthdate.DateTime;
            }
            else
            {
                // The fallback used when the birth year is undefined.
                destination.BirthDate = new DateTime(1900, 1, 1);
            }

            // Here gender is numeric (1 Male, 2 Female), unlike the string codes used for
            // RegistrationPerson. Unknown and other values leave the SDK gender as it was.
            if (source.Gender == Dorrezo.Communication.Data.Gender.Male)
            {
                destination.Gender.Value = 1;
            }
            else if (source.Gender == Dorrezo.Communication.Data.Gender.Female)
            {
                destination.Gender.Value = 2;
            }

            // The nested SDK person is filled through the exact Patient-to-CyriVik.Person
            // overload: name, address, typed telecoms.
            MapObject(source, destination.Person);
        }

        /// <summary>
        /// Mappes CyriVik.Patient object to Dorrezo.Communication.Data.Patient object.
        /// </summary>
        /// <param name="source">The CyriVik.Patient source value.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Patient destination value.</param>
        internal static void MapObject(CyriVik.Patient source, Dorrezo.Communication.Data.Patient destination)
        {
            // The SDK birth date is a full DateTime, so the resulting PartialDate is built from it
            // as a whole.
            destination.Birthdate = new Dorrezo.Common.PartialDate(source.BirthDate);

            // Convert.ToInt32 with the invariant culture accepts a boxed number or a numeric
            // string. A null Value converts to 0 and ends as Unknown, while a non-numeric string
            // throws FormatException. Example: Value "2" gives Female.
            if (Convert.ToInt32(source.Gender.Value, CultureInfo.InvariantCulture) == 1)
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Male;
            }
            else if (Convert.ToInt32(source.Gender.Value, CultureInfo.InvariantCulture) == 2)
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Female;
            }
            else
            {
                destination.Gender = Dorrezo.Communication.Data.Gender.Unknown;
            }

            // The patient's name, address, identifiers and telecoms come from the nested SDK
            // person through the CyriVik.Person-to-Person overload.
            MapObject(source.Person, destination);
            // Insurance data is filled last, from whichever insurance block on the SDK patient is
            // not empty.
            MapObject(source, destination.PatientInsurance);
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.HealthRecordEntryType object to CyriVik.dorrezoEntryType object.
        /// </summary>
        /// <param name="type">The Dorrezo.Communication.Data.HealthRecordEntryType value.</param>
        /// <returns>The CyriVik.dorrezoEntryType value.</returns>
        internal static CyriVik.dorrezoEntryType MapObjectEntryType(HealthRecordEntryType type)
        {
            // Only six entry types have an SDK counterpart, and each is returned directly from its
            // case.
            switch (type)
            {
                case HealthRecordEntryType.Allergy:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Allergy;

                case HealthRecordEntryType.BloodPressure:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_BloodPressure;

                case HealthRecordEntryType.Diagnosis:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Diagnosis;

                case HealthRecordEntryType.Document:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Document;

                case HealthRecordEntryType.Medication:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_Medication;

                case HealthRecordEntryType.RiskFactor:
                    return CyriVik.dorrezoEntryType.dorrezoEntryType_RiskFactor;

                // Every other HealthRecordEntryType throws ArgumentException with the type's name,
                // so callers must pass only the six types above.
                default:
                    // This value can not be mapped
                    throw new ArgumentException(string.Format(SR.Exception_ObjectMapping_MapObjectEntryType_NoMapping, type.ToString()));
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.DocumentChannel object to CyriVik.dorrezoDocRecvChannel object.
        /// </summary>
        /// <param name="channel">The Dorrezo.Communication.Data.DocumentChannel value.</param>
        /// <returns>The CyriVik.dorrezoDocRecvChannel value.</returns>
        internal static CyriVik.dorrezoDocRecvChannel MapObject(Dorrezo.Communication.Data.DocumentChannel channel)
        {
            // Email and Print both map to the EMail channel. PostalMail and any other value,
            // including the PostalMailAlt used by NonProfessionalRegistration, map to Post.
            switch (channel)
            {
                // Each case returns at once; no fall-through between cases.
                case DocumentChannel.Email:
                    return CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;
                case DocumentChannel.Print:
                    return CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;
                case DocumentChannel.PostalMail:
                    return CyriVik.dorrezoDocRecvChannel.Post;
                default:
                    return CyriVik.dorrezoDocRecvChannel.Post;
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.ContractDocumentType object to CyriVik.dorrezoResponseDocType.
        /// </summary>
        /// <param name="type">The Dorrezo.Communication.Data.ContractDocumentType object to map.</param>
        /// <returns>The CyriVik dorrezoResponseDocType object.</returns>
        internal static CyriVik.dorrezoResponseDocType MapObject(Dorrezo.Communication.Data.ContractDocumentType type)
        {
            // Pdf maps to the PDF document type; Text and every other value map to TXT.
            switch (type)
            {
                case ContractDocumentType.Pdf:
                    return CyriVik.dorrezoResponseDocType.dorrezoResponseDocType_PDF;
                case ContractDocumentType.Text:
                    return CyriVik.dorrezoResponseDocType.dorrezoResponseDocType_TXT;
                default:
                    return CyriVik.dorrezoResponseDocType.dorrezoResponseDocType_TXT;
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Country object to CyriVik.dorrezoCountry object.
        /// </summary>
        /// <param name="country">The Dorrezo.Communication.Data.Country object to map.</param>
        /// <returns>The CyriVik dorrezoCountry object.</returns>
        internal static CyriVik.dorrezoCountry MapObject(Dorrezo.Communication.Data.Country country)
        {
            // Only Austria and Germany have named SDK values, checked in that order.
            if (country == Country.Austria)
            {
                return CyriVik.dorrezoCountry.dorrezoCountry_AT;
            }

            if (country == Country.Germany)
            {
                return CyriVik.dorrezoCountry.dorrezoCountry_DE;
            }

            // Every other country yields the enum value -1 by a plain cast. No exception is
            // raised, so callers receive -1 and not an error.
            return (CyriVik.dorrezoCountry)(-1);
        }

        /// <summary>
        /// Mappes Addendum object to Diagnosis Addendum object.
        /// </summary>
        /// <param name="val">The Addendum object.</param>
        /// <returns>The Diagnosis Addendum object.</returns>
        internal static DiagnosisAddendum MapObjectAddendum(string val)
        {
            // The match is exact and case-sensitive. A null or unknown string falls to the
            // default, so "Certain" with a capital letter or an empty value becomes Exclusion.
            switch (val)
            {
                case "certain":
                    return DiagnosisAddendum.Certain;

                case "suspected":
                    return DiagnosisAddendum.Suspected;

                case "exclusion":
                    return DiagnosisAddendum.Exclusion;

                case "condition":
                    return DiagnosisAddendum.Condition;

                // The fallback is Exclusion, not the suspected default used in the reverse
                // direction.
                default:
                    return DiagnosisAddendum.Exclusion;
            }
        }

        /// <summary>
        /// Mappes AddendumObject to an Addendum object.
        /// </summary>
        /// <param name="da">The AddendumObject.</param>
        /// <param name="phrVersion">The version of the lifesensor.</param>
        /// <returns>The Addendum object.</returns>
        internal static string MapObjectAddendum(DiagnosisAddendum da, int phrVersion)
        {
            // Certain and Suspected map the same way for every phrVersion. Exclusion and Condition
            // have their own strings only above version 6.
            switch (da)
            {
                case DiagnosisAddendum.Certain:
                    return "certain";

                case DiagnosisAddendum.Suspected:
                    return "suspected";

                case DiagnosisAddendum.Exclusion:
                    // With phrVersion 6 or lower, Exclusion and Condition are both sent as
                    // "unknown". Trace: Condition at version 6 becomes "unknown", and reading it
                    // back through the string overload above gives Exclusion, its default.
                    if (phrVersion > 6)
                    {
                        return "exclusion";
                    }
                    else
                    {
                        return "unknown";
                    }

                case DiagnosisAddendum.Condition:
                    if (phrVersion > 6)
                    {
                        return "condition";
                    }
                    else
                    {
                        return "unknown";
                    }

                // Any other addendum value is sent as "suspected".
                default:
                    return "suspected";
            }
        }

        /// <summary>
        /// Mappes HealthRecordEntryType object to LinkObjectType object.
        /// </summary>
        /// <param name="entryType">The HealthRecordEntryType object.</param>
        /// <returns>The LinkObjectType object.</returns>
        internal static string MapObjectEntryTypeToLinkObjectType(HealthRecordEntryType entryType)
        {
            // Only Diagnosis ("diagnose"), Document ("imagedata") and Medication ("medication")
            // have a link object type.
            switch (entryType)
            {
                case HealthRecordEntryType.Diagnosis:
                    return "diagnose";

                case HealthRecordEntryType.Document:
                    return "imagedata";

                case HealthRecordEntryType.Medication:
                    return "medication";
            }

            // The other entry types get null, which callers must check before using the result.
            return null;
        }

        /// <summary>
        /// Mappes Localization object to DiagnosisLocalization object.
        /// </summary>
        /// <param name="ev">The localization object.</param>
        /// <returns>The DiagnosisLocalization object.</returns>
        internal static DiagnosisLocalization MapObjectLocalization(string ev)
        {
            // The input is lower-cased with the current culture before matching, so "L", "Left"
            // and "LEFT" all give Left. A null string throws NullReferenceException here.
            // Unrecognized text becomes Undefined.
            switch (ev.ToLower(CultureInfo.CurrentCulture))
            {
                case "left":
                    return DiagnosisLocalization.Left;

                case "l":
                    return DiagnosisLocalization.Left;

                case "right":
                    return DiagnosisLocalization.Right;

                case "r":
                    return DiagnosisLocalization.Right;

                case "both":
                    return DiagnosisLocalization.Both;

                case "b":
                    return DiagnosisLocalization.Both;

                default:
                    return DiagnosisLocalization.Undefined;
            }
        }

        /// <summary>
        /// Mappes DiagnosisLocalization object to Localization object.
        /// </summary>
        /// <param name="local">The DiagnosisLocalization object.</param>
        /// <returns>The Localization object.</returns>
        internal static string MapObjectLocalization(DiagnosisLocalization local)
        {
            // The reverse uses single upper-case letters. A round trip Left becomes "L", is
            // lower-cased to "l" and comes back as Left.
            switch (local)
            {
                case DiagnosisLocalization.Left:
                    return "L";

                case DiagnosisLocalization.Right:
                    return "R";

                case DiagnosisLocalization.Both:
                    return "B";

                // Undefined and any unnamed value both produce an empty string, which the string
                // overload reads back as Undefined.
                case DiagnosisLocalization.Undefined:
                    return string.Empty;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Mappes State object to DiagnosisState object.
        /// </summary>
        /// <param name="ev">The state object.</param>
        /// <returns>The DiagnosisState object.</returns>
        internal static DiagnosisState MapObjectState(string ev)
        {
            // Matching ignores case through the current-culture lower-casing, and null throws
            // NullReferenceException. Anything other than "current" or "past", including "unknown"
            // and the empty string, gives Unknown.
            switch (ev.ToLower(CultureInfo.CurrentCulture))
            {
                case "current":
                    return DiagnosisState.Current;

                case "past":
                    return DiagnosisState.Past;

                default:
                    return DiagnosisState.Unknown;
            }
        }

        /// <summary>
        /// Mappes DiagnosisState object to State object.
        /// </summary>
        /// <param name="ev">The DiagnosisState object.</param>
        /// <param name="phrVersion">The version of the lifesensor.</param>
        /// <returns>The State object.</returns>
        internal static string MapObjectState(DiagnosisState ev, int phrVersion)
        {
            // Past and Current return their strings at once. Every other state falls through to
            // the version check.
            switch (ev)
            {
                case DiagnosisState.Past:
                    return "past";

                case DiagnosisState.Current:
                    return "current";
            }

            // Above version 6 an unset state is sent as an empty string; at 6 or below it is
            // "unknown". Both read back as Unknown.
            if (phrVersion > 6)
            {
                return string.Empty;
            }

            return "unknown";
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Authorization object to CyriVik.Authorization object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Authorization object to map.</param>
        /// <param name="destination">The CyriVik.Authorization object to write the properties to.</param>
        internal static void MapObject(Authorization source, CyriVik.Authorization destination)
        {
            // Both dates are copied as they are, whether or not the application object marks them
            // as existing, so an unset date goes out as the DateTime it holds.
            destination.StartDate = source.StartDate;
            destination.EndDate = source.EndDate;
            // Profiles map to "all", "doctor", "pharmacist" and "FRD-CORE". Own, Emergency,
            // Unknown and other values leave the SDK profile untouched.
            if (source.Profile == AuthorizationProfile.All)
            {
                destination.Profile.Value = "all";
            }
            else if (source.Profile == AuthorizationProfile.Doctor)
            {
                destination.Profile.Value = "doctor";
            }
            else if (source.Profile == AuthorizationProfile.Pharmacist)
            {
                destination.Profile.Value = "pharmacist";
            }
            else if (source.Profile == AuthorizationProfile.Friend)
            {
                destination.Profile.Value = "FRD-CORE";
            }
        }

        /// <summary>
        /// Mappes CyriVik.Authorization object to Dorrezo.Communication.Data.Authorization object.
        /// </summary>
        /// <param name="source">The CyriVik.Authorization object to map.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Authorization object to write the properties to.</param>
        internal static void MapObject(CyriVik.Authorization source, Authorization destination)
        {
            // Only the date part is compared with AuthorizationNullDate, so any time of day on
            // that sentinel date counts as not set.
            DateTime time = source.StartDate;
            time = time.Date;

            // For an unset date only the Exists flag is cleared. destination.StartDate keeps
            // whatever it held before.
            if (time.Equals(AuthorizationNullDate))
            {
                destination.StartDateExists = false;
            }
            else
            {
                destination.StartDate = source.StartDate;
                destination.StartDateExists = true;
            }

            // End date follows the same rule as the start date, with its own Exists flag.
            time = source.EndDate;
            time = time.Date;

            if (time.Equals(AuthorizationNullDate))
            {
                destination.EndDateExists = false;
            }
            else
            {
                destination.EndDate = source.EndDate;
                destination.EndDateExists = true;
            }

            // A null Profile object leaves destination.Profile unchanged.
            if (source.Profile != null)
            {
                // The explicit string cast throws InvalidCastException if Value holds a
                // non-string. A null Value casts fine and ends in the default case.
                string s = (string)source.Profile.Value;
                switch (s)
                {
                    case "all":
                        destination.Profile = AuthorizationProfile.All;
                        break;
                    case "doctor":
                        destination.Profile = AuthorizationProfile.Doctor;
                        break;
                    case "pharmacist":
                        destination.Profile = AuthorizationProfile.Pharmacist;
                        break;
                    case "FRD-CORE":
                        destination.Profile = AuthorizationProfile.Friend;
                        break;
                    // Both the short names and the "-CORE" codes are accepted. "GAT-CORE" reads as
                    // All, "PHY-CORE" as Doctor and "PHA-CORE" as Pharmacist, so a round trip
                    // sends the short name back for those.
                    case "GAT-CORE":
                        destination.Profile = AuthorizationProfile.All;
                        break;
                    case "PHY-CORE":
                        destination.Profile = AuthorizationProfile.Doctor;
                        break;
                    case "PHA-CORE":
                        destination.Profile = AuthorizationProfile.Pharmacist;
                        break;
                    case "OWN-CORE":
                        destination.Profile = AuthorizationProfile.Own;
                        break;
                    case "EMERGENCY":
                        destination.Profile = AuthorizationProfile.Emergency;
                        break;
                    // Any unlisted profile string becomes Unknown rather than throwing.
                    default:
                        destination.Profile = AuthorizationProfile.Unknown;
                        break;
                }
            }
        }

        /// <summary>
        /// Mappes CyriVik.GrantedAuthorization object to Dorrezo.Communication,Data.GrantedAuthorization object.
        /// </summary>
        /// <param name="source">The CyriVik.GrantedAuthorization object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.GrantedAuthorization object to write the properties to.</param>
        internal static void MapObject(CyriVik.GrantedAuthorization source, Dorrezo.Communication.Data.GrantedAuthorization destination)
        {
            // The authorization part goes through the null-date handling above.
            MapObject(source.Authorization, destination.Authorization);
            // The user is passed to the overload that matches its type. For an IUser that is the
            // Person overload, which uses phrVersion 7.
            MapObject(source.User, destination.Person);
        }

        /// <summary>
        /// Mappes a health record query to SDK Criteria.
        /// </summary>
        /// <param name="query">The HealthRecordQuery to map.</param>
        /// <returns>The Criteria to return.</returns>
        internal static CyriVik.Criteria MapObjectCriteria(IHealthRecordQuery query)
        {
            // A new platform object is created on each call only to reach its QueryManager, which
            // turns the clause string into a Criteria.
            CyriVik.QueryManager qmgr = new CyriVik.PlatformClass().QueryManager;
            StringBuilder sb = new StringBuilder();

            // Each present condition appends one "(Field='value')" group with no separator, and
            // values are inserted as they stand. Trace: a UserMapping with Id 42 and no Root plus
            // city "Bonn" gives "(Id='42')(Root='lifesensor')(City='Bonn')".
            if (query.Identifier != null)
            {
                // Only a UserMapping identifier adds conditions. Any other identifier type is
                // ignored without notice.
                LifeSensor.UserMapping um = query.Identifier as Communication.LifeSensor.UserMapping;

                if (um != null)
                {
                    sb.Append("(Id='" + um.Id + "')");

                    // A null or empty Root falls back to the literal root "lifesensor", so an Id
                    // condition is always paired with a Root condition.
                    if (um.Root != null && !string.IsNullOrEmpty(um.Root))
                    {
                        sb.Append("(Root='" + um.Root + "')");
                    }
                    else
                    {
                        sb.Append("(Root='lifesensor')");
                    }
                }
            }

            // Name conditions are added only for non-empty strings, so blank fields never narrow
            // the search.
            if (query.Person != null)
            {
                if (query.Person.Firstname != null &&
                    !string.IsNullOrEmpty(query.Person.Firstname))
                {
                    sb.Append("(GivName='" + query.Person.Firstname + "')");
                }

                if (query.Person.Surname != null &&
                    !string.IsNullOrEmpty(query.Person.Surname))
                {
                    sb.Append("(FamName='" + query.Person.Surname + "')");
                }

                // The birth date is added only when the PartialDate counts as defined, written as
                // day.month.year with the invariant culture, for example
                // "(DateOfBirth='05.03.1970')".
                if (query.Person.Birthdate != null &&
                    query.Person.Birthdate.IsDefined)
                {
                    sb.Append("(DateOfBirth='" + query.Person.Birthdate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + "')");
                }
            }

            // Address conditions follow the same rule: each non-empty field adds one group, in the
            // fixed order City, StreetName, PostalCode, Country.
            if (query.Address != null)
            {
                if (query.Address.City != null &&
                    !string.IsNullOrEmpty(query.Address.City))
                {
                    sb.Append("(City='" + query.Address.City + "')");
                }

                if (query.Address.Street != null &&
                    !string.IsNullOrEmpty(query.Address.Street))
                {
                    sb.Append("(StreetName='" + query.Address.Street + "')");
                }

                if (query.Address.PostalCode != null &&
                    !string.IsNullOrEmpty(query.Address.PostalCode))
                {
                    sb.Append("(PostalCode='" + query.Address.PostalCode + "')");
                }

                if (query.Address.Country != null &&
                    !string.IsNullOrEmpty(query.Address.Country))
                {
                    sb.Append("(Country='" + query.Address.Country + "')");
                }
            }

            // The finished clause is logged at debug level before any Criteria is created,
            // including when it is empty.
            log.Debug(string.Format(SR.Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause, sb.ToString()));

            // With no condition at all, the result is null instead of an empty Criteria, and
            // callers must handle that case.
            if (sb.Length > 0)
            {
                return (CyriVik.Criteria)qmgr.NewClause(sb.ToString());
            }

            return null;
        }

        /// <summary>
        /// Mappes a health record entry query to SDK Criteria.
        /// </summary>
        /// <param name="entryQuery">The HealthRecordQuery to map.</param>
        /// <returns>The Criteria to return.</returns>
        internal static CyriVik.Criteria MapObjectCriteria(HealthRecordEntryQuery entryQuery)
        {
            // The entry query also builds a clause string and creates its own QueryManager, like
            // the health record overload.
            CyriVik.QueryManager qmgr = new CyriVik.PlatformClass().QueryManager;
            StringBuilder sb = new StringBuilder();

            // Last adds a condition only when positive; 0 or a negative value means no limit is
            // sent. Example: Last 5 gives "(Last='5')".
            if (entryQuery.Last > 0)
            {
                sb.Append("(Last='" + entryQuery.Last + "')");
            }

            // NewerThan is sent with day precision in the dd.MM.yyyy format, so the time part of
            // the DateTime is dropped.
            if (entryQuery.NewerThan.HasValue)
            {
                sb.Append("(NewerThan='" + entryQuery.NewerThan.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + "')");
            }

            log.Debug(string.Format(SR.Log_Debug_ObjectMapping_MapObjectCriteria_QueryClause, sb.ToString()));

            if (sb.Length > 0)
            {
                return (CyriVik.Criteria)qmgr.NewClause(sb.ToString());
            }

            return null;
        }

        /// <summary>
        /// Mapping from NonProfessionalRegistration to CyriVik.NonProfessionalRegistration.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(NonProfessionalRegistration source, CyriVik.NonProfessionalRegistration destination)
        {
            // Both postal channels map to PReturnToSender and Email maps to SendToEmail. Any other
            // channel, such as Print, leaves ContractRecvChannel at whatever the SDK object
            // already holds.
            switch (source.SendContractVia)
            {
                case DocumentChannel.PostalMail:
                case DocumentChannel.PostalMailAlt:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_PReturnToSender;
                    break;
                case DocumentChannel.Email:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_SendToEmail;
                    break;
            }

            // Insurance and insurant numbers are copied as they are, nulls included.
            destination.InsuranceNumber = source.InsuranceNumber;
            destination.InsurantNumber = source.InsurantNumber;

            // Germany selects the SR.SDK_Language_DE value. Every other country, Austria included,
            // gets SR.SDK_Language_EN.
            if (source.Country == Country.Germany)
            {
                destination.Language.Value = SR.SDK_Language_DE;
            }
            else
            {
                destination.Language.Value = SR.SDK_Language_EN;
            }

            // The insurance state enum is written as a code string into the SDK's InsuranceState
            // value.
            MapObject(source.InsuranceState, destination.InsuranceState);
            // The patient goes through the Patient-to-RegistrationPerson overload, which also sets
            // birth date and gender codes.
            MapObject(source.Patient, destination.RegistrationPerson);

            // The legal guardian is optional; without one the SDK's LegalGuardian is not touched.
            if (source.LegalGuardian != null)
            {
                MapObject(source.LegalGuardian, destination.LegalGuardian);
            }

            // The license key is sent as the registration code, and the provisioner as the
            // extension of ProvisionerId.
            destination.RegistrationCode = source.LicenseKey;
            destination.ProvisionerId.IDExtension = source.Provisioner;
            // Salutation is written after the person mapping, so it is set on the already filled
            // RegistrationPerson.
            destination.RegistrationPerson.Salutation = source.Salutation;
        }

        /// <summary>
        /// Mapping from RegistrationInsuranceState to the SDK insurance state value.
        /// </summary>
        /// <param name="registrationInsuranceState">The insurance state src value.</param>
        /// <param name="insuranceState">The insurance state destination.</param>
        private static void MapObject(RegistrationInsuranceState registrationInsuranceState, CyriVik.EnumValue insuranceState)
        {
            // Member, Famdep and Pens map to "SELF", "FAMDEP" and "PENS". Every other value clears
            // the SDK value to an empty string rather than leaving it unchanged.
            switch (registrationInsuranceState)
            {
                case RegistrationInsuranceState.Member:
                    insuranceState.Value = "SELF";
                    break;
                case RegistrationInsuranceState.Famdep:
                    insuranceState.Value = "FAMDEP";
                    break;
                case RegistrationInsuranceState.Pens:
                    insuranceState.Value = "PENS";
                    break;
                default:
                    insuranceState.Value = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Mapping from ProfessionalRegistration to CyriVik.ProfessionalRegistration.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(ProfessionalRegistration source, CyriVik.ProfessionalRegistration destination)
        {
            // Each DocumentRegChannel maps to the SDK channel of the same name.
            switch (source.ContractRecvChannel)
            {
                case DocumentRegChannel.AReturnToSender:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_AReturnToSender;
                    break;
                case DocumentRegChannel.DisplayAndPrint:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_DisplayAndPrint;
                    break;
                case DocumentRegChannel.EMail:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_EMail;
                    break;
                case DocumentRegChannel.NoContract:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_NoContract;
                    break;
                case DocumentRegChannel.PReturnToSender:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_PReturnToSender;
                    break;
                case DocumentRegChannel.SendToEmail:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_SendToEmail;
                    break;
                case DocumentRegChannel.SReturnToSender:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.dorrezoDocRecvChannel_SReturnToSender;
                    break;
                // An unlisted channel falls back to Post, unlike the non-professional overload,
                // which leaves the channel as it was.
                default:
                    destination.ContractRecvChannel = CyriVik.dorrezoDocRecvChannel.Post;
                    break;
            }

            // The language is overwritten only when one is given; otherwise the SDK object's own
            // language stays.
            if (!string.IsNullOrEmpty(source.Language))
            {
                destination.Language.Value = source.Language;
            }

            // As for non-professional registrations, the license key is sent as the registration
            // code.
            destination.RegistrationCode = source.LicenseKey;

            // Username and password are sent only when UseHpc is false. With UseHpc true, AuthInfo
            // is left as the SDK created it.
            if (!source.UseHpc)
            {
                destination.AuthInfo.Username = source.AuthUser;
                destination.AuthInfo.Password = source.AuthPassword;
            }

            // The organisation name is copied only when both User and its OrganisationName are
            // non-null; otherwise the SDK default stays.
            if (source.User != null && source.User.OrganisationName != null)
            {
                destination.OrganisationName = source.User.OrganisationName;
            }

            // The Organisation overload reads source.Name at once, so source.Organisation must be
            // non-null. Null or empty external identifiers add nothing.
            MapObject(source.Organisation, destination.Organisation);
            MapObject(source.OrgExtIdentifiers, destination.OrgExtIdentifiers);

            // Each qualification becomes a new SDK qualification with root, extension and primary
            // flag, appended in source order. source.Qualifications must be non-null.
            CyriVik.ProfessionalRegistrationQualifications qualifications = destination.Qualifications;
            foreach (ProfessionalQualification qualification in source.Qualifications)
            {
                CyriVik.ProfessionalQualification tmpQual = qualifications.New();
                tmpQual.IDRoot = qualification.Root;
                tmpQual.IDExtension = qualification.Extension;
                tmpQual.IsPrimary = qualification.IsPrimary;
                qualifications.Add(tmpQual);
            }

            // The user's external identifiers are added to the RegistrationPerson after the person
            // itself is mapped.
            MapObject(source.User, destination.RegistrationPerson);
            MapObject(source.UserExtIdentifiers, destination.RegistrationPerson.ExternalIdentifiers);
        }

        /// <summary>
        /// Mapping from CyriVik.RegistrationResponse to NonProfessionalRegistrationResult.
        /// </summary>
        /// <param name="source">The registration response src value.</param>
        /// <param name="destination">The registration result destination.</param>
        internal static void MapObject(CyriVik.RegistrationResponse source, NonProfessionalRegistrationResult destination)
        {
            // Only the transaction id is taken from the response for non-professional
            // registrations.
            destination.TransactionId = source.TransactionId;
        }

        /// <summary>
        /// Mapping from CyriVik.RegistrationResponse to ProfessionalRegistrationResult.
        /// </summary>
        /// <param name="source">The registration response src value.</param>
        /// <param name="destination">The registration result destination.</param>
        internal static void MapObject(CyriVik.RegistrationResponse source, ProfessionalRegistrationResult destination)
        {
            // Each confirmation document becomes an application Document, and its binary content
            // is pulled through a temporary file by the Document overload.
            foreach (CyriVik.Document sdkDocument in source.ConfirmationDocuments)
            {
                Document document = new Document();
                MapObject(sdkDocument, document);
                destination.ConfirmationDocuments.Add(document);
            }

            // Web service entries are copied field by field into new RegistrationWebServiceInfo
            // objects, in the response's order.
            foreach (CyriVik.WebServiceInfo service in source.Services)
            {
                RegistrationWebServiceInfo info = new RegistrationWebServiceInfo();
                info.Root = service.IDRoot;
                info.Extension = service.IDExtension;
                info.WsdlLocation = service.WSDLLocation;
                info.Description = service.Description;
                info.Version = service.Version;
                destination.Services.Add(info);
            }

            // The transaction id is set last, after documents and services.
            destination.TransactionId = source.TransactionId;
        }

        /// <summary>
        /// Mapping from HealthRecordContract to HealthRecordContract.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(CyriVik.HealthRecordContract source, LifeSensor.HealthRecordContract destination)
        {
            // Up to four objects are added: contract text, contract PDF, PIN letter text, PIN
            // letter PDF. Each is added only when present, and text parts must also be non-empty.
            if (source.ContractText != null && source.ContractText.Length > 0)
            {
                destination.AddObject(ContractDocumentType.Text, ContractDocumentContent.Contract, source.ContractText);
            }

            // The PDF forms are converted to Documents, content included, before being added with
            // the Pdf type.
            if (source.Contract != null)
            {
                Document document = new Document();
                MapObject(source.Contract, document);
                destination.AddObject(ContractDocumentType.Pdf, ContractDocumentContent.Contract, document);
            }

            if (source.PinLetterText != null && source.PinLetterText.Length > 0)
            {
                destination.AddObject(ContractDocumentType.Text, ContractDocumentContent.PinLetter, source.PinLetterText);
            }

            if (source.PinLetter != null)
            {
                Document document = new Document();
                MapObject(source.PinLetter, document);
                destination.AddObject(ContractDocumentType.Pdf, ContractDocumentContent.PinLetter, document);
            }

            // The health record identifier is always set, wrapping HealthRecordId in a UserMapping
            // even when it is null.
            destination.HealthRecordIdentifier = new LifeSensor.UserMapping(source.HealthRecordId);
        }

        /// <summary>
        /// Mapping from ContractData to ContractData.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(CyriVik.ContractData source, ContractData destination)
        {
            // The patient is mapped with gender, birth date, person and insurance data before the
            // card specification is read.
            MapObject(source.Patient, destination.Patient);

            // The card specification is read only when both the object and its Value exist.
            if (source.CardSpecification != null && source.CardSpecification.Value != null)
            {
                // The unboxing cast needs a boxed Int32 and throws InvalidCastException for
                // another type. The codes -1 to 4 select the named specifications in order, and
                // any other number leaves destination.CardSpecification unchanged.
                switch ((Int32)source.CardSpecification.Value)
                {
                    case -1:
                        destination.CardSpecification = CardSpecification.Undefined;
                        break;
                    case 0:
                        destination.CardSpecification = CardSpecification.KVK;
                        break;
                    case 1:
                        destination.CardSpecification = CardSpecification.eHC;
                        break;
                    case 2:
                        destination.CardSpecification = CardSpecification.eHCSolralin11;
                        break;
                    case 3:
                        destination.CardSpecification = CardSpecification.eHCSolralin12;
                        break;
                    case 4:
                        destination.CardSpecification = CardSpecification.eHCSolralin13;
                        break;
                }
            }
        }

        /// <summary>
        /// Mappes CyriVik.IUser object to Dorrezo.Communication.Data.Person object.
        /// </summary>
        /// <param name="source">The CyriVik.IUser object to map.</param>
        /// <param name="destination">The Dorrezo.Communication.Data.Person object to write the properties to.</param>
        /// <param name="phrVersion">The LifeSensor version.</param>
        internal static void MapObject(CyriVik.IUser source, Dorrezo.Communication.Data.Person destination, int phrVersion)
        {
            // The person step also copies IDs, address and telecoms from the nested SDK person.
            // The lines after it overwrite the IDs and address with the user's own values.
            MapObject(source.Person, destination);

            // The root is fixed to "lifesensor", with the user ID as the extension, replacing what
            // the nested person supplied.
            destination.IDRoot = "lifesensor";
            destination.IDExtension = source.ID;
            // The user's address is mapped over the one already taken from the nested person,
            // field by field, when both exist. User telecoms are then appended through the
            // UserTelecoms overload.
            MapObject(source.Address, destination.Address);
            MapObject(source.Telecoms, destination.Telecoms);

            // The place of birth is always copied, whatever the version.
            destination.Birthplace = source.PlaceOfBirth;
            // Occupation is copied only for phrVersion 6 or lower.
            if (phrVersion <= 6)
            {
                destination.Occupation = source.Occupation;
            }

            // The birth date comes from the user's full DateTime, replacing anything set earlier.
            destination.Birthdate = new Dorrezo.Common.PartialDate(source.DateOfBirth);
            // A null Gender leaves the gender unchanged. Otherwise the string cast needs a string
            // Value: "1" is Male, "2" is Female and anything else is Unknown.
            if (source.Gender != null)
            {
                string gender = (string)source.Gender.Value;

                if (gender == "1")
                {
                    destination.Gender = Dorrezo.Communication.Data.Gender.Male;
                }
                else if (gender == "2")
                {
                    destination.Gender = Dorrezo.Communication.Data.Gender.Female;
                }
                else
                {
                    destination.Gender = Dorrezo.Communication.Data.Gender.Unknown;
                }
            }

            // For phrVersion 6 or lower, academic titles are rewritten: "0008" becomes "Dr.",
            // "0009" becomes "Dr. Dr." and "00012" becomes "Prof Dr.". Every other entry,
            // including titles already in text form, is dropped. Example: { "0008", "Prof" }
            // becomes { "Dr." }.
            if (phrVersion <= 6)
            {
                // Adjust some title-academic informations
                Collection<string> temp = new Collection<string>();
                foreach (string titleCode in destination.TitleAcademic)
                {
                    if (titleCode.Equals("0008"))
                    {
                        temp.Add("Dr.");
                    }
                    else if (titleCode.Equals("0009"))
                    {
                        temp.Add("Dr. Dr.");
                    }
                    else if (titleCode.Equals("00012"))
                    {
                        temp.Add("Prof Dr.");
                    }
                }

                // The collection is cleared and refilled instead of replaced, so other references
                // to the same instance see the converted titles.
                destination.TitleAcademic.Clear();
                foreach (string academicTitle in temp)
                {
                    destination.TitleAcademic.Add(academicTitle);
                }
            }
        }

        /// <summary>
        /// Mappes CyriVik.IUser object to Person object.
        /// </summary>
        /// <param name="source">The CyriVik.IUser object to map.</param>
        /// <param name="person">The Person object to write the properties to.</param>
        internal static void MapObject(CyriVik.IUser source, Dorrezo.Communication.Data.Person person)
        {
            // Version 7 is passed, so Occupation is not copied and title codes are kept as read.
            MapObject(source, person, 7);
        }

        /// <summary>
        /// Mappes CyriVik.IUser object to IHealthRecord object.
        /// </summary>
        /// <param name="source">The CyriVik.IUser object to map.</param>
        /// <param name="destination">The IHealthRecord object to write the properties to.</param>
        internal static void MapObject(CyriVik.IUser source, IHealthRecord destination)
        {
            // The version defaults to 6, so only a Phr6.HealthRecord supplies its own PhrVersion.
            // Any other IHealthRecord gets the 6-or-lower path: occupation copied, title codes
            // converted.
            int phrVersion = 6;

            // An as-cast gives null for other record types, which then keep the default.
            Dorrezo.Communication.LifeSensor.Phr6.HealthRecord hlt6 = destination as Communication.LifeSensor.Phr6.HealthRecord;
            if (hlt6 != null)
            {
                phrVersion = hlt6.PhrVersion;
            }

            // The identifier is set from the user ID before the patient is filled.
            destination.Identifier = new Dorrezo.Communication.LifeSensor.UserMapping(source.ID);
            MapObject(source, destination.Patient, phrVersion);
        }

        /// <summary>
        /// Mappes CyriVik.UserTelecoms to a list of Telecom Communication Data objects.
        /// </summary>
        /// <param name="source">The CyriVik.UserTelecoms object to map.</param>
        /// <param name="destination">The list of Dorrezo.Communication.Data.Telecom.</param>
        internal static void MapObject(CyriVik.UserTelecoms source, Collection<Dorrezo.Communication.Data.Telecom> destination)
        {
            // A null collection adds nothing. Otherwise each SDK telecom is appended as a new
            // Telecom with address and primary flag.
            if (source != null)
            {
                foreach (CyriVik.Telecom tel in source)
                {
                    Dorrezo.Communication.Data.Telecom zw = new Dorrezo.Communication.Data.Telecom();
                    zw.Address = tel.Value;
                    zw.Primary = tel.Primary;

                    // Only "phone", "email" and "website" set a type. "fax", "WP" and anything
                    // else leave the type a new Telecom starts with, unlike the CyriVik.Telecom
                    // overload. A null USE.Value throws NullReferenceException on ToString.
                    if (tel.USE.Value.ToString() == "phone")
                    {
                        zw.TelecomType = Dorrezo.Communication.Data.TelecomType.Phone;
                    }
                    else if (tel.USE.Value.ToString() == "email")
                    {
                        zw.TelecomType = Dorrezo.Communication.Data.TelecomType.Email;
                    }
                    else if (tel.USE.Value.ToString() == "website")
                    {
                        zw.TelecomType = Dorrezo.Communication.Data.TelecomType.Website;
                    }

                    // Every telecom is added, typed or not.
                    destination.Add(zw);
                }
            }
        }

        /// <summary>
        /// Mappes CyriVik.ProfessionalContact object to Dorrezo.Communication,Data.MedicalProfessional object.
        /// </summary>
        /// <param name="source">The CyriVik.ProfessionalContact object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.MedicalProfessional object to write the properties to.</param>
        internal static void MapObject(CyriVik.ProfessionalContact source, Dorrezo.Communication.Data.MedicalProfessional destination)
        {
            // destination.Person must already exist. Only address, name and occupation are read
            // back; telecoms and organisation are not taken from the contact.
            MapObject(source.Address, destination.Person.Address);
            MapObject(source.PersonName, destination.Person);
            destination.Person.Occupation = source.Occupation;
        }

        /// <summary>
        /// Mappes Dorrezo.Communication,Data.MedicalProfessional object to CyriVik.ProfessionalContact object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication,Data.MedicalProfessional object to map.</param>
        /// <param name="destination">The CyriVik.ProfessionalContact object to write the properties to.</param>
        internal static void MapObject(Dorrezo.Communication.Data.MedicalProfessional source, CyriVik.ProfessionalContact destination)
        {
            // Address, name and occupation come from the inner person, so source.Person must be
            // non-null.
            MapObject(source.Person.Address, destination.Address);
            MapObject(source.Person, destination.PersonName);
            destination.Occupation = source.Person.Occupation;

            // Telecoms are copied only when the SDK contact exposes a telecom collection;
            // otherwise they are skipped without error.
            if (destination.Telecoms != null)
            {
                foreach (Telecom pTelecom in source.Person.Telecoms)
                {
                    CyriVik.Telecom tmpTc = destination.Telecoms.New();
                    MapObject(pTelecom, tmpTc);
                    destination.Telecoms.Add(tmpTc);
                }
            }

            // The organisation name comes from the professional itself, not from its person.
            destination.Organisation.Name = source.OrganisationName;
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Document to CyriVik.Document.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Document source, CyriVik.Document destination)
        {
            // The casts pick the DocumentInfo overload, so metadata is mapped first and the binary
            // content second.
            MapObject((Dorrezo.Communication.Data.DocumentInfo)source, (CyriVik.DocumentInfo)destination);
            MapObjectBinary(source, destination.BinaryData);
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Document to CyriVik.BinaryData.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObjectBinary(Document source, CyriVik.BinaryData destination)
        {
            // When the document holds bytes in memory, they are written to a randomly named file
            // in the temp folder and the SDK loads that file. When GetBinaryData returns null, the
            // SDK loads the document's own FileName directly, which must then point to a readable
            // file.
            byte[] binData = source.GetBinaryData();

            if (binData != null)
            {
                // Because with SDK-Version:4.7.1 (and previous) it is not possible to save files
                // to destination = binary data, we save the data in a temp-file and try to open
                // this file => srcFileContent = binary data
                string tempFile = Path.GetTempPath() +
                    SR.ObjectMapping_MapObjectBinary_DocumentBinaryData_BaseFileName +
                    Path.GetRandomFileName();
                // Both handles start as null so the finally block can tell which of them were
                // opened.
                FileStream fileStream = null;
                BinaryWriter bw = null;

                // The catch rethrows unchanged; the finally block still closes whatever was opened
                // before the exception leaves.
                try
                {
                    // Open file for reading/writing
                    fileStream = File.OpenWrite(tempFile);
                    bw = new BinaryWriter(fileStream);
                    bw.Write(binData, 0, binData.Length);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The writer is closed before the stream it wraps, and the locals are set to
                    // null afterwards.
                    if (bw != null)
                    {
                        bw.Close();
                    }

                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }

                    bw = null;
                    fileStream = null;
                }

                // The SDK reads the file only after writer and stream are closed, so all bytes are
                // on disk and the file is no longer held open by this code.
                destination.LoadFromFile(tempFile);
            }
            else
            {
                // No temporary file is made on this path.
                destination.LoadFromFile(source.FileName);
            }
        }

        /// <summary>
        /// Mapping from CyriVik.BinaryData to Dorrezo.Communication.Data.Document.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObjectBinary(CyriVik.BinaryData source, Document destination)
        {
            // Because with SDK-Version:4.7.2 it is not possible to get the binary data from the
            // destination-object, we have to save the data in a temp-file and read from there
            // => binary data = the content of the temp-file
            string tempFile = Path.GetTempPath() +
                SR.ObjectMapping_MapObjectBinary_BinaryDataDocument_BaseFileName +
                Path.GetRandomFileName();
            // The SDK writes its content to a random temp-folder file, which is then read back
            // whole into memory.
            source.SaveToFile(tempFile);
            // ReadAllBytes loads the whole file at once, so large documents are held fully in
            // memory.
            byte[] content = File.ReadAllBytes(tempFile);

            // The bytes replace the document's binary data.
            destination.SetBinaryData(content);
        }

        /// <summary>
        /// Mapping from CyriVik.Document to Dorrezo.Communication.Data.Document.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(CyriVik.Document source, Document destination)
        {
            // Metadata comes first, so EntryId and FileName are set before the content is loaded.
            MapObject((CyriVik.DocumentInfo)source, (Dorrezo.Communication.Data.DocumentInfo)destination);
            MapObjectBinary(source.BinaryData, destination);
        }

        /// <summary>
        /// Mapping from CyriVik.DocumentInfo to Dorrezo.Communication.Data.DocumentInfo.
        /// </summary>
        /// <param name="source">The registration src value.</param>
        /// <param name="destination">The registration destination.</param>
        internal static void MapObject(CyriVik.DocumentInfo source, Dorrezo.Communication.Data.DocumentInfo destination)
        {
            // These four fields are copied without a guard, so a failure here stops the whole
            // mapping.
            destination.CreationDate = source.CreationDate;
            destination.EntryId = source.EntryId;
            destination.FileName = source.FileName;
            destination.Description = source.Description;

            // Note and the other optional properties sit in their own try blocks, so a property
            // the SDK object lacks is skipped and the rest still map.
            try
            {
                destination.Note = source.Note;
            }
            catch
            {
            }

            // Type is read without a guard; a null Type.Value throws NullReferenceException and
            // ends the mapping here.
            destination.Type = source.Type.Value.ToString();

            try
            {
                destination.TypeVersion = (string)source.TypeVersion.Value;
            }
            catch
            {
            }

            destination.VersionId = source.VersionId;
            destination.TypeOther = source.OtherType;

            try
            {
                destination.TypeOtherSystem = source.OtherTypeSystem;
            }
            catch
            {
            }

            // These fields share one try block. The first failure skips all later ones, children
            // included. Example: if Encoding.Value holds a non-string, Confidentiality, both IDs,
            // Language, MimeType and Children all stay unset.
            try
            {
                destination.Encoding = (string)source.Encoding.Value;
                destination.Confidentiality = (string)source.Confidentiality.Value;
                destination.IDExtension = source.IDExtension;
                destination.IDRoot = source.IDRoot;
                destination.Language = (string)source.Language.Value;

                destination.MimeType = (string)source.MimeType.Value;

                // Children are mapped depth-first through this same method, so grandchildren are
                // converted too.
                if (source.Children != null && source.Children.Count > 0)
                {
                    foreach (CyriVik.DocumentInfo child in source.Children)
                    {
                        Dorrezo.Communication.Data.DocumentInfo childDest = new Dorrezo.Communication.Data.DocumentInfo();
                        MapObject(child, childDest);
                        // Each child's ParentID is the parent's EntryId, which is set at the top
                        // of this method before the recursion.
                        childDest.ParentID = destination.EntryId;
                        destination.Children.Add(childDest);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolve mimetype based on file extension.
        /// </summary>
        /// <param name="extension">File extension.</param>
        /// <returns>The resolved mimetype,</returns>
        private static string ResolveMimeType(string extension)
        {
            // The extension is looked up as a key under HKEY_CLASSES_ROOT, for example ".pdf", and
            // its "Content Type" value is returned when it is non-empty.
            try
            {
                // Any registry error is swallowed, so the method never throws.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension);

                if (key != null)
                {
                    string contenttype = (string)key.GetValue("Content Type");
                    if (!string.IsNullOrEmpty(contenttype))
                    {
                        return contenttype;
                    }
                }
            }
            catch
            {
            }

            // Without a registered or readable content type, the generic binary MIME type is
            // returned.
            return "application/octet-stream";
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.DocumentInfo to SDK DocumentInfo.
        /// </summary>
        /// <param name="source">The documents src value.</param>
        /// <param name="destination">The documents destination.</param>
        internal static void MapObject(Dorrezo.Communication.Data.DocumentInfo source, CyriVik.DocumentInfo destination)
        {
            // These four fields are copied without a guard.
            destination.CreationDate = source.CreationDate;
            destination.EntryId = source.EntryId;
            // Only the file name part is sent. For example, "docs\report.pdf" becomes
            // "report.pdf", while the full path is still used when the content is loaded from
            // disk.
            destination.FileName = Path.GetFileName(source.FileName);
            destination.Description = source.Description;

            try
            {
                destination.Note = source.Note;
            }
            catch
            {
            }

            try
            {
                destination.TypeVersion.Value = source.TypeVersion;
            }
            catch
            {
            }

            // Type and VersionId are set outside any try, so a failure there stops the mapping.
            destination.Type.Value = source.Type;
            destination.VersionId = source.VersionId;

            // One try block again: a failure at any line skips all later assignments, including
            // MimeType and the other-type fields.
            try
            {
                destination.Encoding.Value = source.Encoding;
                destination.Confidentiality.Value = source.Confidentiality;
                destination.IDExtension = source.IDExtension;
                destination.IDRoot = source.IDRoot;
                destination.Language.Value = source.Language;
                destination.ParentEntryID = source.ParentID;

                // MimeType is optional, check/set by self if possible
                if (String.IsNullOrEmpty(source.MimeType))
                {
                    // When no MIME type is set, a helper is given the source as a Document, which
                    // is null for a plain DocumentInfo, together with the file extension. Its
                    // return value is discarded.
                    LifeSensorHelperFunctions.GetMimeTypeAndTypeForDocument(source as Document, Path.GetExtension(source.FileName));
                }
                // MimeType is read from source after the helper ran, so any value the helper
                // stored on the document is what gets sent.
                destination.MimeType.Value = source.MimeType;

                destination.OtherType = source.TypeOther;
                destination.OtherTypeSystem = source.TypeOtherSystem;
            }
            catch
            {
            }
        }
        #region Diagnosis

        /// <summary>
        /// Mappes CyriVik.Diagnosis object to Dorrezo.Communication,Data.Diagnosis object.
        /// </summary>
        /// <param name="source">The CyriVik.Diagnosis object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.Diagnose object to write the properties to.</param>
        internal static void MapObject(CyriVik.Diagnosis source, Diagnosis destination)
        {
            // The three enum-like values are cast to string and matched by the string overloads. A
            // null Localization or State value throws in ToLower and ends the mapping.
            destination.Addendum = MapObjectAddendum((string)source.Addendum.Value);
            destination.Localization = MapObjectLocalization((string)source.Localization.Value);
            destination.State = MapObjectState((string)source.State.Value);

            // A new Code is created before mapping. If mapping fails, the partly filled Code stays
            // on the diagnosis.
            try
            {
                destination.Code = new Dorrezo.Communication.Data.Code();
                MapObject(source.Code, destination.Code);
            }
            catch
            {
            }

            // The prescriber is built the same way: a new MedicalProfessional, with any failure
            // swallowed.
            try
            {
                destination.DiagnosedBy = new Dorrezo.Communication.Data.MedicalProfessional();
                MapObject(source.DiagnosedBy, destination.DiagnosedBy);
            }
            catch
            {
            }

            destination.Emergency = source.Emergency;

            // The first diagnosis date is mapped into the PartialDate the diagnosis already holds.
            // A null on either side does nothing.
            try
            {
                MapObject(source.FirstDiagnoseDate, destination.FirstDiagnoseDate);
            }
            catch
            {
            }

            // Text, EntryId, Note and Longterm are copied at the end, after the guarded steps, so
            // they are set even when those failed.
            destination.Text = source.Text;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Longterm = source.LongTerm;
        }

        /// <summary>
        /// Mapping from Diagnoses to Diagnosis.
        /// </summary>
        /// <param name="source">The diagnose src value.</param>
        /// <param name="destination">The diagnose destination.</param>
        /// <param name="phrVersion">The version of the lifesensor.</param>
        internal static void MapObject(Diagnosis source, CyriVik.Diagnosis destination, int phrVersion)
        {
            // The version-aware overloads pick the strings. For phrVersion 6 or lower, Exclusion,
            // Condition and an unset state go out as "unknown".
            destination.Addendum.Value = MapObjectAddendum(source.Addendum, phrVersion);
            destination.Localization.Value = MapObjectLocalization(source.Localization);
            destination.State.Value = MapObjectState(source.State, phrVersion);

            try
            {
                MapObject(source.Code, destination.Code);
            }
            catch
            {
            }

            // Mapping the professional and the Occupation default share one guard, so a failure in
            // the contact mapping also skips the default.
            try
            {
                MapObject(source.DiagnosedBy, destination.DiagnosedBy);
                // An empty occupation after mapping is replaced with "Physician".
                if (string.IsNullOrEmpty(destination.DiagnosedBy.Occupation))
                {
                    destination.DiagnosedBy.Occupation = "Physician";
                }
            }
            catch
            {
            }

            // These four fields are set outside the try blocks.
            destination.Emergency = source.Emergency;

            try
            {
                MapObject(source.FirstDiagnoseDate, destination.FirstDiagnoseDate);
            }
            catch
            {
            }

            destination.Text = source.Text;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
        }

        #endregion Diagnosis

        #region Medication

        /// <summary>
        /// Mappes CyriVik.Medication object to Dorrezo.Communication,Data.Medication object.
        /// </summary>
        /// <param name="source">The CyriVik.Medication object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.Medication object to write the properties to.</param>
        internal static void MapObject(CyriVik.Medication source, Dorrezo.Communication.Data.Medication destination)
        {
            // Fresh PartialDates are created and then filled, so any SDK part left null stays
            // undefined in the result.
            destination.IntakeDate = new Dorrezo.Common.PartialDate();
            MapObject(source.PartialDate, destination.IntakeDate);

            destination.IntakeEndDate = new Dorrezo.Common.PartialDate();
            MapObject(source.IntakeEndDate, destination.IntakeEndDate);

            // A fresh MedicalProfessional receives the prescriber through the ProfessionalContact
            // overload.
            destination.PrescribedBy = new Dorrezo.Communication.Data.MedicalProfessional();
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
            destination.LongTerm = source.LongTerm;

            // State is compared by Equals on the SDK value, so a null value throws
            // NullReferenceException. Unmatched strings leave the State the new object started
            // with.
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

            // VersionId is copied last.
            destination.VersionId = source.VersionId;
        }

        /// <summary>
        /// Mapping from Medication to Medication.
        /// </summary>
        /// <param name="source">The medication src value.</param>
        /// <param name="destination">The medication destination.</param>
        internal static void MapObject(Dorrezo.Communication.Data.Medication source, CyriVik.Medication destination)
        {
            // The two dates and the prescriber are mapped only when present; otherwise the SDK's
            // own values stay.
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

            // Plain fields are copied one to one. Only Manufacturer is renamed, to
            // ManufacturedOrganisation.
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

            // Each of the four states maps to its lower-case string; other values leave the SDK
            // state unchanged.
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

            // VersionId is written last.
            destination.VersionId = source.VersionId;
        }

        #endregion Medication

        #region Allergy

        /// <summary>
        /// Mappes CyriVik.Allergy object to Dorrezo.Communication,Data.Allergy object.
        /// </summary>
        /// <param name="source">The CyriVik.Allergy object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.Allergy object to write the properties to.</param>
        internal static void MapObject(CyriVik.Allergy source, Allergy destination)
        {
            // Type and Substance are cast to string, so a non-string value throws
            // InvalidCastException.
            destination.AllergyType = (string)source.Type.Value;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Substance = (string)source.Substance.Value;
            destination.VersionId = source.VersionId;

            // Only Item(1) of the diagnostics collection is read, whatever its count. Its date and
            // prescriber go into the allergy's existing FirstDiagnosedDate and DiagnosedBy
            // objects.
            if (source.Diagnostics != null && source.Diagnostics.Count > 0)
            {
                CyriVik.AllergyDiagnostic tmpAllDiag = source.Diagnostics.Item(1);
                MapObject(tmpAllDiag.FirstDiagnoseDate, destination.FirstDiagnosedDate);
                MapObject(tmpAllDiag.DiagnosedBy, destination.DiagnosedBy);
            }
        }

        /// <summary>
        /// Mappes Dorrezo.Communication,Data.Allergy object to CyriVik.Allergy object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication,Data.Allergy object to map.</param>
        /// <param name="destination">The CyriVik.Allergy object to write the properties to.</param>
        internal static void MapObject(Allergy source, CyriVik.Allergy destination)
        {
            // Only type, entry id, note, substance and version go to the SDK; no diagnostic data
            // is written.
            destination.Type.Value = source.AllergyType;
            destination.EntryId = source.EntryId;
            destination.Note = source.Note;
            destination.Substance.Value = source.Substance;
            destination.VersionId = source.VersionId;
        }

        #endregion Allergy

        #region RiskFactor

        /// <summary>
        /// Mappes CyriVik.RiskFactor object to Dorrezo.Communication,Data.RiskFactor object.
        /// </summary>
        /// <param name="source">The CyriVik.RiskFactor object to map.</param>
        /// <param name="destination">The Dorrezo.Communication,Data.RiskFactor object to write the properties to.</param>
        internal static void MapObject(CyriVik.RiskFactor source, Dorrezo.Communication.Data.RiskFactor destination)
        {
            // Both dates pass through the null-tolerant PartialDate overload into the risk
            // factor's existing date objects.
            MapObject(source.BeginDate, destination.BeginDate);
            MapObject(source.EndDate, destination.EndDate);
            destination.EntryId = source.EntryId;

            // Each enum-like SDK field is read only when its object is non-null, and the string
            // cast expects a string value.
            if (source.Quantity != null)
            {
                destination.Quantity = (string)source.Quantity.Value;
            }

            // A failing relationship mapping is logged as a warning and the remaining fields are
            // still copied.
            try
            {
                MapObject(source.Relationship, destination.Relationship);
            }
            catch (Exception ex)
            {
                log.Warn("Exception", ex);
            }

            // RelationshipKind, RiskSubType and RiskType follow the same null guard as Quantity.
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
        /// Mappes Dorrezo.Communication,Data.RiskFactor object to CyriVik.RiskFactor object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication,Data.RiskFactor object to map.</param>
        /// <param name="destination">The CyriVik.RiskFactor object to write the properties to.</param>
        internal static void MapObject(Dorrezo.Communication.Data.RiskFactor source, CyriVik.RiskFactor destination)
        {
            // The dates go through the null-tolerant PartialDate overload.
            MapObject(source.BeginDate, destination.BeginDate);
            MapObject(source.EndDate, destination.EndDate);
            destination.EntryId = source.EntryId;
            // Quantity is written without a null check on the SDK side, and the relationship
            // mapping is not guarded here.
            destination.Quantity.Value = source.Quantity;

            MapObject(source.Relationship, destination.Relationship);

            // The three remaining enum-like fields are written only when the SDK object exposes
            // them.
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

        #endregion RiskFactor

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.HpcMode to CyriVik.dorrezoHPCMode.
        /// </summary>
        /// <param name="hpcmode">The hpc modus src value.</param>
        /// <returns>The hpc modus destination.</returns>
        internal static CyriVik.dorrezoHPCMode MapObjectHpcMode(HpcMode hpcmode)
        {
            // The result starts at Default, so only None changes it and every other HpcMode also
            // yields Default.
            CyriVik.dorrezoHPCMode reval = CyriVik.dorrezoHPCMode.dorrezoHPCMode_Default;

            if (hpcmode == HpcMode.Default)
            {
                reval = CyriVik.dorrezoHPCMode.dorrezoHPCMode_Default;
            }
            else if (hpcmode == HpcMode.None)
            {
                reval = CyriVik.dorrezoHPCMode.dorrezoHPCMode_None;
            }

            return reval;
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.PrescriptionKind to
        /// CyriVik.dorrezoPrescriptionKind.
        /// </summary>
        /// <param name="pkind">The prescription-kind src value.</param>
        /// <returns>The prescription-kind destination.</returns>
        internal static CyriVik.dorrezoPrescriptionKind MapObjectPrescriptionKind(PrescriptionKind pkind)
        {
            // The result is Drugs for every PrescriptionKind, because the only branch assigns the
            // same value as the initial one.
            CyriVik.dorrezoPrescriptionKind reval = CyriVik.dorrezoPrescriptionKind.dorrezoPrescriptionKind_Drugs;

            if (pkind == PrescriptionKind.Remded)
            {
                reval = CyriVik.dorrezoPrescriptionKind.dorrezoPrescriptionKind_Drugs;
            }

            return reval;
        }

        /// <summary>
        /// Mappes Dorrezo.Communication.Data.Organisation object to CyriVik.Organisation object.
        /// </summary>
        /// <param name="source">The Dorrezo.Communication.Data.Organisation object to map.</param>
        /// <param name="destination">The CyriVik.Organisation object to write the properties to.</param>
        internal static void MapObject(Organisation source, CyriVik.Organisation destination)
        {
            // Each German organisation type maps to a fixed English string; other types leave the
            // SDK type unchanged.
            destination.Name = source.Name;

            // Example: Einzelpraxis is sent as "single_practice".
            if (source.Type == OrganisationType.Einzelpraxis)
            {
                destination.Type.Value = "single_practice";
            }
            else if (source.Type == OrganisationType.ErmaechtigterArzt)
            {
                destination.Type.Value = "authorized_physician";
            }
            else if (source.Type == OrganisationType.FachuebergreifendeGemeinschaftspraxis)
            {
                destination.Type.Value = "general_alliance";
            }
            else if (source.Type == OrganisationType.Gemeinschaftspraxis)
            {
                destination.Type.Value = "group_practice";
            }
            else if (source.Type == OrganisationType.Krankenhaus)
            {
                destination.Type.Value = "hospital";
            }
            else if (source.Type == OrganisationType.Praxisgemeinschaft)
            {
                destination.Type.Value = "practice_alliance";
            }

            // The address is optional and is skipped when null.
            if (source.Address != null)
            {
                MapObject(source.Address, destination.Address);
            }

            // Telecoms are appended through the typed USE mapping when the list is non-null and
            // non-empty.
            if (source.Telecoms != null && source.Telecoms.Count > 0)
            {
                foreach (Dorrezo.Communication.Data.Telecom t in source.Telecoms)
                {
                    CyriVik.Telecom dest = destination.Telecoms.New();
                    MapObject(t, dest);
                    destination.Telecoms.Add(dest);
                }
            }
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Position to CyriVik.Position.
        /// </summary>
        /// <param name="source">The position src value.</param>
        /// <param name="destination">The position destination.</param>
        internal static void MapObject(Position source, CyriVik.Position destination)
        {
            // The medicament goes into the SDK's Arzneimittel, and Comment into Kommentar.
            MapObject(source.Medicament, destination.Arzneimittel);
            destination.Factor = source.Factor;
            destination.Kommentar = source.Comment;
            // Both flags are sent as the strings "true" and "false".
            destination.AutIdem.Value = source.AutIdem ? "true" : "false";
            destination.Impfstoff.Value = source.Vaccine ? "true" : "false";
        }

        /// <summary>
        /// Mapping from SDK.Position to Dorrezo.Communication.Data.Position.
        /// </summary>
        /// <param name="source">The position src value.</param>
        /// <param name="destination">The position destination.</param>
        internal static void MapObject(CyriVik.Position source, Position destination)
        {
            // The reverse reads the Arzneimittel into the existing Medicament object.
            MapObject(source.Arzneimittel, destination.Medicament);
            destination.Factor = source.Factor;
            destination.Comment = source.Kommentar;
            // Only an exact, case-sensitive "true" gives true; "True" or "1" gives false, and a
            // null value throws NullReferenceException.
            destination.AutIdem = source.AutIdem.Value.Equals("true") ? true : false;
            destination.Vaccine = source.Impfstoff.Value.Equals("true") ? true : false;
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Medicament to CyriVik.Arzneimittel object.
        /// </summary>
        /// <param name="source">The Medicament src value.</param>
        /// <param name="destination">The Arzneimittel destination.</param>
        internal static void MapObject(Medicament source, CyriVik.Arzneimittel destination)
        {
            // PZN and PZNNM are copied as they are, then the medication part is mapped.
            destination.PZN = source.PZN;
            destination.PZNNM = source.PZNNM;

            MapObject(source.Medication, destination.Medikation);
        }

        /// <summary>
        /// Mapping from PrescriptionMedication to CyriVik.Medikation.
        /// </summary>
        /// <param name="source">The prescription medication src value.</param>
        /// <param name="destination">The medikation destination.</param>
        internal static void MapObject(PrescriptionMedication source, CyriVik.Medikation destination)
        {
            // Id and Name are copied straight across.
            destination.ID = source.Id;
            destination.Name = source.Name;

            // Each quantity becomes a new SDK Menge with unit and value, appended in order. A null
            // list adds nothing.
            if (source.Quantity != null)
            {
                foreach (PrescriptionQuantity m in source.Quantity)
                {
                    CyriVik.Menge tmpMge = destination.Mengen.New();
                    tmpMge.Einheit.Value = m.Unit;
                    tmpMge.Value = m.Value;
                    destination.Mengen.Add(tmpMge);
                }
            }
        }

        /// <summary>
        /// Mapping from CyriVik.Arzneimittel to Dorrezo.Communication.Data.Medicament.
        /// </summary>
        /// <param name="source">The Arzneimittel src value.</param>
        /// <param name="destination">The Medicament destination.</param>
        internal static void MapObject(CyriVik.Arzneimittel source, Medicament destination)
        {
            destination.PZN = source.PZN;
            destination.PZNNM = source.PZNNM;
            MapObject(source.Medikation, destination.Medication);
        }

        /// <summary>
        /// Mapping from CyriVik.Medikation to Dorrezo.Communication.Data.PrescriptionMedication.
        /// </summary>
        /// <param name="source">The medication src value.</param>
        /// <param name="destination">The prescription medication destination.</param>
        internal static void MapObject(CyriVik.Medikation source, PrescriptionMedication destination)
        {
            // Each SDK Menge is appended as a PrescriptionQuantity, and Einheit's value must be a
            // string.
            destination.Id = source.ID;
            destination.Name = source.Name;

            // Mengen must be non-null, since it is enumerated without a check.
            foreach (CyriVik.Menge m in source.Mengen)
            {
                PrescriptionQuantity tmpPreMedQty = new PrescriptionQuantity();
                tmpPreMedQty.Unit = (string)m.Einheit.Value;
                tmpPreMedQty.Value = m.Value;
                destination.Quantity.Add(tmpPreMedQty);
            }
        }

        /// <summary>
        /// Mapping from CyriVik.PrescriptionInfos to Dorrezo.Communication.Data.PrescriptionInfo.
        /// </summary>
        /// <param name="source">The prescription info src value.</param>
        /// <param name="destination">The collection destination.</param>
        internal static void MapObject(CyriVik.PrescriptionInfos source, Collection<PrescriptionInfo> destination)
        {
            // Each SDK entry is appended as a new PrescriptionInfo; existing entries in the
            // destination stay.
            foreach (CyriVik.PrescriptionInfo pinfo in source)
            {
                Data.PrescriptionInfo tmpPreInfo = new Data.PrescriptionInfo();
                MapObject(pinfo, tmpPreInfo);
                destination.Add(tmpPreInfo);
            }
        }

        /// <summary>
        /// Mapping from CyriVik.PrescriptionInfo to Dorrezo.Communication.Data.PrescriptionInfo.
        /// </summary>
        /// <param name="source">The prescription info src value.</param>
        /// <param name="destination">The collection destination.</param>
        internal static void MapObject(CyriVik.PrescriptionInfo source, Dorrezo.Communication.Data.PrescriptionInfo destination)
        {
            // Four fields are copied one to one, TAN into Tan.
            destination.CreationDateTime = source.CreationDateTime;
            destination.HealthProfessionalName = source.HealthProfessionalName;
            destination.PrescriptionId = source.PrescriptionId;
            destination.Tan = source.TAN;
        }

        /// <summary>
        /// Mapping from CyriVik.Prescription to Dorrezo.Communication.Data.Prescription.
        /// </summary>
        /// <param name="source">The Prescription src value.</param>
        /// <param name="destination">The Prescription destination.</param>
        internal static void MapObject(CyriVik.Prescription source, Prescription destination)
        {
            // Positions are appended in SDK order, each mapped through the Position overload.
            foreach (CyriVik.Position tmpSdkPre in source.Positions)
            {
                Position tmpDORREZOPre = new Position();
                MapObject(tmpSdkPre, tmpDORREZOPre);
                destination.Positions.Add(tmpDORREZOPre);
            }

            destination.OriginationDate = source.OriginationDttm;

            // The four document type codes "ERE", "EPRE", "BTMERE" and "BTMEPRE" map to their enum
            // values. Any other code leaves the type unchanged.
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

            // Patient and provider are mapped last, into the destination's existing objects.
            MapObject(source.Patient, destination.Patient);
            MapObject(source.Provider, destination.Provider);
        }

        /// <summary>
        /// Mapping from PrescriptionOccupationalAccident to DORREZOTelematicsSDK.ArbeitsUnfall.
        /// </summary>
        /// <param name="source">The OccupationalAccident src value.</param>
        /// <param name="destination">The ArbeitsUnfall destination.</param>
        internal static void MapObject(PrescriptionOccupationalAccident source, CyriVik.ArbeitsUnfall destination)
        {
            // This overload takes the source first and always sets YesNo to "1" to record an
            // accident. It does not copy Arbeitgebernummer.
            destination.UnfallBetrieb = source.Unfallbetrieb;
            destination.Unfalltag = source.Unfalltag;
            destination.YesNo.Value = "1";
        }

        /// <summary>
        /// Mapping from OccupationalAccident to SDK ArbeitsUnfall, including the employer number.
        /// </summary>
        /// <param name="destination">The ArbeitsUnfall destination.</param>
        /// <param name="source">The OccupationalAccident src value.</param>
        internal static void MapObject(CyriVik.ArbeitsUnfall destination, PrescriptionOccupationalAccident source)
        {
            // With the destination as the first argument, this overload also copies
            // Arbeitgebernummer but leaves YesNo unset. The argument order picks the overload.
            destination.Arbeitgebernummer = source.Arbeitgebernummer;
            destination.UnfallBetrieb = source.Unfallbetrieb;
            destination.Unfalltag = source.Unfalltag;
        }

        /// <summary>
        /// Mapping from Dorrezo.Communication.Data.Prescription to SDK Prescription.
        /// </summary>
        /// <param name="source">The Prescription src value.</param>
        /// <param name="destination">The Prescription destination.</param>
        internal static void MapObject(Prescription source, CyriVik.Prescription destination)
        {
            // Positions are added only when the list is non-null and non-empty.
            if (source.Positions != null && source.Positions.Count > 0)
            {
                foreach (Position tmpPre in source.Positions)
                {
                    CyriVik.Position tmpSdk = destination.Positions.New();
                    MapObject(tmpPre, tmpSdk);
                    destination.Positions.Add(tmpSdk);
                }
            }

            destination.OriginationDttm = source.OriginationDate;

            // Without an accident, YesNo is set to "0". Otherwise the source-first overload sets
            // "1" and copies place and day of the accident.
            if (source.OccupationalAccident == null)
            {
                destination.ArbeitsUnfall.YesNo.Value = "0";
            }
            else
            {
                MapObject(source.OccupationalAccident, destination.ArbeitsUnfall);
            }

            // FreeOfCharge maps to "1", NotFreeOfCharge to "2" and FreeOfChargeParentalCare to
            // "3". Other values leave the SDK value unchanged.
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

            // Unfall and Notdienst use "1" and "0", while IsBVG uses "true" and "false".
            destination.Unfall.Value = source.Accident ? "1" : "0";
            destination.Notdienst.Value = source.Emergency ? "1" : "0";
            destination.IsBVG.Value = source.IsBvg ? "true" : "false";

            // With no BtmCode nothing is written. Emergency, Substitution, Merchantman and
            // Exception map to "N", "S", "K" and "A".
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

            // These are the same four document type strings that the reverse mapping reads.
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

            // Each ID is copied only when non-null, so a missing one keeps the SDK value.
            if (source.IDExtension != null)
            {
                destination.IDExtension = source.IDExtension;
            }

            if (source.IDRoot != null)
            {
                destination.IDRoot = source.IDRoot;
            }

            // SetIDExtension and SetIDRoot are copied from the destination after the step above,
            // so they match the IDs whether new or kept.
            destination.SetIDExtension = destination.IDExtension;
            destination.SetIDRoot = destination.IDRoot;

            // Patient, provider and organisation are mapped only when present.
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
        /// Mapping from Dorrezo.Communication.Data.Provider to SDK Provider.
        /// </summary>
        /// <param name="source">The Provider src value.</param>
        /// <param name="destination">The Provider destination.</param>
        internal static void MapObject(Provider source, CyriVik.Provider destination)
        {
            // The person goes through the Person-to-CyriVik.Person overload, which prefixes
            // telecom addresses in place and sends every telecom as "WP".
            MapObject(source.Person, destination.Person);
            destination.Type.Value = source.Type;
        }

        /// <summary>
        /// Mapping from CyriVik.Provider to Dorrezo.Communication.Data.Provider.
        /// </summary>
        /// <param name="source">The Provider src value.</param>
        /// <param name="destination">The Provider destination.</param>
        internal static void MapObject(CyriVik.Provider source, Provider destination)
        {
            // The person comes back through the CyriVik.Person-to-Person overload, and the type
            // string is cast from the SDK value.
            MapObject(source.Person, destination.Person);
            destination.Type = (string)source.Type.Value;
        }

        /// <summary>
        /// Mapping from CyriVik.InsurantStatus to Dorrezo.Communication.Data.InsurantStatus.
        /// </summary>
        /// <param name="source">The insurant states src value.</param>
        /// <param name="destination">The insurant states destination.</param>
        internal static void MapObject(CyriVik.InsurantStatus source, Data.InsurantStatus destination)
        {
            // Raw values and the German display names, from the SR.SDK_Language_DE language value,
            // are stored as separate properties.
            destination.SetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit, source.BisDatumderGueltigkeit);
            destination.SetProperty(InsurancePropertyDE.Gebuehrenpflichtig, source.Gebuehrenpflichtig.Value);
            // The display name is fetched for the German language value.
            destination.SetProperty(
                InsurancePropertyDE.GebuehrenpflichtigDisplay,
                source.Gebuehrenpflichtig.get_DisplayName(SR.SDK_Language_DE));
            destination.SetProperty(InsurancePropertyDE.Versichertenstatus, source.Versichertenstatus.Value);
            destination.SetProperty(
                InsurancePropertyDE.VersichertenstatusDisplay,
                source.Versichertenstatus.get_DisplayName(SR.SDK_Language_DE));
        }

        /// <summary>
        /// Mapping from CyriVik.Patient to Dorrezo.Communication.Data.PatientInsurance.
        /// </summary>
        /// <param name="source">The patient source value.</param>
        /// <param name="pi">The patient destination.</param>
        internal static void MapObject(CyriVik.Patient source, PatientInsurance pi)
        {
            // The first non-empty block of GKV, PKV, UV and Bar sets the insurance type and
            // properties, checked in that order. Only one block is ever mapped.
            if (!source.GKV.IsEmpty)
            {
                pi.InsuranceType = InsuranceType.GKV;
                // GKV fields are stored as separate properties, some through SetPropertyFromEnum
                // with a per-property third argument of 0 or "00".
                pi.SetProperty(InsurancePropertyDE.Kostentraegerbezeichnung, source.GKV.Kostentraegerbezeichnung);
                pi.SetProperty(InsurancePropertyDE.Versichertennummer, source.GKV.Versichertennummer);
                pi.SetProperty(InsurancePropertyDE.BeginnVersicherungsschutz, source.GKV.BeginnVersicherungsschutz);
                pi.SetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit, source.GKV.BisDatumderGueltigkeit);
                pi.SetPropertyFromEnum(InsurancePropertyDE.DMPKennzeichnung, source.GKV.DMPKennzeichnung.Value, 0);
                pi.SetProperty(InsurancePropertyDE.eGKEinlesedatum, source.GKV.eGKEinlesedatum);
                pi.SetPropertyFromEnum(InsurancePropertyDE.Gebuehrenpflichtig, source.GKV.Gebuehrenpflichtig.Value, 0);

                // A null Institutionskennzeichen is stored as it is, without normalising.
                if (source.GKV.Institutionskennzeichen != null)
                {
                    // A 6-character value gets a leading "0", for example "123456" becomes
                    // "0123456". The value is written back into the SDK object's GKV data.
                    if (source.GKV.Institutionskennzeichen.Length == 6)
                    {
                        source.GKV.Institutionskennzeichen = "0" + source.GKV.Institutionskennzeichen;
                    }
                    else if (source.GKV.Institutionskennzeichen.Length == 9)
                    {
                        // A 9-character value loses its first two characters, for example
                        // "261234567" becomes "1234567". Other lengths are kept unchanged.
                        source.GKV.Institutionskennzeichen = source.GKV.Institutionskennzeichen.Substring(2);
                    }
                }

                pi.SetProperty(InsurancePropertyDE.Institutionskennzeichen, source.GKV.Institutionskennzeichen);
                // These two properties pass "00" as the third argument, the rest pass 0.
                pi.SetPropertyFromEnum(InsurancePropertyDE.KostentraegerAbrechnungsbereich, source.GKV.KostentraegerAbrechnungsbereich.Value, "00");
                pi.SetPropertyFromEnum(InsurancePropertyDE.KVBereich, source.GKV.KVBereich.Value, "00");
                pi.SetPropertyFromEnum(InsurancePropertyDE.Personengruppe, source.GKV.Personengruppe.Value, 0);
                pi.SetProperty(InsurancePropertyDE.Rechtskreis, source.GKV.Rechtskreis.Value);
                pi.SetProperty(InsurancePropertyDE.SKTZusatzangabe, source.GKV.SKTZusatzangabe);
                pi.SetPropertyFromEnum(InsurancePropertyDE.Stichprobenzuordnung, source.GKV.Stichprobenzuordnung.Value, 0);
                pi.SetPropertyFromEnum(InsurancePropertyDE.Versichertenstatus, source.GKV.Versichertenstatus.Value, 0);
                pi.SetProperty(InsurancePropertyDE.VersichertenstatusDisplay, source.GKV.Versichertenstatus.get_DisplayName(SR.SDK_Language_DE));
                pi.SetProperty(InsurancePropertyDE.VKNR, source.GKV.VKNR);
                // A missing WohnortPrinzip is stored as an empty string, so the WOP property is
                // always set for GKV.
                if (source.GKV.WohnortPrinzip != null)
                {
                    pi.SetProperty(InsurancePropertyDE.WOP, source.GKV.WohnortPrinzip.Value);
                }
                else
                {
                    pi.SetProperty(InsurancePropertyDE.WOP, string.Empty);
                }
            }
            else if (!source.PKV.IsEmpty)
            {
                // PKV stores the string form of the insurant number, plus Katasternummer and
                // Regulierungsstelle.
                pi.InsuranceType = InsuranceType.PKV;
                pi.SetProperty(InsurancePropertyDE.Kostentraegerbezeichnung, source.PKV.Kostentraegerbezeichnung);
                pi.SetProperty(InsurancePropertyDE.Versichertennummer, source.PKV.VersichertennummerStr);
                pi.SetProperty(InsurancePropertyDE.Katasternummer, source.PKV.Katasternummer);
                pi.SetProperty(InsurancePropertyDE.Regulierungsstelle, source.PKV.Regulierungsstelle);
            }
            else if (!source.UV.IsEmpty)
            {
                // UV stores three text fields.
                pi.InsuranceType = InsuranceType.UV;
                pi.SetProperty(InsurancePropertyDE.Aktenzeichen, source.UV.Aktenzeichen);
                pi.SetProperty(InsurancePropertyDE.Institutionskennzeichen, source.UV.Institutionskennzeichen);
                pi.SetProperty(InsurancePropertyDE.Kostentraegerbezeichnung, source.UV.Kostentraegerbezeichnung);
            }
            else if (!source.Bar.IsEmpty)
            {
                // Bar stores only the raw Barzahlung value.
                pi.InsuranceType = InsuranceType.Bar;
                pi.SetProperty(InsurancePropertyDE.Barzahlung, source.Bar.Barzahlung.Value);
            }
            else
            {
                // When all four blocks are empty, only a warning is logged and pi is left as it
                // was.
                log.Warn(SR.Log_Warn_ObjectMapping_MapObject_InsurantStatusInsurantStatus_RelatedDataIsEmpty);
            }
        }
    }
}
