using System;
using System.Security.Principal;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Custom implementation of IIdentity to represent a "Dorrezo" identity , this should be
    /// implemented with Dorrezo.Common.Sicherheit objects.
    /// </summary>
    [Serializable]
    public class DorrezoIdentity : IIdentity
    {
        #region Constructors

        /// <summary>
        /// Creates an DorrezoIdentity for the given user.
        /// </summary>
        public DorrezoIdentity(User user)
        {
            ChangeUser(user);
        }

        #endregion

        #region Properties


        public User User { get; private set; }

        #endregion

        #region IIdentity Members

        /// <summary>
        /// The Name property of the User identity.
        /// </summary>
        public string Name
        {
            get
            {
                // A null user gives an empty name rather than throwing.
                return this.User == null ? "" : this.User.Name;
            }
        }

        /// <summary>
        /// The authentication type is unspecified, since we do not need it.
        /// </summary>
        public string AuthenticationType
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns whether the User is authenticated. I.e. Returns true if the User is not
        /// a default user (= not logged in)
        /// </summary>
        /// <returns>IsAuthenticated</returns>
        public bool IsAuthenticated
        {
            get
            {
                // Authentication depends only on whether a user is attached; a deactivated user
                // still counts as authenticated.
                return this.User != null;
            }
        }

        /// <summary>
        /// Swaps the user in place, so any principal that holds this identity sees the new user
        /// immediately.
        /// </summary>
        public void ChangeUser(User user)
        {
	        this.User = user;
        }
        #endregion
    }
}
