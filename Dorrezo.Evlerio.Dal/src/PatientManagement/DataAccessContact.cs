/*
 * Turns patient contact rows returned by stored procedures into typed Contact objects, and writes
 * contacts and their patient links back through the same procedures. The public Get methods run a
 * procedure through the shared context and pass the open reader to the static Extract helpers.
 * GetContactByType picks the Contact subtype from the ContactType column, and SetContactData fills
 * the common columns and then the columns of that subtype. Multi-result reads come in a fixed
 * order (main rows, then child contacts, then parent contacts), and the later sets are linked to
 * the earlier objects by matching ParentContactId against ContactID. Writes build one shared
 * parameter list with GetContactParams, sync child links after the contact has its ID, and keep at
 * most one emergency contact flagged per patient.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    using System.Collections.Generic;
    using System;
    using System.Data;
    using System.Globalization;
    using System.Xml;
    using Dorrezo.Common;
    using Dorrezo.Common.Data;
    using DataReaderHelper = Dorrezo.Evlerio.Dal.DataReaderHelper;
    using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Common;

    public class DataAccessContact
    {
        /// <summary>
        /// Every instance method runs its stored procedures through this context. The static
        /// Extract helpers never touch it and work only on the reader they are given.
        /// </summary>
        private DbContext _Context;
        /// <summary>
        /// Keeps the given context as it is, with no null check, so a null context only fails at
        /// the first database call.
        /// </summary>
        public DataAccessContact(DbContext context)
        {
            _Context = context;
        }

        #region Private-Methods
        /// <summary>
        /// Fills an already created contact from the reader's current row and returns the same
        /// instance. The caller must have created the subtype that matches the row's ContactType,
        /// because the switch below casts to that subtype. A null contact, which GetContactByType
        /// passes on for a type code it does not list, ends here in an ArgumentException.
        /// </summary>
        private static Contact SetContactData(Contact contact, IDataReader data)
        {
            if (contact == null) throw new ArgumentException(SR.InvalidArgument, "contact");
            if (data == null) throw new ArgumentException(SR.InvalidArgument, "data");

            DataReaderHelper dataReaderHelper = new DataReaderHelper(data);

            contact.ContactID = dataReaderHelper.GetInt64("ContactID");
            // Enum.Parse accepts the numeric text of the column, so an Int32 value of, for
            // example, 3 becomes the ContactTypes member whose value is 3. A number with no
            // defined member still parses and then matches no case below.
            contact.ContactType = (ContactTypes)Enum.Parse(typeof(ContactTypes), dataReaderHelper.GetInt32("ContactType").ToString());

            contact.PatientBound = dataReaderHelper.GetBooleanSafe("PatientBound");
            contact.Salutation = dataReaderHelper.GetStringSafe("Salutation");
            contact.LetterSalutation = dataReaderHelper.GetStringSafe("LetterSalutation");
            contact.DataCom = dataReaderHelper.GetStringSafe("DataCom");
            contact.Title = dataReaderHelper.GetStringSafe("Title");
            contact.Name = dataReaderHelper.GetStringSafe("Name");
            contact.FirstName = dataReaderHelper.GetStringSafe("FirstName");
            contact.Street = dataReaderHelper.GetStringSafe("Street");
            contact.PostBox = dataReaderHelper.GetStringSafe("PostBox");
            contact.ZipCode = dataReaderHelper.GetStringSafe("ZipCode");
            contact.City = dataReaderHelper.GetStringSafe("City");
            contact.Country = dataReaderHelper.GetStringSafe("Country");
            contact.Telephone = dataReaderHelper.GetStringSafe("Telephone");
            contact.Telephone2 = dataReaderHelper.GetStringSafe("Telephone2");
            contact.CellPhone = dataReaderHelper.GetStringSafe("CellPhone");
            contact.Fax = dataReaderHelper.GetStringSafe("Fax");
            contact.Email = dataReaderHelper.GetStringSafe("Email");
            contact.Note = dataReaderHelper.GetStringSafe("Note");
            contact.PostBoxZipCode = dataReaderHelper.GetStringSafe("PostBoxZipCode");
            contact.WebSiteURL = dataReaderHelper.GetStringSafe("WebSiteURL");
            contact.IsEmergencyContact = dataReaderHelper.GetBoolean("IsEmergencyContact");
            contact.Greetings = dataReaderHelper.GetStringSafe("Greetings");
            contact.NameAffix = dataReaderHelper.GetStringSafe("NameAffix");

            contact.TelephoneComment = dataReaderHelper.GetStringSafe("TelephoneComment");
            contact.CellPhoneComment = dataReaderHelper.GetStringSafe("CellPhoneComment");
            contact.FaxComment = dataReaderHelper.GetStringSafe("FaxComment");
            contact.EMailComment = dataReaderHelper.GetStringSafe("EMailComment");
            contact.LetterAddress = dataReaderHelper.GetStringSafe("LetterAddress");

            contact.ParentContactId = dataReaderHelper.GetInt64Safe("ParentContactId");
            contact.IsEmergencyContact = dataReaderHelper.GetBooleanSafe("IsEmergencyContact");

            // Only these four types read extra columns. Any other ContactType value leaves the
            // object with just the common fields set above.
            switch (contact.ContactType)
            {
                case ContactTypes.Employer:
                    // The cast throws InvalidCastException if the object was not created as an
                    // Employer. This happens, for example, when a Relative passed in by
                    // ExtractRelations meets a row whose ContactType is Employer.
                    Employer employer = (Employer)contact;

                    employer.EmployerID = dataReaderHelper.GetInt64("EmployerID");
                    employer.Pflegekasse = dataReaderHelper.GetStringSafe("Pflegekasse");
                    employer.ContactPerson = dataReaderHelper.GetStringSafe("ContactPerson");
                    employer.Department = dataReaderHelper.GetStringSafe("Department");
                    employer.BG_IK = dataReaderHelper.GetStringSafe("BGIK");
                    break;
                case ContactTypes.BG:
                    BG bg = (BG)contact;

                    bg.BGID = dataReaderHelper.GetInt64("BGID");
                    bg.BG_IK = dataReaderHelper.GetStringSafe("BG_IK");
                    bg.BGFullName = dataReaderHelper.GetStringSafe("BGFullName");
                    bg.Domain = dataReaderHelper.GetStringSafe("Domain");
                    bg.Responsible = dataReaderHelper.GetStringSafe("Responsible");
                    bg.AddressLine1 = dataReaderHelper.GetStringSafe("AddressLine1");
                    bg.AddressLine2 = dataReaderHelper.GetStringSafe("AddressLine2");
                    bg.AddressLine3 = dataReaderHelper.GetStringSafe("AddressLine3");
                    // ValidUntil is read with an extra argument and is nullable on BG, as
                    // GetContactParams shows. A missing end date therefore stays distinct from a
                    // real date.
                    bg.ValidFrom = dataReaderHelper.GetDateTimeSafe("ValidFrom");
                    bg.ValidUntil = dataReaderHelper.GetDateTimeSafe("ValidUntil", true);
                    bg.IK_UNIDAV = dataReaderHelper.GetStringSafe("IK_UNIDAV");
                    bg.EMail_UNIDAV = dataReaderHelper.GetStringSafe("EMail_UNIDAV");
                    bg.D2DID_UNIDAV = dataReaderHelper.GetStringSafe("D2DID_UNIDAV");
                    bg.Imported = dataReaderHelper.GetBooleanSafe("Imported");
                    break;
                case ContactTypes.ExternalDoctor:
                    ExternalDoctor externalDoctor = (ExternalDoctor)contact;

                    externalDoctor.ExternalDoctorID = dataReaderHelper.GetInt64("ExternalDoctorID");
                    externalDoctor.DocID = dataReaderHelper.GetStringSafe("DocID");
                    externalDoctor.Section = dataReaderHelper.GetStringSafe("Section");
                    externalDoctor.IsClinician = dataReaderHelper.GetBooleanSafe("IsClinician");
                    externalDoctor.KVNr = dataReaderHelper.GetStringSafe("KVNr");
                    externalDoctor.LANR = dataReaderHelper.GetStringSafe("LANR");
                    externalDoctor.BSNR = dataReaderHelper.GetStringSafe("BSNR");
                    externalDoctor.ConsultationHours = dataReaderHelper.GetStringSafe("ConsultationHours");
                    externalDoctor.Department = dataReaderHelper.GetStringSafe("Department", GlobalSettings.COLUMN_TRUNCATE);

                    // Gender is assigned only when the column has a value. For a NULL column, the
                    // ExternalDoctor keeps whatever Gender it was constructed with.
                    if (!dataReaderHelper.IsDBNull("Gender"))
                        externalDoctor.Gender = (GenderDef)dataReaderHelper.GetByte("Gender");

                    externalDoctor.Kim = dataReaderHelper.GetStringSafe("Kim");
                    externalDoctor.KimComment = dataReaderHelper.GetStringSafe("KimComment");
                    break;
                case ContactTypes.GroupPraxis:
                    GroupPraxis groupPraxis = (GroupPraxis)contact;

                    groupPraxis.GroupPraxisId = dataReaderHelper.GetInt64("GroupPraxisId");
                    groupPraxis.BSNR = dataReaderHelper.GetStringSafe("BSNR", GlobalSettings.COLUMN_TRUNCATE);
                    groupPraxis.ConsultationHours = dataReaderHelper.GetStringSafe("ConsultationHours", GlobalSettings.COLUMN_TRUNCATE);

                    break;
            }

            return contact;
        }

        /// <summary>
        /// Reads every remaining row of the current result set, choosing each row's subtype by its
        /// ContactType column. An empty set gives an empty list, never null. Afterwards the reader
        /// sits past the last row, so callers must call NextResult before reading the next set.
        /// </summary>
        public static List<Contact> ExtractContacts(IDataReader data)
        {
            List<Contact> contacts = new List<Contact>();

            while (data.Read())
            {
                Contact contact = GetContactByType(data);
                contacts.Add(contact);
            }
            return contacts;
        }

        /// <summary>
        /// Adds the column parameters shared by create_contact and update_contact, then the
        /// parameters of the contact's subtype. Parameter names must match the procedure's
        /// parameter names, because the order in which they are added does not bind them.
        /// </summary>
        private void GetContactParams(Contact contact, DBCommandWrapper wrapper)
        {
            // ContactID is sent only when it is 0 or greater. A contact holding -1 therefore
            // reaches the procedure without an ID parameter.
            if (contact.ContactID > -1)
                wrapper.AddInParameter("ContactID", DbType.Int64, contact.ContactID);

            wrapper.AddInParameter("PatientBound", DbType.Boolean, contact.PatientBound);
            wrapper.AddInParameter("Salutation", DbType.String, contact.Salutation);
            wrapper.AddInParameter("LetterSalutation", DbType.String, contact.LetterSalutation);
            wrapper.AddInParameter("DataCom", DbType.String, contact.DataCom);
            wrapper.AddInParameter("Title", DbType.String, contact.Title);
            wrapper.AddInParameter("Name", DbType.String, contact.Name);
            wrapper.AddInParameter("FirstName", DbType.String, contact.FirstName);
            wrapper.AddInParameter("Street", DbType.String, contact.Street);
            wrapper.AddInParameter("ZipCode", DbType.String, contact.ZipCode);
            wrapper.AddInParameter("City", DbType.String, contact.City);
            wrapper.AddInParameter("Country", DbType.String, contact.Country);
            wrapper.AddInParameter("CellPhone", DbType.String, contact.CellPhone);
            wrapper.AddInParameter("Fax", DbType.String, contact.Fax);
            wrapper.AddInParameter("Email", DbType.String, contact.Email);
            wrapper.AddInParameter("Note", DbType.String, contact.Note);
            wrapper.AddInParameter("PostBox", DbType.String, contact.PostBox);
            wrapper.AddInParameter("PostBoxZipCode", DbType.String, contact.PostBoxZipCode);
            wrapper.AddInParameter("Telephone", DbType.String, contact.Telephone);
            wrapper.AddInParameter("Telephone2", DbType.String, contact.Telephone2);
            // The enum value itself is passed with DbType.Int32, so the stored number is the
            // enum's underlying integer.
            wrapper.AddInParameter("ContactType", DbType.Int32, contact.ContactType);
            wrapper.AddInParameter("WebSiteURL", DbType.String, contact.WebSiteURL);
            wrapper.AddInParameter("IsEmergencyContact", DbType.Boolean, contact.IsEmergencyContact);
            wrapper.AddInParameter("Greetings", DbType.String, contact.Greetings);
            wrapper.AddInParameter("NameAffix", DbType.String, contact.NameAffix);
            wrapper.AddInParameter("TelephoneComment", DbType.String, contact.TelephoneComment);
            wrapper.AddInParameter("CellPhoneComment", DbType.String, contact.CellPhoneComment);
            wrapper.AddInParameter("FaxComment", DbType.String, contact.FaxComment);
            wrapper.AddInParameter("EMailComment", DbType.String, contact.EMailComment);
            wrapper.AddInParameter("LetterAddress", DbType.String, contact.LetterAddress);
            // ParentContactId is sent only when it is positive, so 0 or a negative value leaves
            // the parameter out entirely.
            if (contact.ParentContactId > 0)
                wrapper.AddInParameter("ParentContactId", DbType.Int64, contact.ParentContactId);

            switch (contact.ContactType)
            {
                case ContactTypes.BG:
                    BG bg = (BG)contact;

                    wrapper.AddInParameter("Domain", DbType.String, bg.Domain);
                    wrapper.AddInParameter("Responsible", DbType.String, bg.Responsible);
                    wrapper.AddInParameter("BGFullName", DbType.String, bg.BGFullName);
                    wrapper.AddInParameter("AddressLine1", DbType.String, bg.AddressLine1);
                    wrapper.AddInParameter("AddressLine2", DbType.String, bg.AddressLine2);
                    wrapper.AddInParameter("AddressLine3", DbType.String, bg.AddressLine3);
                    wrapper.AddInParameter("BG_IK", DbType.String, bg.BG_IK);
                    // A ValidFrom still at DateTime.MinValue (the default of an unset DateTime)
                    // sends no parameter. Any later date is written.
                    if (bg.ValidFrom > DateTime.MinValue)
                        wrapper.AddInParameter("ValidFrom", DbType.DateTime, bg.ValidFrom);
                    // ValidUntil is nullable. Null omits the parameter, and otherwise its Value is
                    // sent.
                    if (bg.ValidUntil != null)
                        wrapper.AddInParameter("ValidUntil", DbType.DateTime, bg.ValidUntil.Value);
                    wrapper.AddInParameter("IK_UNIDAV", DbType.String, bg.IK_UNIDAV);
                    wrapper.AddInParameter("EMail_UNIDAV", DbType.String, bg.EMail_UNIDAV);
                    wrapper.AddInParameter("D2DID_UNIDAV", DbType.String, bg.D2DID_UNIDAV);
                    wrapper.AddInParameter("Imported", DbType.Boolean, bg.Imported);
                    break;
                case ContactTypes.Employer:
                    Employer employer = (Employer)contact;

                    wrapper.AddInParameter("Pflegekasse", DbType.String, employer.Pflegekasse);
                    wrapper.AddInParameter("ContactPerson", DbType.String, employer.ContactPerson);
                    wrapper.AddInParameter("Department", DbType.String, employer.Department);
                    wrapper.AddInParameter("BGIK", DbType.String, employer.BG_IK);
                    break;
                case ContactTypes.ExternalDoctor:
                    ExternalDoctor externalDoctor = (ExternalDoctor)contact;

                    wrapper.AddInParameter("DocID", DbType.String, externalDoctor.DocID);
                    wrapper.AddInParameter("Section", DbType.String, externalDoctor.Section);
                    wrapper.AddInParameter("IsClinician", DbType.Boolean, externalDoctor.IsClinician);
                    wrapper.AddInParameter("KVNr", DbType.String, externalDoctor.KVNr);
                    wrapper.AddInParameter("LANR", DbType.String, externalDoctor.LANR);
                    wrapper.AddInParameter("BSNR", DbType.String, externalDoctor.BSNR);
                    wrapper.AddInParameter("Department", DbType.String, externalDoctor.Department);
                    wrapper.AddInParameter("ConsultationHours", DbType.String, externalDoctor.ConsultationHours);
                    wrapper.AddInParameter("Gender", DbType.Int16, externalDoctor.Gender);
                    wrapper.AddInParameter("Kim", DbType.String, externalDoctor.Kim);
                    wrapper.AddInParameter("KimComment", DbType.String, externalDoctor.KimComment);
                    break;
                case ContactTypes.GroupPraxis:
                    GroupPraxis groupPraxis = (GroupPraxis)contact;

                    wrapper.AddInParameter("BSNR", DbType.String, groupPraxis.BSNR);
                    wrapper.AddInParameter("ConsultationHours", DbType.String, groupPraxis.ConsultationHours);

                    break;

                // InvoiceRecipient and Relative add nothing beyond the common parameters. Types
                // with no case at all, such as Other, fall out of the switch the same way.
                case ContactTypes.InvoiceRecipient:

                    break;
                case ContactTypes.PKV:
                    PKV pkv = (PKV)contact;

                    wrapper.AddInParameter("KatasterNr", DbType.String, pkv.KatasterNr);
                    wrapper.AddInParameter("Regulierungsstelle", DbType.String, pkv.Regulierungsstelle);

                    break;
                case ContactTypes.Relative:

                    break;
            }

        }


        /// <summary>
        /// Builds one Relation per row. Each row is read into a Relative, and RelationType and
        /// PatientID are taken from the same row. The helper wraps the reader once before the loop
        /// and always reads whatever row Read last advanced to. Rows must carry a ContactType with
        /// no case in SetContactData's switch, or the cast there fails on the Relative.
        /// </summary>
        public static List<Relation> ExtractRelations(IDataReader data)
        {
            List<Relation> relations = new List<Relation>();

            DataReaderHelper r = new DataReaderHelper(data);
            while (data.Read())
            {
                int iRelationType = r.GetInt32("RelationType");
                long patientId = r.GetInt64("PatientID");
                // SetContactData returns the instance it was given, so this cast back to Relative
                // always succeeds once that call returns.
                Relative relative = (Relative)DataAccessContact.SetContactData(new Relative(), data);
                Relation relation = new Relation(patientId, relative, (RelationType)iRelationType);

                relations.Add(relation);
            }

            return relations;
        }

        /// <summary>
        /// Builds one Employment per row from the employer's contact columns plus the association
        /// columns PatientContactAssocID, PatientID, EmployedSince, EmployedAs and the working-time
        /// strings. The employer-specific fields are filled only when the row's ContactType is
        /// Employer.
        /// </summary>
        public static List<Employment> ExtractEmployments(IDataReader data)
        {
            List<Employment> employments = new List<Employment>();
            DataReaderHelper r = new DataReaderHelper(data);
            while (data.Read())
            {
                Employer employer = (Employer)DataAccessContact.SetContactData(new Employer(), data);
                long patientContactAssocId = r.GetInt64("PatientContactAssocID");
                long patientId = r.GetInt64("PatientID");
                DateTime? employedSince = r.GetDateTime("EmployedSince");
                string employedAs = r.GetString("EmployedAs");
                string workingTimeFrom = r.GetString("WorkingTimeFrom");
                string workingTimeTo = r.GetString("WorkingTimeTo");
                Employment employment = new Employment(employer, patientContactAssocId, patientId, employedSince, employedAs, workingTimeFrom, workingTimeTo);

                employments.Add(employment);
            }

            return employments;
        }

        /// <summary>
        /// Builds one TreatmentRelation per row. Unlike relations and employments, the contact
        /// subtype here comes from the row's ContactType, so a doctor and a group practice can
        /// appear in the same result. IsFamilyDoctor is read with the safe reader, so a NULL column
        /// does not stop the row.
        /// </summary>
        public static List<TreatmentRelation> ExtractTreatmentRelations(IDataReader data)
        {
            List<TreatmentRelation> treatmentRelations = new List<TreatmentRelation>();
            DataReaderHelper r = new DataReaderHelper(data);

            while (data.Read())
            {
                Contact contact = DataAccessContact.GetContactByType(data);
                long patientContactAssocId = r.GetInt64("PatientContactAssocID");
                long patientId = r.GetInt64("PatientID");
                DateTime? patientSince = r.GetDateTime("PatientSince");


                TreatmentRelation treatmentRelation = new TreatmentRelation(patientContactAssocId, patientId, contact, r.GetBooleanSafe("IsFamilyDoctor"), patientSince);

                treatmentRelations.Add(treatmentRelation);
            }
            return treatmentRelations;
        }


        /// <summary>
        /// Creates the subtype for the current row's ContactType and fills it through
        /// SetContactData. The column text is parsed with the invariant culture, so non-numeric
        /// text throws FormatException. A number that matches none of the listed members leaves
        /// contact null, and SetContactData then throws ArgumentException.
        /// </summary>
        private static Contact GetContactByType(IDataReader data)
        {
            Contact contact = null;
            switch ((ContactTypes)int.Parse(data["ContactType"].ToString(), CultureInfo.InvariantCulture))
            {
                case ContactTypes.BG:
                    contact = new BG();
                    break;
                case ContactTypes.Employer:
                    contact = new Employer();
                    break;
                case ContactTypes.ExternalDoctor:
                    contact = new ExternalDoctor();
                    break;
                case ContactTypes.GroupPraxis:
                    contact = new GroupPraxis();
                    break;
                case ContactTypes.InvoiceRecipient:
                    contact = new InvoiceRecipient();
                    break;
                case ContactTypes.Relative:
                    contact = new Relative();
                    break;
                case ContactTypes.PKV:
                    contact = new PKV();
                    break;
                case ContactTypes.Other:
                    contact = new OtherContact();
                    break;
                case ContactTypes.Secondary_Residence:
                    contact = new SecondaryResidence();
                    break;

                default:
                    break;
            }

            contact = DataAccessContact.SetContactData(contact, data);

            return contact;
        }

        /// <summary>
        /// Consumes the whole current result set as child contacts, even when the patient has no
        /// contacts to attach them to. Each child is then added to every patient contact, and every
        /// treatment-relation contact, whose ContactID equals the child's ParentContactId. For
        /// example, parent 12 and child rows with ParentContactId 12, 12 and 15 give parent 12 two
        /// children, and the child with 15 is attached nowhere. A ContactID that appears in both
        /// collections gets the same child objects added to both instances.
        /// </summary>
        public static void ExtractContactChildren(Patient patient, IDataReader data)
        {
            List<Contact> children = new List<Contact>();

            while (data.Read())
            {
                children.Add(GetContactByType(data));
            }

            #region - Add Children to patient contacts

            if (patient.Contacts != null && patient.Contacts.Count > 0)
            {
                foreach (Contact parentContact in patient.Contacts)
                {
                    // children must have referenced pareint contact's ID as stored in the PatientContactsAssoc table
                    if (children.Exists(
                        delegate(Contact p)
                        {
                            return p.ParentContactId.Equals(parentContact.ContactID);
                        }))
                    {
                        foreach (Contact tChild in children.FindAll(
                            delegate(Contact p)
                            {
                                return p.ParentContactId.Equals(parentContact.ContactID);
                            }))
                            parentContact.AddChild(tChild);
                    }
                }
            }

            #endregion

            #region - Add Children to Treatment Relations

            // This pass runs independently of the one above, so treatment relations also get their
            // children when patient.Contacts is null or empty.
            if (patient.TreatmentRelations != null && patient.TreatmentRelations.Count > 0)
            {
                foreach (TreatmentRelation tr in patient.TreatmentRelations)
                {
                    if (children.Exists(
                        delegate(Contact p)
                        {
                            return p.ParentContactId.Equals(tr.Contact.ContactID);
                        }))
                    {
                        foreach (Contact tChild in children.FindAll(
                            delegate(Contact p)
                            {
                                return p.ParentContactId.Equals(tr.Contact.ContactID);
                            }))
                            tr.Contact.AddChild(tChild);
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Same matching as the Patient overload, restricted to the contacts held by the given
        /// treatment relations. A null or empty list still consumes the reader's current result
        /// set.
        /// </summary>
        public static void ExtractContactChildren(List<TreatmentRelation> treatments, IDataReader data)
        {
            List<Contact> children = new List<Contact>();

            while (data.Read())
            {
                children.Add(GetContactByType(data));
            }

            #region - Add Children to Treatment Relations

            if (treatments != null && treatments.Count > 0)
            {
                foreach (TreatmentRelation tr in treatments)
                {
                    if (children.Exists(
                        delegate(Contact p)
                        {
                            return p.ParentContactId.Equals(tr.Contact.ContactID);
                        }))
                    {
                        foreach (Contact tChild in children.FindAll(
                            delegate(Contact p)
                            {
                                return p.ParentContactId.Equals(tr.Contact.ContactID);
                            }))
                            tr.Contact.AddChild(tChild);
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Same matching as the Patient overload, for a plain contact list. GetContacts and
        /// GetContactsBy use it on their second result set.
        /// </summary>
        public static void ExtractContactChildren(List<Contact> contacts, IDataReader data)
        {
            List<Contact> children = new List<Contact>();

            while (data.Read())
            {
                children.Add(GetContactByType(data));
            }

            #region - Add Children to patient contacts

            if (contacts != null && contacts.Count > 0)
            {
                foreach (Contact parentContact in contacts)
                {
                    // children must have referenced pareint contact's ID as stored in the PatientContactsAssoc table
                    if (children.Exists(
                        delegate(Contact p)
                        {
                            return p.ParentContactId.Equals(parentContact.ContactID);
                        }))
                    {
                        foreach (Contact tChild in children.FindAll(
                            delegate(Contact p)
                            {
                                return p.ParentContactId.Equals(parentContact.ContactID);
                            }))
                            parentContact.AddChild(tChild);
                    }
                }
            }

            #endregion

        }


        /// <summary>
        /// Consumes the current result set as parent contacts and sets Parent on each patient
        /// contact, and on each treatment-relation contact, whose ParentContactId equals a parent's
        /// ContactID. Find returns the first such row, so duplicate parent rows resolve to the
        /// earliest. A contact with no matching row keeps whatever Parent it already had, because
        /// nothing resets it to null.
        /// </summary>
        public static void ExtractContactParent(Patient patient, IDataReader data)
        {
            List<Contact> parents = new List<Contact>();

            while (data.Read())
            {
                parents.Add(GetContactByType(data));
            }

            #region - Add Parents to patient contacts

            if (patient.Contacts != null && patient.Contacts.Count > 0)
            {
                foreach (Contact parentContact in patient.Contacts)
                {
                    if (parents.Exists(
                        delegate(Contact p)
                        {
                            return p.ContactID.Equals(parentContact.ParentContactId);
                        }))
                    {
                        parentContact.Parent =
                          parents.Find(
                          delegate(Contact p)
                          {
                              return p.ContactID.Equals(parentContact.ParentContactId);
                          });
                    }
                }
            }

            #endregion

            #region - Add Parents to Treatment Relations

            if (patient.TreatmentRelations != null && patient.TreatmentRelations.Count > 0)
            {
                foreach (TreatmentRelation tr in patient.TreatmentRelations)
                {
                    if (parents.Exists(
                        delegate(Contact p)
                        {
                            return p.ContactID.Equals(tr.Contact.ParentContactId);
                        }))
                    {
                        tr.Contact.Parent =
                          parents.Find(
                          delegate(Contact p)
                          {
                              return p.ContactID.Equals(tr.Contact.ParentContactId);
                          });
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Parent lookup for treatment-relation contacts only. The matching is the same as in the
        /// Patient overload, and the whole result set is read even when the list is null or empty.
        /// </summary>
        public static void ExtractContactParent(List<TreatmentRelation> treatments, IDataReader data)
        {
            List<Contact> parents = new List<Contact>();

            while (data.Read())
            {
                parents.Add(GetContactByType(data));
            }

            #region - Add Parents to Treatment Relations

            if (treatments != null && treatments.Count > 0)
            {
                foreach (TreatmentRelation tr in treatments)
                {
                    if (parents.Exists(
                        delegate(Contact p)
                        {
                            return p.ContactID.Equals(tr.Contact.ParentContactId);
                        }))
                    {
                        tr.Contact.Parent =
                          parents.Find(
                          delegate(Contact p)
                          {
                              return p.ContactID.Equals(tr.Contact.ParentContactId);
                          });
                    }
                }
            }

            #endregion

        }

        /// <summary>
        /// Parent lookup for a plain contact list. GetContacts and GetContactsBy use it on their
        /// third result set.
        /// </summary>
        public static void ExtractContactParent(List<Contact> contacts, IDataReader data)
        {
            List<Contact> parents = new List<Contact>();

            while (data.Read())
            {
                parents.Add(GetContactByType(data));
            }

            #region - Add Parents to patient contacts

            if (contacts != null && contacts.Count > 0)
            {
                foreach (Contact contact in contacts)
                {

                    if (parents.Exists(
                        delegate(Contact p)
                        {
                            return p.ContactID.Equals(contact.ParentContactId);
                        }))
                    {
                        contact.Parent =
                          parents.Find(
                          delegate(Contact p)
                          {
                              return p.ContactID.Equals(contact.ParentContactId);
                          });
                    }
                }
            }

            #endregion

        }

        #endregion

        #region Contact

        /// <summary>
        /// Reads three result sets in this order: contacts, then their child contacts, then their
        /// parent contacts. The procedure must return them in the same order, because each
        /// NextResult call moves to the next set regardless of its content.
        /// </summary>
        public Contact[] GetContacts(long patientId)
        {
            List<Contact> contacts = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_contacts"))
            {
                // A negative patientId sends no PatientID parameter at all, while 0 and above are
                // sent.
                if (patientId >= 0)
                    wrapper.AddInParameter("PatientID", DbType.Int64, patientId);

                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    contacts = DataAccessContact.ExtractContacts(data);
                    // Advances past the contact rows that ExtractContacts left fully read, so the
                    // child extraction starts on the second set.
                    data.NextResult();
                    DataAccessContact.ExtractContactChildren(contacts, data);
                    data.NextResult();
                    DataAccessContact.ExtractContactParent(contacts, data);
                }
            }

            return contacts != null ? contacts.ToArray() : new List<Contact>().ToArray();
        }

        /// <summary>
        /// Same three-set read as GetContacts, driven by the request's filters. Name, PatientId and
        /// ContactId are always sent, and the type filter is sent only when the request lists at
        /// least one type.
        /// </summary>
        public Contact[] GetContactsBy(ContactListRequest r)
        {
            List<Contact> contacts = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_ContactsBy"))
            {
                // The type list goes in as one XML parameter built by SimpleXmlSerializer, using
                // the element and attribute names ContactTypes, ContactType and Id.
                if (r.ContactTypes.Count > 0)
                    wrapper.AddInParameter("ContactTypes", DbType.Xml,
                        Dal.Leistungsvergabe.SimpleXmlSerializer.SerializeAsAttribute(r.ContactTypesAsLong.ToArray(), "ContactTypes", "ContactType", "Id"));

                wrapper.AddInParameter("Name", DbType.String, r.Name);
                wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                wrapper.AddInParameter("ContactId", DbType.Int64, r.ContactId);



                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    contacts = DataAccessContact.ExtractContacts(data);
                    data.NextResult();
                    DataAccessContact.ExtractContactChildren(contacts, data);
                    data.NextResult();
                    DataAccessContact.ExtractContactParent(contacts, data);
                }
            }

            return contacts != null ? contacts.ToArray() : new List<Contact>().ToArray();
        }



        /// <summary>
        /// Asks the procedure whether the contact is referenced, limited to the given contact
        /// types. Each type is converted to its integer value and the array is serialized to XML
        /// with ContainerTools.
        /// </summary>
        public bool IsContactInUse(ContactRequest cr)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("IsContactInUse"))
            {
                wrapper.AddInParameter("ContactId", DbType.Int64, cr.ContactId);
                List<int> enums = new List<int>();
                foreach (ContactTypes ct in cr.ContactTypes)
                {
                    enums.Add((int)ct);
                }
                wrapper.AddInParameter("ContactTypes", DbType.Xml, Beo.Common.ContainerTools.SerializeObjectToXml(enums.ToArray()));

                // The scalar is unboxed straight to bool, so the procedure must return a non-null
                // bit value. Null or DBNull makes this cast throw.
                bool isInUse = (bool)_Context.ExecuteScalar(wrapper);

                return isInUse;
            }
        }

        /// <summary>
        /// Inserts the contact, writes the new ID back onto the same object and returns it. The
        /// scalar is unboxed as Int32, so the procedure must return an int and not a bigint or
        /// decimal, or the cast throws InvalidCastException.
        /// </summary>
        public Contact CreateContact(Contact contact)
        {
            if (contact == null) throw new ArgumentNullException("contact");

            using (DBCommandWrapper contactWrapper = _Context.GetStoredProcCommandWrapper("create_contact"))
            {
                GetContactParams(contact, contactWrapper);

                Int32 id = (int)_Context.ExecuteScalar(contactWrapper);
                contact.ContactID = id;

                // Children are synced only after ContactID has been set, because
                // Contact_SetChildren uses it as the parent ID for every link.
                if (contact.HasChildren || contact.HasRemovedChildren)
                    Contact_SetChildren(contact);
            }

            return contact;
        }

        /// <summary>
        /// Creates the contact first so it has its new ID, then clears the emergency flag on the
        /// patient's other contacts. UniqueEmergencyContact skips the new contact by that ID. A
        /// patientID of 0 or less skips the emergency check. This overload does not link the
        /// contact to the patient itself.
        /// </summary>
        public Contact CreateContact(Contact contact, long patientID)
        {
            if (contact == null) throw new ArgumentNullException("contact");

            contact = CreateContact(contact);

            if (patientID > 0)
                UniqueEmergencyContact(contact, patientID);

            return contact;
        }

        /// <summary>
        /// Wenn der angegebene Ansprechpartner als Notfallkontakt markiert ist, wird
        /// die Markierung bei allen anderen Ansprechpartnern des Patienten entfernt.
        /// </summary>
        private void UniqueEmergencyContact(Contact contact, long patientID)
        {
            if (contact == null || !contact.IsEmergencyContact) return;

            // Contacts fetched here are fresh objects from the database, so ContactID is the only
            // way to recognise the contact being saved.
            List<Contact> contacts = this.GetEmergencyContactsByPatientID(patientID) ?? new List<Contact>(0);
            foreach (Contact c in contacts)
            {
                if (c.ContactID == contact.ContactID) // ok, das ist mein Kontakt
                    continue;
                // Clearing the flag before the update matters, because UpdateContact calls this
                // method again. With IsEmergencyContact false, that nested call returns at once
                // instead of recursing.
                c.IsEmergencyContact = false;
                UpdateContact(c, patientID);
            }
        }

        /// <summary>
        /// Runs in a fixed order: demote other emergency contacts, write this contact, then sync
        /// its child links. Every parameter from GetContactParams is sent, so a property left empty
        /// on the object overwrites the stored value.
        /// </summary>
        public void UpdateContact(Contact contact, long patientID)
        {
            if (contact == null) throw new ArgumentNullException("contact");

            UniqueEmergencyContact(contact, patientID);

            using (DBCommandWrapper contactWrapper = _Context.GetStoredProcCommandWrapper("update_contact"))
            {
                GetContactParams(contact, contactWrapper);
                _Context.ExecuteNonQuery(contactWrapper);
            }

            if (contact.HasChildren || contact.HasRemovedChildren)
                Contact_SetChildren(contact);
        }

        /// <summary>
        /// Deletes by ID only. Child links and patient associations are left to the procedure.
        /// </summary>
        public void DeleteContact(long contactId)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("delete_contact"))
            {
                wrapper.AddInParameter("ContactID", DbType.Int64, contactId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }
        #endregion

        #region TreatmentRelation
        /// <summary>
        /// Links a contact to a patient as a treatment relation with IsFamilyDoctor false and no
        /// PatientSince. The call does nothing unless both IDs are positive. Note the parameter
        /// order: patientId comes first here, whereas RemovePatientContactAssoc takes contactId
        /// first.
        /// </summary>
        public void AddPatientContactAssoc(long patientId, long contactId)
        {
            if (patientId > 0 && contactId > 0)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("add_patient_contact_assoc"))
                {
                    wrapper.AddInParameter("ContactID", DbType.Int64, contactId);
                    wrapper.AddInParameter("PatientID", DbType.Int64, patientId);
                    wrapper.AddInParameter("RelationType", DbType.Int32, (int)RelationType.Doctor);
                    wrapper.AddInParameter("IsFamilyDoctor", DbType.Boolean, false);
                    _Context.ExecuteNonQuery(wrapper);
                }
            }
        }

        /// <summary>
        /// Writes the treatment relation's contact, patient, start date and family-doctor flag. The
        /// contact must already be saved, because its ContactID is sent as it stands.
        /// </summary>
        public void AddPatientContactAssoc(TreatmentRelation treatmentRelation)
        {
            if (treatmentRelation == null) throw new ArgumentNullException("treatmentRelation");

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("add_patient_contact_assoc"))
            {
                wrapper.AddInParameter("ContactID", DbType.Int64, treatmentRelation.Contact.ContactID);
                wrapper.AddInParameter("PatientID", DbType.Int64, treatmentRelation.PatientID);
                wrapper.AddInParameter("RelationType", DbType.Int32, RelationType.Doctor);
                wrapper.AddInParameter("PatientSince", DbType.DateTime, treatmentRelation.PatientSince);
                wrapper.AddInParameter("IsFamilyDoctor", DbType.Boolean, treatmentRelation.IsFamilyDoctor);
                _Context.ExecuteNonQuery(wrapper);
            }
        }


        #endregion

        #region Employment

        /// <summary>
        /// Links a saved employer contact to the patient. Each optional employment field is sent
        /// only when it is non-null, so an absent value reaches the procedure as a missing
        /// parameter rather than as an explicit NULL.
        /// </summary>
        public void AddPatientContactAssoc(Employment employment)
        {
            if (employment == null) throw new ArgumentNullException("employment");

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("add_patient_contact_assoc"))
            {
                wrapper.AddInParameter("ContactID", DbType.Int64, employment.Employer.ContactID);
                wrapper.AddInParameter("PatientID", DbType.Int64, employment.PatientID);
                wrapper.AddInParameter("RelationType", DbType.Int32, (int)RelationType.Doctor);

                if (employment.EmployedAs != null)
                    wrapper.AddInParameter("EmployedAs", DbType.String, employment.EmployedAs);
                if (employment.EmployedSince != null)
                    wrapper.AddInParameter("EmployedSince", DbType.DateTime, employment.EmployedSince);
                if (employment.WorkingTimeFrom != null)
                    wrapper.AddInParameter("WorkingTimeFrom", DbType.String, employment.WorkingTimeFrom);
                if (employment.WorkingTimeTo != null)
                    wrapper.AddInParameter("WorkingTimeTo", DbType.String, employment.WorkingTimeTo);

                _Context.ExecuteNonQuery(wrapper);
            }
        }

        #endregion

        #region Relation

        /// <summary>
        /// Removes a single patient-contact link and leaves the contact row itself untouched. Note
        /// the parameter order: contactId comes first here.
        /// </summary>
        public void RemovePatientContactAssoc(long contactId, long patientId)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("remove_patient_contact_assoc"))
            {
                wrapper.AddInParameter("ContactID", DbType.Int64, contactId);
                wrapper.AddInParameter("PatientID", DbType.Int64, patientId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Links a relative to the patient, using the RelationType carried by the relation object.
        /// </summary>
        public void AddPatientContactAssoc(Relation relation)
        {
            if (relation == null) throw new ArgumentNullException("relation");

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("add_patient_contact_assoc"))
            {
                wrapper.AddInParameter("ContactID", DbType.Int64, relation.Person.ContactID);
                wrapper.AddInParameter("PatientID", DbType.Int64, relation.PatientID);
                wrapper.AddInParameter("RelationType", DbType.Int32, relation.RelationType);

                _Context.ExecuteNonQuery(wrapper);
            }
        }

        #endregion

        /// <summary>
        /// The list is fully built and copied into an array before the reader and the command are
        /// disposed at the end of the using blocks.
        /// </summary>
        public Relation[] GetRelations(long patientID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_relations"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {  
                    return DataAccessContact.ExtractRelations(data).ToArray();
                }
            }
        }

        public Employment[] GetEmployments(long patientID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_employments"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    return DataAccessContact.ExtractEmployments(data).ToArray();
                }
            }
        }

        /// <summary>
        /// Same three-set sequence as GetContacts, with treatment relations as the main rows. The
        /// child and parent contacts are attached to each relation's Contact.
        /// </summary>
        public TreatmentRelation[] GetTreatmentRelations(long patientID)
        {
            List<TreatmentRelation> tr = null;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_treatment_relations"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    tr = DataAccessContact.ExtractTreatmentRelations(data);
                    data.NextResult();
                    DataAccessContact.ExtractContactChildren(tr, data);
                    data.NextResult();
                    DataAccessContact.ExtractContactParent(tr, data);
                }
            }

            return tr != null ? tr.ToArray() : new List<TreatmentRelation>().ToArray();
        }

        /// <summary>
        /// Runs the context's transaction check before any insert below. It then adds an
        /// association for every relation, employment and treatment relation on the patient.
        /// Existing associations are not removed here.
        /// </summary>
        public void UpdateAllPatientRelations(Patient patient)
        {
            _Context.CheckRequiredTransaction();

            foreach (Relation rel in patient.Relations)
                AddPatientContactAssoc(rel);

            foreach (Employment empl in patient.Employments)
                AddPatientContactAssoc(empl);

            foreach (TreatmentRelation tr in patient.TreatmentRelations)
                AddPatientContactAssoc(tr);
        }

        /// <summary>
        /// Returns the first row's contact as delivered by the procedure, or null when there is
        /// none. Only this first row is returned; any further flagged contacts are ignored here.
        /// </summary>
        public Contact GetEmergencyContactByPatientID(long patientID)
        {
            List<Contact> list = GetEmergencyContactsByPatientID(patientID);
            if (list == null || list.Count < 1)
                return null;
            return list[0];

        }

        /// <summary>
        /// Reads a single result set, so the returned contacts have no children or parent attached.
        /// The result is never null, which lets UniqueEmergencyContact iterate it directly.
        /// </summary>
        private List<Contact> GetEmergencyContactsByPatientID(long patientID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("PM_SelectEmergencyContactByPatientID"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    List<Contact> col = DataAccessContact.ExtractContacts(data);
                    return col ?? new List<Contact>(0);
                }
            }
        }

        /// <summary>
        /// Maps each row to a Country with Code and Name. No rows gives an empty array.
        /// </summary>
        public Country[] GetCountries()
        {
            List<Country> countries = new List<Country>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("get_Countries"))
            {
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    while (data.Read())
                    {
                        Country country = new Country();
                        // A new helper wraps the reader for each row. It reads the same current
                        // row that Read advanced to.
                        DataReaderHelper dataReaderHelper = new DataReaderHelper(data);

                        country.Code = dataReaderHelper.GetStringSafe("Code");
                        country.Name = dataReaderHelper.GetStringSafe("Name");

                        countries.Add(country);
                    }
                }
            }

            return countries.ToArray();
        }


        #region ChildContact
        #region Contact

        /// <summary>
        /// Links a child contact to a parent through the GroupPraxis_AddDoctor procedure. Failures
        /// propagate as exceptions, so the method only ever returns true.
        /// </summary>
        public bool Contact_AddChild(long contactId, long parentContactId)
        {
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("GroupPraxis_AddDoctor"))
                {
                    wrapper.AddInParameter("ContactId", DbType.Int64, contactId);
                    wrapper.AddInParameter("@ParentContactId", DbType.Int64, parentContactId);
                    _Context.ExecuteNonQuery(wrapper);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlinks a child by its own ID only; no parent ID is sent. Like Contact_AddChild, it
        /// returns true or throws.
        /// </summary>
        public bool Contact_RemoveChild(long contactId)
        {
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("GroupPraxis_RemoveDoctor"))
                {
                    wrapper.AddInParameter("ContactId", DbType.Int64, contactId);
                    _Context.ExecuteNonQuery(wrapper);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one add call for every contact in Children, then one remove call for every contact
        /// in RemovedChildren. The removals run after all the adds. Current children are re-sent on
        /// every save, not only the ones added since the last save.
        /// </summary>
        private void Contact_SetChildren(Contact contact)
        {
            if (contact != null)
            {
                if (contact.HasChildren)
                {
                    foreach (Contact c in contact.Children)
                        Contact_AddChild(c.ContactID, contact.ContactID);
                }

                if (contact.HasRemovedChildren)
                {
                    foreach (Contact c in contact.RemovedChildren)
                        Contact_RemoveChild(c.ContactID);
                }
            }
        }
        #endregion

        #endregion
    }
}
