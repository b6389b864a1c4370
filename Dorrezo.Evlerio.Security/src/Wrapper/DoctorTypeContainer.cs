/*
 * Keeps a list of doctor types unique by Id: Add ignores a type whose Id is already present, and
 * FindById returns the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{

    #region DoctorTypeContainer

    [Serializable]
    [DebuggerDisplay("Count = {DoctorTypes.Count}")]
    public class DoctorTypeContainer
    {
        public List<DoctorType> DoctorTypes { get; set; }

        public DoctorTypeContainer()
        {
            this.DoctorTypes = new List<DoctorType>();

        }

        /// <summary>
        /// Sucht einen Arzttyp anhand seiner Id.
        /// </summary>
        public DoctorType FindById(int Id)
        {
            return DoctorTypes.Find(p => p.Id.Equals(Id));
        }

        /// <summary>
        /// Hinzufügen wenn noch nicht vorhanden.
        /// </summary>
        public void Add(DoctorType dt)
        {
            // The first entry added for an Id wins; a later one with the same Id is dropped and
            // does not replace it.
            if (DoctorTypes.Find(p => p.Id.Equals(dt.Id)) == null)
                DoctorTypes.Add(dt);
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any code that reads this property fails to
        /// compile; the same holds for IsSpecialist.
        /// </summary>
        [Obsolete("Use !Consultant on IntegratedCareContract instead, till flag is set by HÄVG", true)]
        public bool IsFamilyDoctor
        {
            get
            {
                // Matches by Name against the SR resource string, not by Id.
                return DoctorTypes.Exists(p => p.Name.Equals(SR.DoctorType_FamilyDoctor));
            }
        }

        [Obsolete("Use Consultant on IntegratedCareContract instead, till flag is set by HÄVG", true)]
        public bool IsSpecialist
        {
            get
            {
                return DoctorTypes.Exists(p => p.Name.Equals(SR.DoctorType_Specialist));
            }
        }
    }


    #endregion


}
