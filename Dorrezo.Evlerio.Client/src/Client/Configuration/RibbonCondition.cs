/*
 * Named conditions that the ribbon configuration can refer to.
 */
namespace Dorrezo.Evlerio.Client.Configuration
{
    public enum RibbonCondition
    {
        AdmissionManual,
        NoChildWindows
    }
}
