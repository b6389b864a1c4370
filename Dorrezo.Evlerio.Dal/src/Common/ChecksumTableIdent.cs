namespace Dorrezo.Evlerio.Dal.Common
{
    /// <summary>The tables whose checksum COMM_GetTableChecksum computes (sent as its number).</summary>
    public enum ChecksumTableIdent
    {
        WaitingRoom = 0
    }
}
