/*
 * Declares a delegate that builds a T from one DataRow.
 */
namespace Dorrezo.Evlerio.Security {
    internal delegate T DelegatedConstructor<T>(System.Data.DataRow r);

}
