using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Klasse implementiert die Schnittstelle IZusatzInfo und delegiert die erforderlichen
    /// Methoden und Properties an die Objekte weiter.    
    /// </summary>
    internal sealed class ZusatzInfo : IZusatzInfo
    {
        /// <summary>
        /// Code to catalogue-info lookup, keyed by the upper-case code as GetGnrInfo expects.
        /// </summary>
        private IList<Leistung> _Leistungen;
        private Dictionary<string, ICatalogGnrInfo> _GnrInfos;

        public ZusatzInfo(IList<Leistung> leistungen, LeistungContext context)
        {
            if (leistungen == null)
            {
                throw new ArgumentNullException("leistungen");
            }

            this._Leistungen = leistungen;

            // Catalogue info is loaded at construction; this throws if any code is not in the
            // catalogue.
            CreateGnrInfosFromLeistungen(context);
        }

        public ZusatzInfo(IList<Leistung> leistungen, Dictionary<string, ICatalogGnrInfo> gnrInfos)
        {
            if (leistungen == null)
            {
                throw new ArgumentNullException("leistungen");
            }

            if (gnrInfos == null)
            {
                throw new ArgumentNullException("gnrInfos");
            }
            this._Leistungen = leistungen;
            this._GnrInfos = gnrInfos;
        }

        #region IZusatzInfo Members

        /// <summary>
        /// <see cref="IZusatzInfo.Leistungen"/>
        /// </summary>
        public IList<Leistung> Leistungen
        {
            get { return _Leistungen; }
        }

        /// <summary>
        /// <see cref="IZusatzInfo.GetGnrInfo"/>
        /// </summary>
        public ICatalogGnrInfo GetGnrInfo(string ziffer)
        {
            // Lookup is by the upper-case code; it throws KeyNotFoundException for an unknown code
            // and fails on a null code.
            return _GnrInfos[ziffer.ToUpper()];
        }

        /// <summary>
        /// die gnr infos werden aus LeistungsObjekten geholt, hier muss der GO Faktor 
        /// aus dem Context dazu geholt werden, und dieser an die ObjectFactory weiter 
        /// uebergeben werden.
        /// </summary>
        /// <param name="context"></param>
        private void CreateGnrInfosFromLeistungen(LeistungContext context)
        {
            //alle ziffern herausholen
            List<string> ziffern = new List<string>();

            foreach (Leistung leist in this._Leistungen)
            {
                // Duplicate codes are passed on as they are; the factory receives every service's
                // code.
                ziffern.Add(leist.FK5001);
            }

            bool areAllZiffersExistin = false;

            _GnrInfos = ObjectFactory.CreateCatalogInfoDictionary(
                context,
                ziffern.ToArray(),
                ref areAllZiffersExistin);

            // Fails the whole construction rather than leaving the lookup partly filled.
            if (areAllZiffersExistin == false)
            {
                //es gibt nicht alle ziffern im Katalog
                throw new LeistungsvergabeException(SR.GnrInfoMissing);
            }
        }

        #endregion
    }
}
