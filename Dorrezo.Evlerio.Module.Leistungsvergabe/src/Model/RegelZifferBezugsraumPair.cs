using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// A fee number of a rule together with the reference period (Bezugsraum) of that rule, as a
    /// line of the own-ziffer dialog's rule lists holds it.
    /// </summary>
    internal class RegelZifferBezugsraumPair
    {
        public RegelZifferBezugsraumPair(RegelZiffer regelZiffer, KeytabEntry bezugsraum)
        {
            RegelZiffer = regelZiffer;
            Bezugsraum = bezugsraum;
        }

        public RegelZiffer RegelZiffer { get; private set; }
        public KeytabEntry Bezugsraum { get; private set; }
    }
}
