namespace Dorrezo.Evlerio.Beo.Plugin
{
    /// <summary>
    /// A situation-dependent value of a plugin. The HausarztPlus service names it (alias SW);
    /// nothing in the code reads a member of it.
    /// </summary>
    public class SituationswirksamerWert
    {
    }
}
