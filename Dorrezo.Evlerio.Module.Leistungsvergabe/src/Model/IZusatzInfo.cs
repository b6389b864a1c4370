using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Informations about Zusatz.
    /// </summary>
    internal interface IZusatzInfo
    {
        /// <summary>
        /// Gets the Leistungen.
        /// </summary>
        IList<Leistung> Leistungen
        {
            // Leistungen whose Zusatz information is evaluated.
            get;
        }

        /// <summary>
        /// Gets the ziffern info.
        /// </summary>
        /// <param name="ziffer">The string code.</param>
        /// <returns></returns>
        ICatalogGnrInfo GetGnrInfo(string ziffer);
    }
}
