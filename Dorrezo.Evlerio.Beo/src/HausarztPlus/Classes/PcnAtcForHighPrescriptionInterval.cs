/*
 * Lists the intervals for a high-prescription setting, each labelled in German.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
    public enum PcnAtcForHighPrescriptionInterval
    {
        /// <summary>
        /// Undefined is 0, so an unset interval still shows &lt;nicht festgelegt&gt;.
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("<nicht festgelegt>", false)]
        Undefined,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("täglich", false)]
        Daily,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("wöchentlich", false)]
        Weekly,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("monatlich", false)]
        Monthly
    }
}
