namespace Dorrezo.Common.DataContainer
{
    /// <summary>
    /// Creates the host that keeps a data item of a DataContainer, by the policies registered for
    /// its identifier.
    /// </summary>
    public interface IDataHostCreator<T>
    {
        void RegisterPolicy(DataPolicy<T> policy);

        DataHost CreateHost<U>(T identifier, U candidate);
    }

    /// <summary>
    /// Loads and stores the data an expiring host keeps.
    /// </summary>
    public interface IPersistenceProvider<T>
    {
        T Reload(T data);

        void Save(T data);
    }
}
