/*
 * Event arguments for a processed patient receipt, built from either the receipt or only its id.
 * In the id-only case, the receipt is fetched through IPatientReceiptManagementService on the
 * first read of PatientReceipt and then cached.
 */
using System;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Argumente für PatientReceiptProcessed
    /// </summary>
    public class PatientReceiptProcessedEventArgs : System.EventArgs
    {
        private long _PatientReceiptID;
        private PatientReceipt _PatientReceipt;

        /// <summary>
        /// Die ID der geänderten Quittung.
        /// </summary>
        public long PatientReceiptID
        {
            get { return _PatientReceiptID; }
        }

        /// <summary>
        /// Die geänderte Quittung
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public PatientReceipt PatientReceipt
        {
            // The attribute above hides this property from debugger windows, so inspecting the
            // args does not run the service lookup below.
            get
            {
                if (_PatientReceipt == null && _PatientReceipt == null)
                {
                    IPatientReceiptManagementService prms = ServiceManager.GetService<IPatientReceiptManagementService>();
                    // With no registered service the getter returns null and tries again on the
                    // next read; a receipt that is found is kept for later reads.
                    if (prms != null)
                        _PatientReceipt = prms.GetPatientReceiptByID(_PatientReceiptID);
                }
                return _PatientReceipt;
            }
        }

        /// <summary>
        /// Erstellt eine neue Instanz der PatientReceiptProcessedEventArgs-Klasse.
        /// </summary>
        public PatientReceiptProcessedEventArgs(long patientReceiptID)
        {
            _PatientReceiptID = patientReceiptID;
        }

        /// <summary>
        /// Erstellt eine neue Instanz der PatientReceiptProcessedEventArgs-Klasse.
        /// </summary>
        public PatientReceiptProcessedEventArgs(PatientReceipt patientReceipt)
        {
            if (patientReceipt == null)
                throw new ArgumentNullException("patientReceipt");

            // The id is taken from the receipt itself, so both members agree when the args are
            // built from an object.
            _PatientReceiptID = patientReceipt.PatientReceiptID;
            _PatientReceipt = patientReceipt;
        }
    }
}
