/*
 * Pairs a Leistung with an ErrorMessage, so an entry and the error found for it travel together;
 * the parameterless constructor leaves both null.
 */
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Eine Leistung mit evtl. aufgetretenen Fehlern
    /// </summary>
    public class LeistungWithError
    {
        public Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung { get; set; }
        public ErrorMessage error { get; set; }

        public LeistungWithError()
        { }

        public LeistungWithError(Leistung l, ErrorMessage e)
        {
            this.leistung = l;
            this.error = e;
        }
    }
}
