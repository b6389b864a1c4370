/*
 * Read-only record of one service call: the constructor stores an id, a GDT procedure type and a
 * patient, and the three properties return them unchanged to users of IPatientRecordServiceCall.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Gdt;

namespace Dorrezo.Evlerio.Module.General
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	/// <summary>
	/// Summary description for PatientRecordServiceCall.
	/// </summary>
	public class PatientRecordServiceCall : IPatientRecordServiceCall
	{
		/// <summary>
		/// No argument is checked, so a null patient is stored and returned as is.
		/// </summary>
		public PatientRecordServiceCall(Guid aId, GdtProcedureType aType, Patient aPatient)
		{
			_ServiceCallId = aId;
			_EntryType = aType;
			_ThePatient = aPatient;			
		}
		
		#region IServiceCall Members

		public Guid ServiceCallId
		{
			get
			{
				return _ServiceCallId;
			}
		}

		public GdtProcedureType EntryType
		{
			get
			{
				return _EntryType;
			}
		}

		public Patient ThePatient
		{
			get
			{
				return _ThePatient;
			}
		}

		#endregion

		private Guid _ServiceCallId;
		private GdtProcedureType _EntryType;
		private Patient _ThePatient;
	}
}
