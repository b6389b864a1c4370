using System;

using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Represents a Contact ContactData entry.
    /// </summary>
    [Serializable]
    public class ContactEntry : ContactDataItem
    {
        private Contact _EntryContact;

        /// <summary>
        /// Gets or sets the entry contact.
        /// </summary>
        /// <value>The entry contact.</value>
        public Contact EntryContact
        {
            get { return _EntryContact; }
            set { _EntryContact = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is contact.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is contact; otherwise, <c>false</c>.
        /// </value>
        public override bool IsContact
        {
            get
            {
                // Entries of this type always report being a contact.
                return true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactEntry"/> class.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="buttonText">The button text.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="entryContact">The entry contact.</param>
        public ContactEntry(string caption, string buttonText, ContactDataEntryType dataType, Contact entryContact)
            : base(caption, buttonText, dataType, false, null)
        {
            // The base receives false and null for its last two arguments; only the contact is
            // kept here.
            _EntryContact = entryContact;
        }
    }
}
