/*
 * Sex values with German labels. Undefined is -1, so the default 0 means unbekannt, not unset.
 */
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    public enum Geschlecht
    {
        [DisplayText("-", false)] 
        undefined = -1,
        [DisplayText("unbekannt", false)] 
        unbekannt = 0,
        [DisplayText("männlich", false)] 
        maennlich = 1,
        [DisplayText("weiblich", false)] 
        weiblich = 2
    }
}
