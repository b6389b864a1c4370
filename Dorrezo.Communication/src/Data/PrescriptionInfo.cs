/*
 * Carries the summary of one prescription as IHealthCard.GetPrescriptionInfos lists it: a creation
 * time, a health professional name, an id and a Tan. IHealthCard's read and delete calls take the
 * id and the Tan as separate strings, and IsValidSignedPrescription takes a whole instance.
 */
using System;

namespace Dorrezo.Communication.Data
{
    public class PrescriptionInfo
    {
        #region Public Properties
        public System.DateTime CreationDateTime
        {
            get { return _CreationDateTime; }
            set { _CreationDateTime = value; }
        }

        public string HealthProfessionalName
        {
            get { return _HealthProfessionalName; }
            set { _HealthProfessionalName = value; }
        }
        
        public string PrescriptionId
        {
            get { return _PrescriptionId; }
            set { _PrescriptionId = value; }
        }

        public string Tan
        {
            get { return _Tan; }
            set { _Tan = value; }
        }
        #endregion

        #region Private Fields
        private System.DateTime _CreationDateTime;
        // Apotheker
        private string _HealthProfessionalName;
        // ID
        private string _PrescriptionId;
        private string _Tan;
        #endregion
    }
}
