/*
 * Zero means no formular type and one means Kv, matching the first two values of the Medication
 * enum with the same name.
 */
namespace Dorrezo.Evlerio.Client.Services.Aids
{
    public enum PrescriptionFormularType
    {
        None = 0,
        Kv = 1
    }
}
