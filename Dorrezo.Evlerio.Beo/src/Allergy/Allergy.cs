namespace Dorrezo.Evlerio.Beo.Allergy
{
    using System;
    using Dorrezo.Evlerio.Beo.Phr;

    /// <summary>
    /// An allergy entry in the patient record. It is always editable and always reports itself as
    /// the Allergy entry type.
    /// </summary>
    public class Allergy : AbstractPatientRecordEntryDetail
    {
        public Allergy()
        {
        }

        /// <summary>
        /// Gets or sets the AllergyId.
        /// </summary>
        public long AllergyId { get; set; }

        /// <summary>
        /// Gets or sets the Date.
        /// </summary>
        public System.DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the PatientId.
        /// </summary>
        public long PatientId { get; set; }

        /// <summary>
        /// Gets or sets the CostCenterId.
        /// </summary>
        public long CostCenterId { get; set; }

        /// <summary>
        /// Gets or sets the CareProviderId.
        /// </summary>
        public long CareProviderId { get; set; }

        #region Implementation of IAbstractPatientRecordEntryDetail

        public override bool Editable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The record-level detail ID is the same value as AllergyId, so setting either one changes
        /// both.
        /// </summary>
        public override long IdDetail
        {
            get
            {
                return this.AllergyId;
            }

            set
            {
                this.AllergyId = value;
            }
        }

        public override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.Allergy;
            }

            // The setter ignores assigned values, so the entry type cannot be changed.
            set
            {
            }
        }

        public override string ToPatientRecordString()
        {
            // The description part is added only when a description is present. Both parts come
            // from localized format strings.
            if (string.IsNullOrEmpty(this.Description))
            {
                return string.Format(SR.DetailText, this.Name);
            }

            return string.Format("{0}{1}", string.Format(SR.DetailText, this.Name), string.Format(SR.Description, this.Description));
        }

        /// <summary>
        /// The short form is identical to the full record text.
        /// </summary>
        public override string ToPatientRecordStringShort()
        {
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

        public override bool IsModified
        {
            get { return false; }
        }

        #endregion Implementation of IAbstractPatientRecordEntryDetail
    }
}
