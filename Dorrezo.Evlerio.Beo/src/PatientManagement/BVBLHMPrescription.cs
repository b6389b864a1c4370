/*
 * Holds one remedy prescription for a patient as a patient sub-record and renders it as German
 * display text. ToString builds a one-line summary from the ICD codes, diagnosis group, remedies
 * and end of validity. ToPatientRecordString extends that summary with the capture and change
 * dates for the patient record. The entry type is fixed, IdDetail is mapped onto the inherited Id,
 * and the entry reports itself as neither modified nor editable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class BVBLHMPrescription : BasePatientSubData
    {
		public String Comment
		{
			get;
			set;
		}

		// DeletedFlag
		public Boolean Deleted
		{
			get;
			set;
		}

		// Erstdiagnose ICD-Kode nach ICD10
		public String ICDCode
		{
			get;
			set;
		}

		// ICD-Kode nach ICD10
		public String SecondaryICDCode
		{
			get;
			set;
		}

		// BVB-Diagnosegruppe
		public String DiagnosisGroup
		{
			get;
			set;
		}

		// Leitsymptomatik
		public String LeitSymptomatik
		{
			get;
			set;
		}

		/// <summary>
		/// List of remedies.
		/// </summary>
		public List<String> Remedies
		{
			get;
			set;
		}

		// Start of validity
		public DateTime ValidFrom
		{
			get;
			set;
		}

		// End of validity
		public DateTime ValidUntil
		{
			get;
			set;
		}

		// VKNR
		public String VKNR
		{
			get;
			set;
		}

		#region Methods

		/// <summary>
		/// Gets whether this prescription is valid infinitely.
		/// </summary>
		public bool IsValidIndefinitely
		{
			get
			{
				// Only the date part is compared, so any time of day on the sentinel end date in
				// the code counts as unlimited, and ToString then prints no end date.
				return ValidUntil.Date == new DateTime(9999, 12, 31).Date;
			}
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("ICD-Code: ");

			// Both codes are shown comma-separated when present, and a null or empty code is left
			// out. A dash stands in when both are missing. Example: ICDCode set and
			// SecondaryICDCode null gives just the first code, with no trailing comma.
			if (!string.IsNullOrEmpty(ICDCode) || !string.IsNullOrEmpty(SecondaryICDCode))
			{
				if (!string.IsNullOrEmpty(ICDCode))
				{
					stringBuilder.Append(ICDCode);
				}

				if (!string.IsNullOrEmpty(SecondaryICDCode))
				{
					if (!string.IsNullOrEmpty(ICDCode))
					{
						stringBuilder.Append(", ");
					}

					stringBuilder.Append(SecondaryICDCode);
				}
			}
			else
			{
				stringBuilder.Append("-");
			}

			stringBuilder.Append(", DG: ");
			stringBuilder.Append(string.IsNullOrEmpty(DiagnosisGroup) ? "-" : DiagnosisGroup);
			stringBuilder.Append(", HM: ");

			// IsNullOrEmpty is an extension method from Dorrezo.Common.Util, so a null Remedies
			// list is covered here.
			if (!Remedies.IsNullOrEmpty())
			{
				// Each non-empty remedy is followed by a comma and a space, so the last one runs
				// straight into the validity text; remedies X and Y give "HM: X, Y, Gültig bis:
				// ...". Null or empty entries are skipped without a separator.
				foreach (string remedy in Remedies)
				{
					if (!string.IsNullOrEmpty(remedy))
					{
						stringBuilder.Append(remedy);
						stringBuilder.Append(", ");
					}
				}
			}
			else
			{
				stringBuilder.Append("-, ");
			}

			if (IsValidIndefinitely)
			{
				stringBuilder.Append("unbegrenzt gültig");
			}
			else
			{
				stringBuilder.Append("Gültig bis: ");
				stringBuilder.Append(ValidUntil.ToString("dd.MM.yyyy"));
			}

			return stringBuilder.ToString();
		}
        #endregion

        #region AbstractPatientRecordEntryDetail Member
        /// <summary>
        /// IdDetail reads and writes the inherited Id, so both names address the same key.
        /// </summary>
        public override long IdDetail
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }

        /// <summary>
        /// The type is always BVBLHMPrescription; the setter discards assignments.
        /// </summary>
        public override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.BVBLHMPrescription;
            }
            set
            {
            }
        }

        public override string ToPatientRecordString()
        {
            string mainText = ToString();

            // DateTime.MinValue marks an unset creation date, so nothing is appended then. Changed
            // is nullable and needs both a value and one later than MinValue.
            if (Created > DateTime.MinValue)
                mainText += ", erfasst am " + Created.ToString("dd.MM.yyyy");

            if (Changed.HasValue && Changed.Value > DateTime.MinValue)
                mainText += ", geändert am " + Changed.Value.ToString("dd.MM.yyyy");

            return mainText;
        }
        public override string ToPatientRecordStringShort()
        {
            return ToPatientRecordString();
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
            get
            {
                return false;
            }
        }

        public override bool Editable
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
