/*
 * Keeps one group of an organisation in step with the data layer. Each setter writes the new
 * links, rights or data through World.Dal first and only then replaces the cached state, so a
 * failing store call leaves the object unchanged. Every constructed group is registered in
 * World.Instance._AllGroup, which is where FindByID looks. When loading from a DataSet, every
 * group, user and care provider must be built and registered before SetReferences runs, because it
 * resolves ids through those registries.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents a Organisationunit collection
    /// </summary>
    [Serializable]
    public class Group
    {
        #region Properties
        /// <summary>
        /// Returns all Groups directly owned by this group
        /// </summary>
        public Group[] Groups
        {
            // Returns a copy, so adding to or removing from the array changes neither the cached
            // list nor the store.
            get { return _Group.ToArray(); }
            set
            {
                // A null value throws here before anything is written; an empty array stores an
                // empty link set and leaves the list empty.
                long[] ids = new long[value.Length];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = value[i].ID;
                World.Dal.SetGroupGroup(ID, ids);
                // Only this group's own list is replaced; the sub-groups keep no back reference,
                // unlike in the Users and CareProviders setters below.
                _Group.Clear();
                foreach (Group g in value)
                {
                    _Group.Add(g);
                }
            }
        }
        /// <summary>
        /// Returns all Users directly owned by this group
        /// </summary>
        public User[] Users
        {
            get { return _User.ToArray(); }
            set
            {
                long[] ids = new long[value.Length];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = value[i].ID;
                World.Dal.SetGroupUser(ID, ids);
                // Removes this group from every old member's list before clearing, then adds it to
                // each new member, so User._Group and this list stay mirrored on both sides.
                foreach (User u in _User) u._Group.Remove(this);
                _User.Clear();
                foreach (User u in value)
                {
                    _User.Add(u);
                    u._Group.Add(this);
                }
            }
        }
        /// <summary>
        /// Returns all CareProviders owned by this groups
        /// </summary>
        public CareProvider[] CareProviders
        {
            get { return _CareProvider.ToArray(); }
            set
            {
                long[] ids = new long[value.Length];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = value[i].ID;
                World.Dal.SetGroupCareProvider(ID, ids);
                // Same two-sided update as Users, applied to CareProvider._Group.
                foreach (CareProvider u in _CareProvider) u._Group.Remove(this);
                _CareProvider.Clear();
                foreach (CareProvider u in value)
                {
                    _CareProvider.Add(u);
                    u._Group.Add(this);
                }
            }
        }

        /// <summary>
        /// Returns all rights of a user/group
        /// </summary>
        public Dictionary<String, RightType> Rights
        {
            get
            {
                // Returns the live dictionary; entries changed through it are not sent to
                // World.Dal, which only the setter does.
                return _Right;
            }
            set
            {
                String[] r = new String[value.Count];
                int i = 0;
                foreach (KeyValuePair<String, RightType> kpv in value)
                {
                    // Each entry is stored as the integer value of its right type, a bar and the
                    // key: a value that converts to 2 with key "Read" becomes "2|Read".
                    r[i] = (int)kpv.Value + "|" + kpv.Key;
                    i++;
                }
                World.Dal.SetGroupRight(ID, r);
                // The passed dictionary is copied, so later changes by the caller do not reach
                // this group; clearing the old dictionary also empties any reference a caller took
                // from the getter.
                Dictionary<String, RightType> copy = new Dictionary<String, RightType>(value);
                _Right.Clear();
                _Right = copy;
            }
        }
        /// <summary>
        /// The data of the group
        /// </summary>
        public GroupData Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Validation runs before the store call and the assignment, so a rejected value
                // leaves both the database and _Data untouched.
                value.Validate(this, this.Organisation);
                World.Dal.UpdateGroup(ID, value);
                _Data = value;
            }
        }
        /// <summary>
        /// ID to Work with k1 DB
        /// </summary>
        public long ID
        {
            get
            {
                return _ID;
            }
        }
        /// <summary>
        /// Groupname
        /// </summary>
        public String Name
        {
            get
            {
                return _Data.Name;
            }
        }
        /// <summary>
        /// Returns all Organisation directly owned by this group
        /// </summary>
        public Organisation Organisation
        {
            get { return _Organisation; }
        }
        #endregion

        #region Variables
        long _ID;
        /// <summary>
        /// Starts as a default struct, so Name is null until a constructor sets it.
        /// </summary>
        GroupData _Data = new GroupData();
        internal Organisation _Organisation;
        /// <summary>
        /// These lists are internal because Organisation and User edit them directly to keep both
        /// ends of a link consistent.
        /// </summary>
        internal List<Group> _Group = new List<Group>();
        internal List<User> _User = new List<User>();
        internal List<CareProvider> _CareProvider = new List<CareProvider>();
        internal Dictionary<String, RightType> _Right = new Dictionary<String, RightType>();
        #endregion 

        #region Statics
        /// <summary>
        /// Return the group by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Group FindByID(long id)
        {
            // Returns null for an unknown id, whereas Organisation.FindByID throws.
            if (!World.Instance._AllGroup.ContainsKey(id)) return null;
            return World.Instance._AllGroup[id];
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the name of the group
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Data.Name;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Used to create data in backend
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="organisation"></param>
        internal Group(long id, GroupData data, Organisation organisation)
        {
            // Validation runs before any field is set; GroupData.Validate checks only its own
            // constraints, so the unset fields of this object are not read.
            data.Validate(this, organisation);
            _ID = id;
            _Data = data;
            _Organisation = organisation;
            // Registration replaces any group already held under the same id.
            World.Instance._AllGroup[ID] = this;
        }
        /// <summary>
        /// Creat a Group from dataset
        /// </summary>
        /// <param name="row"></param>
        /// <param name="organisation"></param>
        internal Group(DataRow row, Organisation organisation)
        {
            FromDataSetHelper sh = new FromDataSetHelper(row);
            _ID = Convert.ToInt64(row["GroupID"]);
            // Only Name is taken from the row; the links are filled later by SetReferences.
            _Data.Name = sh.ToString("Name", null);
            _Organisation = organisation;
            _Data.Validate(this, organisation);
            World.Instance._AllGroup[ID] = this;
        }
        internal void SetReferences(DataRow row)
        {
            // Each child row's id is resolved with the registry indexer, so every referenced
            // group, user and care provider must already be registered.
            foreach (DataRow groupGroup in row.GetChildRows("GroupGroup"))
                _Group.Add(World.Instance._AllGroup[Convert.ToInt64(groupGroup["ToGroupID"])]);
            foreach (DataRow groupUser in row.GetChildRows("GroupUser"))
                _User.Add(World.Instance._AllUser[Convert.ToInt64(groupUser["UserID"])]);
            foreach (DataRow groupCareProvider in row.GetChildRows("GroupCareProvider"))
                _CareProvider.Add(World.Instance._AllCareProvider[Convert.ToInt64(groupCareProvider["CareProviderID"])]);
            foreach (DataRow groupRight in row.GetChildRows("GroupRight"))
            {
                String k = Convert.ToString(groupRight["Right"]);
                // A repeated right name keeps the last row's permission type, because the indexer
                // overwrites rather than adds.
                Int32 i = Convert.ToInt32(groupRight["PermissionType"]);
                _Right[k] = (RightType)i;
            }
        }
        #endregion
    }
}
