/*
 * Settable inputs for creating a record: patient, country, authorization and professional, plus
 * the channel (DocumentChannel) and format (ContractDocumentType) for sending the contract.
 */
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecordRegistration
	{
		DocumentChannel SendContractVia { get; set; }
		ContractDocumentType SendContractAs { get; set; }
		Patient Patient { get; set; }
		Country Country { get; set; }
		Authorization Authorization { get; set; }
		MedicalProfessional MedicalProfessional { get; set; }
		IHealthRecordIdentifier HealthRecordIdentifier { get; set; }
	}
}
