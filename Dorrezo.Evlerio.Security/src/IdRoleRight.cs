/*
 * Holds one identity entry made of an authenticated flag, an Id and a role, and converts it to and
 * from an Identity SecurityElement, where the role travels under the Right attribute.
 */
using System;
using System.Security;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Holds the Name or Role for IdPermission.
    /// </summary>
	[Serializable]
	internal class IdRoleRight
    {
        private bool _Authenticated;
        private string _Role;
        private string _Id;

        public IdRoleRight()
        {
        }

        #region Properties


        internal bool Authenticated
        {
            get { return _Authenticated; }
            set { _Authenticated = value; }
        }

        internal string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        internal string Role
        {
            get { return _Role; }
            set { _Role = value; }
        }
        #endregion

        internal void FromXml(SecurityElement e)
        {

            // Authenticated is true only when the attribute equals "true" in any letter case; a
            // missing attribute or any other text gives false.
            _Authenticated = String.Compare(e.Attribute("Authenticated"), "true", StringComparison.OrdinalIgnoreCase) == 0;
            _Id = e.Attribute("ID");
            _Role = e.Attribute("Right");
        }

        internal SecurityElement ToXml()
        {
            SecurityElement element = new SecurityElement("Identity");
            // Attributes are written only for true or non-null values, so FromXml reads an omitted
            // one back as false or null.
            if (_Authenticated)
                element.AddAttribute("Authenticated", "true");
            if (null != _Id)
                element.AddAttribute("ID", SecurityElement.Escape(_Id));
            if (null != _Role)
                element.AddAttribute("Right", SecurityElement.Escape(_Role));
            return element;
        }

        public override int GetHashCode()
        {
            // Adds 101 when not authenticated: with Id and Role both null the hash is 0 if
            // authenticated and 101 if not.
            return ((Authenticated) ? 0 : 101) + ((null == Id) ? 0 : Id.GetHashCode())
                + ((null == Role) ? 0 : Role.GetHashCode());
        }
    }
}
