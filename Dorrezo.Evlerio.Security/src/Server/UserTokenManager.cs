using System.Data;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3.Security.Tokens;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// Checks the user name token every proxy sends (ProxyConfiguration: the login name and the
    /// password as MD5 hex) against the user's stored password. A name of the form "ORG\name"
    /// names the organisation by its token, as User.FindByLogin reads it. The call then runs as
    /// that user of the world (World.Instance.CurrentUser, which the services read), loaded from
    /// the database where the user is not in it yet. A name the world finds no user for (with
    /// several organisations, one without "ORG\", User.FindByLogin) is refused, as no call runs
    /// without its user.
    /// </summary>
    public class UserTokenManager : UsernameTokenManager
    {
        private static readonly object _WorldLock = new object();

        protected override string AuthenticateToken(UsernameToken token)
        {
            string userName = token.Username;
            string orgToken = null;
            if (userName.Contains("\\"))
            {
                orgToken = userName.Substring(0, userName.IndexOf('\\'));
                userName = userName.Substring(userName.IndexOf('\\') + 1);
            }
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("SEC_GetUserPassword"))
            {
                cmd.AddInParameter("orgToken", DbType.String, orgToken);
                cmd.AddInParameter("userName", DbType.String, userName);
                string password = context.ExecuteScalar(cmd) as string;
                User user = password == null ? null : FindUser(token.Username);
                if (user == null)
                    return null;
                token.Principal = new DorrezoPrincipal(new DorrezoIdentity(user));
                return password;
            }
        }

        private static User FindUser(string userName)
        {
            lock (_WorldLock)
            {
                User user = World.Instance == null ? null : User.FindByLogin(userName);
                if (user == null)
                {
                    World.Initialize(ServerAccessControlStorage.Create());
                    user = User.FindByLogin(userName);
                }
                return user;
            }
        }
    }
}
