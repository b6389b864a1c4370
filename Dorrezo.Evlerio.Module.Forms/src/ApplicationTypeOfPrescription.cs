namespace Dorrezo.Evlerio.Module.Forms
{
    /// <summary>
    /// The prescription kind a ribbon entry of the prescription groups carries in its Value,
    /// so every entry can share the Patient.Recipes or Patient.Private command.
    /// </summary>
    public enum ApplicationTypeOfPrescription
    {
        KV,
        BTM,
        Ubrigen,
        SSB,
        KVClassic,
        Private
    }
}
