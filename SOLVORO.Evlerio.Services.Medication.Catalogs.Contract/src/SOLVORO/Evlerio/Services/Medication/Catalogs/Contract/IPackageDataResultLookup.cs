namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Takes the packages of a search result (PackageDataResult.BindTo).
    /// </summary>
    public interface IPackageDataResultLookup
    {
        void Clear();

        void Add(PackageDataResult items);

        void Add(PackageData item);
    }
}
