/*
 * Models one organisation and owns its users, groups, cost centres, annexes, care providers,
 * insurance contracts and bank accounts as in-memory lists. Create methods validate the data, ask
 * World.Dal for a new id, construct the object and append it. Delete methods call World.Dal first
 * and only then update the lists and deactivation flags, so a failing store call changes nothing
 * in memory. Lookups by id or BSNR go through the world-wide registries on World.Instance, and
 * loading from a DataRow builds the children in a fixed order so cross-references resolve against
 * already registered objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents a Organisationunit collection
    /// </summary>
    [Serializable]
    public class Organisation : Party
    {
        #region Variables
        internal List<CostCenter> _CostCenter = new List<CostCenter>();
        /// <summary>
        /// Unlike the other lists this one has no initializer and can be null; the
        /// CostCenterAnnexes getter, GetAnnexesForCostCenter and CreateCostCenterAnnex create it or
        /// treat null as empty.
        /// </summary>
        internal List<CostCenterAnnex> _CostCenterAnnexes;
        internal List<CareProvider> _CareProvider = new List<CareProvider>();
        internal List<User> _User = new List<User>();
        internal List<Group> _Group = new List<Group>();
        /// <summary>
        /// Starts as a default struct; both constructors replace it.
        /// </summary>
        OrganisationData _Data = new OrganisationData();
        internal List<InsuranceContract> _InsuranceContract = new List<InsuranceContract>();
        internal List<BankAccount> _BankAccount = new List<BankAccount>();
        #endregion

        #region Properties
        /// <summary>
        /// The data of the organisation
        /// </summary>
        public OrganisationData Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Validation checks name and token uniqueness against the registered organisations
                // before persisting; the cached copy is replaced only after World.Dal succeeds.
                value.Validate(this);
                World.Dal.UpdateOrganisation(ID, value);
                _Data = value;
            }
        }
        /// <summary>
        /// The organisation Name
        /// </summary>
        public string Name
        {
            get
            {
                return _Data.Name;
            }
        }
        /// <summary>
        /// The organisation Description
        /// </summary>
        public string Description
        {
            get
            {
                return _Data.Description;
            }
        }
        /// <summary>
        /// The organisation Token
        /// </summary>
        public string Token
        {
            get
            {
                return _Data.Token;
            }
        }
        /// <summary>
        /// The Street name
        /// </summary>
        public string Street
        {
            get
            {
                return _Data.Street;
            }
        }
        /// <summary>
        /// The postcode
        /// </summary>
        public string Postcode
        {
            get
            {
                return _Data.Postcode;
            }
        }
        /// <summary>
        /// The city name
        /// </summary>
        public string City
        {
            get
            {
                return _Data.City;
            }
        }
        /// <summary>
        /// The organisation RootOID
        /// </summary>
        public string RootOID
        {
            get
            {
                return _Data.RootOID;
            }
        }
        /// <summary>
        /// The Dimidi RootOID
        /// </summary>
        public string DIMDIRootOID
        {
            get
            {
                return _Data.DIMDIRootOID;
            }
        }
        /// <summary>
        /// The Licence Key
        /// </summary>
        public string LicenceKey
        {
            get
            {
                return _Data.LicenceKey;
            }
        }
        /// <summary>
        /// The kostenstellen
        /// </summary>
        public CostCenter[] CostCenters
        {
            get
            {
                return _CostCenter.ToArray();
            }
        }
        /// <summary>
        /// The kostenstellenAnnexes
        /// </summary>
        public CostCenterAnnex[] CostCenterAnnexes
        {
            get
            {
                // Created on first read so the filter never sees null; deactivated annexes are
                // left out of the returned copy.
                if (_CostCenterAnnexes == null)
                    _CostCenterAnnexes = new List<CostCenterAnnex>();
                return _CostCenterAnnexes.Where(cca => !cca.IsDeactivated).ToArray();
            }
        }
        /// <summary>
        /// The Users
        /// </summary>
        public User[] Users
        {
            get
            {
                return _User.ToArray();
            }
        }
        /// <summary>
        /// The Groups
        /// </summary>
        public Group[] Groups
        {
            get
            {
                return _Group.ToArray();
            }
        }
        /// <summary>
        /// Returns the CareProviders
        /// </summary>
        public CareProvider[] CareProviders
        {
            get
            {
                return _CareProvider.ToArray();
            }
        }
        /// <summary>
        /// Returns the KV-Bereich from the CostCenter children
        /// </summary>
        public String KVBereich
        {
            get
            {
                // The first cost centre in list order with a non-null value wins; with no cost
                // centres, or all values null, the result is null.
                foreach (CostCenter cc in CostCenters)
                    if (cc.KVBereich != null) return cc.KVBereich;
                return null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The organisation Name
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Data.Name;
        }
        /// <summary>
        /// Add a Groupe to the Organisation data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public Group CreateGroup(GroupData data)
        {
            // GroupData.Validate ignores its arguments, so nulls are passed while the group does
            // not exist yet.
            data.Validate(null, null);
            // The store call comes before the constructor so the group carries the id the data
            // layer assigned; the constructor also registers it in World.Instance._AllGroup.
            long groupId = World.Dal.CreateGroup(this.ID, data);
            Group newGroup = new Group(groupId, data, this);
            this._Group.Add(newGroup);

            return newGroup;
        }

        /// <summary>
        /// Returns the AnnexesForCostCenter
        /// </summary>
        /// <param name="costCenterid"></param>
        /// <returns>List<CostCenterAnnex></returns>
        public List<CostCenterAnnex> GetAnnexesForCostCenter(long costCenterid)
        {
            List<CostCenterAnnex> lccan;
            // A null or empty list yields a new empty list, and FindAll also returns a new list,
            // so callers never modify this organisation's list through the result.
            if (_CostCenterAnnexes != null && _CostCenterAnnexes.Count > 0)
            {
                // An annex's ID is its parent cost centre's id (AnnexID is its own key).
                lccan = _CostCenterAnnexes.FindAll(cca => cca.ID == costCenterid && !cca.IsDeactivated);
            }
            else
                lccan = new List<CostCenterAnnex>();
            return lccan;
        }

        /// <summary>
        /// Retrieve all CostCenters that a user has access to.
        /// </summary>
        /// <param name="user">User</param>
        /// <returns>CostCenter[]</returns>
        public CostCenter[] GetCostCentersForUser(User user)
        {
            List<CostCenter> ccs = new List<CostCenter>();

            // Keeps the order of _CostCenter and includes only cost centres that report a relation
            // with the user.
            foreach (CostCenter cc in _CostCenter)
            {
                if (cc.ExistsCostCenterUserRelationFor(user))
                {
                    ccs.Add(cc);
                }
            }
            return ccs.ToArray();
        }

        internal CostCenter[] GetCostCentersWithAccountingMode(AccountingMode mode, User user)
        {
            List<CostCenter> ccs = new List<CostCenter>();
            foreach (CostCenter cc in _CostCenter)
            {
                // Access is checked before the mode, so a cost centre the user cannot reach is
                // skipped for every mode.
                if (!cc.ExistsCostCenterUserRelationFor(user))
                    continue;
                switch (mode)
                {
                    // All adds every reachable cost centre; each other case needs the matching
                    // flag, e.g. mode Privat with AbrechnungsArtPrivat false adds nothing for that
                    // cost centre. A mode with no case adds nothing.
                    case AccountingMode.All:
                        ccs.Add(cc);
                        break;
                    case AccountingMode.Gesetzlich:
                        if (cc.AbrechnungsArtGesetzlich)
                            ccs.Add(cc);
                        break;
                    case AccountingMode.Privat:
                        if (cc.AbrechnungsArtPrivat)
                            ccs.Add(cc);
                        break;
                    case AccountingMode.IGEL:
                        if (cc.AbrechnungsArtIGEL)
                            ccs.Add(cc);
                        break;
                    case AccountingMode.BG:
                        if (cc.AbrechnungsArtBG)
                            ccs.Add(cc);
                        break;
                    case AccountingMode.IV:
                        if (cc.AbrechnungsArtIV)
                            ccs.Add(cc);
                        break;
                }
            }
            return ccs.ToArray();
        }
        /// <summary>
        /// Removes a Groupe from the backend
        /// </summary>
        /// <param name="group"></param>
        public void DeleteGroup(Group group)
        {
            // The store is updated first; the remaining steps only unlink the group in memory.
            World.Dal.DeleteGroup(group.ID);
            this._Group.Remove(group);
            // Groups returns a copy, so other groups' lists can be changed inside the loop; this
            // strips the deleted group from every group of its organisation that held it as a
            // sub-group.
            foreach (Group gr in group.Organisation.Groups)
                if (gr._Group.Contains(group))
                    gr._Group.Remove(group);
            group._Group.Clear();
            this._Group.Remove(group);
            group._CareProvider.Clear();
            // Users is also a copy, so each member's back link can be removed inside the loop
            // before the group's own list is cleared.
            foreach (User usr in group.Users)
                usr._Group.Remove(group);
            group._User.Clear();
            group.Organisation._Group.Remove(group);
        }
        /// <summary>
        /// Add a kostenstelle
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public CostCenter CreateCostCenter(CostCenterData data)
        {
            // Validation runs before the id is requested, so rejected data never reaches the
            // store.
            data.Validate(null, this);
            long cccID = World.Dal.CreateCostCenter(this.ID, data);
            CostCenter cc = new CostCenter(cccID, this, data);
            this._CostCenter.Add(cc);
            return cc;
        }
        /// <summary>
        /// CostCenterAnnex anlegen und an die CostCenterAnnexList anhängen
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public CostCenterAnnex CreateCostCenterAnnex(CostCenterAnnexData data)
        {
            data.Validate(null, this);
            long cccID = World.Dal.CreateCostCenterAnnex(data);
            CostCenterAnnex ccan = new CostCenterAnnex(cccID, this, data);
            // Guards the one list that has no initializer.
            if (this._CostCenterAnnexes == null)
                this._CostCenterAnnexes = new List<CostCenterAnnex>();
            this._CostCenterAnnexes.Add(ccan);
            return ccan;
        }
        /// <summary>
        /// Erstellt einen neuen Kostenträger
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public CareProvider CreateCareProvider(CareProviderData data)
        {
            data.Validate(null, this);
            long cccID = World.Dal.CreateCareProvider(this.ID, data);
            CareProvider ccp = new CareProvider(cccID, this, data);
            this._CareProvider.Add(ccp);
            return ccp;
        }
        /// <summary>
        /// Delete a kostenstelle
        /// </summary>
        /// <param name="costCenter"></param>
        public void DeleteCostCenter(CostCenter costCenter, bool setDelete)
        {
             // setDelete true marks the cost centre deleted in the store, drops it from the list
             // and sets IsDeactivated; false reverses this and appends it to the end of the list.
             World.Dal.DeleteCostCenter(costCenter.ID, setDelete);

             if (setDelete)
             {
                 _CostCenter.Remove(costCenter);
                 costCenter.IsDeactivated = true;
             }
             else
             {
                 _CostCenter.Add(costCenter);
                 costCenter.IsDeactivated = false;
             }
        }
        /// <summary>
        /// Setz das DeleteFlag der AnnexKostenstellen
        /// </summary>
        /// <param name="costCenterAnnex"></param>
        /// <param name="setDisabled"></param>
        public void DeleteCostCenterAnnex(CostCenterAnnex costCenterAnnex, bool setDisabled)
        {
            // Mirrors DeleteCostCenter for annexes; a reactivated annex is appended, so its
            // position in the list can change.
            World.Dal.DeleteUndeleteCostCenterAnnex(costCenterAnnex.ID, setDisabled);
            if (setDisabled)
            {
                _CostCenterAnnexes.Remove(costCenterAnnex);
                costCenterAnnex.IsDeactivated = true;
            }
            else
            {
                _CostCenterAnnexes.Add(costCenterAnnex);
                costCenterAnnex.IsDeactivated = false;
            }

        }
        /// <summary>
        /// Delete a carebroviderkostenstelle
        /// </summary>
        /// <param name="careProvider"></param>
        public void DeleteCareProvider(CareProvider careProvider, bool setDelete)
        {
            // Same toggle as DeleteCostCenter, applied to care providers.
            World.Dal.DeleteCareProvider(careProvider.ID, setDelete);
            if (setDelete)
            {
                _CareProvider.Remove(careProvider);
                careProvider.IsDeactivated = true;
            }
            else
            {
                _CareProvider.Add(careProvider);
                careProvider.IsDeactivated = false;
            }
        }
        /// <summary>
        /// Seter the User
        /// </summary>
        /// <param name="data"></param>
        /// <returns>User</returns>
        public User CreateUser(UserData data)
        {
            // With this organisation as parent, validation checks the login name and token against
            // this organisation's users and care providers before anything is stored.
            data.Validate(null, this);
            long userId = World.Dal.CreateUser(this.ID, data);
            // The User constructor registers the user in World.Instance._AllUser and binds its
            // rights to the new id.
            User newUser = new User(userId, this, data);
            this._User.Add(newUser);
            return newUser;
        }

        /// <summary>
        /// Setz das DeleteFlag des Benutzers
        /// </summary>
        /// <param name="user"></param>
        /// <param name="ToDelete"></param>
        public void DeleteUser(User user, bool ToDelete)
        {
            try
            {
                // ToDelete true deactivates the user and removes it from the list; false
                // reactivates it and appends it.
                World.Dal.DeleteUser(user.ID, ToDelete);
                if (ToDelete)
                {
                    _User.Remove(user);
                    user.IsDeactivated = true;
                }
                else
                {
                    _User.Add(user);
                    user.IsDeactivated = false;
                }
            }
            catch (System.Exception e)
            {
                // Any failure is rethrown as a plain Exception carrying only the message, so
                // callers cannot catch the original exception type.
                throw new System.Exception(e.Message);
            }
        }
        /// <summary>
        /// Erstellung der Versicherungsdaten
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public InsuranceContract CreateInsuranceContract(InsuranceContractData data)
        {
            // The owner id is set before the store call so the contract is saved under this
            // organisation.
            data.OwnerPartyID = ID;
            long insuranceContractID = World.Dal.CreateInsuranceContract(data);
            InsuranceContract newInsurances = new InsuranceContract(insuranceContractID, this, data);
            this._InsuranceContract.Add(newInsurances);
            return newInsurances;
        }

        /// <summary>
        /// Löscht die Versicherungsdaten
        /// </summary>
        /// <param name="insuranceContract"></param>
        public void DeleteInsuranceContractByID(InsuranceContract insuranceContract)
        {
            try
            {
                // The contract is deleted by its InsuranceID and dropped from the list only if the
                // store call returns without throwing.
                World.Dal.DeleteInsuranceContractByID(insuranceContract.InsuranceID);
                _InsuranceContract.Remove(insuranceContract);

            }
            catch (System.Exception e)
            {
                throw new System.Exception(e.Message);
            }
        }
        /// <summary>
        /// Gets all banking accounts which belongs to party
        /// </summary>
        public BankAccount[] GetAllBankAccounts()
        {
            return _BankAccount.ToArray();
        }


        /// <summary>
        /// create and return banking account
        /// </summary>
        public long CreateBankAccount(BankAccountData data)
        {
            // The store id is written into data.BankAccountID before the account object is built,
            // so the cached account carries it; the method returns that id, not the object.
            data.Validate();
            data.OwnerPartyID = ID;
            long bankIds = World.Dal.CreateBankAccountWithPartyID(data);
            data.BankAccountID = bankIds;

            BankAccount newBanking = new BankAccount(bankIds, data);
            this._BankAccount.Add(newBanking);
            return bankIds;
        }

        


        /// <summary>
        /// update banking account
        /// </summary>
        public void UpdateBankAccount(BankAccountData data)
        {
            // Only the first cached account with the same BankAccountID is replaced; with no match
            // the store is still updated but the cache stays as it is.
            World.Dal.UpdateBankAccount(data);
            foreach (BankAccount bnk in _BankAccount)
            {
                if (bnk.Data.BankAccountID == data.BankAccountID)
                {
                    bnk.Data = data;
                    break;
                }
            }
        }
        /// <summary>
        /// Get BankAccount By ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BankAccount GetBankAccountByID(long id)
        {
            // Linear search over this organisation's accounts only; null when no id matches.
            foreach (BankAccount bnk in _BankAccount)
            {
                if (bnk.Data.BankAccountID == id)
                {
                    return bnk;
                }
            }
            return null;
        }
        /// <summary>
        /// delete banking account
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool DeleteBankAccount(BankAccountData data)
        {
            bool oResult = World.Dal.DeleteBankAccount(data);
            // A false result from the store throws, so a normal return value is always true.
            if (!oResult)
            {
                throw new Exception(string.Format(SR.DB_MessagePart_BankAccountingCantDeleted, data.Description));
            }
            else
            {
                foreach (BankAccount bnk in _BankAccount)
                {
                    if (bnk.Data.BankAccountID == data.BankAccountID)
                    {
                        // The break ends the loop right after removing, since continuing a foreach
                        // over a list that was just changed would throw.
                        _BankAccount.Remove(bnk);
                        break;
                    }
                }
            }
            return oResult;
        }
        /// <summary>
        /// Return Organisation by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Organisation FindByID(long id)
        {
            // An unknown id and an entry stored as null both raise the argument error.
            Organisation o;
            if (!World.Instance._AllOrganisation.TryGetValue(id, out o) || o == null) throw new ArgumentException("organisationID is invalid");
            return o;
        }

        /// <summary>
        /// Returns a KOSTENSTELLE or CostCenterAnnex by BSNR
        /// </summary>
        /// <param name="bSNR"></param>
        /// <returns></returns>
        public static CostCenterBase FindCostCenterOrAnnexByBSNR(string bSNR)
        {
            // Null or empty input returns null without searching.
            if (string.IsNullOrEmpty(bSNR))
                return null;
            // Searches every registered cost centre across all organisations before any annex, so
            // a cost centre wins when both share a BSNR; the comparison is culture-aware and
            // case-sensitive.
            foreach (CostCenter ccen in World.Instance._AllCostCenter.Values)
            {
                if (String.Compare(ccen.BSNR, bSNR, StringComparison.CurrentCulture) == 0)
                    return ccen;
            }
            foreach (CostCenterAnnex ccen in World.Instance._AllCostCenterAnnexes.Values)
            {
                if (String.Compare(ccen.BSNR, bSNR, StringComparison.CurrentCulture) == 0)
                    return ccen;
            }
            return null;
        }


        #endregion

        #region Constructor
        /// <summary>
        /// used to create data in Backend 
        /// </summary>
        internal Organisation(long id, OrganisationData data)
            : base(id)
        {
            // The data is taken as given; this constructor performs no validation.
            _Data = data;
            // Registration replaces any organisation already held under this id.
            World.Instance._AllOrganisation[ID] = this;
        }
        /// <summary>
        /// Create a organisation from dataset
        /// </summary>
        /// <param name="row"></param>
        internal Organisation(DataRow row)
            : base(row)
        {
            FromDataSetHelper sh = new FromDataSetHelper(row);
            _Data = new OrganisationData();
            // Each text column is read with a null fallback and OrganisationType with 0, then the
            // whole set is validated before any child is built.
            _Data.Name = sh.ToString("Name", null);
            _Data.Description = sh.ToString("Description", null);
            _Data.Token = sh.ToString("Token", null);
            _Data.Street = sh.ToString("Street", null);
            _Data.Postcode = sh.ToString("Postcode", null);
            _Data.City = sh.ToString("City", null);
            _Data.RootOID = sh.ToString("RootOID", null);
            _Data.DIMDIRootOID = sh.ToString("DIMDIRootOID", null);
            _Data.LicenceKey = sh.ToString("LicenceKey", null);
            _Data.OrganisationType = (InstitutionType)sh.ToInt32("OrganisationType", 0);
            _Data.Stamp = sh.ToString("Stamp", null);
            _Data.TaxNumber = sh.ToString("TaxNumber", null);
            _Data.Code = sh.ToString("Code", null);
            // Validation runs while this organisation is not yet in _AllOrganisation, since
            // registration happens at the end, so it is compared only with organisations already
            // loaded.
            _Data.Validate(null);
            // Care providers are built first because Group.SetReferences resolves care provider
            // ids through World.Instance._AllCareProvider.
            sh.AddAll(ref _CareProvider, "OrganisationCareprovider", delegate(DataRow r) { return new CareProvider(r, this); });
            // The returned maps pair each user and group with its source row, used below to set
            // references once all of them exist.
            Dictionary<User, DataRow> userRows = sh.AddAll(ref _User, "OrganisationUser", delegate(DataRow r) { return new User(r, this); });
            Dictionary<Group, DataRow> groupRows = sh.AddAll(ref _Group, "OrganisationGroup", delegate(DataRow r) { return new Group(r, this); });
            sh.AddAll(ref _CostCenter, "OrganisationCostCenter", delegate (DataRow r) { return new CostCenter(r, this); });
            sh.AddAll(ref _CostCenterAnnexes, "OrganisationCostCenterAnnex", delegate (DataRow r) { return new CostCenterAnnex(r, this); });
            // Group.SetReferences fills the group-to-group, group-to-user and group-right links.
            foreach (Group g in _Group) g.SetReferences(groupRows[g]);
            // User.SetReferences adds each user's groups from its UserGroup rows; it runs after
            // all groups are registered, since it indexes World.Instance._AllGroup directly.
            foreach (User u in _User) u.SetReferences(userRows[u]);

            // Insurance contracts and bank accounts are loaded last; nothing set up above looks
            // them up.
            sh.AddAll(ref _InsuranceContract, "OrganisationInsuranceContract", delegate (DataRow r) { return new InsuranceContract(r, this); });
            sh.AddAll(ref _BankAccount, "OrganisationBankAccount", delegate(DataRow r) { return new BankAccount(r, this); });

            // Registered only after every child is built.
            World.Instance._AllOrganisation[ID] = this;           
        }
        #endregion
    }
}
