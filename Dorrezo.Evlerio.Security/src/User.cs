using System;
using System.Data;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents a Organisationunit collection
    /// </summary>
    [Serializable]
    public class User
        : Party
    {
        #region Variables
        private Organisation _Organisation;
        internal List<Group> _Group = new List<Group>();
        UserData _Data = new UserData();
        #endregion

        #region Properties
        /// <summary>
        /// The data of the User
        /// </summary>
        public UserData Data
        {
            // UserData holds a UserRights reference, so a copy of the struct still shares the same
            // rights object.
            get
            {
                return _Data;
            }
            set
            {
                value.Validate(this, this.Organisation);
                World.Dal.UpdateUser(ID, value);
                _Data = value;
            }
        }
        /// <summary>
        /// Returns the property Name from the user
        /// </summary>
        public string Name
        {
            get
            {
                return _Data.Name;
            }
        }
        /// <summary>
        /// Returns the enum property
        /// </summary>
        public UserTypes Type
        {
            get
            {
                return _Data.Type;
            }
        }
        /// <summary>
        /// Returns the parent property organisation
        /// </summary>
        public Organisation Organisation
        {
            get
            {
                return _Organisation;
            }
        }
        /// <summary>
        /// Returns the property password
        /// </summary>
        public String Password
        {
            get
            {
                return _Data.Password;
            }
        }
        /// <summary>
        /// Returns the Loginname of the User
        /// </summary>
        public String Token
        {
            get
            {
                return _Data.Token;
            }
        }
        /// <summary>
        /// Returns the property FirstName
        /// </summary>
        public String FirstName
        {
            get
            {
                return _Data.FirstName;
            }
        }
        /// <summary>
        /// Get the Lastname property
        /// </summary>
        public String LastName
        {
            get
            {
                return _Data.LastName;
            }
        }
        /// <summary>
        /// returns wether deactivated or not
        /// </summary>
        public Boolean Enabled
        {
            get
            {
                return !IsDeactivated;
            }
        }
        /// <summary>
        /// returns the rights
        /// </summary>
        public UserRights Rights
        {
            get
            {
                return _Data.Rights;
            }
        }

        /// <summary>
        /// Only the stored number is set; the Rights object is not rebuilt from it.
        /// </summary>
        internal long RightsBitMapNr
        {
            set
            {
                _Data.RightsBitMap = value;
            }
        }
        /// <summary>
        /// Returns the Groups plain
        /// </summary>
        public Group[] Groups
        {
            get
            {
                return _Group.ToArray();
            }
            set
            {
                long[] ids = new long[value.Length];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = value[i].ID;
                World.Dal.SetUserGroup(ID, ids);
                // Removes this user from each old group's list so the membership stays the same
                // from both sides.
                foreach (Group g in _Group) g._User.Remove(this);
                _Group.Clear();
                foreach (Group g in value)
                {
                    _Group.Add(g);
                    g._User.Add(this);
                }
            }
        }

        /// <summary>
        /// Gibt alle Träger, an denen der Benutzer Zugriff hat, zurück
        /// </summary>
        public CareProvider[] CareProviders
        {
            get { return GetCareProviders(); }
        }
        /// <summary>
        /// Return all Kostenstellen wherer user exists
        /// </summary>
        public CostCenter[] CostCenters
        {
            get { return this.Organisation.GetCostCentersForUser(this); }
        }

        /// <summary>
        /// Returns the CareProviders with priviledges for specific AccountingMode 
        /// </summary>
        /// <param name="accountingType"></param>
        /// <returns></returns>
        public CareProvider[] GetCareProviders(AccountingMode accountingType)
        {
            CareProvider[] retVal = null;

            Dictionary<long, CareProvider> d = new Dictionary<long, CareProvider>();
            foreach (CostCenter cc in GetCostCenters(accountingType))
            {
                foreach (CareProvider c in cc.GetCareProviders(accountingType))
                {
                    // The dictionary is keyed by ID, so a care provider reached through several
                    // cost centres appears only once. The result order is not defined.
                    d[c.ID] = c;
                }
            }
            retVal = new CareProvider[d.Count];
            d.Values.CopyTo(retVal, 0);

            return retVal; ;
        }
        /// <summary>
        /// Gibt alle Träger, an denen der Benutzer Zugriff hat, zurück
        /// </summary>
        /// <returns></returns>
        public CareProvider[] GetCareProviders()
        {
            CareProvider[] retVal = null;

            Dictionary<long, CareProvider> d = new Dictionary<long, CareProvider>();
            foreach (CostCenter cc in CostCenters)
            {
                foreach (CareProvider c in cc.GetCareProviders(AccountingMode.All))
                {
                    d[c.ID] = c;
                }
            }
            retVal = new CareProvider[d.Count];
            d.Values.CopyTo(retVal, 0);

            return retVal; ;
        }

        /// <summary>
        /// Retrieve an array of costcenters with a specific accounting mode. 
        /// </summary>
        /// <param name="mode">AccountingMode to use</param>
        /// <returns>CostCenter</returns>
        public CostCenter[] GetCostCentersWithAccountingMode(AccountingMode mode)
        {
            return this.Organisation.GetCostCentersWithAccountingMode(mode, this);
        }

        /// <summary>
        /// Returns CostCenters derived by accounting type
        /// </summary>
        /// <param name="accountingType"></param>
        /// <returns></returns>
        public CostCenter[] GetCostCenters(AccountingMode accountingType)
        {
            List<CostCenter> ret = new List<CostCenter>();
            foreach (CostCenter cc in this.Organisation.GetCostCentersWithAccountingMode(accountingType, this))
            {
                AccountingAccess aa = cc.GetAccountigAccessForUser(this);
                // A cost centre must both allow the mode and grant the user access for that mode.
                if (aa.HasRightFor(accountingType))
                    ret.Add(cc);
            }
            return ret.ToArray();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the Name property value
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Data.Name;
        }
        #endregion

        #region Statics
        /// <summary>
        /// Returns the user by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static User FindByID(long id)
        {
            User res = null;
            if (World.Instance._AllUser.ContainsKey(id)) res = World.Instance._AllUser[id];
            return res;
        }

        /// <summary>
        /// Diese Methode sucht ein Organisations-User Objekt anhand des Benutzernamens. Da der Benutzername
        /// nicht zwingend eindeutig ist (z.B., wenn mehrere Organisations-Tokens definiert wurden, kann ein
        /// Name in mehreren der Organisationen vorkommen), wird dazu der Organisations-Token mitabgefragt.
        /// </summary>
        /// <param name="userName">Der Login-Name für den man auch den Token im Format [Organisationstoken]\[Benutzername]
        /// angeben kann.</param>
        /// <returns></returns>
        public static User FindByLogin(string userName)
        {
            // A name of the form "ORG\name" is split at the first backslash; without a backslash,
            // orgToken stays null.
            if (userName == null)
                return null;
            string orgToken = null;
            if (userName.Contains("\\"))
            {
                orgToken = userName.Substring(0, userName.IndexOf('\\'));
                userName = userName.Substring(userName.IndexOf('\\') + 1);
            }

            // Zuerst die SuperUser prüfen
            foreach (User u in World.Instance._AllUser.Values)
                if (String.Compare(u.Name, userName, true) == 0 && u.Type == UserTypes.DORREZOAdmin)
                    return u;

            // Falls nicht getroffen wird, dann in den organisationen suchen
            if ((orgToken == null || orgToken == string.Empty) && World.Instance.Organisations.Length > 1)
            {
                return null;
            }
            List<Organisation> alo = new List<Organisation>();
            foreach (Organisation o in World.Instance.Organisations)
                if (orgToken == null || o.Token == orgToken)
                    alo.Add(o);

            foreach (Organisation o in alo)
            {
                foreach (User u in o.Users)
                    if (String.Compare(u.Name, userName, true) == 0)
                        return u;
            }
            return null;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Parametrisierter Konstruktor
        /// </summary>
        internal User(long id, Organisation organisation, UserData data)
            : base(id)
        {
            _Organisation = organisation;
            _Data = data;
            World.Instance._AllUser[ID] = this;
            // Builds the rights from the stored bitmap and binds them to the newly assigned id.
            Data.Rights.SetUserRights(Data.RightsBitMap, ID);
        }
        /// <summary>
        /// Contructor from dataset
        /// </summary>
        /// <param name="row"></param>
        /// <param name="organisation"></param>
        internal User(DataRow row, Organisation organisation)
            : base(row)
        {
            FromDataSetHelper sh = new FromDataSetHelper(row);
            _Data = new UserData();
            _Data.Rights = new UserRights();
            _Data.Name = sh.ToString("Name", null);
            _Data.Type = (UserTypes)sh.ToInt32("Type", 0);
            _Organisation = organisation;
            _Data.Password = sh.ToString("Password", null);
            // Convert.ToString turns a DBNull into an empty string, so the NonNull check on Token
            // passes.
            _Data.Token = Convert.ToString(row["Token"]);
            _Data.FirstName = sh.ToString("FirstName", null);
            _Data.LastName = sh.ToString("LastName", null);
            _Data.Enabled = sh.ToBoolean("Enabled", true);
            // RightsBitMap is copied from the rights after they are built, so both values match.
            _Data.Rights.SetUserRights(sh.ToInt64("RightsBitMap", 0), ID);
            _Data.RightsBitMap = _Data.Rights.RightsBitMap;
            _Data.Validate(null, organisation);
            World.Instance._AllUser[ID] = this;
        }
        internal void SetReferences(DataRow row)
        {
            foreach (DataRow r in row.GetChildRows("UserGroup"))
                _Group.Add(World.Instance._AllGroup[Convert.ToInt64(r["GroupID"])]);
        }
        #endregion
    }
}
