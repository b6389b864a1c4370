/*
 * Institution kinds are numbered by declaration order, so Empty is 0 and
 * FachuebergreifendeMedizinischeCentrum is 12, and reordering members changes their numeric
 * values.
 */
namespace Dorrezo.Evlerio.Security
{
    using System.Xml.Serialization;

    public enum InstitutionType
    {
        Empty,
        Poliklinik,
        KinderPoliklinik,
        KreisPoliklinik,
        Ambulanz,
        ZahnarztPoliklinik,
        KinderZahnAerztlichePoliklinik,
        Sanatorium,
        Geburtsklinik,
        Frauenklinik,
        AllgemeinerArzt,
        PrivatKlinik,
        FachuebergreifendeMedizinischeCentrum,
    }
}
