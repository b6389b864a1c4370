using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.UserManagement.View
{
    /// <summary>
    /// Used to register specific types of UserManagement-Pages with the Page itself.
    /// 
    /// This has to be done, because the selection-process has to know, which Pages of a selected 
    /// Type are present (e.g.: If a Patient was selected, all registered patient-Pages must
    /// be "showed")
    /// </summary>
    class UMDialogController
    {

        /// <summary>
        /// Created lazily on first access to Instance. All registrations share this one instance
        /// for the AppDomain.
        /// </summary>
        static UMDialogController _Instance = null;

        /// <summary>
        /// One wrapper per object type. Each wrapper maps a page name to its page.
        /// </summary>
        Dictionary<Type, UserManagementPageDictionaryWrapper> _DictUserManagementPages = null;

        protected UMDialogController()
        {
            _DictUserManagementPages = new Dictionary<Type, UserManagementPageDictionaryWrapper>();
        }

        public static UMDialogController Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new UMDialogController();
                }
                return _Instance;
            }
        }
        /// <summary>
        /// Registering a UM-Page at a certain Type
        /// </summary>
        public void RegisterUserManagementPage(string Name, Type Type, Base.ViewPageUMBase UserManagementPage)
        {
            // If the name is already registered, the type key already exists. So after this block
            // the indexer below always finds the type.
            if (!IsRegisteredUserManagementPage(Name, Type))
            {
                if (_DictUserManagementPages.ContainsKey(Type) == false)
                {
                    UserManagementPageDictionaryWrapper dictWrapper = new UserManagementPageDictionaryWrapper();
                    _DictUserManagementPages.Add(Type, dictWrapper);
                }
            }
            // Registering a name that already exists replaces the earlier page for that type.
            _DictUserManagementPages[Type].RegisterUserManagementPage(Name, UserManagementPage);
        }

        /// <summary>
        /// Check
        /// </summary>
        public bool IsRegisteredUserManagementPage(string Name, Type Type)
        {
            bool registered = false;
            if (_DictUserManagementPages.ContainsKey(Type))
            {
                registered = _DictUserManagementPages[Type].IsRegisteredUserManagementPage(Name);
            }
            return registered;
        }

        /// <summary>
        /// Returns all registered UserManagement-Pages of a certain Type
        /// </summary>
        public Base.ViewPageUMBase[] GetAllUserManagementPagesForType(Type Type)
        {
            // At least one page must have been registered for Type at some point. Otherwise the
            // dictionary indexer throws KeyNotFoundException instead of returning an empty array.
            return _DictUserManagementPages[Type].GetAllUserManagementPages();
        }

        /// <summary>
        /// Unregistering one UM-Page of a certain Type
        /// </summary>
        public void UnregisterUserManagementPage(string Name, Type Type)
        {
            // An unknown type or name is ignored.
            if (_DictUserManagementPages.ContainsKey(Type))
            {
                _DictUserManagementPages[Type].UnregisterUserManagementPage(Name);
            }
        }

        /// <summary>
        /// Unregistering all UserManagement-Pages
        /// </summary>
        public void UnregisterAllUserManagementPages()
        {
            // Clears the pages but keeps the type entries. Afterwards
            // GetAllUserManagementPagesForType returns an empty array for those types instead of
            // throwing.
            foreach (UserManagementPageDictionaryWrapper dictWrapper in _DictUserManagementPages.Values)
            {
                dictWrapper.UnregisterAllUserManagementPages();
            }
        }

        /// <summary>
        /// Only used by UMDialogController
        /// </summary>
        internal class UserManagementPageDictionaryWrapper
        {
            SortedDictionary<string, Base.ViewPageUMBase> _RegisteredPages;

            public UserManagementPageDictionaryWrapper()
            {
                _RegisteredPages = new SortedDictionary<string, Base.ViewPageUMBase>();
            }

            public void RegisterUserManagementPage(string Name, Base.ViewPageUMBase UserManagementPage)
            {
                // SortedDictionary.Add throws ArgumentException on a duplicate key, so an existing
                // entry is removed first.
                if (IsRegisteredUserManagementPage(Name))
                {
                    UnregisterUserManagementPage(Name);
                }
                _RegisteredPages.Add(Name, UserManagementPage);
            }

            /// <summary>
            /// Check
            /// </summary>        
            public bool IsRegisteredUserManagementPage(string Name)
            {
                return _RegisteredPages.ContainsKey(Name);
            }

            /// <summary>
            /// Returns a registered UserManagement-Page of a certain Type by name
            /// </summary>
            public Base.ViewPageUMBase GetUserManagementPage(string Name)
            {
                // Returns null for an unknown name instead of throwing.
                Base.ViewPageUMBase registeredPage = null;
                if (_RegisteredPages.ContainsKey(Name))
                {
                    registeredPage = _RegisteredPages[Name];
                }
                return registeredPage;
            }

            /// <summary>
            /// Returns all registered UserManagement-Pages of a certain Type
            /// </summary>
            public Base.ViewPageUMBase[] GetAllUserManagementPages()
            {
                // Ordered by page name with the default string comparer. The array is a snapshot,
                // so later registrations do not change it.
                Base.ViewPageUMBase[] returnValues = new Base.ViewPageUMBase[_RegisteredPages.Values.Count];
                _RegisteredPages.Values.CopyTo(returnValues, 0);
                return returnValues;
            }

            /// <summary>
            /// Unregister an UM-Page of a certain Type
            /// </summary>      
            public void UnregisterUserManagementPage(string Name)
            {
                if (IsRegisteredUserManagementPage(Name))
                {
                    _RegisteredPages.Remove(Name);
                }
            }

            /// <summary>
            /// Unregister all UM-Pages
            /// </summary>
            public void UnregisterAllUserManagementPages()
            {
                _RegisteredPages.Clear();
            }
        }
    }
}
