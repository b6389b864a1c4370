using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Fabrik, welche CatalogGnrInfos erstellt
    /// </summary>
    internal class ObjectFactory
    {
        /// <summary>
        /// Creates a dictionary with catalog geb. inf. from a list of gnr. numbers
        /// </summary>
        /// <remarks>
        /// USED BY LeistungenVerwaltung and DoorMan Service
        /// </remarks>
        /// <param name="context">LeistungContext for needed informations</param>
        /// <param name="gnrList">a string array with gnr numbers</param>
        /// <param name="success">
        /// <para>value instead to return exception, when the searched gnr could not be find</para>
        /// <para>the value will be fallse, when a gnr could not be find</para></param>
        /// <returns>a dictionary with a collection of gnr infos</returns>
        public static Dictionary<string, ICatalogGnrInfo> CreateCatalogInfoDictionary(LeistungContext context, string[] gnrList, ref bool success)
        {
            // Keys are upper-cased so lookups are case-insensitive; the check below upper-cases
            // the requested numbers the same way.
            Dictionary<string, ICatalogGnrInfo> result = new Dictionary<string, ICatalogGnrInfo>();

            // Prüfung ob HÄVG, GOÄ,... verwendet werden muss
            if (context.IsWeldelorSchein)
            {
                WeldelorCatalogueAccess cypherAccess = new WeldelorCatalogueAccess();
                List<WeldelorCypher> cypherList = cypherAccess.GetCyphersByNumber(context, new List<string>(gnrList));

                foreach (WeldelorCypher cypher in cypherList)
                {
                    ICatalogGnrInfo gnrInfo = new CatalogGnrInfo(context, cypher);
                    // A later cypher with the same upper-cased number overwrites an earlier one
                    // instead of throwing.
                    result[gnrInfo.FK5001.ToUpper()] = gnrInfo;
                }
            }
            else if (context.IsGoaeSchein)
            {
                GoaeCatalogueAccess cypherAccess = new GoaeCatalogueAccess();
                List<GoaeCypher> cypherList = cypherAccess.GetCyphersByNumber(context, gnrList);

                foreach (GoaeCypher cypher in cypherList)
                {
                    // Deactivated GOÄ entries are dropped, so requesting one makes success false.
                    if (!cypher.Deactivated)
                    {
                        ICatalogGnrInfo gnrInfo = new CatalogGnrInfo(context, cypher);
                        result[gnrInfo.FK5001.ToUpper()] = gnrInfo;
                    }
                }
            }
            else
            {
                EbmCatalogueAccess cypherAccess = new EbmCatalogueAccess();
                List<Gebuehrennummer> cypherList = cypherAccess.GetGnrsByNumber(context, gnrList);
                foreach (Gebuehrennummer cypher in cypherList)
                {
                    // The key is taken before substitution, so the entry stays under the requested
                    // number while its content describes the replacement.
                    string gnrStr = cypher.Gebuehrenziffer;
                    ICatalogGnrInfo gnrInfo;

                    // falls die angeforderte Ziffer eine substituierte Ziffer ist, so wird die andere Ziffer (durch Substitution)
                    // bestimmt
                    if (cypher.HasSubstitution)
                    {
                        Gebuehrennummer replacingGnr = cypherAccess.GetSubstitutionCypher(context, cypher.Gebuehrenziffer);
                        if (replacingGnr != null)
                        {
                            cypher.Gebuehrenziffer = replacingGnr.Gebuehrenziffer;
                            // The short text is deliberately taken from the replacement's receipt
                            // text, not its short text. The cypher object returned by the
                            // catalogue is modified in place.
                            cypher.Kurztext = replacingGnr.Quittungstext;
                            cypher.Quittungstext = replacingGnr.Quittungstext;
                            cypher.Bewertung = replacingGnr.Bewertung;
                            cypher.Bewertungseinheit = replacingGnr.Bewertungseinheit;
                        }
                    }
                    gnrInfo = new CatalogGnrInfo(context, cypher);

                    result[gnrStr.ToUpper()] = gnrInfo;
                }
            }

            // success is false as soon as any requested number has no entry; the dictionary is
            // returned either way with the entries found. An empty gnrList yields true.
            success = true;

            foreach (string gnr in gnrList)
            {
              if (!result.ContainsKey(gnr.ToUpper()))
              {
                success = false;
                break;
              }
            }

            return result;
        }

        /// <summary>
        /// Creates a dictionary with catalog geb. inf. from a list of Gebuehrennummer objects
        /// </summary>
        /// <remarks>
        /// USED BY LeistungenVerwaltung and DoorMan Service
        /// </remarks>
        /// <param name="context">LeistungContext for needed informations</param>
        /// <param name="gnrList">
        /// <para>a list with Gebuehrennummer objects</para>
        /// </param>
        /// <returns>a dictionary with a collection of gnr infos</returns>
        public static Dictionary<string, ICatalogGnrInfo> CreateCatalogInfoDictionary(LeistungContext context, List<Gebuehrennummer> gnrList)
        {
            Dictionary<string, ICatalogGnrInfo> result = new Dictionary<string, ICatalogGnrInfo>();
            foreach (Gebuehrennummer gnr in gnrList)
            {
                ICatalogGnrInfo gnrInfo = new CatalogGnrInfo(context, gnr);

                // Unlike the string[] overload, these keys are not upper-cased, and duplicates
                // overwrite earlier entries.
                result[gnrInfo.FK5001] = gnrInfo;
            }

            return result;
        }

        /// <summary>
        /// Creates a dictionary with catalog geb. inf. from a list of GoaeCypher objects
        /// </summary>
        /// <remarks>
        /// USED BY LeistungenVerwaltung and DoorMan Service
        /// </remarks>
        /// <param name="context">LeistungContext for needed informations</param>
        /// <param name="cypherList">
        /// <para>a list with GoaeCypher objects</para>
        /// </param>
        /// <returns>a dictionary with a collection of gnr infos</returns>
        public static Dictionary<string, ICatalogGnrInfo> CreateCatalogInfoDictionary(LeistungContext context, List<GoaeCypher> cypherList)
        {
            Dictionary<string, ICatalogGnrInfo> result = new Dictionary<string, ICatalogGnrInfo>();
            foreach (GoaeCypher cypher in cypherList)
            {
                if (!cypher.Deactivated)
                {
                    ICatalogGnrInfo gnrInfo = new CatalogGnrInfo(context, cypher);
                    result[gnrInfo.FK5001] = gnrInfo;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a dictionary with catalog geb. inf. from a list of WeldelorCypher objects
        /// </summary>
        /// <remarks>
        /// USED BY LeistungenVerwaltung and DoorMan Service
        /// </remarks>
        /// <param name="context">LeistungContext for needed informations</param>
        /// <param name="cypherList">
        /// <para>a list with WeldelorCypher objects</para>
        /// </param>
        /// <returns>a dictionary with a collection of gnr infos</returns>
        public static Dictionary<string, ICatalogGnrInfo> CreateCatalogInfoDictionary(LeistungContext context, List<WeldelorCypher> cypherList)
        {
            Dictionary<string, ICatalogGnrInfo> result = new Dictionary<string, ICatalogGnrInfo>();
            foreach (WeldelorCypher cypher in cypherList)
            {
                ICatalogGnrInfo gnrInfo = new CatalogGnrInfo(context, cypher);
                result[gnrInfo.FK5001] = gnrInfo;
            }

            return result;
        }

        /// <summary>
        /// Create a list of Gnr objects from a string list
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="gnrStringList">list of gnr as strings</param>
        /// <returns>list of gnr object</returns>
        public static List<Gebuehrennummer> CreateGebuehrennummernFromGnrString(LeistungContext context, List<string> gnrStringList)
        {
            EbmCatalogueAccess cypherAccess = new EbmCatalogueAccess();
            return cypherAccess.GetGnrsByNumber(context, gnrStringList.ToArray());
        }

        /// <summary>
        /// Create a list of GoaeCypher objects from a string list
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="cypherList">list of cyphers as strings</param>
        /// <returns>list of cypher objects</returns>
        public static List<GoaeCypher> CreateGoaeCypherFromCypherString(LeistungContext context, List<string> cypherList)
        {
            GoaeCatalogueAccess cypherAccess = new GoaeCatalogueAccess();
            return cypherAccess.GetCyphersByNumber(context, cypherList.ToArray());
        }

        /// <summary>
        /// Create a list of WeldelorCypher objects from a string list
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="cypherList">list of cyphers as strings</param>
        /// <returns>list of cypher objects</returns>
        public static List<WeldelorCypher> CreateWeldelorCypherFromCypherString(LeistungContext context, List<string> cypherList)
        {
            WeldelorCatalogueAccess cypherAccess = new WeldelorCatalogueAccess();
            return cypherAccess.GetCyphersByNumber(context, cypherList);
        }

        /// <summary>
        /// Create a list of CatalogGebInfo objects from a string list
        /// </summary>
        /// <param name="context">LeistungContext</param>
        /// <param name="gnrStringList">list of gnr as strings</param>
        /// <returns>list of gnr object</returns>
        public static List<ICatalogGnrInfo> CreateCatalogInfoList(LeistungContext context, List<string> gnrStringList)
        {
            List<ICatalogGnrInfo> gebInfoList = new List<ICatalogGnrInfo>();
            // Switches on the raw GO property, not GetGebuehrenordnung; an unresolved -1 falls
            // into the EBM branch, and WELDELOR uses HÄVG even without an identifying name.
            switch (context.GO)
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.GoaeDkgnt:
                case GebuehrenOrdnung.UvGoae:
                    List<GoaeCypher> nsGoaeCyphers = CreateGoaeCypherFromCypherString(context, gnrStringList);
                    foreach (GoaeCypher goaeCypher in nsGoaeCyphers)
                    {
                        if (!goaeCypher.Deactivated)
                        {
                            gebInfoList.Add(new CatalogGnrInfo(context, goaeCypher));
                        }
                    }
                    break;
                case GebuehrenOrdnung.WELDELOR:
                    List<WeldelorCypher> cyphers = CreateWeldelorCypherFromCypherString(context, gnrStringList);
                    foreach (WeldelorCypher cypher in cyphers)
                    {
                        gebInfoList.Add(new CatalogGnrInfo(context, cypher));
                    }
                    break;
                default:
                    List<Gebuehrennummer> nsGnrList = CreateGebuehrennummernFromGnrString(context, gnrStringList);
                    foreach (Gebuehrennummer gnr in nsGnrList)
                    {
                        gebInfoList.Add(new CatalogGnrInfo(context, gnr));
                    }
                    break;
            }

            return gebInfoList;
        }
    }
}
