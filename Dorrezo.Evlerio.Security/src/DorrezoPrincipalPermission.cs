using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// The permission a <see cref="DorrezoPermissionAttribute"/> demands: the current principal must be
    /// authenticated (when asked for) and hold the named right and the given right (checked through
    /// IPrincipal.IsInRole, which the DorrezoPrincipal maps to the user's rights). Unrestricted demands nothing.
    /// </summary>
    [Serializable]
    public sealed class DorrezoPrincipalPermission : IPermission, IUnrestrictedPermission
    {
        private bool _Unrestricted;
        private string _Name;
        private string _Right;
        private bool _Authenticated;

        public DorrezoPrincipalPermission(PermissionState state)
        {
            _Unrestricted = state == PermissionState.Unrestricted;
        }

        public DorrezoPrincipalPermission(string name, string right, bool authenticated)
        {
            _Name = name;
            _Right = right;
            _Authenticated = authenticated;
        }

        public bool IsUnrestricted()
        {
            return _Unrestricted;
        }

        public void Demand()
        {
            if (_Unrestricted)
                return;
            IPrincipal principal = Thread.CurrentPrincipal;
            if (_Authenticated && (principal == null || principal.Identity == null || !principal.Identity.IsAuthenticated))
                throw new SecurityException("Der Aufruf verlangt einen angemeldeten Benutzer.");
            if (!string.IsNullOrEmpty(_Name) && (principal == null || !principal.IsInRole(_Name)))
                throw new SecurityException("Fehlendes Recht: " + _Name);
            if (!string.IsNullOrEmpty(_Right) && (principal == null || !principal.IsInRole(_Right)))
                throw new SecurityException("Fehlendes Recht: " + _Right);
        }

        public IPermission Copy()
        {
            return _Unrestricted ? new DorrezoPrincipalPermission(PermissionState.Unrestricted) : new DorrezoPrincipalPermission(_Name, _Right, _Authenticated);
        }

        public IPermission Intersect(IPermission target)
        {
            DorrezoPrincipalPermission other = target as DorrezoPrincipalPermission;
            if (other == null)
                return null;
            if (_Unrestricted)
                return other.Copy();
            return other._Unrestricted || IsSubsetOf(other) ? Copy() : (other.IsSubsetOf(this) ? other.Copy() : null);
        }

        public IPermission Union(IPermission target)
        {
            DorrezoPrincipalPermission other = target as DorrezoPrincipalPermission;
            if (other == null || other.IsSubsetOf(this))
                return Copy();
            return IsSubsetOf(other) ? other.Copy() : new DorrezoPrincipalPermission(PermissionState.Unrestricted);
        }

        public bool IsSubsetOf(IPermission target)
        {
            DorrezoPrincipalPermission other = target as DorrezoPrincipalPermission;
            if (other == null)
                return false;
            if (other._Unrestricted)
                return true;
            if (_Unrestricted)
                return false;
            return (other._Name == null || other._Name == _Name) && (other._Right == null || other._Right == _Right) && (!other._Authenticated || _Authenticated);
        }

        public SecurityElement ToXml()
        {
            SecurityElement e = new SecurityElement("IPermission");
            e.AddAttribute("class", GetType().AssemblyQualifiedName.Replace('"', '\''));
            e.AddAttribute("version", "1");
            if (_Unrestricted)
                e.AddAttribute("Unrestricted", "true");
            if (_Name != null)
                e.AddAttribute("Name", SecurityElement.Escape(_Name));
            if (_Right != null)
                e.AddAttribute("Right", SecurityElement.Escape(_Right));
            e.AddAttribute("Authenticated", _Authenticated ? "true" : "false");
            return e;
        }

        public void FromXml(SecurityElement e)
        {
            _Unrestricted = e.Attribute("Unrestricted") == "true";
            _Name = e.Attribute("Name");
            _Right = e.Attribute("Right");
            _Authenticated = e.Attribute("Authenticated") == "true";
        }
    }
}
