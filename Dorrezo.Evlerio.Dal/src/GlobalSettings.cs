namespace Dorrezo.Evlerio.Dal
{
    /// <summary>
    /// Settings shared by the data access classes.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// Index of the second of two equally named columns in a joined contact row: the group
        /// practice's BSNR and consultation hours follow the external doctor's, and the external
        /// doctor's department follows the contact's. <see cref="DataReaderHelper"/> reads the
        /// only column when the name occurs once.
        /// </summary>
        public const int COLUMN_TRUNCATE = 1;
    }
}
