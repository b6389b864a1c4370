using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Tracks which contact items are already stored through keys of the form "ID|type|sequential
    /// number", so new, changed and removed items can be derived by comparing the current items
    /// with the persisted keys.
    /// </summary>
    [Serializable]
    public class ContactItemCollection
    {
        #region private fields

        private List<ContactItem> _ContactItems;
        /// <summary>
        /// Holds one key per persisted item; keys are never duplicated because every add checks
        /// Contains first.
        /// </summary>
        private List<string> _PersistedItemsKeys;

        #endregion
        #region public properties

        public bool IsEmpty
        {
            get
            {
                // Throws when _ContactItems is null, which can only happen on a serialization path
                // that leaves the list unset.
                return (_ContactItems.Count <= 0);
            }
        }
        
        /// <summary>
        /// Gets or sets the keys of persisted items for serialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<string> SerializablePersistedItemsKeys
        {
            get { return _PersistedItemsKeys; }
            set { _PersistedItemsKeys = value; }
        }

        /// <summary>
        /// Gets or sets a copy of the items in the context item collection for serialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ContactItem[] SerializableContactItems
        {
            get 
            {
                if (_ContactItems == null)
                    return new ContactItem[0];
                else
                    return _ContactItems.ToArray(); 
            }
            set 
            {
                // A null array yields an empty list; each item is then pointed back at this
                // collection so a deserialized item knows its parent.
                _ContactItems = new List<ContactItem>(value ?? new ContactItem[0]);
                if (_ContactItems != null)
                {
                    foreach (ContactItem item in _ContactItems)
                    {
                        item.ParentCollection = this;
                    }
                }
            }
        }


        #endregion
        
        
        #region constructors
        public ContactItemCollection() : this(0) { }
        
        public ContactItemCollection(int capacity) 
        {
            _ContactItems = new List<ContactItem>(capacity);
            _PersistedItemsKeys = new List<string>(capacity);
        }

        public ContactItemCollection(IList<ContactItem> initalValues)
        {
            // A null list still reaches the foreach below and throws NullReferenceException there;
            // only the capacity is guarded.
            _ContactItems = new List<ContactItem>(initalValues == null ? 0 : initalValues.Count);
            _PersistedItemsKeys = new List<string>(_ContactItems.Count);

            foreach (ContactItem item in initalValues)
            {
                // Items passed in here are treated as not yet persisted.
                Add(item);
            }
        }

        #endregion

        /// <summary>
        /// Creates a unique key from an context item. The key can be compared to the keys of persisted items.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string CreateKeyFromContactItem(ContactItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Items without a positive sequential number have never been stored, so they get no
            // key and always count as new.
            if (item.SequentialNumber <= 0)
                return null;

            // The type is written as its numeric value so that it can be parsed back. Example: ID
            // 12, type value 3, sequential number 5 gives "12|3|5".
            return String.Format("{0}|{1}|{2}", item.ContactItemID, item.Type.ToString("d"), item.SequentialNumber);
        }

        public void MarkItemAsPersisted(ContactItem item)
        {
            string key = ContactItemCollection.CreateKeyFromContactItem(item);
            if (!string.IsNullOrEmpty(key))
            {
                if (!_PersistedItemsKeys.Contains(key))
                    _PersistedItemsKeys.Add(key);
            }
        }

        public void MarkAllAsPersisted()
        {
            // The keys are rebuilt from the current items, so keys of items removed earlier are
            // dropped and those items stop being reported as items to remove.
            _PersistedItemsKeys.Clear();

            foreach (ContactItem item in this)
            {
                string key = CreateKeyFromContactItem(item);
                if (key == null)
                    continue;

                if (_PersistedItemsKeys.Contains(key))
                    continue;

                _PersistedItemsKeys.Add(key);
            }
        }

        /// <summary>
        /// Returns true, if the context item collection contains an item with given unique key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            foreach (ContactItem item in this)
            {
                if (String.Equals(key, CreateKeyFromContactItem(item)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns all new context items.
        /// </summary>
        /// <returns></returns>
        public List<ContactItem> GetNewItems()
        {
            List<ContactItem> result = new List<ContactItem>();
            foreach (ContactItem item in this)
            {
                string key = CreateKeyFromContactItem(item);
                // An item without a key, or whose key was never marked as persisted, is new.
                if (!string.IsNullOrEmpty(key) && _PersistedItemsKeys.Contains(key))
                    continue;

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Returns all context items to be deleted. These items are represented by dummy ContactItem objects.
        /// </summary>
        /// <returns></returns>
        public List<ContactItem> GetItemsToRemove()
        {
            List<ContactItem> result = new List<ContactItem>();

            // A persisted key with no current item means that item was removed from the
            // collection.
            foreach (string key in _PersistedItemsKeys)
            {
                if (Contains(key))
                    continue;

                // Keys that do not have exactly three parts are skipped, so malformed keys never
                // produce a delete.
                string[] splittedKey = key.Split('|');
                if (splittedKey == null || splittedKey.Length != 3)
                    continue;

                // The placeholder carries only the identifying parts; a part that fails to parse
                // keeps the ContactItem default.
                ContactItem dummyItem = new ContactItem();
                long lngValue;

                if (long.TryParse(splittedKey[0], out lngValue))
                    dummyItem.ContactItemID = lngValue;

                if (long.TryParse(splittedKey[1], out lngValue))
                    dummyItem.Type = (ContactItemType)lngValue;

                if (long.TryParse(splittedKey[2], out lngValue))
                    dummyItem.SequentialNumber = lngValue;

                dummyItem.Value = "n.a.";
                dummyItem.Description = "n.a.";

                result.Add(dummyItem);
            }

            return result;
        }

        /// <summary>
        /// Returns all persisted context items, which have changed content.
        /// </summary>
        /// <returns></returns>
        public List<ContactItem> GetItemsToUpdate()
        {
            List<ContactItem> result = new List<ContactItem>();
            foreach (ContactItem item in this)
            {
                string key = CreateKeyFromContactItem(item);
                // An item without a key, or whose key was never marked as persisted, is new and is
                // returned by GetNewItems only.
                if (string.IsNullOrEmpty(key) || !_PersistedItemsKeys.Contains(key))
                    continue;

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Adds a ContactItem to the collection.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="alreadyPersisted">True, if the given item has now been persisted. This may be relevant for the initalization.</param>
        public void Add(ContactItem item, bool alreadyPersisted)
        {
            _ContactItems.Add(item);
            // Set before the persisted check so that every added item knows its parent, whether or
            // not it counts as persisted.
            item.ParentCollection = this;

            if (!alreadyPersisted)
                return;

            string key = CreateKeyFromContactItem(item);
            // Items without a key cannot be marked; duplicate keys are ignored.
            if (string.IsNullOrEmpty(key) || _PersistedItemsKeys.Contains(key))
                return;
            
            _PersistedItemsKeys.Add(key);
        }


        /// <summary>
        /// Creates a new ContactItem and adds it to the collection.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns>The added ContactItem.</returns>
        public ContactItem Add(ContactItemType type, string value)
        {
            // A null value is stored as an empty string.
            ContactItem item = new ContactItem(type, value ?? string.Empty);
            this.Add(item);
            return item;
        }

        /// <summary>
        /// Returns a ContactItem from the collection by its sequential number.
        /// </summary>
        /// <param name="sequentialNumber"></param>
        /// <returns></returns>
        public ContactItem FindBySequentialNumber(long sequentialNumber)
        {
            foreach(ContactItem item in this)
            {
                if(item.SequentialNumber == sequentialNumber)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns a ContactItem from the collection by its item identifier.
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public ContactItem FindByItemIdentifier(Guid identifier)
        {
            foreach (ContactItem item in this)
            {
                // Returns the first match only; identifiers are not checked for uniqueness on add.
                if (identifier.Equals(item.ItemIdentifier))
                    return item;
            }
            return null;
        }


        #region IList<ContactItem> Members

        public void Add(ContactItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            Add(item, false);
        }

        public void Clear()
        {
            _ContactItems.Clear();
            // Also forgets the persisted keys, so items that were stored earlier are not reported
            // by GetItemsToRemove after a Clear.
            _PersistedItemsKeys.Clear();
        }

        public bool Contains(ContactItem item)
        {
            return _ContactItems.Contains(item);
        }

        public void CopyTo(ContactItem[] array, int arrayIndex)
        {
            _ContactItems.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _ContactItems.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(ContactItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (_ContactItems.Contains(item))
                _ContactItems.Remove(item);
            
            // Returns true even when the item was not in the collection.
            return true;
        }

        public IEnumerator<ContactItem> GetEnumerator()
        {
            return _ContactItems.GetEnumerator() as IEnumerator<ContactItem>;
        }

        #endregion

        #region IList<ContactItem> Members

        public int IndexOf(ContactItem item)
        {
            return _ContactItems.IndexOf(item);
        }

        public void Insert(int index, ContactItem item)
        {
            // Unlike Add, neither sets ParentCollection nor checks for null.
            _ContactItems.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _ContactItems.RemoveAt(index);
        }

        public ContactItem this[int index]
        {
            get
            {
                return _ContactItems[index];
            }
            set
            {
                // The replaced item's key stays in the persisted keys; the new item does not get
                // ParentCollection set.
                _ContactItems[index] = value;
            }
        }

        #endregion
    }
}
