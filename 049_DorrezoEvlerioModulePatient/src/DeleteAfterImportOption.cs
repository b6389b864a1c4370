namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// What the file archive import does with the files of the watched folder once they are
    /// imported: keep them, delete the selected ones, or delete all.
    /// </summary>
    public enum DeleteAfterImportOption
    {
        NoDelete = 0,
        OnlySelected = 1,
        All = 2
    }
}
