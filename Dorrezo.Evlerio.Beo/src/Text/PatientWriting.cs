/*
 * Holds one stored patient text, meaning its ids, text and binary content, timestamps, linked
 * contacts, data references and PDFs. It also plugs into the patient record as an entry detail,
 * mapping its text type to a system entry type and building a one-line summary. Contacts and
 * references are kept in step: AddContact also records a PatientWritingContact reference, and the
 * summary lists only contacts reached through such references. Clone and CopyToTextData reset the
 * id to 0 and rebuild each reference as a new object. Dispose sets the collections to null, after
 * which the Has… checks return false and the Add… methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.Text
{
    public class PatientWriting : AbstractPatientRecordEntryDetail, IDisposable
    {
        private long _CareProviderId;
        /// <summary>
        /// Contacts are paired with PatientWritingContact entries in _References;
        /// ToPatientRecordString finds contacts only through those references, so a contact with no
        /// matching reference is not shown.
        /// </summary>
        private List<Contact> _Contacts;
        private long _CostCenterId;
        private string _CostCenterName;
        private DateTime _Created;
        /// <summary>
        /// Text content of the writing; _DataBin holds binary content separately, and either may be
        /// empty.
        /// </summary>
        private string _Data;
        private byte[] _DataBin;
        private bool _Deleted;
        private string _Description;
        private ErrorTypes _Error;
        private long _PatientId;
        /// <summary>
        /// Also exposed as IdDetail. The parameterless constructor and Clone set it to 0.
        /// </summary>
        private long _PatientWritingId;
        private List<PDFData> _PDFs;
        private DateTime? _Printed;
        private List<DataReference> _References;
        private TemplateFile _TemplateFile;
        private TextType _TextType;
        private TextCategory _TextCategory;
        private DateTime? _Updated;
        /// <summary>
        /// No constructor sets this, so it stays DateTime.MinValue until assigned, and ErrorText
        /// treats that value as "no timestamp to show".
        /// </summary>
        private DateTime _ChangedAtByOther; //Timestamp if changed by other user

        /// <summary>
        /// Collections start empty but non-null, so AddReference and AddContact work on a fresh
        /// instance. _CostCenterName, _TemplateFile, _Error and _ChangedAtByOther keep their
        /// default values.
        /// </summary>
        public PatientWriting()
        {
            this._CareProviderId = 0;
            this._Contacts = new List<Contact>();
            this._CostCenterId = 0;
            // Local time at construction, which later shows as the "vom" date in the record
            // string.
            this._Created = DateTime.Now;
            this._Deleted = false;
            this._Description = string.Empty;
            this._Data = string.Empty;
            this._DataBin = null;
            this._PatientId = 0;
            this._PatientWritingId = 0;
            this._PDFs = new List<PDFData>();
            this._Printed = null;
            this._References = new List<DataReference>();
            this._TextCategory = new TextCategory();
            this._TextType = TextType.Undefined;
            this._Updated = null;
        }

        /// <summary>
        /// The lists are stored as passed, not copied, so the caller shares them. A null contacts
        /// or references list turns AddContact and AddReference into no-ops. _PDFs is not set here
        /// and stays null, so HasPDFs is false.
        /// </summary>
        public PatientWriting(long PatientWritingId, long costCenterId, long careProviderId, long patientId, TextType textType, TextCategory textCategory, string description,
            string data, byte[] dataBin, DateTime created, DateTime? updated, DateTime? printed, bool deleted, string costCenterName, List<DataReference> references,
            List<Contact> contacts)
        {
            this._CareProviderId = careProviderId;
            this._Contacts = contacts;
            this._CostCenterId = costCenterId;
            this._CostCenterName = costCenterName;
            this._Created = created;
            this._Data = data;
            this._DataBin = dataBin;
            this._Deleted = deleted;
            this._Description = description;
            this._PatientId = patientId;
            this._PatientWritingId = PatientWritingId;
            this._Printed = printed;
            this._References = references;
            this._TextCategory = textCategory;
            this._TextType = textType;
            this._Updated = updated;
        }

        public long PatientWritingId
        {
            get { return _PatientWritingId; }
            set { _PatientWritingId = value; }
        }

        public long CostCenterId
        {
            get { return _CostCenterId; }
            set { _CostCenterId = value; }
        }

        public long CareProviderId
        {
            get { return _CareProviderId; }
            set { _CareProviderId = value; }
        }

        public DateTime ChangedAtByOther
        {
            get { return _ChangedAtByOther; }
            set { _ChangedAtByOther = value; }
        }

        public List<Contact> Contacts
        {
            get { return _Contacts; }
            set { _Contacts = value; }
        }

        public string CostCenterName
        {
            get { return _CostCenterName; }
            set { _CostCenterName = value; }
        }

        public DateTime Created
        {
            get { return _Created; }
            set { _Created = value; }
        }

        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public byte[] DataBin
        {
            get { return _DataBin; }
            set { _DataBin = value; }
        }

        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public ErrorTypes Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        public string ErrorText
        {
            get
            {
                // Only Deleted and Changed produce text. Each fills the resource format with the
                // other user's change time as "(dd.MM.yyyy HH:mm:ss)", or with an empty string
                // when ChangedAtByOther is MinValue. Any other error value falls through to the
                // empty result.
                if (this.HasError)
                    switch (this.Error)
                    {
                        case ErrorTypes.NoError:
                            return string.Empty;
                        case ErrorTypes.Deleted:
                            return String.Format(SR.PatientWriting_DeletedInBackground, (this.ChangedAtByOther != DateTime.MinValue ? "(" + this.ChangedAtByOther.ToString("dd.MM.yyyy HH:mm:ss") + ")" : string.Empty));
                        case ErrorTypes.Changed:
                            return String.Format(SR.PatientWriting_ChangedInBackground, (this.ChangedAtByOther != DateTime.MinValue ? "(" + this.ChangedAtByOther.ToString("dd.MM.yyyy HH:mm:ss") + ")" : string.Empty));
                    }
                return string.Empty;
            }
        }

        /// <summary>
        /// Any value other than NoError counts as an error; this drives both ErrorText and the
        /// suffix in ToPatientRecordString.
        /// </summary>
        public bool HasError
        { get { return this._Error != ErrorTypes.NoError; } }

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public List<PDFData> PDFs
        {
            get { return _PDFs; }
            set { _PDFs = value; }
        }

        public DateTime? Printed
        {
            get { return _Printed; }
            set { _Printed = value; }
        }

        /// <summary>
        /// References for placeholders or else
        /// </summary>
        public List<DataReference> References
        {
            get { return _References; }
            set { _References = value; }
        }

        /// <summary>
        /// Gets or sets the template.
        /// </summary>
        /// <value>The template.</value>
        public TemplateFile TemplateFile
        {
            get { return _TemplateFile; }
            set { _TemplateFile = value; }
        }

        public TextType TextType
        {
            get { return _TextType; }
            set { _TextType = value; }
        }

        /// <summary>
        /// Gets or sets the text category.
        /// </summary>
        /// <value>The text category.</value>
        public TextCategory TextCategory
        {
            get { return _TextCategory; }
            set { _TextCategory = value; }
        }

        public DateTime? Updated
        {
            get { return _Updated; }
            set { _Updated = value; }
        }

        #region Calculated Properties

        /// <summary>
        /// Gets the text type text.
        /// </summary>
        /// <value>The text type text.</value>
        [System.Xml.Serialization.XmlIgnore]
        public string TextTypeText
        {
            get { return Common.ContainerTools.GetDisplayText(TextType); }
        }

        /// <summary>
        /// Gets a value indicating whether is has References.
        /// </summary>
        /// <value><c>true</c> if this instance has references; otherwise, <c>false</c>.</value>
        [System.Xml.Serialization.XmlIgnore]
        public bool HasReferences
        {
            get { return this._References != null && this._References.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether [is there contacts].
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HasContacts
        {
            get { return this._Contacts != null && this._Contacts.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether [HasPDFs].
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool HasPDFs
        {
            get { return this._PDFs != null && this._PDFs.Count > 0; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the reference.
        /// </summary>
        /// <param name="reference">The reference.</param>
        public void AddReference(DataReference reference)
        {
            // Duplicates are detected by the pair ReferenceId and ReferenceTyp, so the first
            // reference for a pair is kept. For example, adding (42, PatientWritingContact) twice
            // leaves one entry, while (42) with another type is added. Null input or a null list
            // is ignored silently.
            if (this._References != null && reference != null)
                if (!this._References.Exists(delegate(DataReference p) { return p.ReferenceId.Equals(reference.ReferenceId) && p.ReferenceTyp.Equals(reference.ReferenceTyp); }))
                    this._References.Add(reference);
        }

        /// <summary>
        /// Adds the contact.
        /// </summary>
        /// <param name="c">The C.</param>
        public void AddContact(Contact c)
        {
            // Contacts are deduplicated by ContactID. For a new contact, a reference is added
            // first and then the contact itself, which keeps both lists consistent for
            // ToPatientRecordString.
            if (this._Contacts != null && c != null)
                if (!this._Contacts.Exists(delegate(Contact p) { return p.ContactID.Equals(c.ContactID); }))
                {
                    // The reference takes the current PatientWritingId. Inside Clone this is
                    // already 0, and IsNew marks it as not yet stored.
                    this.AddReference(new DataReference() { IsNew = true, Id = this.PatientWritingId, ReferenceId = c.ContactID, ReferenceTyp = DataReferenceType.PatientWritingContact });
                    this._Contacts.Add(c);
                }
        }

        /// <summary>
        /// Copies to text data.
        /// </summary>
        /// <returns>The content in a <see cref="Dorrezo.Evlerio.Beo.Text.TextData"/>.</returns>
        public TextData CopyToTextData()
        {
            // Builds a new TextData from the content only. Patient, care provider, contacts, PDFs,
            // template and timestamps are not carried over, and the copy gets TextDataId 0.
            TextData result = new TextData();
            result.CostCenterId = this.CostCenterId;
            result.CostCenterName = this.CostCenterName;
            result.Data = this.Data;
            if (this.DataBin != null && this.DataBin.Length > 0)
            {
                // The bytes are copied into a new array, so later changes to either array do not
                // affect the other. A null or zero-length DataBin leaves result.DataBin unset.
                result.DataBin = new byte[this.DataBin.Length];
                Array.Copy(this.DataBin, result.DataBin, this.DataBin.Length);
            }
            result.Deleted = this.Deleted;
            result.Description = this.Description;
            // Requires TextCategory to be non-null, so this fails after Dispose has set it to
            // null.
            result.TextCategory = this.TextCategory.Clone();
            result.TextDataId = 0;
            result.TextType = this.TextType;
            if (this.HasReferences)
            {
                foreach (DataReference dr in this.References)
                    result.AddReference(new DataReference(dr.ReferenceId, dr.ReferenceTyp));
            }

            return result;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>The current <see cref="Dorrezo.Evlerio.Beo.Text.PatientWriting"/></returns>
        public PatientWriting Clone()
        {
            // Starting from the parameterless constructor gives the copy its own empty lists,
            // which are then refilled below. Error, ChangedAtByOther and PDFs are not copied.
            PatientWriting result = new PatientWriting();
            result._CareProviderId = this._CareProviderId;
            result._CostCenterId = this._CostCenterId;
            result._CostCenterName = this._CostCenterName;
            result._Created = this._Created;
            result._Data = this._Data;
            // Unlike CopyToTextData, the byte array is assigned rather than copied, so the clone
            // and the original share it.
            result._DataBin = this._DataBin;
            result._Deleted = this._Deleted;
            result._Description = this._Description;
            result._PatientId = this._PatientId;
            // The clone has id 0 and so counts as a separate writing. Contact references created
            // below carry this 0 as their Id.
            result._PatientWritingId = 0;
            result._Printed = this._Printed;
            result._TemplateFile = this._TemplateFile;
            result._TextCategory = _TextCategory.Clone();
            result._TextType = this._TextType;
            result._Updated = this._Updated;

            if (this.HasReferences)
            {
                foreach (DataReference dr in this.References)
                    result.AddReference(new DataReference(dr.ReferenceId, dr.ReferenceTyp));
            }

            // AddContact tries to add a PatientWritingContact reference again for each contact.
            // AddReference drops any that were already copied above with the same ReferenceId and
            // type, so references are not doubled. The Contact objects themselves are shared with
            // the original.
            if (this.HasContacts)
            {
                foreach (Contact c in this.Contacts)
                    result.AddContact(c);
            }

            return result;
        }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <param name="drt">The drt.</param>
        public List<DataReference> GetReferences(DataReferenceType drt)
        {
            // Always returns a new list, which is empty when there are no references of the
            // requested type. The Exists check only skips FindAll when nothing matches.
            List<DataReference> result = new List<DataReference>();
            if (this.HasReferences && this._References.Exists(delegate(DataReference p) { return p.ReferenceTyp.Equals(drt); }))
            {
                result.AddRange(this._References.FindAll(delegate(DataReference p) { return p.ReferenceTyp.Equals(drt); }));
            }

            return result;
        }

        /// <summary>
        /// Gets the reference IDs.
        /// </summary>
        /// <param name="drt">The drt.</param>
        public List<long> GetReferenceIDs(DataReferenceType drt)
        {
            List<long> temp = new List<long>();
            // Same filter as GetReferences, but only the ReferenceId values are returned, in list
            // order and with duplicates kept.
            if (this.HasReferences && this._References.Exists(delegate(DataReference p) { return p.ReferenceTyp.Equals(drt); }))
            {
                foreach (DataReference dr in this._References.FindAll(delegate(DataReference p) { return p.ReferenceTyp.Equals(drt); }))
                    temp.Add(dr.ReferenceId);
            }

            return temp;
        }

        /// <summary>
        /// Gets the contact.
        /// </summary>
        /// <param name="id">The id.</param>
        public Contact GetContactById(long id)
        {
            Contact result = null;
            // An id of zero or less returns null without searching, as does an empty or null
            // contact list.
            if (this._Contacts != null && this._Contacts.Count > 0 && id > 0)
                result = this._Contacts.Find(delegate(Contact p) { return p.ContactID.Equals(id); });

            return result;
        }

        #endregion

        #region AbstractPatientRecordEntryDetail Overrides

        public override long IdDetail
        {
            get
            {
                return this._PatientWritingId;
            }
            set
            {
                this._PatientWritingId = value;
            }
        }

        public override SystemEntryType SystemEntryType
        {
            get
            {
                // Only Bescheinigung and Arztbrief have their own entry types; every other text
                // type, including Undefined, maps to Other.
                switch (this._TextType)
                {
                    case TextType.Bescheinigung:
                        return SystemEntryType.Attestation;
                    case TextType.Arztbrief:
                        return SystemEntryType.PhysicianLetter;
                    default:
                        return SystemEntryType.Other;
                }
            }
            // Assignments are ignored, so the value always follows _TextType.
            set
            {
                // nothing to do here for now
            }
        }

        /// <summary>
        /// Builds the summary as description, an optional error note, recipients, creation date,
        /// then optional change and print dates. For example, description "Attest" with contacts A
        /// and B that were added, never updated and later printed gives "Attest an A, B vom
        /// dd.MM.yyyy, gedruckt am dd.MM.yyyy".
        /// </summary>
        public override string ToPatientRecordString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append(this._Description);
            // Changed and Deleted both append the same resource text in parentheses; other error
            // values add nothing.
            if (this.HasError)
                switch (_Error)
                {
                    case ErrorTypes.Changed:
                    case ErrorTypes.Deleted:
                        result.Append(string.Format(" ({0})", SR.PatientWriting_ErrorChangedDeleted));
                        break;
                }

            // build contacts if present
            if (this.HasReferences && this.HasContacts)
            {
                // Recipients appear in the order of their references. The first gets the " an "
                // prefix and the rest are separated by ", ". References whose contact is no longer
                // in _Contacts are skipped without affecting the prefix.
                bool firstTrue = true;
                foreach (DataReference dr in this.GetReferences(DataReferenceType.PatientWritingContact))
                {
                    Contact c = this.GetContactById(dr.ReferenceId);
                    if (c != null)
                    {
                        if (firstTrue)
                        {
                            result.Append(" an ");
                            firstTrue = false;
                        }
                        else
                            result.Append(", ");

                        result.Append(c.TitleName);
                    }
                }
            }

            result.Append(" vom ");
            result.Append(this._Created.ToString("dd.MM.yyyy"));
            // The change and print dates use the same day-only format as the creation date,
            // without times.
            if (this._Updated.HasValue)
            {
                result.Append(", geändert am ");
                result.Append(this._Updated.Value.ToString("dd.MM.yyyy"));
            }
            if (this.Printed.HasValue && this.Printed.HasValue)
            {
                result.Append(", gedruckt am ");
                result.Append(this.Printed.Value.ToString("dd.MM.yyyy"));
            }

            return result.ToString();
        }

        public override string ToPatientRecordStringShort()
        {
            // The short form is the same as the full summary.
            return this.ToPatientRecordString();
        }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        override public bool IsModified
        {
            get
            {
                // Always false, so this detail never reports unsaved changes regardless of edits
                // to its properties.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether gets true if all properties needed for editing are filled out properly.
        /// </summary>
        override public bool Editable
        {
            get
            {
                // Always false, whatever the state of the properties.
                return false;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Set once by Dispose(bool); later calls then skip the clearing.
        /// </summary>
        private bool isDisposed;

        // implement IDisposable
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="isDisposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // The finally block marks the instance disposed even if clearing throws. With
            // isDisposing false nothing is cleared, but the flag is still set.
            try
            {
                if (!this.isDisposed)
                {
                    if (isDisposing)
                    {
                        // Setting these to null makes HasContacts, HasReferences and HasPDFs
                        // return false, and makes AddContact and AddReference no-ops. Clone and
                        // CopyToTextData then fail because TextCategory is null.
                        this._Contacts = null;
                        this._Data = null;
                        this._DataBin = null;
                        this._PDFs = null;
                        this._References = null;
                        this._TemplateFile = null;
                        this._TextCategory = null;
                    }
                }
            }
            finally
            {
                this.isDisposed = true;
            }
        }
        #endregion
    }
}
