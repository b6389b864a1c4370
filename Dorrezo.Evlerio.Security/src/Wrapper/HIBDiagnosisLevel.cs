/*
 * One level in the diagnosis tree, owning a list of codes. It reports whether any code is flagged
 * for the family doctor catalog and clones itself either whole or reduced to such codes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Enthält die Fachdokumentationsberechtigung hinsichtlich der 
	/// Diagnosenkataloge nach § 295 SGBV.
	/// </summary>
    [Serializable]
    [XmlRoot(ElementName = "HIBDiagnosisLevel", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("HIBDiagnosisLevel-> Short: {Short}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, Diagnoses: {Diagnoses.Count}")]
    public class HIBDiagnosisLevel : HIBDiagnosisBase
    {
        #region Var
        /// <summary>
        /// Created empty in the constructor. The Diagnoses setter can replace it, including with
        /// null, which HasFamilyDoctorDiagnosis guards against.
        /// </summary>
        private List<HIBDiagnosisCode> _Diagnoses;
        #endregion

        #region Properties
        /// <summary>
        /// Id aus ps_hib_gruppe_z_diag_kat.
        /// </summary>
        public long LevelId { get; set; }

        /// <summary>
        /// Id der Gruppe welche zu diesem Level gehört.
        /// </summary>
        public long GroupId { get; set; }

        public List<HIBDiagnosisCode> Diagnoses
        {
            get
            {
                return _Diagnoses;
            }
            set
            {
                _Diagnoses = value;
            }
        }

        [XmlIgnore()]
        public bool HasFamilyDoctorDiagnosis
        {
            // HIBDiagnosisGroup uses this to drop whole levels from a family-doctor-only clone.
            get { return Diagnoses != null && Diagnoses.Exists(p => p.FamilyDoctorDiagnosisCatalog); }
        }
        #endregion Properties

        #region Construction
        public HIBDiagnosisLevel()
            : base()
        {
            _Diagnoses = new List<HIBDiagnosisCode>();
        }
        #endregion Construction

        #region cloning
        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        /// <param name="OnlyFamilyDoctorDiagnosis">Only FamilyDoctor-Diagnosis (HIB_DIAGNOSE_KAT.HAV_DIAG_KAT_YN)</param>
        public HIBDiagnosisLevel Clone(bool OnlyFamilyDoctorDiagnosis)
        {
            HIBDiagnosisLevel c = new HIBDiagnosisLevel();
            c.GroupId = this.GroupId;
            c.LevelId = this.LevelId;
            c.Description = this.Description;
            c.Short = this.Short;
            c.ValidFrom = this.ValidFrom;
            c.ValidUntil = this.ValidUntil;

            // A code is kept when the filter is off or its flag is set. For example, with code A
            // flagged and code B not, Clone(true) yields a level holding a copy of A only, and
            // Clone(false) copies both. The level itself is returned even if no code passes.
            foreach (HIBDiagnosisCode d in Diagnoses)
                if ((OnlyFamilyDoctorDiagnosis && d.FamilyDoctorDiagnosisCatalog) || !OnlyFamilyDoctorDiagnosis)
                    c.Diagnoses.Add(d.Clone());

            return c;
        }
        #endregion
    }
}
