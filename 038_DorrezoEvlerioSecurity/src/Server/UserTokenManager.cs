using System.Data;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3.Security.Tokens;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// Checks the user name token every proxy sends (ProxyConfiguration: the login name and the
    /// password as MD5 hex) against the user's stored password. A name of the form "ORG\name"
    /// names the organisation by its token, as User.FindByLogin reads it.
    /// </summary>
    public class UserTokenManager : UsernameTokenManager
    {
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
                return context.ExecuteScalar(cmd) as string;
            }
        }
    }
}
