/*
 * Holds the process-wide, in-memory model of organisations, rights, contracts and validators,
 * loaded from an IAccessControlStorage and reached through the static Instance. Initialize must
 * run before Instance, Dal or any member that calls Dal is used. It builds the single World, and
 * InitWorld fills it from the storage's data set and further storage calls. Contracts are loaded
 * differently depending on whether the app domain is the service host. HasRight decides rights by
 * combining the allow and deny entries of the user's groups. After BuildRightCache it answers for
 * the current user from sorted arrays of right names, one per care provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Threading;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Security
{
    public class World
    {
        /// <summary>
        /// Fixed at zero, so ID is the same for every World.
        /// </summary>
        private const Int64 _ID = 0;

        /// <summary>
        /// Null until Initialize runs and again after TearDown; Instance, Dal and every member that
        /// goes through Dal depend on it being set.
        /// </summary>
        private static World _Instance;

        /// <summary>
        /// Access to the data layer, used internally for business logic
        /// </summary>
        private IAccessControlStorage _Dal;
        /// <summary>
        /// Created by the Constants getter on first read.
        /// </summary>
        private PseudoConstants _Constants;

        /// <summary>
        /// Kept sorted by Right.Name with no duplicate names; DefineRight relies on that order for
        /// its binary search and is the only member that inserts.
        /// </summary>
        private List<Right> _Right = new List<Right>();
        /// <summary>
        /// ID-keyed lookup tables shared with other types of the assembly through internal access;
        /// _AllCareProvider supplies the care providers for BuildRightCache and
        /// GetAllCareProviderParticipations.
        /// </summary>
        internal Dictionary<long, Organisation> _AllOrganisation = new Dictionary<long,Organisation>();
        internal Dictionary<long, CostCenter> _AllCostCenter = new Dictionary<long, CostCenter>();
        internal Dictionary<long, CareProvider> _AllCareProvider = new Dictionary<long,CareProvider>();
        internal Dictionary<long, User> _AllUser = new Dictionary<long, User>();
        internal Dictionary<long, Group> _AllGroup = new Dictionary<long, Group>();
        internal Dictionary<long, BankAccount> _AllBankAccount = new Dictionary<long, BankAccount>();
        internal Dictionary<long, InsuranceContract> _AllInsuranceContract = new Dictionary<long, InsuranceContract>();
    	internal Dictionary<long, CareProviderNumberData> _AllCareProviderNumber = new Dictionary<long, CareProviderNumberData>();

        /// <summary>
        /// Referenz auf die Integrierte Versorgung Kontrakte
        /// </summary>
        internal IntegratedCareContracts _IntegratedCareContracts = new IntegratedCareContracts();

        /// <summary>
        /// Referenz auf die Validatoren
        /// </summary>
        internal AllValidators _Validators = new AllValidators();

        //Referenz auf die CostCenter-Annexes
        internal Dictionary<long, CostCenterAnnex> _AllCostCenterAnnexes = new Dictionary<long, CostCenterAnnex>();

        //Referenz auf die Hausarztverträge
        internal S3CContracts _S3CContracts = new S3CContracts();

        //Referenz auf die ASV-Nummern
        internal Dictionary<long, CareProviderASVNumberData> _AllCareProviderASVNumbers = new Dictionary<long, CareProviderASVNumberData>();

        //Referenz auf die HZVICodes
        internal Dictionary<long, CareProviderHzVICodeData> _AllCareProviderHzVICodes = new Dictionary<long, CareProviderHzVICodeData>();

        /// <summary>
        /// Optimierung: cached die effektiven Right's eines Users für alle Leistungserbringer.
        /// Key: Leistungserbringer
        /// Value: lexikalische sortierter Array der Right.Name Strings
        /// </summary>
        private Dictionary<CareProvider, string[]> _EffectiveRightCache = null;
        /// <summary>
        /// Optimierung: cached die effektiven Right's eines Users für den "globalen" Status mit Care-Provider == null
        /// Value: lexikalische sortierter Array der Right.Name Strings
        /// </summary>
        private string[] _EffectiveRightCacheGlobal = null;
        /// <summary>
        /// The user the two caches were built for; HasRight compares against it by reference, so
        /// any other User object, even one with equal data, bypasses the caches.
        /// </summary>
        private User _EffectiveRightCacheUser = null;

        public long ID
        {
            get { return _ID; }
        }

        public static World Instance
        {
            get { return World._Instance; }
        }

        /// <summary>
        /// Static shortcut to the storage of the current instance; it reads through Instance, so
        /// Initialize must have run.
        /// </summary>
        internal static IAccessControlStorage Dal
        {
            get { return Instance._Dal; }
        }

        /// <summary>
        /// ToArray returns a new array on each call, so changing that array does not change the
        /// loaded organisations.
        /// </summary>
        public Organisation[] Organisations
        {
            get { return _Organisation.ToArray(); }
        }

        public Wrapper.IntegratedCareContracts IntegratedCareContracts
        {
            get { return _IntegratedCareContracts; }
        }

        public AllValidators Validators
        {
            get { return _Validators; }
        }
        public S3CContracts S3CContracts
        {
            get { return _S3CContracts; }
        }
        /// <summary>
        /// Snapshot in name order, taken from the sorted _Right list.
        /// </summary>
        public Right[] Rights
        {
            get { return _Right.ToArray(); }
        }

        /// <summary>
        /// Assigned in InitWorld, where deactivated organisations are removed before the rest of
        /// loading runs.
        /// </summary>
        private List<Organisation> _Organisation;
        /// <summary>
        /// Two client slots, chosen by the record system name passed to GetAdvancedVAUClient and
        /// SetAdvancedVAUClient.
        /// </summary>
        private object _advancedVAUClient_RISE;
        private object _advancedVAUClient_IBM;

        /// <summary>
        /// Matches the name exactly and case-sensitively; any name other than the two known ones
        /// yields null, as does a known slot that was never set.
        /// </summary>
        public object GetAdvancedVAUClient(string aktenSystem)
        {
            if(aktenSystem == "RISE")
            {
                return _advancedVAUClient_RISE;
            }
            else if(aktenSystem == "IBM")
            {
                return _advancedVAUClient_IBM;

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Names other than the two known ones are ignored without error, so such a client is not
        /// stored.
        /// </summary>
        public void SetAdvancedVAUClient(object client, string aktenSystem)
        {
            if(aktenSystem == "RISE")
            {
                _advancedVAUClient_RISE = client;
            }
            else if(aktenSystem == "IBM")
            {
                _advancedVAUClient_IBM = client;
            }
        }





        /// <summary>
        /// Validation runs before the storage call, and the new Organisation is built from the ID
        /// the storage returns; it joins the list behind Organisations only after that call has
        /// returned.
        /// </summary>
        public Organisation CreateOrganisation(OrganisationData data)
        {
            // validate contents
            data.Validate(null);

            // execute stored procedure
            long newOrgID = Dal.CreateOrganisation(data);
            Organisation newOrg = new Organisation(newOrgID, data);
            _Organisation.Add(newOrg);
            return newOrg;
        }

        /// <summary>
        /// Removes the organisation from the ID table and from the list, then deletes it in storage
        /// by the same ID.
        /// </summary>
        public void DeleteOrganisation(Organisation org)
        {
            _AllOrganisation.Remove(org.ID);
            _Organisation.Remove(org);
            Dal.DeleteOrganisation(org.ID);
        }

        /// <summary>
        /// A name already present keeps its first description and the call returns without change.
        /// </summary>
        public void DefineRight(string right, string description)
        {
            Right r = new Right(right, description);
            int i = _Right.BinarySearch(r);
            if (i >= 0)
                return;
            // BinarySearch returns the bitwise complement of the insertion index when the name is
            // absent. Example: with A and C stored, searching B returns ~1, so ~i is 1 and B goes
            // between them.
            _Right.Insert(~i, r);
        }

        /// <summary>
        /// A null right or a null user always yields true, so on a thread without a DorrezoIdentity
        /// every check through HasRight(string) passes.
        /// </summary>
        public bool HasRight(User user, CareProvider careProvider, string right)
        {
            // if right==null, never fail
            if (right == null)
                return true;

            // if user==null, never fail
            if (user == null)
                return true;

            // optimization: only use the cache if user is the user the cache was built for.
            if ((_EffectiveRightCache != null || _EffectiveRightCacheGlobal != null) && (object)user == (object)_EffectiveRightCacheUser)
            {
                // Cache hit: the arrays hold only granted names, sorted, so a binary search
                // decides. A care provider missing from the cache, for example one not present
                // when BuildRightCache ran, falls through to the group evaluation below.
                if (careProvider != null && _EffectiveRightCache != null && _EffectiveRightCache.ContainsKey(careProvider))
                    return Array.BinarySearch(_EffectiveRightCache[careProvider], right) >= 0;
                if (careProvider == null && _EffectiveRightCacheGlobal != null)
                    return Array.BinarySearch<string>(_EffectiveRightCacheGlobal, right) >= 0;
                // if not found, evaluate the groups
            }
            // collect all groups, including subgroups.
            Dictionary<Group, object> groups = new Dictionary<Group, object>();
            // The dictionary serves as a set: repeated groups collapse to one key and the stored
            // values are never read. Each direct group of the user and each entry of its Groups
            // list is added.
            foreach (Group group in user.Groups)
            {
                groups[group] = 23;
                foreach (Group sg in group.Groups)
                    groups[sg] = 23;
            }

            // When careProvider is given, groups whose CareProviders list lacks it are skipped;
            // with null, every group counts. Any Deny returns false at once. Otherwise the last
            // group enumerated that names the right decides, and no naming group gives false.
            // Example: group A Allow and group B Deny give false in any order; A Allow alone gives
            // true.
            bool allow = false;
            // Get the Right's from each group.
            foreach (Group group in groups.Keys)
            {
                // filter for careProvider (the given careProvider must be in the group's LE list)
                if (careProvider != null && Array.IndexOf(group.CareProviders, careProvider) < 0)
                    continue;

                // get the group's right
                if (!group.Rights.ContainsKey(right))
                    continue;
                RightType rightType1 = group.Rights[right];

                // If a Right is explicitely denied, this always dominates.
                if (rightType1 == RightType.Deny)
                    return false;
                // If a Right isn't explicitely denied, we use the last definition found.
                allow = (rightType1 == RightType.Allow);
            }
            return allow;
        }

        /// <summary>
        /// Checks the current thread's user with no care provider, which is the case
        /// BuildRightCache stores in the global cache.
        /// </summary>
        public bool HasRight(string right)
        {
            return HasRight(CurrentUser, null, right);
        }

        /// <summary>
        /// Needs a current user. The caches are cleared first so that the HasRight calls below
        /// evaluate groups instead of answering from an earlier cache. The new caches are assigned
        /// only after every right was evaluated, so an exception leaves all three fields null.
        /// </summary>
        public void BuildRightCache()
        {
            if (CurrentUser == null)
                throw new ArgumentException("Cannot build up cache without a current user");
            _EffectiveRightCacheUser = null;
            _EffectiveRightCache = null;
            _EffectiveRightCacheGlobal = null;
            Dictionary<CareProvider, string[]> rightCache = new Dictionary<CareProvider, string[]>();
            // For each known care provider, collects the names of every defined right the current
            // user holds there.
            foreach (CareProvider careProvider in _AllCareProvider.Values)
            {
                List<string> rights = new List<string>();
                foreach (Right r in Rights)
                    if (HasRight(CurrentUser, careProvider, r.Name))
                        rights.Add(r.Name);
                // Sorting with the default string comparer lets HasRight find names with
                // Array.BinarySearch, which uses the same comparer.
                rights.Sort();
                rightCache[careProvider] = rights.ToArray();
            }
            // Same evaluation with no care provider, through HasRight(string), for the global
            // cache.
            List<string> globalRights = new List<string>();
            foreach (World.Right r in Rights)
                if (HasRight(r.Name))
                    globalRights.Add(r.Name);
            globalRights.Sort();

            // If we are here (no exception), swap out caches
            _EffectiveRightCache = rightCache;
            _EffectiveRightCacheGlobal = globalRights.ToArray();
            // Set last; the caches are used only while this matches the user passed to HasRight.
            _EffectiveRightCacheUser = CurrentUser;
        }

        /// <summary>
        /// Reads the identity of Thread.CurrentPrincipal, so the result depends on the calling
        /// thread; any identity that is not a DorrezoIdentity gives null.
        /// </summary>
        public User CurrentUser
        {
            get
            {
                IIdentity i = Thread.CurrentPrincipal.Identity;
                if (i is DorrezoIdentity)
                    return ((DorrezoIdentity)i).User;

                return null;
            }
        }

        public PseudoConstants Constants
        {
            get
            {
                if (_Constants == null)
                    _Constants = new PseudoConstants();
                return _Constants;
            }
        }

        /// <summary>
        /// A named right with a description; ordering compares Name only, with the invariant
        /// culture, which is the order DefineRight keeps _Right in.
        /// </summary>
        public class Right : IComparable<Right>
        {
            public string Name;
            public string Description;


            public Right(String name, String description)
            {
                Name = name;
                Description = description;
            }


            public int CompareTo(Right other)
            {
                return String.Compare(Name, other.Name, StringComparison.InvariantCulture);
            }
        }

        /// <summary>
        /// Private, so Initialize is the only way to create a World.
        /// </summary>
        private World()
        {
        }

        /// <summary>
        /// Replaces any existing instance. _Instance is assigned before InitWorld runs, so code
        /// reached during loading that uses Instance or Dal already sees the new, partly filled
        /// World.
        /// </summary>
        internal static void Initialize(IAccessControlStorage dal)
        {
            _Instance = new World();
            _Instance.InitWorld(dal);
        }

        private void InitWorld(IAccessControlStorage dal)
        {
            // Must be set first: GetAllValidators and GetAllCareProviderParticipations below read
            // it through the static Dal.
            _Dal = dal;
            DataSet ds = dal.GetWorld();

            // Table 0 holds one row per organisation, and each row is turned into an Organisation
            // by its constructor.
            DataTable top = ds.Tables[0];
            _Organisation = new List<Organisation>(top.Rows.Count);
            foreach (DataRow r in top.Rows)
            {
                Organisation o = new Organisation(r);
                _Organisation.Add(o);
            }
            //--- REMOVE deactivated Organisations and deactivated Child Parties
            Predicate<Party> debunk = delegate(Party p) { return p.IsDeactivated; };
            // The same predicate removes deactivated care providers, cost centers and users from
            // each organisation.
            foreach (Organisation o in _Organisation)
            {
                o._CareProvider.RemoveAll(debunk);
                o._CostCenter.RemoveAll(debunk);
                o._User.RemoveAll(debunk);
            }
            // Deactivated organisations are dropped next. Then each row of table Right is defined
            // through DefineRight, with column 0 as name and column 1 as description, so a
            // repeated name is kept once.
            _Organisation.RemoveAll(debunk);

            // Tabelle "Right": alle Rights
            foreach (DataRow r in ds.Tables["Right"].Rows)
                DefineRight(Convert.ToString(r[0]), Convert.ToString(r[1]));

            // die Admin-User anlegen
            DataRow[] users = ds.Tables[2].Select("Type = " + (-65536L).ToString());
            // Rows of table 2 whose Type column matches the filter are each passed to the User
            // constructor with null; the loop keeps no reference to the created objects.
            for (int i = 0; i < users.Length; i++)
                new User(users[i], null);

            //alle Validatoren
            GetAllValidators();
            //alle Verträge (Fachanwendung IntegrierteVersorgung)
            if (WorldIsInServerContext)
            {
                //Wird im Servicehost ausgeführt (und ist somit von Servicehost.exe.config abhängig)
                _IntegratedCareContracts.AllContracts = dal.GetAllIntegratedCareContracts(true);
            }
            else
            {
                //Wird im VisualClient ausgeführt
                byte[] bytes = dal.GetAllIntegratedCareContractsZip(true);
                // Outside the service host, the storage returns a GZip-compressed byte array whose
                // content is a BinaryFormatter-serialized IntegratedCareContract array; both
                // streams are disposed when the block ends.
                using (MemoryStream memStream = new MemoryStream(bytes))
                using (GZipStream gzipStream = new GZipStream(memStream, CompressionMode.Decompress))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    _IntegratedCareContracts.AllContracts = (IntegratedCareContract[])bFormatter.Deserialize(gzipStream);
                }
            }

            //alle CareProviderParticipations
            GetAllCareProviderParticipations();

            // In the service host all S3C contracts are loaded at once; elsewhere they are fetched
            // per cost center by BSNR and merged.
            if (WorldIsInServerContext)
                _S3CContracts.AllContracts = dal.GetAllS3CContracts();
            else
            {
                if (_Organisation != null && _Organisation.Count > 0)
                    foreach (Organisation org in _Organisation)
                        if (org.CostCenters != null)
                            foreach (CostCenter cc in org.CostCenters)
                            {
                                // Queried with DateTime.Today, so the storage is asked only for
                                // contracts that apply on the current day.
                                S3CDataContainer[] contracts = dal.GetAllS3CContractsByBSNR(DateTime.Today, cc.BSNR);
                                // A contract is added only if no stored one has the same number
                                // and all four validity dates, so cost centers sharing a contract
                                // add it once.
                                if (contracts != null && contracts.Length > 0)
                                    foreach (S3CDataContainer dc in contracts)
                                        if (!_S3CContracts.Contracts.Exists(delegate(S3CDataContainer p) { return p.ContractNumber.Equals(dc.ContractNumber) && p.ContractValidFrom.Equals(dc.ContractValidFrom) && p.ContractValidUntil.Equals(dc.ContractValidUntil)
                                            && p.ContractDataValidFrom.Equals(dc.ContractDataValidFrom) && p.ContractDataValidUntil.Equals(dc.ContractDataValidUntil); }))
                                        {
                                            _S3CContracts.Contracts.Add(dc);
                                        }
                            }
            }
        }

        private bool WorldIsInServerContext
        {
            get
            {
                // True only when the app domain's friendly name contains the service host name;
                // this picks the loading path in InitWorld.
                return AppDomain.CurrentDomain.FriendlyName.Contains("Dorrezo.HausarztPlus.Servicehost");
            }
        }
        /// <summary>
        /// True if DBAdmin\DBAdmin.exe exists under the application base directory, or
        /// Server\DBAdmin\DBAdmin.exe exists under its parent. Example: for base directory
        /// App\Client the paths checked are App\Client\DBAdmin\DBAdmin.exe and
        /// App\Server\DBAdmin\DBAdmin.exe.
        /// </summary>
        public bool IsServerMachine
        {
            get
            {
                // wenn (Programm)Verzeichnis == DBAdmin-Installationsverzeichnis || wenn (Programm)Verzeichnis (+1).DBAdmin-Installationsverzeichnis
                DirectoryInfo parent = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                DirectoryInfo parentParent = parent.Parent;

                string pathDefault = Path.Combine(parent.FullName, @"DBAdmin\DBAdmin.exe");
                string pathStandardLE = Path.Combine(parentParent.FullName, @"Server\DBAdmin\DBAdmin.exe"); 

                return (File.Exists(pathDefault) || File.Exists(pathStandardLE));
            }
        }
 
        /// <summary>
        /// Replaces the whole validator object with a new one from storage, so references held to
        /// the previous AllValidators object do not see the update.
        /// </summary>
        public void GetAllValidators()
        {
            _Validators = Dal.GetAllValidators();
        }

        /// <summary>
        /// Makes one storage call per entry of _AllCareProvider and overwrites each provider's
        /// AllParticipations.
        /// </summary>
        public void GetAllCareProviderParticipations()
        {
            foreach (KeyValuePair<Int64, CareProvider> kvp in _AllCareProvider)
                kvp.Value.AllParticipations = Dal.GetAllCareProviderParticipations(kvp.Value.ID);
        }

        /// <summary>
        /// Clean up.
        /// This method is  necessary to remove the "world" from the process
        /// before we unload the process domain.
        /// </summary>
        public static void TearDown()
        {
            // Clears only the static reference: Instance then returns null and Dal throws until
            // Initialize runs again.
            _Instance = null;
        }
        /// <summary>
        /// Checks the in-memory table only, not storage.
        /// </summary>
        internal bool ExistsCareProviderByID(Int64 CareProviderID)
        {
            // prüfen, ob Leistungserbringer bekannt ist.
            if (_AllCareProvider.ContainsKey(CareProviderID))
                return true;
            else
                return false;
        }
        internal bool ExistsOrganisationByID(Int64 OrganisationID)
        {
            // prüfen, ob Abteilung bekannt ist.
            if (_AllOrganisation.ContainsKey(OrganisationID))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Forwards to storage; no state held by this class changes.
        /// </summary>
        public void RefreshLicenseKey()
        {
            _Dal.RefreshLicenseKey();
        }

    }
}
