using System;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
    /// <summary>
    /// Information about current Pxs import
    /// </summary>
	public sealed class BeoImportContext : BeoCommunicationContext
	{
        /// <summary>
        /// Creates a new instance based on the specified passed in and all constraints.
        /// </summary>
        /// <param name="context">Passed in context</param>
		/// <param name="patientAgent">Agent for patient information</param>
        public BeoImportContext(IDtoImportContext context, IPatientManagementAgent patientAgent)
            : base(context, patientAgent)
        {
			ImportTimestamp = context.ImportTimestamp;
        }

		/// <summary>
		/// Timestamp of Pxs communications import message
		/// </summary>
		public DateTime ImportTimestamp { get; private set; }

		/// <summary>
		/// Returns true if all fields have correct values for import
		/// </summary>
		public override bool IsValid
		{
			// Import adds no checks of its own; the timestamp is not validated and may be the
			// default DateTime.
			get { return base.IsValid; }
		}
	}
}
