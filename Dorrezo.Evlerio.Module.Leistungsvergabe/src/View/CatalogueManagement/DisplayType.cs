/*
 * Four display kinds for catalogue management: Ebm, Goae, UvGoae and Leistungskette.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
    enum DisplayType
    {
        Ebm,
        Goae,
        UvGoae,
        Leistungskette
    }
}
