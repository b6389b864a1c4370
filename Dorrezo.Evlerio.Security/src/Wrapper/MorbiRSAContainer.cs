/*
 * Bundles morbidity groups and morbidity diagnoses into one serializable object and forwards
 * lookups to the two inner containers. Diagnosis lookups go to MorbiRSADiagnosesContainer, which
 * drops one trailing "-" from the code before comparing. The Add methods ignore null and leave
 * duplicate handling to the inner containers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    [XmlRoot(ElementName = "MorbiRSAContainer", Namespace="Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("MorbiRSAContainer-> Diagnoses: {_MorbiRSAGroupContainer.Count}, MorbiRSADiagnosesContainer: {_MorbiRSADiagnosesContainer.Count}")]
    public class MorbiRSAContainer
    {
        #region -member-

        private MorbiRSAGroupContainer _MorbiRSAGroupContainer;
        private MorbiRSADiagnosesContainer _MorbiRSADiagnosesContainer;

        #endregion

        #region -constructor-
        public MorbiRSAContainer()
        {
            _MorbiRSAGroupContainer = new MorbiRSAGroupContainer();
            _MorbiRSADiagnosesContainer = new MorbiRSADiagnosesContainer();
        }
        #endregion

        #region -properties-
        public MorbiRSAGroupContainer MorbiRSAGroupContainer
        {
            get { return _MorbiRSAGroupContainer; }
            set { _MorbiRSAGroupContainer = value; }
        }
        public MorbiRSADiagnosesContainer MorbiRSADiagnosesContainer
        {
            get { return _MorbiRSADiagnosesContainer; }
            set { _MorbiRSADiagnosesContainer = value; }
        }
        #endregion

        #region -methods-
        public void Add(MorbiRSAGroup v)
        {
            if (v != null)
                this.MorbiRSAGroupContainer.Add(v);
        }

        /// <summary>
        /// Passes type and code unchanged to MorbiRSAGroupContainer.FindBy.
        /// </summary>
        public MorbiRSAGroup FindGroupBy(MorbiRSAGroupType type, string code)
        {
            return _MorbiRSAGroupContainer.FindBy(type, code);
        }

        public void Add(MorbiRSADiagnosis v)
        {
            if (v != null)
                this.MorbiRSADiagnosesContainer.Add(v);
        }

        public bool ExistsDiagnosis(string code)
        {
            return _MorbiRSADiagnosesContainer.Exists(code);
        }
        /// <summary>
        /// An age matches when AgeFrom and AgeUntil are each 0, meaning open, or bound it
        /// inclusively. Example: AgeFrom 18 with AgeUntil 0 matches age 18 and above.
        /// </summary>
        public bool ExistsDiagnosis(string code, int age)
        {
            return _MorbiRSADiagnosesContainer.Exists(code, age);
        }

        public List<MorbiRSADiagnosis> FindDiagnosis(string code)
        {
            return _MorbiRSADiagnosesContainer.FindBy(code);
        }

        public List<MorbiRSADiagnosis> GetChronicDiagnoses()
        {
            return _MorbiRSADiagnosesContainer.GetChronicDiagnoses();
        }

        /// <summary>
        /// Returns chronic diagnoses whose KRH equals krh exactly.
        /// </summary>
        public List<MorbiRSADiagnosis> GetChronicDiagnoses(string krh)
        {
            return _MorbiRSADiagnosesContainer.GetChronicDiagnoses(krh);
        }

        /// <summary>
        /// Among diagnoses matching code and age, returns the one with the smallest HMG parsed as
        /// an integer; an HMG that does not parse counts as 0. Example: HMG 12 and 3 give the entry
        /// with 3. Returns null when nothing matches.
        /// </summary>
        public MorbiRSADiagnosis FindDiagnosis(string code, int age)
        {

            return _MorbiRSADiagnosesContainer.FindBy(code, age);
        }

        #endregion
    }
}
