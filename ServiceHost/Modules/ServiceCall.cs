using System;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule
{
    /// <summary>
    /// A web method's work on the data layer, as 105's services do it: one DbContext, one
    /// transaction; a fault rolls it back and reaches the client as a SoapException.
    /// </summary>
    internal static class ServiceCall
    {
        public static T Run<T>(Func<DbContext, T> job)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();
                    T result = job(db);
                    db.Commit();
                    return result;
                }
                catch (Exception exc)
                {
                    if (db.InTransaction)
                        db.Rollback();
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }

        /// <summary>
        /// A read without a transaction: each reader gets a connection of its own (one MariaDB
        /// connection holds one open reader; SQL Server's MARS held them all); a fault reaches the
        /// client as a SoapException.
        /// </summary>
        public static T Read<T>(Func<DbContext, T> job)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    return job(db);
                }
                catch (Exception exc)
                {
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }

        public static void Run(Action<DbContext> job)
        {
            Run<object>(db => { job(db); return null; });
        }
    }
}
