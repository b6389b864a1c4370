/*
 * Package with prescription values held as plain properties, which GetMetaData turns into MetaData
 * entries of the kind AbstractMedication.AddAllMetaData takes. Contracts never returns null: an
 * unset or null array is replaced by an empty one on read.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [Serializable]
    public class PrescriptionPackage : Package
    {
        #region Members

        private PatientContract[] _Contracts;

        #endregion

        #region Properties

        public int Amount { get; set; }
        public bool AutIdem { get; set; }
        public PatientContract[] Contracts
        {
            get
            {
                if (_Contracts == null)
                {
                    _Contracts = new PatientContract[0];
                }
                return _Contracts;
            }
            set { _Contracts = value; }
        }
        public string IdentifyingContractName { get; set; }
        public string IK { get; set; }
        public int PatientAgeAtContractStart { get; set; }
        public int PrescriptionIndex { get; set; }
        public string RebatesCategory { get; set; }
        public string RebatesContractIdentifier { get; set; }
        public string TakingPlan { get; set; }
        public Guid Guid { get; set; }

        #endregion
        #region constructors
        public PrescriptionPackage()
              {

              }
        #endregion


        public MetaData[] GetMetaData()
        {
            // The two arrays pair up by index, so the Contracts key gets IdentifyingContractName
            // and ContractPatientAge gets PatientAgeAtContractStart. A type added to one array
            // must go at the same place in the other, or the check below throws.
            MetaDataType[] types = new MetaDataType[] { MetaDataType.RebatesCategory, MetaDataType.Contracts, MetaDataType.IK, MetaDataType.ContractPatientAge, MetaDataType.AutIdem, MetaDataType.TakingPlan, MetaDataType.PackageAmount };
            // Numbers use ToString in the current culture, and AutIdem becomes "True" or "False",
            // the form PrescriptionMedication.AutIdem parses.
            string[] values = new string[] { RebatesCategory, IdentifyingContractName, IK, PatientAgeAtContractStart.ToString(), AutIdem.ToString(), TakingPlan, Amount.ToString() };

            if (types.Length != values.Length)
                throw new InvalidOperationException("unequal array sizes");

            MetaData[] data = new MetaData[types.Length];
            for (int i = 0; i < data.Length; i++)
            {
                MetaData d = new MetaData();
                d.Type = types[i];
                d.Value = values[i];
                data[i] = d;
            }

            return data;
        }
    }
}
