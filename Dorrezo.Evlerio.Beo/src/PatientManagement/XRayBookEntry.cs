/*
 * Holds one X-ray book entry for a patient, with its number, date and several text fields, and
 * renders them as German record text. ToString joins the fields with short labels, and
 * ToPatientRecordString appends the entry or capture date and the change date. IdDetail is mapped
 * onto the inherited Id, the entry type is fixed, and the entry reports itself as neither modified
 * nor editable.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	public class XRayBookEntry : BasePatientSubData
	{


        public DateTime Date
        {
            get;
            set;
        }

		public Boolean Deleted
		{
			get;
			set;
		}

		public String DLTime
		{
			get;
			set;
		}

		public String FoilSize
		{
			get;
			set;
		}

		public String KvMAS
		{
			get;
			set;
		}

		public String MGY
		{
			get;
			set;
		}

		public String MTAR
		{
			get;
			set;
		}

		public String WorkingPlace
		{
			get;
			set;
		}

		public Int64 XRayNr
		{
			get;
			set;
		}

		public String XRayedWhat
		{
			get;
			set;
		}



		public override string ToString()
		{
			// String concatenation turns null fields into empty text, so an unset field leaves
			// just its label, as in "FG: , KvMAS: ".
			return "Nr.: " + XRayNr.ToString() + ", FG: " + FoilSize + ", KvMAS: " + KvMAS + ", MTAR: "  + MTAR + ", MGY: " + MGY + ", DLZ: " + DLTime + ", AP: " + WorkingPlace + ", WWG:" + XRayedWhat;
		}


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

        public override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.XRayBookEntry;
            }
            set
            {
            }
        }

        public override string ToPatientRecordString()
        {
            string mainText = ToString();

            // The entry date wins over the creation date: Created appears only when Date is still
            // DateTime.MinValue. The change date is added independently.
            if (Date > DateTime.MinValue)
                mainText += " vom " + Date.ToString("dd.MM.yyyy");
            else if (Created > DateTime.MinValue)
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
