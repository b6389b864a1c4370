using System;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Contains the data about a Modification that has occurred inside ContactEntryControl
    /// </summary>
    public class ContactModEventArgs : EventArgs
    {
        #region Members
        /// <summary>
        /// 
        /// </summary>
        private ContactDataItem _ModifiedEntry;
        /// <summary>
        /// 
        /// </summary>
        private ContactModTypes _ModType;
        #endregion // Members

        #region Properties
        /// <summary>
        /// Gets or sets the modified entry.
        /// </summary>
        /// <value>The modified entry.</value>
        public ContactDataItem ModifiedEntry
        {
            get { return _ModifiedEntry; }
            set { _ModifiedEntry = value; }
        }

        /// <summary>
        /// Gets or sets the type of the mod.
        /// </summary>
        /// <value>The type of the mod.</value>
        public ContactModTypes ModType
        {
            get { return _ModType; }
            set { _ModType = value; }
        }

        #endregion // Properties

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="modType"></param>
        public ContactModEventArgs(ContactDataItem entry, ContactModTypes modType)
        {
            // Stores the entry and type as given, without checks; both can be replaced later
            // through the setters.
            _ModifiedEntry = entry;
            _ModType = modType;
        }
        #endregion // Constructors
    }
}
