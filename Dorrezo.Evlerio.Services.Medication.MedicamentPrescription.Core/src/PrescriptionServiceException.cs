using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core
{
    /// <summary>
    /// Handles Exceptions thrown by the PrescriptionService
    /// </summary>
    /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
    [Serializable]
    public class PrescriptionServiceException : Exception
    {
        /// <summary>
        /// Gets or sets value of the PrescriptionServiceOperation that threw the exception
        /// </summary>
        /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
        public PrescriptionServiceOperation Operation
        {
            get { return this._Operation; }
            // The setter is internal, so only this assembly (or assemblies it names as friends)
            // can record the operation; other callers can only read it, and must set it after
            // construction because no constructor takes it.
            internal set { this._Operation = value; }
        }
        /// <summary>
        /// Only the serialization constructor assigns this field, so until the internal setter runs,
        /// Operation holds the default value of PrescriptionServiceOperation.
        /// </summary>
        private PrescriptionServiceOperation _Operation;

        /// <summary>
        /// Initializes a new instance of the PrescriptionServiceException class
        /// </summary>
        /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
        public PrescriptionServiceException() : base()
        { // Default Constructor
        }

        /// <summary>
        /// Initializes a new instance of the PrescriptionServiceException class
        /// </summary>
        /// <param name="message">your message</param>
        /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
        public PrescriptionServiceException(string message) : base(message)
        { // Constructor
        }

        /// <summary>
        /// Initializes a new instance of the PrescriptionServiceException class
        /// </summary>
        /// <param name="message">your message</param>
        /// <param name="inner">the inner exception</param>
        /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
        public PrescriptionServiceException(string message, Exception inner) : base(message, inner)
        { // Constructor
        }

        /// <summary>
        /// Initializes a new instance of the PrescriptionServiceException class
        /// </summary>
        /// <param name="info">serializationInfo</param>
        /// <param name="context">streamContext</param>
        /// <nlhxref linkdisplay="false">Services.MedicamentPrescription.Code.Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core</nlhxref>
        protected PrescriptionServiceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { // Serialization Constructor
            this._Operation = (PrescriptionServiceOperation)info.GetValue("Operation", typeof(PrescriptionServiceOperation));
        }

        /// <summary>
        /// Sets the SerializationInfo with information about the exception, including Operation
        /// </summary>
        /// <param name="info">serializationInfo</param>
        /// <param name="context">streamContext</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Operation", this._Operation, typeof(PrescriptionServiceOperation));
        }
    }
}
