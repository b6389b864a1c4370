using System;
using System.Security.Principal;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// The custom DorrezoPrincipal is used to represent a user and their associated
    /// identity and roles.
    /// </summary>
    [Serializable]
    public class DorrezoPrincipal : IPrincipal
    {
        #region Constructors

        /// <summary>
        /// Constructs an DorrezoPrincipal, setting the user identity.
        /// </summary>
        /// <remarks>
        /// This constructor is used to create a principal for an authenticated user in k2.
        /// </remarks>
        /// <param name="identity">
        /// The DorrezoIdentity representing the user.
        /// </param>
        public DorrezoPrincipal(DorrezoIdentity identity)
        {
            if (identity == null)
            {
                // Rejected here so that IsInRole can read Identity.User without a null check.
                throw new ArgumentNullException("identity");
            }
            this.Identity = identity;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the user's DorrezoIdentity.
        /// </summary>
        /// <returns>Identity</returns>
        public DorrezoIdentity Identity
        {
            get;
            private set;
        }

        #endregion

        #region IPrincipal members

        /// <summary>
        /// Exposes the user's IIdentity.
        /// </summary>
        /// <returns></returns>
        IIdentity IPrincipal.Identity
        {
            get { return Identity; }
        }

        /// <summary>
        /// Determines if the identity has the role specified.
        /// </summary>
        /// <param name="role">
        /// Role name, possible standard roles documented under Standard Principal Policy Identifiers.
        /// <see href="https://docs.microsoft.com/en-us/dotnet/framework/misc/standard-principal-policy-roles">
        /// Standard Principal Policy Identifiers
        /// </see>
        /// </param>
        /// <returns>True if the user is in the role specified, otherwise false.</returns>
        public bool IsInRole(string role)
        {
            User u = Identity.User;
            // With no user attached, the identity has no roles.
            if (u == null)
                return false;
            // The null passed to HasRight is the second argument; the role name is used as the
            // right key.
            return IsUserAdmin(u) || World.Instance.HasRight(u, null, role);
        }
        #endregion

        /// <summary>
        /// With the shown body this always returns false, so only HasRight decides the outcome.
        /// </summary>
        private static bool IsUserAdmin(User user)
        {
            if (user == null)
                return false;
            return false;
        }
    }
}
