namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// What the file archive import does with the files of the watched folder once they are
    /// imported: keep them, delete the selected ones, or delete all. Stored as its number (075's
    /// scan settings key "FolderDelete", 089's ScanSnap profile), under the names each caller uses.
    /// </summary>
    public enum DeleteAfterImportOption
    {
        NoDelete = 0,
        OnlySelected = 1,
        All = 2,
        // 089's names
        None = NoDelete,
        SelectedFiles = OnlySelected,
        AllFiles = All,
        // 075's names; Leave keeps every file
        DeleteNone = NoDelete,
        DeleteSelected = OnlySelected,
        DeleteAllFiles = All,
        Leave = NoDelete
    }
}
