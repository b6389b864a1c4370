/*
 * Base for data providers: holds the DbContext passed to the constructor, checked by Guard first,
 * and hands it to subclasses read-only.
 */
namespace Dorrezo.Common.Data {
    public abstract class DataProviderBase {

        private DbContext _DbContext;

        protected DataProviderBase(DbContext dbContext) {
            Guard.ArgumentNotNull(dbContext, "dbContext");
            
            _DbContext = dbContext;
        }

        protected DbContext DbContext {
            get { return _DbContext; }
        }
    }
}
