/*
 * Package size limits for an export, given in bytes as the 650 MB note shows.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    public enum PackageSize
    {
        Disc = 1400000,

        /// <summary>
        /// 650 MB
        /// </summary>
        CD = 650000000
    }
}
