namespace Dorrezo.Evlerio.Module.Patient.MedicalMessaging
{
	/// <summary>
	/// Why signing a message failed (SignErrorDTO.Category). The numbers are those of the KV-Connect
	/// mailbox's categories (Module.General.KVConnect.ErrorCategory); NoPDFAToSign, for a message
	/// with no PDF/A document to sign, is added here.
	/// </summary>
	internal enum ErrorCategory
	{
		NoError = 0
		, NoPDFAToSign = 1
		, AbortedByUser = 2
		, NoHBA = 3
		, TimeOut = 4
		, NoConnectorServiceOrNoRelation = 5
		, ErrorOnPreparingSignature = 6
		, ErrorWhileSigning = 7
		, Unknown = 99
	}
}
