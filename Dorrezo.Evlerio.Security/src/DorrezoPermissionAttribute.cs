/*
 * Declares a security attribute for constructors and methods that turns its Name, Right and
 * Authenticated settings into a DorrezoPrincipalPermission when the runtime asks for one; it may
 * be applied several times to one member and is not inherited by overrides.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Attribute to use for declarative security.
    /// The use of declarative security is strongly recommended
    /// rather than imperitive. It is more efficient as it caches.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method,
        AllowMultiple = true,
        Inherited = false)]
    public sealed class DorrezoPermissionAttribute : CodeAccessSecurityAttribute
    {
        private bool _Authenticated;
        private string _Name;
        private string _Right;
        #region IRequireCheckPrincipalAttribute Members
        /// <summary>
        /// Authenticated starts as true, so an attribute that sets only Name or Right still passes
        /// true to the permission unless Authenticated = false is given.
        /// </summary>
        public DorrezoPermissionAttribute(SecurityAction action)
            : base(action)
        {
            _Authenticated = true;
        }

        public override System.Security.IPermission CreatePermission()
        {
            // Unrestricted comes from the base attribute; when it is set, Name, Right and
            // Authenticated are ignored.
            if (this.Unrestricted)
                return new DorrezoPrincipalPermission(PermissionState.Unrestricted);
            else
                return new DorrezoPrincipalPermission(_Name, _Right, _Authenticated);
        }
        #endregion
        public bool Authenticated
        {
            get { return _Authenticated; }
            set { _Authenticated = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Right
        {
            get { return _Right; }
            set { _Right = value; }
        }
    }//end DorrezoPermissionAttribute
}
