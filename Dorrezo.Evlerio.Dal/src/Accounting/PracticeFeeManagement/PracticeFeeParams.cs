/*
 * Holds the column and parameter names used by the practice-fee data access classes as string
 * constants, grouped into fee, Leistung, direct-debit and status-report sections. Being const, the
 * values are compiled into every assembly that uses them, so changing a value requires rebuilding
 * those assemblies.
 */
namespace Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement
{
	public class PracticeFeeParams
	{
		#region praxisgebuehr

		/// <summary>
		/// Column names read by SetPracticeFeeData and SetScheinUebersichtData; several also match
		/// parameter names sent to the fee procedures.
		/// </summary>
		public const string PfPracticeFeeID = "practice_fee_id";
		public const string PfPatientID = "patient_id";
		public const string PfCreateDate = "create_date";
		public const string PfChangedDate = "changed_date";
		public const string PfIsPrecautionImmunisation = "is_precaution_immunization";
		public const string PfIsPaid = "is_paid";
		public const string PfPaidSum = "paid_sum";
		public const string PfPaidDate = "paid_date";
		public const string PfPaidType = "paid_type";
		public const string PfIsReceiptPrinted = "is_receipt_printed";
		public const string PfReceiptPrintDate = "receipt_print_date";
		public const string PfPaymentDemandPrintDate = "payment_demand_print_date";
		public const string PfIsPostagePayable = "is_postage_payable";
		public const string PfPseudoCipher = "pseudo_ziffer";
		public const string PfScheinId = "schein_id";
		/// <summary>
		/// The Schein columns in this group are read only by SetScheinUebersichtData.
		/// </summary>
		public const string PfScheinType = "schein_type";
		public const string PfScheinQuarter = "schein_quarter";
		public const string PfScheinAccounted = "schein_accounted";
		public const string PfPraxisName = "praxis_name";
		public const string PfQuarter = "quarter";
		public const string PfYear = "year";

		#endregion

		#region leistung

		public const string PfLeistungID = "leistung_id";

		#endregion

		#region directDebit

		/// <summary>
		/// Same strings as the literals in DataAccessDirectDebit. DdPracticeFeeId and DdPatientId
		/// share their values with the fee constants above.
		/// </summary>
		public const string DdPracticeFeeId = "practice_fee_id";
		public const string DdPatientId = "patient_id";
		public const string DdBankName = "bank_name";
		public const string DdBankNumber = "bank_number";
		public const string DdAccountNumber = "account_number";
		public const string DdAccountHolder = "account_holder";
		public const string DdHasDirectDebit = "has_direct_debit";
		public const string DdIsTerminated = "direct_debit_is_terminated";
		public const string DdTerminationDate = "direct_debit_termination_date";
		public const string DdIsCanceled = "direct_debit_is_canceled";
		public const string DdCancelationDate = "direct_debit_cancelation_date";
		public const string DdSignedDate = "direct_debit_signed_date";
		public const string DdPrintDate = "direct_debit_print_date";
		public const string DdDocumentPath = "direct_debit_document_path";

		#endregion
		#region PracticeFee Status over all

		/// <summary>
		/// This group mixes parameter names of the status procedures (FromDate through KvBereich,
		/// and CostCenterId) with result column names. StateAccountingType and ScheinTyp hold the
		/// same text, and the latter is used to read the column.
		/// </summary>
		public const string StateFromDate = "FromDate";
		public const string StateUntilDate = "UntilDate";
		public const string StateStatus = "Status";
		public const string StateAccountingType = "ScheinTyp";
		public const string StateKvArea = "KvBereich";
		public const string StatePatientId = "patientid";
		public const string StatePatientNumber = "patientnumber";
		public const string StateFirstName = "firstname";
		public const string StateName = "name";
		public const string StateBirthdate = "birthdate";
		public const string StatePseudoziffer = "pseudoziffer";
		public const string StatePatientStatus = "status";
		public const string StateDetail = "StatusDetail";
		public const string CostCenterId = "CostCenterId";
		/// <summary>
		/// The single result column that GetPracticeFeePaidCash reads.
		/// </summary>
		public const string TotalPaidCashAmount = "TotalPaidCashAmount";
		/// <summary>
		/// The status report names its fee id column differently from the fee tables, which is why
		/// this constant is separate from PfPracticeFeeID.
		/// </summary>
		public const string PracticeFeeId = "PraxisgebuehrId";
		public const string ScheinTyp = "ScheinTyp";
		#endregion
	}
}
