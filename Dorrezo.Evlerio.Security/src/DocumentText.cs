/*
 * A party wrapping one DocumentTextData record of letter text parts, owned by a care provider or a
 * cost centre. Reads come from the wrapped struct; replacing Data keeps the existing
 * DocumentTextID, validates, writes through World.Dal and only then stores the value, so a
 * validation or data-layer exception leaves the old text in place.
 */
using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public class DocumentText : Party
    {

        #region Private fields

        private CareProvider _CareProvider;
        private CostCenter _CostCenter;
        private DocumentTextData _Data = DocumentTextData.Default;

        #endregion

        #region Public Properties
        public DocumentTextData Data
        {
            get { return this._Data; }
            set
            {
                // Forces the incoming value onto this record's id, so setting Data cannot move the
                // text to another id.
                value.DocumentTextID = this._Data.DocumentTextID;
                value.Validate();
                World.Dal.UpdateDocumentText(value);
                this._Data = value;
            }
        }

        public Int64 DocumentTextID
        {
            get { return this._Data.DocumentTextID; }
        }

        public Int64 DunningStateId
        {
            get { return this._Data.DunningStateId; }
        }

        public DocumentTextType DocTextType
        {
            get { return this._Data.DocTextType; }
        }

        public TypeOfDocument DocType
        {
            get { return this._Data.DocType; }
        }

        /// <summary>
        /// The owner's party id, not the id given to the Party base.
        /// </summary>
        public Int64 PartyID
        {
            get { return this._Data.OwnerPartyID; }
        }

        public string Header
        {
            get { return this._Data.Header; }
        }

        public string Salutation
        {
            get { return this._Data.Salutation; }
        }

        public string StartText
        {
            get { return this._Data.StartText; }
        }

        public string DueText
        {
            get { return this._Data.DueText; }
        }

        public string EndText
        {
            get { return this._Data.EndText; }
        }

        public string Greetings
        {
            get { return this._Data.Greetings; }
        }

        public string Footer
        {
            get { return this._Data.Footer; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the base id and DocumentTextID at 0 with all text parts null.
        /// </summary>
        internal DocumentText()
            : base(0)
        {
            this._Data = DocumentTextData.Default;
        }

        /// <summary>
        /// The same Id serves as party id and DocumentTextID.
        /// </summary>
        internal DocumentText(Int64 Id, DocumentTextData data)
            : base(Id)
        {
            this._Data = data;
            this._Data.DocumentTextID = Id;
        }

        /// <summary>
        /// The base party id comes from the PartyID column, which must hold a value Convert.ToInt64
        /// accepts; missing text columns load as empty strings, DunningStateID as 0 and
        /// DocumentType as Invoice.
        /// </summary>
        internal DocumentText(DataRow row, Party partyObject)
            : base(Convert.ToInt64(row["PartyID"]))
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);

            this._Data = new DocumentTextData();
            this._Data.DocumentTextID = helper.ToInt64("DocumentTextID", 0);
            this._Data.DunningStateId = helper.ToInt64("DunningStateID", 0);
            this._Data.DocType = (TypeOfDocument)helper.ToInt32("DocumentType", (int)TypeOfDocument.Invoice);
            this._Data.Header = helper.ToString("Header", string.Empty);
            this._Data.Salutation = helper.ToString("Salutation", string.Empty);
            this._Data.StartText = helper.ToString("StartText", string.Empty);
            this._Data.DueText = helper.ToString("DueText", string.Empty);
            this._Data.EndText = helper.ToString("EndText", string.Empty);
            this._Data.Greetings = helper.ToString("Greetings", string.Empty);
            this._Data.Footer = helper.ToString("Footer", string.Empty);


            // The owner's type decides DocTextType; any other party or null leaves OwnerPartyID at
            // 0 and DocTextType at its default.
            if (partyObject is CareProvider)
            {
                this._CareProvider = (CareProvider)partyObject;
                this._Data.OwnerPartyID = partyObject.ID;
                this._Data.DocTextType = DocumentTextType.CareProvider;
            }
            else if (partyObject is CostCenter)
            {
                this._CostCenter = (CostCenter)partyObject;
                this._Data.OwnerPartyID = partyObject.ID;
                this._Data.DocTextType = DocumentTextType.CostCenter;
            }
        }

        #endregion
    }
}
