/*
 * Holds two serializable data carriers for accounting patient-flag advice. The first is a result
 * row per patient and Schein, with identifying patient fields, contract, flag, Cypher and a
 * message. The second is a request naming the cost center, care provider and date window to query
 * under an AccountingMode. Neither type holds logic. Both have public setters and parameterless
 * constructors, so callers and serializers alike can fill them.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.Accounting
{
	#region class AccountingPatientFlagAdvice
	[Serializable()]
	public class AccountingPatientFlagAdvice
	{
		#region construction and destruction

		// ========================================================================
		/// <summary>
		/// Constructor
		/// </summary>
		public AccountingPatientFlagAdvice()
		{
		}
		#endregion // construction and destruction


		#region properties

		public Int64 PatientId { get; set; }
		public String PatientName { get; set; }
		public String PatientFirstName { get; set; }
		public String PatientBirthDate { get; set; }
		public String ContractName { get; set; }
		public String PatientFlag { get; set; }
		public String Cypher { get; set; }
		public Int64 ScheinId { get; set; }
		public DateTime ScheinCreationDate { get; set; }

		public String AdviceMessage { get; set; }

		#endregion // properties
	}
	#endregion // class AccountingPatientFlagAdvice

	#region class AccountingPatientFlagAdviceRequest
	[Serializable()]
	public class AccountingPatientFlagAdviceRequest
	{
		#region construction and destruction

		// ========================================================================
		/// <summary>
		/// Constructor
		/// </summary>
		public AccountingPatientFlagAdviceRequest()
		{
			// Both bounds start at DateTime.MinValue, which equals default(DateTime), so a real
			// range must be set by the caller, and nothing here checks that From is not after
			// Until.
			From = DateTime.MinValue;
			Until = DateTime.MinValue;
		}
		#endregion // construction and destruction


		#region properties

		public AccountingMode Mode { get; set; }

		public Int64 CostCenterId { get; set; }
		public Int64 CareProviderId { get; set; }
		public String IdentifyingName { get; set; }
		public DateTime From { get; set; }
		public DateTime Until { get; set; }

		#endregion // properties
	}
	#endregion // class AccountingPatientFlagAdviceRequest
}
