using System;
using Dorrezo.Evlerio.Beo.Medication;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "MedizinischeKategorie wurde verändert".
    /// </summary>
    public class MedicationCategoryChangedEventArgs : EventArgs
    {
        private long _MedicationCategoryID;
        private MedicationCategory _MedicationCategory;

        /// <summary>
        /// ID der geänderten <see cref="MedicationCategory"/>.
        /// </summary>
        public long MedicationCategoryID
        {
            get { return _MedicationCategoryID; }
        }

        /// <summary>
        /// Geänderte <see cref="MedicationCategory"/>.
        /// </summary>
        public MedicationCategory MedicationCategory
        {
            get { return _MedicationCategory; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="medicationCategoryID">ID der geänderten <see cref="MedicationCategory"/></param>
        public MedicationCategoryChangedEventArgs(long medicationCategoryID)
        {
            _MedicationCategoryID = medicationCategoryID;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="medicationCategory">Geänderte <see cref="MedicationCategory"/></param>
        /// <exception cref="ArgumentNullException"><paramref name="medicationCategory"/> is <see langword="null"/>.</exception>
        public MedicationCategoryChangedEventArgs(MedicationCategory medicationCategory)
        {
            if (medicationCategory == null)
                throw new ArgumentNullException("medicationCategory");

            // A missing category ID becomes -1, which the ID-only constructor never sets on its
            // own.
            _MedicationCategoryID = medicationCategory.MedicationCategoryID ?? -1;
            _MedicationCategory = medicationCategory;
        }

    }
}
