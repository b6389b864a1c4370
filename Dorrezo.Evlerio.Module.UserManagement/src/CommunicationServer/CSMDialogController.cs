using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer
{
    /// <summary>
    /// Internal, singelton class for managing the CSMDialog pages.
    /// </summary>
    internal class CSMDialogController
    {
        /// <summary>
        /// Internal class for managing the registered CSMDialog pages.
        /// </summary>
        internal class UserManagementPageDictionaryWrapper
        {
            public UserManagementPageDictionaryWrapper()
            {
                // A SortedDictionary, so GetAllUserManagementPages returns pages ordered by name
                // under the default string comparer.
                this._RegisteredPages = new SortedDictionary<string, ViewPageCSMBase>();
            }

            /// <summary>
            /// Registers a new UserManagementPage.
            /// </summary>
            /// <param name="Name">The name of the page.</param>
            /// <param name="UserManagementPage">The page itself.</param>
            public void RegisterUserManagementPage(string Name, ViewPageCSMBase UserManagementPage)
            {
                // Registering a name again replaces the earlier page. Without this removal Add
                // would throw ArgumentException for the duplicate key.
                if (this.IsRegisteredUserManagementPage(Name))
                {
                    this.UnregisterUserManagementPage(Name);
                }

                _RegisteredPages.Add(Name, UserManagementPage);
            }

            /// <param name="Name">The name to check for a registered page.</param>
            /// <returns>true, if the page is registered with this name, false otherweise</returns>
            public bool IsRegisteredUserManagementPage(string Name)
            {
                return this._RegisteredPages.ContainsKey(Name);
            }

            /// <param name="Name">The name of the page.</param>
            /// <returns>The desired UserManagementPage or null.</returns>
            public ViewPageCSMBase GetUserManagementPage(string Name)
            {
                ViewPageCSMBase ret = null;

                if (this._RegisteredPages.ContainsKey(Name))
                {
                    ret = this._RegisteredPages[Name];
                }

                return ret;
            }

            /// <summary>
            /// This method returns all registered UserManagementPages.
            /// </summary>
            /// <returns>A zero-sized array if no UserManagementPages are registered</returns>
            public ViewPageCSMBase[] GetAllUserManagementPages()
            {
                // create array
                ViewPageCSMBase[] ret = new ViewPageCSMBase[this._RegisteredPages.Values.Count];

                // copy contents
                this._RegisteredPages.Values.CopyTo(ret, 0);

                return ret;
            }


            /// <summary>
            /// Unregisters a UserManagementPage by this name, if there is any registered.
            /// If not, nothing will happen.
            /// </summary>
            /// <param name="Name">The name of the page.</param>
            public void UnregisterUserManagementPage(string Name)
            {
                if (this.IsRegisteredUserManagementPage(Name))
                {
                    _RegisteredPages.Remove(Name);
                }
            }

            /// <summary>
            /// Unregister all registered pages.
            /// </summary>
            public void UnregisterAllUserManagementPages()
            {
                this._RegisteredPages.Clear();
            }

            private SortedDictionary<string, ViewPageCSMBase> _RegisteredPages;
        } //UserManagementPageDictionaryWrapper


        #region Singleton and construktor
        private static CSMDialogController _Instance = null;
        /// <summary>
        /// Protected, so instances come only from Instance or a subclass.
        /// </summary>
        protected CSMDialogController()
        {
            this._DictUserManagementPages = new Dictionary<Type, UserManagementPageDictionaryWrapper>();
        }

        /// <summary>
        /// The sigelton instance of this Controller.
        /// </summary>
        public static CSMDialogController Instance
        {
            get
            {
                // Created on first access and reused for every later call.
                if (_Instance == null)
                {
                    _Instance = new CSMDialogController();
                }

                return _Instance;
            }
        }
        #endregion //Singleton and construktor.

        #region private members
        /// <summary>
        /// One name-keyed page registry per Type.
        /// </summary>
        private Dictionary<Type, UserManagementPageDictionaryWrapper> _DictUserManagementPages;
        #endregion

        #region Page Registry
        /// <overloads>Registers a new CSMDialog page.</overloads>
        /// <summary>
        /// Registers a new CSMDialog page.
        /// </summary>
        /// <param name="Name">The name of the page.</param>
        /// <param name="Type">The type of the instance which must be fired.</param>
        /// <param name="UserManagementPage">The page itself.</param>
        public void RegisterUserManagementPage(string Name, Type Type, ViewPageCSMBase UserManagementPage)
        {
            // The wrapper is created only the first time a Type is seen. Later registrations reuse
            // it, and a null Type throws ArgumentNullException from the Dictionary.
            if ((!this.IsRegisteredUserManagementPage(Name, Type))
                && (!this._DictUserManagementPages.ContainsKey(Type)))
            {
                UserManagementPageDictionaryWrapper dictUserManagement = new UserManagementPageDictionaryWrapper();
                this._DictUserManagementPages.Add(Type, dictUserManagement);
            }

            // The same name under the same Type replaces the earlier page. The same name under
            // different Types is kept separately.
            this._DictUserManagementPages[Type].RegisterUserManagementPage(Name, UserManagementPage);
        }

        /// <overloads>Check, if a page is registered.</overloads>
        /// <param name="Name">The page name.</param>
        /// <param name="Type">The type of the page.</param>
        /// <returns>true, if there's a registered CSMDialog page with this name and type, false otherweise</returns>
        public bool IsRegisteredUserManagementPage(string Name, Type Type)
        {
            bool ret = false;

            if (this._DictUserManagementPages.ContainsKey(Type))
            {
                ret = this._DictUserManagementPages[Type].IsRegisteredUserManagementPage(Name);
            }

            return ret;
        }

        /// <param name="Type">The type of the page.</param>
        /// <returns>A zero-sized array, if the type is not registered any page.</returns>
        public ViewPageCSMBase[] GetAllUserManagementPagesForType(Type Type)
        {
            if (!this._DictUserManagementPages.ContainsKey(Type))
            {
                // An unknown Type gives an empty array, never null.
                return new ViewPageCSMBase[0];
            }

            // The array is a new copy, so changing it leaves the registry alone. The pages in it
            // are the registered instances.
            return this._DictUserManagementPages[Type].GetAllUserManagementPages();
        }

        /// <summary>
        /// Unregisters a Page by this name and type, if there is any registered.
        /// If not, nothing will happen.
        /// </summary>
        /// <param name="Name">The name of the page.</param>
        /// <param name="Type">The type of the Page.</param>
        public void UnregisterUserManagementPage(string Name, Type Type)
        {
            // An unknown Type or name is ignored.
            if (this._DictUserManagementPages.ContainsKey(Type))
            {
                this._DictUserManagementPages[Type].UnregisterUserManagementPage(Name);
            }
        }

        /// <summary>
        /// Unregister all registered pages.
        /// </summary>
        public void UnregisterAllUserManagementPages()
        {
            // Empties every per-Type registry but keeps the Type entries. Afterwards
            // GetAllUserManagementPagesForType returns empty arrays.
            foreach (UserManagementPageDictionaryWrapper dictUserManagement in this._DictUserManagementPages.Values)
            {
                dictUserManagement.UnregisterAllUserManagementPages();
            }
        }
        #endregion
    } //CSMDialogController
}
