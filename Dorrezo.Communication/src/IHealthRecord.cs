/*
 * Access to one patient's record: entries are fetched singly by entry identifier or in collections
 * by entry type, with an optional query. Entries are saved or deleted one at a time. The record
 * also grants, lists and revokes authorizations, and reads, writes or deletes the emergency data
 * set.
 */
using System.Collections.ObjectModel;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecord
	{
		Patient Patient { get; }
		
		string FamName { get; }
		string GivName { get; }

		IHealthRecordIdentifier Identifier { get; set; }
		IHealthRecordEntry Get(IHealthRecordEntryIdentifier entry);
		Collection<IHealthRecordEntry> Find(HealthRecordEntryType type);
		Collection<IHealthRecordEntry> Find(HealthRecordEntryType type, IQuery query);

		void Save(IHealthRecordEntry entry);
		void Delete(IHealthRecordEntry entry);
		void Close();
		void Authorize(MedicalProfessional professional, Authorization auth);
		
		EmergencyDataSet ReadEmergencyDataSet();
		bool DeleteEmergencyDataSet();
		void WriteEmergencyDataSet(EmergencyDataSet eds);
		
		/// <summary>
		/// The GrantedAuthorization items returned here are the type RevokeAuthorization takes, and
		/// RevokeAuthorization reports its outcome as a bool.
		/// </summary>
		Collection<GrantedAuthorization> GetGrantedAuthorizations();
		bool RevokeAuthorization(GrantedAuthorization auth); 
	}
}
