/*
 * A health insurer keyed by its IK, with a validity window and a list of contact entries. Each Has
 * property tests whether any entry of one ContactDataType exists, and the matching list property
 * returns those entries. The Exists overloads match either the IK alone or the IK plus a moment
 * within the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{

    #region HealthInsurance

    /// <summary>
    /// Die IK wird eindeutig abgebildet!
    /// </summary>
    [Serializable]
    [DebuggerDisplay("HealthInsurance-> Ik: {Ik}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, ContactData: {ContactData.Count}")]
    public class HealthInsurance
    {
        /// <summary>
        /// IK
        /// </summary>
        public string Ik { get; set; }

        /// <summary>
        /// Die Bezeichnung der Gesetzlichen Krankenversicherung.
        /// </summary>
        public string Description { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Only the parameterless constructor fills this with an empty list; the other two
        /// constructors leave it null, which every Has and list property checks before use.
        /// </summary>
        public List<ContactData> ContactData { get; set; }

        public bool HasCaseManagementContactData
        {
            // Each Has property is false when ContactData is null or holds no entry of its type.
            get { return this.ContactData != null && this.ContactData.Exists(p => p.DataType == ContactDataType.CaseManagement); }
        }

        public bool HasSocialServiceContactData
        {
            get { return this.ContactData != null && this.ContactData.Exists(p => p.DataType == ContactDataType.SocialService); }
        }

        public bool HasSupplyControlContactData
        {
            get { return this.ContactData != null && this.ContactData.Exists(p => p.DataType == ContactDataType.SupplyControl); }
        }

        public bool HasTransitionSheetContactData
        {
            get { return this.ContactData != null && this.ContactData.Exists(p => p.DataType == ContactDataType.TransitionSheet); }
        }

        public bool HasAmbulantSurgeryContactData
        {
            get { return this.ContactData != null && this.ContactData.Exists(p => p.DataType == ContactDataType.AmbulantSurgery); }
        }

        public List<ContactData> CaseManagementContactData
        {
            // FindAll builds a new list, and the false branch returns a new empty list, so these
            // properties never return null and edits to the result never reach ContactData; the
            // four properties below follow the same pattern.
            get { return this.HasCaseManagementContactData ? this.ContactData.FindAll(p => p.DataType == ContactDataType.CaseManagement) : new List<ContactData>(); }
        }

        public List<ContactData> SocialServiceContactData
        {
            get { return this.HasSocialServiceContactData ? this.ContactData.FindAll(p => p.DataType == ContactDataType.SocialService) : new List<ContactData>(); }
        }

        public List<ContactData> SupplyControlContactData
        {
            get { return this.HasSupplyControlContactData ? this.ContactData.FindAll(p => p.DataType == ContactDataType.SupplyControl) : new List<ContactData>(); }
        }

        public List<ContactData> TransitionSheetContactData
        {
            get { return this.HasTransitionSheetContactData ? this.ContactData.FindAll(p => p.DataType == ContactDataType.TransitionSheet) : new List<ContactData>(); }
        }

        public List<ContactData> AmbulantSurgeyContactData
        {
            get { return this.HasAmbulantSurgeryContactData ? this.ContactData.FindAll(p => p.DataType == ContactDataType.AmbulantSurgery) : new List<ContactData>(); }
        }

        public HealthInsurance()
        {
            this.ContactData = new List<ContactData>();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so ContactData stays null here and in
        /// the next constructor.
        /// </summary>
        public HealthInsurance(string ik, string description)
        {
            this.Ik = ik;
            this.Description = description;
        }

        public HealthInsurance(string ik, string description, DateTime validFrom, DateTime validUntil)
        {
            this.Ik = ik;
            this.Description = description;
            this.ValidFrom = validFrom;
            this.ValidUntil = validUntil;
        }

        public bool Exists(string ik)
        {
            return (this.Ik.Equals(ik));
        }

        public bool Exists(string ik, DateTime dt)
        {
            // dt is compared including its time, and a ValidUntil of DateTime.MinValue leaves the
            // range open at the end. For example, with ValidFrom at midnight of some day and
            // ValidUntil at midnight of the next day, a dt at noon on the first day matches, but a
            // dt at noon on the next day does not.
            return (this.Ik.Equals(ik) && ValidFrom <= dt && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= dt));
        }
    }
    #endregion

}
