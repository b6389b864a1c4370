/*
 * Produces a fresh Session, backed by a default DbContext, for every CreateSession call.
 */
using System.Data.SqlClient;
using System.Runtime.Remoting;

namespace Dorrezo.Common.Data
{
	public class SessionFactory : ISessionFactory
	{
		// --- public methods ---
		public ISession CreateSession()
		{
			return new Session();
		}
	}
}
