using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Class AdmissionEventArgs - 
    /// innehåller eventargumenten för händelsen Admit
    /// </summary>
    class AdmissionEventArgs : EventArgs
    {
        #region Members

        private IList<Dorrezo.Evlerio.Beo.PatientManagement.Patient> _PatientList;

        private KVK _Kvk;

        /// <summary>
        /// Admission proceeds unless some handler cancels; see the CancelAdmission setter.
        /// </summary>
        private bool _CancelAdmission = false;

        /// <summary>
        /// Starts empty rather than null, so readers can use UserMessage without a null check until
        /// a handler assigns null.
        /// </summary>
        private string _Message = string.Empty;
        #endregion

        #region Cosntructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="kvk">KVK-datan som hittats i en eventuell inskanning</param>
        /// <param name="patient">Vald patient</param>
        public AdmissionEventArgs(KVK kvk, IList<Dorrezo.Evlerio.Beo.PatientManagement.Patient> patient)
        {
            // The list is stored as passed, not copied, so handlers and the raiser share it; kvk
            // may be absent when nothing was scanned.
            _PatientList = patient;
            _Kvk = kvk;            
        }
        #endregion

        #region Properties

        /// <summary>
        /// Vald patient
        /// </summary>
        public IList<Dorrezo.Evlerio.Beo.PatientManagement.Patient> Patients
        {
            get
            {
                return _PatientList;
            }
            set
            {
                _PatientList = value;
            }
        }

        /// <summary>
        /// KVK-datan som hittats i en eventuell inskanning
        /// </summary>
        public KVK Kvk
        {
            get { return _Kvk; }
            set { _Kvk = value; }
        }

        /// <summary>
        /// Avbryt inläggning
        /// </summary>
        public bool CancelAdmission
        {
            get { return _CancelAdmission; }
            // The OR makes cancellation sticky: once any handler sets true, a later handler
            // assigning false leaves it true. Nothing in this class can clear it again.
            set { _CancelAdmission |= value; }
        }

        /// <summary>
        /// Meddelande till användaren
        /// </summary>
        public string UserMessage
        {
            get { return _Message; }
            set { _Message = value; }
        }
        #endregion
    }
}
