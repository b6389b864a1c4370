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
    [XmlRoot(ElementName = "HIBDiagnosisGroup", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("HIBDiagnosisGroup-> Short: {Short}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, Levels: {Levels.Count}")]
    public class HIBDiagnosisGroup : HIBDiagnosisBase
    {
        /// <summary>Speichert Value für property.</summary>
        private List<HIBDiagnosisLevel> _Levels;
        #region Properties
        /// <summary>
        /// Id aus ps_hib_gruppe_z_diag_kat.
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// ICD, ICPM, ... . Bezeichnung aus ps_ref.bezeichnung für eine Id aus ps_hib_gruppe_z_diag_kat.
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Replacing the list with null makes HasFamilyDoctorDiagnosis and Clone throw.
        /// </summary>
        public List<HIBDiagnosisLevel> Levels
        {
            get
            {
                return _Levels;
            }
            set
            {
                _Levels = value;
            }
        }

        [XmlIgnore()]
        public bool HasFamilyDoctorDiagnosis
        {
            // Unlike the level property, there is no null check here.
            get { return Levels.Exists(p => p.HasFamilyDoctorDiagnosis); }
        }


        #endregion Properties


        #region Construction
        public HIBDiagnosisGroup()
            : base()
        { 
            _Levels = new List<HIBDiagnosisLevel>();
        }
        #endregion Construction

        #region cloning
        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        /// <param name="OnlyFamilyDoctorDiagnosis">Only FamilyDoctor-Diagnosis (HIB_DIAGNOSE_KAT.HAV_DIAG_KAT_YN)</param>
        public HIBDiagnosisGroup Clone(bool OnlyFamilyDoctorDiagnosis)
        {
            // IdentifyingName is copied along with the other properties.
            HIBDiagnosisGroup c = new HIBDiagnosisGroup();
            c.GroupId = this.GroupId;
            c.IdentifyingName = this.IdentifyingName;
            c.Description = this.Description;
            c.Short = this.Short;
            c.ValidFrom = this.ValidFrom;
            c.ValidUntil = this.ValidUntil;

            // With the filter off every level is copied; with it on, levels without family-doctor
            // codes are dropped, and the filter is passed down so the codes are filtered as well.
            foreach (HIBDiagnosisLevel d in Levels)
                if ((OnlyFamilyDoctorDiagnosis && d.HasFamilyDoctorDiagnosis) || !OnlyFamilyDoctorDiagnosis)
                    c.Levels.Add(d.Clone(OnlyFamilyDoctorDiagnosis));

            return c;
        }
        #endregion
    }
}
