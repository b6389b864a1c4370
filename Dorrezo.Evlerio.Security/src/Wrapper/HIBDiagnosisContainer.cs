/*
 * Root of a three-level tree of diagnosis groups, levels and codes. It exposes the whole tree
 * through Groups and a filtered deep copy of the groups that hold family doctor catalog codes
 * through HzvGroups. It also looks up a code by its short key and a date, walking groups and then
 * levels in list order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Enthaelt die Fachdokumentationsberechtigung hinsichtlich der 
    /// Diagnosenkataloge 
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "HIBDiagnosisContainer", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("HIBDiagnosisContainer-> Groups: {_Groups.Count}")]
    public class HIBDiagnosisContainer
    {
        #region Var
        private List<HIBDiagnosisGroup> _Groups;
        #endregion

        #region Construction
        /// <summary>
        /// Contructor
        /// </summary>
        public HIBDiagnosisContainer()
        {
            // Starts with an empty list, so HasGroups and the lookups work before any group is
            // set; the Groups setter can replace the list.
            _Groups = new List<HIBDiagnosisGroup>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gibt die Collection aller Diagnosegruppen zurück.
        /// </summary>
        public List<HIBDiagnosisGroup> Groups
        {
            get
            {
                return _Groups;
            }
            set
            {
                _Groups = value;
            }
        }

        /// <summary>
        /// Gibt die Collection der Diagnosegruppen für den Arztpraxis-Graphen zurück.
        /// </summary>
        [XmlIgnore()]
        public List<HIBDiagnosisGroup> HzvGroups
        {
            get
            {
                List<HIBDiagnosisGroup> l = new List<HIBDiagnosisGroup>();

                // Each matching group is cloned with only its family doctor levels and codes, so
                // the returned list is rebuilt on every read and changes to it leave Groups
                // untouched.
                foreach (HIBDiagnosisGroup group in this.Groups)
                    if (group.HasFamilyDoctorDiagnosis)
                        l.Add(group.Clone(true));

                return l;
            }
        }

        /// <summary>
        /// Gibt an ob Hzv-Groups vorhanden sind.
        /// </summary>
        [XmlIgnore()]
        public bool HasHzvGroups
        {
            // Same test as HzvGroups, but without building copies.
            get { return Groups.Exists(p => p.HasFamilyDoctorDiagnosis); }
        }

        /// <summary>
        /// Gibt an ob überhaupt irgendwelche Gruppen vorhanden sind.
        /// </summary>
        [XmlIgnore()]
        public bool HasGroups
        {
            get { return this.Groups.Count > 0; }
        }
        #endregion

        #region Methode
        /// <summary>
        /// Gibt einen Hib Code zurück.
        /// </summary>
        public HIBDiagnosisCode GetHIBDiagnosis(string diaCode, DateTime date)
        {
            HIBDiagnosisCode code = null;
            HIBDiagnosisCode dia;
            foreach (HIBDiagnosisGroup group in _Groups)
            {
                foreach (HIBDiagnosisLevel level in group.Levels)
                {
                    // Find returns only the first code in the level with this short key. If that
                    // code is out of range for date, later codes with the same key in this level
                    // are skipped and the search moves on to the next level.
                    dia = level.Diagnoses.Find(p => p.Short.Equals(diaCode));
                    // date is compared including its time, and a ValidUntil of DateTime.MinValue
                    // means no end. For example, a code whose ValidUntil is midnight of some day
                    // does not match a date at noon on that day.
                    if (dia != null && dia.ValidFrom <= date && (dia.ValidUntil.Equals(DateTime.MinValue) || dia.ValidUntil >= date))
                    {
                        code = dia;
                        break;
                    }
                }
                // Stops the outer loop at the first hit, so the earliest group in list order wins;
                // null is returned when no group has a valid match.
                if (code != null)
                    break;
            }
            return code;
        }
        #endregion
    }
}
