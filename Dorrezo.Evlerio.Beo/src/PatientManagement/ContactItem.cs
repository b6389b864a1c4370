/*
 * Holds one contact entry: a type, a value, a description, an optional group and a sequence
 * number. Each new instance gets a fresh Guid identifier. The item also keeps its membership in a
 * ContactItemCollection in step from its own side: setting ParentCollection adds it to the new
 * collection or removes it from the old one. UpdateContent copies the data fields from another
 * item but leaves the identifier and the parent collection as they are.
 */
using System;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public class ContactItem
    {
        private long _ContactItemID;
        private ContactItemType _Type;
        private string _Value;
        /// <summary>
        /// Null means the item belongs to no group.
        /// </summary>
        private long? _GroupID = null;
        private string _Description;
        private long _SequentialNumber = 0;
        /// <summary>
        /// Set once per instance by the parameterless constructor, which every constructor chains
        /// to; the setter can still overwrite it.
        /// </summary>
        private Guid _ItemIdentifier;
        private ContactItemCollection _ParentCollection;
        public ContactItem()
        {
            _ItemIdentifier = Guid.NewGuid();
        }

        public ContactItem(ContactItemType type, string value)
            : this()
        {
            Type = type;
            // A null value is stored as an empty string, so Value starts non-null here.
            Value = value ?? string.Empty;
        }
        public long ContactItemID
        {
            get
            {
                return _ContactItemID;
            }

            set
            {
                _ContactItemID = value;
            }
        }
        public ContactItemType Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }
        public string Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }
        public long? GroupID
        {
            get
            {
                return _GroupID;
            }

            set
            {
                _GroupID = value;
            }
        }
        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
            }
        }
        public long SequentialNumber
        {
            get
            {
                return _SequentialNumber;
            }

            set
            {
                _SequentialNumber = value;
            }
        }
        public Guid ItemIdentifier
        {
            get
            {
                return _ItemIdentifier;
            }

            set
            {
                _ItemIdentifier = value;
            }
        }
        /// <summary>
        /// Excluded from XML, so the back reference to the owning collection is not written out.
        /// </summary>
        [XmlIgnore]
        public ContactItemCollection ParentCollection
        {
            get
            {
                return _ParentCollection;
            }
            set
            {
                // Assigning the current collection again does nothing, so no duplicate Add or
                // Remove happens.
                if (ReferenceEquals(_ParentCollection, value))
                {
                    return;
                }
                // When the new collection already holds this item, only the reference is stored.
                // No Add happens, and an old collection, if any, is not asked to remove the item.
                if (value != null &&
                    value.Contains(this) &&
                    !ReferenceEquals(_ParentCollection, value))
                {
                    _ParentCollection = value;
                }
                else if (_ParentCollection != null && value == null)
                {
                    // Detaching: the item is removed from its old collection before the reference
                    // is cleared.
                    _ParentCollection.Remove(this);
                    _ParentCollection = value;
                }
                else if (_ParentCollection == null && value != null)
                {
                    // First attachment: the item is added to the new collection, then the
                    // reference is stored.
                    value.Add(this);
                    _ParentCollection = value;
                }
                else
                {
                    // Moving between collections: the item is removed from the old one, added to
                    // the new one, and only then is the reference switched.
                    _ParentCollection.Remove(this);
                    value.Add(this);
                    _ParentCollection = value;
                }
            }
        }

        /// <summary>
        /// Copies every data field from source. ItemIdentifier and ParentCollection are
        /// deliberately left alone, so the item keeps its identity and its membership. A null
        /// source throws ArgumentNullException.
        /// </summary>
        public void UpdateContent(ContactItem source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            ContactItemID = source.ContactItemID;
            Description = source.Description;
            GroupID = source.GroupID;
            SequentialNumber = source.SequentialNumber;
            Type = source.Type;
            // Applies the same null-to-empty rule as the two-argument constructor.
            Value = source.Value ?? string.Empty;
        }

    }
}
