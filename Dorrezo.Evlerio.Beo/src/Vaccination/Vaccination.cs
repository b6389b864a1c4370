/*
 * Models one vaccination as a patient record entry and renders it as text. The constructor gives
 * Reasons an empty list. ToPatientRecordString joins the reason names and adds the reaction and
 * description texts, and the short form returns that same text. IdDetail reads and writes
 * VaccinationId, and SystemEntryType is fixed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Vaccination
{

	public class Vaccination : AbstractPatientRecordEntryDetail
	{
		public Vaccination()
		{
			// Starting with an empty list lets ToPatientRecordString iterate Reasons on a new
			// instance.
			Reasons = new List<VaccinationReason>();
		}

		public long VaccinationId
		{
			get;
			set;
		}

		public DateTime Date
		{
			get;
			set;
		}

		public List<VaccinationReason> Reasons
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public string Number
		{
			get;
			set;
		}

		public string Reaction
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}

		public long PatientId
		{
			get;
			set;
		}

		public long CostCenterId
		{
			get;
			set;
		}

		public long CareProviderId
		{
			get;
			set;
		}

		public override bool Editable
		{
			get { return true; }
		}

		public override long IdDetail
		{
			get
			{
				return VaccinationId;
			}
			set
			{
				VaccinationId = value;
			}
		}

		/// <summary>
		/// Always reports Vaccination, and the empty setter discards any assigned value.
		/// </summary>
		public override SystemEntryType SystemEntryType
		{
			get
			{
				return SystemEntryType.Vaccination;
			}
			set
			{
			}
		}

		public override string ToPatientRecordString()
		{
			var reasonsSb = new StringBuilder();
			var reasonCount = 1;
			// Reason names are joined with ", ". The separator is added only while reasonCount is
			// below Reasons.Count, so reasons A, B and C give "A, B, C" with no trailing
			// separator, and no reasons give an empty string.
			foreach (VaccinationReason attackedReason in Reasons)
			{
				reasonsSb.Append(attackedReason.Name);
				if (reasonCount < Reasons.Count)
				{
					reasonsSb.Append(", ");
				}
				reasonCount++;
			}
			// Picks one of four formats. With both empty, only the detail text is returned. If one
			// is non-empty, its formatted text is appended. If both are non-empty, the reaction is
			// appended first and then the description.
			if (String.IsNullOrEmpty(Reaction) && String.IsNullOrEmpty(Description))
			{
				return String.Format(SR.DetailText, reasonsSb);
			}
			if (!String.IsNullOrEmpty(Reaction) && String.IsNullOrEmpty(Description))
			{
				return String.Format("{0}{1}", String.Format(SR.DetailText, reasonsSb), String.Format(SR.Reaction, Reaction));
			}
			if (String.IsNullOrEmpty(Reaction) && !String.IsNullOrEmpty(Description))
			{
				return String.Format("{0}{1}", String.Format(SR.DetailText, reasonsSb), String.Format(SR.Description, Description));

			}
			else
			{
				return String.Format("{0}{1}{2}", String.Format(SR.DetailText, reasonsSb), String.Format(SR.Reaction, Reaction), String.Format(SR.Description, Description));
			}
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
			get { return false; }
		}
	}
}
