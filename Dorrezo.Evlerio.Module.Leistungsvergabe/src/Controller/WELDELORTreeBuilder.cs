/*
 * Supplies the WELDELOR catalogue tree and the result tables of the service-assignment screens.
 * BuildCatalogTreeStructure adds a single root node. When that node is expanded, FillChapterNode
 * fetches the cyphers through WeldelorCatalogueAccess, and FillChapterNodes stores them as a list
 * in the node's Tag. The table methods return a fresh DataTable and a dictionary from row key back
 * to the source object; the patient and top-service tables keep only WELDELOR entries, and the
 * name given to the constructor serves as the fee-schedule label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Security;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Controller
{
    public class WELDELORTreeBuilder : ITreeBuilder
    {
        /// <summary>
        /// The label written into the GO column of top-service rows; GetGoTypeString returns it
        /// unchanged.
        /// </summary>
        private string _IdentifyingName;

        public WELDELORTreeBuilder (string identifyingName)
        {
            _IdentifyingName = identifyingName;
        }

        #region Methods (private)

        /// <summary>
        /// Erzeugt Kapitelbaum
        /// </summary>
        /// <param name="catalogResult"></param>
        /// <param name="chapterNode"></param>
        private void FillChapterNodes (WeldelorCatalogueResult catalogResult, UltraTreeNode chapterNode)
        {
            // All cyphers of the result go under the given node, with no grouping by chapter.
            AddCyphersToKap (chapterNode, catalogResult.CypherList);
        }

        /// <summary>
        /// Fult die Übergebene Liste von Zifferpositionen zu
        /// </summary>
        /// <param name="node">Kapitel in das die Zifferpositionen gefügt werden sollen</param>
        /// <param name="cypherList">Zifferpositionen die in das Kapitel gefügt werden sollen</param>
        private void AddCyphersToKap (UltraTreeNode node, List<WeldelorCypher> cypherList)
        {
            // The cyphers are copied into a new list, so the Tag does not hold the list object
            // owned by the catalogue result.
            List<WeldelorCypher> cyphers = new List<WeldelorCypher> ();
            foreach (WeldelorCypher c in cypherList)
            {
                cyphers.Add (c);
            }
            node.Tag = cyphers;
        }

        /// <summary>
        /// Baut die Speziefischen Strings für Bewertungen.
        /// </summary>
        /// <param name="bewertung"></param>
        /// <param name="einheit"></param>
        private string BuildValuationString (double? bewertung, Bewertungseinheit einheit)
        {
            const Bewertungseinheit BEWERTUNGSEINHEIT_ITEM = Bewertungseinheit.Punkte;
            const Bewertungseinheit BEWERTUNGSEINHEIT_UNDEFINED = Bewertungseinheit.Undefined;

            // && binds tighter than ||, so null is always shown as empty, while zero is empty only
            // for Punkte or Undefined.
            if (bewertung == null || bewertung == 0 && (einheit == BEWERTUNGSEINHEIT_ITEM || einheit == BEWERTUNGSEINHEIT_UNDEFINED))
            {
                return SR.ValueEmpty;
            }

            string value = bewertung.Value.ToString ();

            //(Euro) 2 Nachkommastellen
            const Bewertungseinheit BEWERTUNGSEINHEIT_EURO = Bewertungseinheit.Euro;
            if (einheit == BEWERTUNGSEINHEIT_EURO)
            {
                //berechne 2 Nachkommastellen
                string[] arValue = value.Split (',', '.');
                // Example in a culture with a comma separator: 7 becomes "7,00" and 7.5 becomes
                // "7,50"; values with two or more decimals are kept as printed.
                if (arValue.Length == 1)
                {
                    value += CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "00";
                }
                if (arValue.Length > 1 && arValue[arValue.Length - 1].Length == 1)
                {
                    value += "0";
                }
            }
            return value + " " + ContainerTools.GetDisplayText (einheit);
        }


        /// <summary>
        /// Gibt den String der Arztdaten für die Patientensuche aus.
        /// </summary>
        /// <param name="leistung"></param>
        private string GetCareProviderStringForPatientSearchView (Leistung leistung)
        {
            // The first care provider of the current user whose ID matches wins; if none matches,
            // the result is an empty string.
            foreach (CareProvider careProvider in World.Instance.CurrentUser.CareProviders)
            {
                if (careProvider.ID == leistung.CareProviderId)
                {
                    return LeistungsvergabeHelper.GetCareProviderSelectionText (careProvider, leistung.Lanr);
                }
            }
            return String.Empty;
        }


        /// <summary>
        /// Gibt den Gebührenordnungstyp als String zurück.
        /// </summary>
        /// <returns>Gebührenordnungstyp als String.</returns>
        private string GetGoTypeString ()
        {
            return _IdentifyingName;
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Füllt die Tabelle mit den gesuchten Leistungen für die Patientensuchergebnisgrid
        /// </summary>
        /// <param name="leistungList"></param>
        /// <param name="leistungToRowMapping"></param>
        /// <param name="isSelectAll"></param>
        /// <returns></returns>
        public DataTable FillPatientResultsTable (List<Leistung> leistungList, out Dictionary<string, object> leistungToRowMapping, bool isSelectAll)
        {
            // This table has no Sum column. Only services whose FK4121 is WELDELOR become rows,
            // and the dictionary is keyed by LeistungId string, with a later duplicate replacing
            // the earlier one.
            DataTable dt = new DataTable ();
            leistungToRowMapping = new Dictionary<string, object> ();
            dt.Columns.Add (SR.ColId);
            dt.Columns.Add (SR.ColDate);
            dt.Columns.Add (SR.ColQuantity, typeof (int));
            dt.Columns.Add (SR.ColCode);
            dt.Columns.Add (SR.ColDescription);
            dt.Columns.Add (SR.ColAddition);
            dt.Columns.Add (SR.ColValue);
            dt.Columns.Add (SR.ColCareProvider);
            dt.Columns.Add (SR.ColBSNR);

            foreach (Leistung row in leistungList)
            {
                if (row.FK4121.Equals (GebuehrenOrdnung.WELDELOR))
                {
                    DataRow nextRow = dt.NewRow ();
                    nextRow[SR.ColId] = row.LeistungId;
                    nextRow[SR.ColDate] = row.Date.ToShortDateString ();
                    nextRow[SR.ColQuantity] = row.Quantity;
                    nextRow[SR.ColCode] = row.FK5001;
                    nextRow[SR.ColDescription] = row.Leistungstext;
                    nextRow[SR.ColValue] = BuildValuationString (row.Bewertung, row.BewertungEinheit);
                    nextRow[SR.ColCareProvider] = GetCareProviderStringForPatientSearchView (row);
                    nextRow[SR.ColBSNR] = LeistungsvergabeHelper.GetCostCenterStringForPatientSearchView (row);

                    dt.Rows.Add (nextRow);
                    // neuer Wert fuer ID ueber der Suche Fenster erzeugt...
                    if (leistungToRowMapping.ContainsKey (row.LeistungId.ToString ()))
                    {
                        leistungToRowMapping.Remove (row.LeistungId.ToString ());
                    }
                    leistungToRowMapping.Add (row.LeistungId.ToString (), row);
                }
            }
            return dt;
        }

        /// <summary>
        /// Füllt die Tabelle mit den Suchergebnissen an "Topleistungen"
        /// </summary>
        /// <param name="topLeistungList"></param>
        /// <param name="topLeistungToRowMapping"></param>
        /// <param name="showGO"></param>
        /// <returns></returns>
        public DataTable FillTopLeistungResultsTable (List<TopLeistung> topLeistungList, out Dictionary<string, object> topLeistungToRowMapping, bool showGO)
        {
            DataTable dt = new DataTable ();
            topLeistungToRowMapping = new Dictionary<string, object> ();
            dt.Columns.Add (SR.ColId);
            dt.Columns.Add (SR.ColLastAssignmentDate);
            dt.Columns.Add (SR.ColTotalQuantity, typeof (int));
            dt.Columns.Add (SR.ColCode);
            dt.Columns.Add (SR.ColDescription);
            if (showGO)
            {
                dt.Columns.Add (SR.ColGO);
            }
            for (int n = 0; n < topLeistungList.Count; n++)
            {
                // The table holds at most ten WELDELOR rows. ColId and the dictionary key are the
                // index n in the input list, so they skip numbers wherever entries of other fee
                // schedules were passed over.
                if (dt.Rows.Count >= 10)
                {
                    break;
                }
                if (topLeistungList[n].FK4121.Equals (GebuehrenOrdnung.WELDELOR))
                {
                    DataRow nextRow = dt.NewRow ();
                    nextRow[SR.ColId] = n;
                    nextRow[SR.ColLastAssignmentDate] = topLeistungList[n].LastAssignmentDate.ToShortDateString ();
                    nextRow[SR.ColTotalQuantity] = topLeistungList[n].TotalQuantity;
                    nextRow[SR.ColCode] = topLeistungList[n].FK5001;
                    nextRow[SR.ColDescription] = topLeistungList[n].Leistungstext;
                    if (showGO)
                    {
                        // Every row gets the identifying name passed to the constructor as its
                        // label.
                        nextRow[SR.ColGO] = GetGoTypeString ();
                    }

                    dt.Rows.Add (nextRow);
                    topLeistungToRowMapping.Add (n.ToString (), topLeistungList[n]);
                }
            }
            return dt;
        }

        /// <summary>
        /// Füllt die Tabelle die für die Such Ergebnisliste.
        /// Ausgabe muss gewahrt werden, auch wenn eigentlich nicht gebraucht....
        /// </summary>
        /// <param name="cypherList"></param>
        /// <param name="gnrToRowMapping"></param>
        /// <param name="showLockedColumn"> </param>
        /// <returns></returns>
        public DataTable FillSearchResultsTable (List<SimpleZiffer> cypherList, out Dictionary<string, object> gnrToRowMapping, bool showLockedColumn)
        {
            var dt = new DataTable ();
            gnrToRowMapping = new Dictionary<string, object> ();
            dt.Columns.Add (SR.ColCode);
            dt.Columns.Add (SR.ColDescription);
            dt.Columns.Add (SR.ColValue);
            if (showLockedColumn)
            {
                dt.Columns.Add (SR.ColLocked);
            }

            // The cast requires every entry to be a WeldelorCypher; any other SimpleZiffer throws an
            // InvalidCastException.
            foreach (WeldelorCypher cypher in cypherList)
            {
                // No rows are filtered here, and every value is formatted as Euro.
                DataRow row = dt.NewRow ();
                row[SR.ColCode] = cypher.Cypher;
                row[SR.ColDescription] = cypher.ShortText;
                row[SR.ColValue] = BuildValuationString (cypher.Value, Bewertungseinheit.Euro);
                try
                {
                    dt.Rows.Add (row);
                }
                catch (Exception)
                {
                    /* do nothing! */
                }
                try
                {
                    // A repeated code makes Add throw and the exception is ignored, so the first
                    // cypher with that code stays mapped while the table gets a row for each.
                    gnrToRowMapping.Add (cypher.Cypher, cypher);

                }
                catch (Exception)
                {
                    /* do nothing! */
                }
            }

            return dt;
        }

        /// <summary>
        /// Erzeugt die Katalogstruktur
        /// </summary>
        /// <param name="kapitelList"></param>
        /// <param name="catalogueTree"></param>
        public void BuildCatalogTreeStructure (List<Kapitel> kapitelList, UltraTree catalogueTree)
        {
            UltraTreeNode chapterNode = new UltraTreeNode ();

            // The tree gets the fixed WELDELOR root node, keyed by SR.WeldelorZifferChapter, and
            // FillChapterNode later recognises the node by that key.
            chapterNode = catalogueTree.Nodes.Add (SR.WeldelorZifferChapter, SR.WeldelorZifferChapter + "  " + SR.WeldelorZifferChapterName);

            // Selects the first root node.
            if (catalogueTree != null && catalogueTree.Nodes != null && catalogueTree.Nodes.Count > 0 && catalogueTree.Nodes[0] != null)
            {
                catalogueTree.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Erzeugt alle Unterknoten des aktuellen, auszuklappenden Knotens.
        /// </summary>
        /// <param name="chapterNode"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public void FillChapterNode (UltraTreeNode chapterNode, LeistungContext context)
        {
            if (chapterNode == null)
            {
                return;
            }
            // Only the WELDELOR root node loads cyphers. There is no Tag check, so every call
            // fetches the list again and replaces the Tag.
            if (chapterNode.Key == SR.WeldelorZifferChapter)
            {
                // A new WeldelorCatalogueAccess fetches the cyphers using the given context.
                WeldelorCatalogueResult catResult = new WeldelorCatalogueAccess ().GetCyphers (context);
                FillChapterNodes (catResult, chapterNode);
            }
        }
        #endregion
    }
}
