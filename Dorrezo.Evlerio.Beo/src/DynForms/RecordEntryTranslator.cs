/*
 * Converts a patient record entry into a ReferenceRecord by copying its ids, accounting mode and
 * insert time, fixing the context to the active patient, and choosing the text from the entry's
 * detail when that yields any, else from the entry's detail text.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.DynForms
{
	public sealed class RecordEntryTranslator
	{
		/// <summary>
		/// The private constructor stops instances; only the static Translate is used.
		/// </summary>
		private RecordEntryTranslator()
		{
		}

		public static ReferenceRecord Translate(PatientRecordEntry phrEntry)
		{
			Guard.ArgumentNotNull(phrEntry, "phrEntry");

            ReferenceRecord toReturn = new ReferenceRecord();
            
            // Non-positive ids become null, so an entry with id -1 or 0 produces a record with no
            // id.
            toReturn.Id = phrEntry.IdEntry <= 0 ? null : (long?)phrEntry.IdEntry;
            toReturn.CareProviderId = phrEntry.CareProviderId;
			toReturn.CostCenterId = phrEntry.CostCenterId;
			toReturn.PatientId = phrEntry.PatientId;
			toReturn.UserId = phrEntry.UserId;
            // Details of any other type become null here, though they still supply the text below.
            toReturn.Detail = phrEntry.EntryDetail as DynFormsRecordEntryDetail;
			toReturn.Context = Context.ActivePatient;
			toReturn.AccountingMode = phrEntry.AccountingMode;
			toReturn.DateCreated = phrEntry.TimeInserted;

            // Falls back to DetailText when the detail is missing or renders a null or empty
            // string.
            if (phrEntry.EntryDetail == null)
				toReturn.Text = phrEntry.DetailText;
			else 
			{
				string text = phrEntry.EntryDetail.ToPatientRecordString();
				toReturn.Text = string.IsNullOrEmpty(text) ? phrEntry.DetailText : text;
			}
			
			return toReturn;
		}
	}
}
