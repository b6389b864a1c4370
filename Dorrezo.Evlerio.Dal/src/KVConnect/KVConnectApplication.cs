/*
 * Lists OneClick, QSMG and QSHGV, with implicit values 0, 1 and 2.
 */
namespace Dorrezo.Evlerio.Dal.KVConnect
{
    public enum KVConnectApplication
    {
        OneClick,
        QSMG,
        QSHGV
    }
}
