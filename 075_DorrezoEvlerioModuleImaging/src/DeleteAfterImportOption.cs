namespace Dorrezo.Evlerio.Module.Imaging
{
    /// <summary>
    /// What the folder import does with the files of the watched folder once they are imported
    /// (stored as an int under the scan settings key "FolderDelete"). Leave keeps every file, as
    /// DeleteNone does.
    /// </summary>
    public enum DeleteAfterImportOption
    {
        DeleteNone = 0,
        DeleteSelected = 1,
        DeleteAllFiles = 2,
        Leave = DeleteNone
    }
}
