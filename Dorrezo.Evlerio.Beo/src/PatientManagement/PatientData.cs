/*
 * Bundles one patient's record with related lists: open Scheine, permanent diagnoses, continuous
 * medication, practice fees, contract participations, appointments and patient clusters. A static
 * constructor creates one shared EmptyPatientData whose lists are all empty and whose Patient is a
 * new instance. ScheinPracticeFee is not stored but is rebuilt from PracticeFee on each read.
 * Dispose empties the lists in place and drops the Patient.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Hält die verschiedenen Patientendaten fest. Darin sind weitere Daten wie Termine, DMP-Einschreibung und offene Scheine zusammengefaßt.
    /// </summary>
    public class PatientData
    {
        #region Constructors
        /// <summary>
        /// Runs once before the type is first used, so every caller of EmptyPatientData gets the
        /// same instance. Adding to its lists or calling Dispose on it changes what all later
        /// callers see.
        /// </summary>
        static PatientData()
        {
            _EmptyPatientData = new PatientData();

            _EmptyPatientData.Appointments = new List<Appointment>();
            _EmptyPatientData.ContinuousMedication = new List<ContinuousMedication>();
            _EmptyPatientData.NonAccountedScheine = new List<Schein>();
            _EmptyPatientData.PatientParticipations = new List<PatientParticipation>();
            _EmptyPatientData.PermanentDiagnosis = new List<PermanentDiagnosis>();
            _EmptyPatientData.PracticeFee = new List<PracticeFee>();
            _EmptyPatientData.Patient = new Patient();
            _EmptyPatientData.PatientenCluster = new List<PatientClusterContainer>();
        }

        #endregion

        #region Members

        private static PatientData _EmptyPatientData;
        #endregion

        #region Properties
        /// <summary>
        /// Gibt eine leere PatientData zurück.
        /// </summary>
        public static PatientData EmptyPatientData
        {
            get
            {
                return _EmptyPatientData;
            }
        }


        public Patient Patient
        {
            get;
            set;
        }

        public List<Schein> NonAccountedScheine
        {
            get;
            set;
        }

        public List<PermanentDiagnosis> PermanentDiagnosis
        {
            get;
            set;
        }

        public List<ContinuousMedication> ContinuousMedication
        {
            get;
            set;
        }

        public List<PracticeFee> PracticeFee
        {
            get;
            set;
        }

        public List<PatientParticipation> PatientParticipations
        {
            get;
            set;
        }

        /// <summary>
        /// XmlIgnore keeps this derived value out of XML serialization. Each read builds a new
        /// dictionary keyed by ScheinId, and fees without a ScheinId are skipped. Two fees with the
        /// same ScheinId make Dictionary.Add throw.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<long, PracticeFee> ScheinPracticeFee
        {
            get
            {
                Dictionary<long, PracticeFee> result = new Dictionary<long, PracticeFee>();

                if (PracticeFee != null)
                {
                    foreach (PracticeFee cPracticeFee in PracticeFee)
                    {
                        if (cPracticeFee.ScheinId.HasValue)
                        {
                            result.Add(cPracticeFee.ScheinId.Value, cPracticeFee);
                        }
                    }
                }

                return result;
            }
        }

        public List<Appointment> Appointments
        {
            get;
            set;
        }

        /// <summary>
        /// Liste mit <see cref="PatientClusterContainer"  />
        /// </summary>
        public List<PatientClusterContainer> PatientenCluster
        {
            get;
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Entfernt alle Daten
        /// </summary>
        public void Dispose()
        {
            // Lists are cleared rather than replaced, so any other code holding the same list
            // references sees them empty too. Null lists are skipped, and the Patient reference is
            // only dropped.
            this.Patient = null;

            if (NonAccountedScheine != null)
            {
                NonAccountedScheine.Clear();
            }

            if (PermanentDiagnosis != null)
            {
                PermanentDiagnosis.Clear();
            }

            if (ContinuousMedication != null)
            {
                ContinuousMedication.Clear();
            }

            if (PracticeFee != null)
            {
                PracticeFee.Clear();
            }

            if (PatientParticipations != null)
            {
                PatientParticipations.Clear();
            }

            // PracticeFee was cleared above, so this read builds an empty dictionary that is not
            // stored anywhere.
            if (ScheinPracticeFee != null)
            {
                ScheinPracticeFee.Clear();
            }

            if (Appointments != null)
            {
                Appointments.Clear();
            }

            if (PatientenCluster != null)
            {
                PatientenCluster.Clear();
            }
        }

        #endregion
    }
}
