/*
 * Defines the operation kinds a prescription service can report, and static helpers that build a
 * PrescriptionServiceException already tagged with one of them. Callers pass a message and the
 * caught inner exception, and get back an exception whose Operation names the failing call.
 */
#region Using

using System;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

#endregion

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core
{
	#region Util

	//--PrescriptionServiceOperation--//
	public enum PrescriptionServiceOperation
	{
		/// <summary>
		/// Explicit values fix each member's numeric code regardless of declaration order.
		/// </summary>
		Insert = 0,
		Delete = 1,
		Update = 2,
		Select = 3,
		Import = 4
	}

	//--PrescriptionUtil--//
	internal sealed class PrescriptionUtil
	{
		/// <summary>
		/// A private constructor stops instances from being created, so the class is used only
		/// through its static helpers.
		/// </summary>
		private PrescriptionUtil()
		{
		}

		public static PrescriptionServiceException CreateInsertException(string message, Exception innerException)
		{
			// Operation is assigned by the object initializer, which runs after the constructor
			// returns.
			return new PrescriptionServiceException(message, innerException) {Operation = PrescriptionServiceOperation.Insert};
		}

		public static PrescriptionServiceException CreateUpdateException(string message, Exception innerException)
		{
			return new PrescriptionServiceException(message, innerException) {Operation = PrescriptionServiceOperation.Update};
		}

		public static PrescriptionServiceException CreateSelectException(string message, Exception innerException)
		{
			return new PrescriptionServiceException(message, innerException) {Operation = PrescriptionServiceOperation.Select};
		}

		public static PrescriptionServiceException CreateDeleteException(string message, Exception innerException)
		{
			return new PrescriptionServiceException(message, innerException) {Operation = PrescriptionServiceOperation.Delete};
		}

		public static PrescriptionServiceException CreateImportException(string message, Exception innerException)
		{
			// Import gets its own tag, value 4, rather than reusing Insert.
			return new PrescriptionServiceException(message, innerException) {Operation = PrescriptionServiceOperation.Import};
		}
	}
	#endregion
}
