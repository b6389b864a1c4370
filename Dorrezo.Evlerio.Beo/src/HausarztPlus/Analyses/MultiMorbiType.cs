/*
 * Both members carry the display label P4; ABRD966 is 0 and ABRD1546 is set to 2.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
    public enum MultiMorbiType
    {
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("P4", false)]
        ABRD966,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("P4", false)]
        ABRD1546 = 2
    }
}
