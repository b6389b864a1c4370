/*
 * Builds the GOÄ catalogue tree and the result tables of the service-assignment screens for one
 * fee schedule, which is passed in at construction. BuildCatalogTreeStructure first creates
 * chapter, section, subsection and block nodes in an UltraTree from a chapter list. When a
 * top-level node is expanded, FillChapterNode fetches that chapter's cyphers once and
 * FillChapterNodes stores the matching lists in node Tags, using the same keys the tree was built
 * with. Each table method returns a fresh DataTable plus a dictionary that maps a row key back to
 * the source object, and valuations are formatted by BuildValuationString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Security;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Controller
{
    public class GoaeTreeBuilder : ITreeBuilder
    {
        #region Attributes
        /// <summary>
        /// The fee schedule chosen by the caller. It is read only by the filter in
        /// FillTopLeistungResultsTable, where only GOAE and UvGoae let rows through.
        /// </summary>
        private GebuehrenOrdnung _GO = GebuehrenOrdnung.NONE;
        #endregion

        #region Constructor
        public GoaeTreeBuilder (GebuehrenOrdnung go)
        {
            _GO = go;
        }
        #endregion

        #region Methods (private)

        /// <summary>
        /// Erzeugt Kapitelbaum
        /// </summary>
        /// <param name="catalogResult"></param>
        /// <param name="chapterNode"></param>
        private void FillChapterNodes (GoaeCatalogueResult catalogResult, UltraTreeNode chapterNode)
        {
            string nodeKey = string.Empty;
            UltraTreeNode tmpNode = null;

            foreach (Kapitel chapter in catalogResult.ChapterList)
            {
                // The expanded node's Tag is reassigned on every pass, so after the loop it holds
                // the cyphers whose Chapter equals the Nr of the last entry in ChapterList.
                AddCyphersToKap (chapter.Nr, chapterNode, catalogResult.CypherList);

                // Any exception raised while descending for one entry is caught and ignored, and
                // the loop goes on with the next chapter entry.
                try
                {
                    if (chapter.AbschnittNr != null)
                    {
                        // Keys are built exactly as in BuildCatalogTreeStructure; for example, Nr
                        // "B" and AbschnittNr "II" give "B.II". A key that is not in the tree gets
                        // no cypher list.
                        nodeKey = chapter.Nr + "." + chapter.AbschnittNr;
                        if (chapterNode.Nodes.Exists (nodeKey))
                        {
                            tmpNode = chapterNode.Nodes[nodeKey];
                            AddCyphersToKap (nodeKey, tmpNode, catalogResult.CypherList);
                        }
                        if (chapter.UnterabschnittNr != null)
                        {
                            nodeKey = chapter.Nr + "." + chapter.AbschnittNr + "." + chapter.UnterabschnittNr;
                            if (tmpNode.Nodes.Exists (nodeKey))
                            {
                                tmpNode = tmpNode.Nodes[nodeKey];
                                AddCyphersToKap (nodeKey, tmpNode, catalogResult.CypherList);
                            }
                            if (chapter.BlockNr != null)
                            {
                                // Block nodes are keyed by BezeichnungNr alone rather than by a
                                // dotted path, which matches how BuildCatalogTreeStructure adds
                                // them.
                                if (tmpNode.Nodes.Exists (chapter.BezeichnungNr))
                                {
                                    tmpNode = tmpNode.Nodes[chapter.BezeichnungNr];
                                    AddCyphersToKap (chapter.BezeichnungNr, tmpNode, catalogResult.CypherList);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }//foreach
        }

        /// <summary>
        /// Fult die Übergebene Liste von Zifferpositionen zu
        /// </summary>
        /// <param name="chapterNo">Nummer des Kapitels</param>
        /// <param name="chapter">Kapitel in das die Zifferpositionen gefügt werden sollen</param>
        /// <param name="cypherList">Zifferpositionen die in das Kapitel gefügt werden sollen</param>
        private void AddCyphersToKap (string chapterNo, UltraTreeNode node, List<GoaeCypher> cypherList)
        {
            // Each node gets a new list of the cyphers whose Chapter string equals chapterNo
            // exactly. With no match the Tag becomes an empty list, not null, and FillChapterNode
            // treats that as already loaded.
            List<GoaeCypher> cyphers = new List<GoaeCypher> ();
            foreach (GoaeCypher c in cypherList)
            {
                if (c.Chapter.Equals (chapterNo))
                {
                    cyphers.Add (c);
                }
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

            // && binds tighter than ||, so a null value is always shown as empty, while zero is
            // empty only for Punkte or Undefined; a zero Euro amount is still formatted as a
            // number.
            if (bewertung == null || bewertung == 0 && (einheit == BEWERTUNGSEINHEIT_ITEM || einheit == BEWERTUNGSEINHEIT_UNDEFINED))
            {
                return SR.ValueEmpty;
            }

            // ToString uses the current culture, so the decimal separator may be a comma or a
            // point, and the split below accepts either.
            string value = bewertung.Value.ToString ();

            //(Euro) 2 Nachkommastellen
            const Bewertungseinheit BEWERTUNGSEINHEIT_EURO = Bewertungseinheit.Euro;
            if (einheit == BEWERTUNGSEINHEIT_EURO)
            {
                //berechne 2 Nachkommastellen
                string[] arValue = value.Split (',', '.');
                // Example in a culture with a comma separator: 12 prints as "12" and becomes
                // "12,00"; 12.5 prints as "12,5", whose last part has one digit, and becomes
                // "12,50"; 12.345 stays as printed.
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
            // Returns the selection text of the first care provider of the current user whose ID
            // matches the service's CareProviderId, or an empty string if none matches.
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
        /// <param name="gebuehrenordnung">Gebührenordnung die als String zurückgegeben werden soll.</param>
        /// <returns>Gebührenordnungstyp als String.</returns>
        private string GetGoTypeString (GebuehrenOrdnung gebuehrenordnung)
        {
            // Several fee schedules share one label: the four EBM variants map to the EBM text,
            // GOAE and GoaeDkgnt map to the GOÄ text, and every unlisted value gets the empty
            // text.
            switch (gebuehrenordnung)
            {
                case GebuehrenOrdnung.EBM:
                case GebuehrenOrdnung.BMAE:
                case GebuehrenOrdnung.EGO:
                case GebuehrenOrdnung.EBMOst:
                    return SR.ValueTypeEbm;
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.GoaeDkgnt:
                    return SR.ValueTypeGoae;
                case GebuehrenOrdnung.UvGoae:
                    return SR.ValueTypeBG;
                case GebuehrenOrdnung.WELDELOR:
                    return SR.ValueTypeWELDELOR;
                default: // GebuehrenOrdnung.NONE
                    return SR.ValueEmpty;
            }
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
            // Each Leistung becomes one row, in input order. The dictionary maps the LeistungId
            // string to its Leistung, so a selected row can be resolved through its ColId value.
            DataTable dt = new DataTable ();
            leistungToRowMapping = new Dictionary<string, object> ();
            dt.Columns.Add (SR.ColId);
            dt.Columns.Add (SR.ColDate);
            dt.Columns.Add (SR.ColQuantity, typeof (int));
            dt.Columns.Add (SR.ColCode);
            dt.Columns.Add (SR.ColDescription);
            dt.Columns.Add (SR.ColAddition);
            dt.Columns.Add (SR.ColValue);
            dt.Columns.Add (SR.ColSum);
            dt.Columns.Add (SR.ColCareProvider);
            dt.Columns.Add (SR.ColBSNR);

            foreach (Leistung row in leistungList)
            {
                DataRow nextRow = dt.NewRow ();
                nextRow[SR.ColId] = row.LeistungId;
                nextRow[SR.ColDate] = row.Date.ToShortDateString ();
                nextRow[SR.ColQuantity] = row.Quantity;
                nextRow[SR.ColCode] = row.FK5001;
                nextRow[SR.ColDescription] = row.Leistungstext;
                nextRow[SR.ColValue] = BuildValuationString (row.Bewertung, row.BewertungEinheit);
                // The sum is computed only when both the valuation and the increase factor are
                // present; otherwise the Sum cell stays empty.
                if (row.Bewertung != null && row.Steigerungsfaktor != null)
                {
                    // The product is rounded as a decimal to two places, with halves away from
                    // zero, before it is multiplied by the quantity. For example, 10.72 × 2.3 =
                    // 24.656 rounds to 24.66, and quantity 2 gives 49.32.
                    double sum = row.Quantity * (double) Math.Round ((decimal) (row.Bewertung.GetValueOrDefault () * row.Steigerungsfaktor.GetValueOrDefault ()), 2, MidpointRounding.AwayFromZero);
                    nextRow[SR.ColSum] = BuildValuationString (sum, row.BewertungEinheit);
                }
                nextRow[SR.ColCareProvider] = GetCareProviderStringForPatientSearchView (row);
                nextRow[SR.ColBSNR] = LeistungsvergabeHelper.GetCostCenterStringForPatientSearchView (row);

                dt.Rows.Add (nextRow);
                // neuer Wert fuer ID ueber der Suche Fenster erzeugt...
                if (leistungToRowMapping.ContainsKey (row.LeistungId.ToString ()))
                {
                    // For a repeated LeistungId the earlier entry is removed first, so the
                    // dictionary keeps the last Leistung while the table keeps a row for every
                    // occurrence.
                    leistungToRowMapping.Remove (row.LeistungId.ToString ());
                }
                leistungToRowMapping.Add (row.LeistungId.ToString (), row);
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
            // At most ten matching entries become rows. ColId holds the position n in the input
            // list, not a running row number, and the dictionary uses the same n as its key, so a
            // row resolves to its TopLeistung even when earlier entries were filtered out.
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
                if (dt.Rows.Count >= 10)
                {
                    break;
                }
                // Only entries of the builder's own fee schedule pass, and GoaeDkgnt entries pass
                // for both GOAE and UvGoae. With any other _GO the table stays empty.
                if (_GO == GebuehrenOrdnung.GOAE && (topLeistungList[n].FK4121.Equals (GebuehrenOrdnung.GOAE) || topLeistungList[n].FK4121.Equals (GebuehrenOrdnung.GoaeDkgnt)) ||
                   _GO == GebuehrenOrdnung.UvGoae && (topLeistungList[n].FK4121.Equals (GebuehrenOrdnung.UvGoae) || topLeistungList[n].FK4121.Equals (GebuehrenOrdnung.GoaeDkgnt)))
                {
                    DataRow nextRow = dt.NewRow ();
                    nextRow[SR.ColId] = n;
                    nextRow[SR.ColLastAssignmentDate] = topLeistungList[n].LastAssignmentDate.ToShortDateString ();
                    nextRow[SR.ColTotalQuantity] = topLeistungList[n].TotalQuantity;
                    nextRow[SR.ColCode] = topLeistungList[n].FK5001;
                    nextRow[SR.ColDescription] = topLeistungList[n].Leistungstext;
                    if (showGO)
                    {
                        // The label comes from the entry's own FK4121, not from _GO.
                        nextRow[SR.ColGO] = GetGoTypeString (topLeistungList[n].FK4121);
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
            // The foreach casts each entry to GoaeCypher, so an entry of another SimpleZiffer type
            // throws. Deactivated cyphers are skipped.
            var dt = new DataTable ();
            gnrToRowMapping = new Dictionary<string, object> ();
            dt.Columns.Add (SR.ColCode);
            dt.Columns.Add (SR.ColDescription);
            dt.Columns.Add (SR.ColValue);
            if (showLockedColumn)
            {
                dt.Columns.Add (SR.ColLocked);
            }

            var model = new GoaeCatalogueAccess ();
            // The current Schein is fetched once, before the loop. For any other Schein type the
            // cast yields null, and UvGoae rows then get no value.
            var scheinManagementSchein = model.GetCurrentSchein () as BGSchein;
            foreach (GoaeCypher cypher in cypherList)
            {
                if (!cypher.Deactivated)
                {
                    DataRow row = dt.NewRow ();
                    row[SR.ColCode] = cypher.Cypher;
                    row[SR.ColDescription] = cypher.ShortText;

                    GebuehrenOrdnung cypherType = cypher.Type;
                    switch (cypherType)
                    {
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            // GOÄ cyphers show their Euro valuation, but only when hasValuations
                            // reports that they have any.
                            if (cypher.hasValuations ())
                            {
                                row[SR.ColValue] = BuildValuationString (cypher.GetValuation (Bewertungseinheit.Euro).Value, Bewertungseinheit.Euro);
                            }
                            break;

                        case GebuehrenOrdnung.UvGoae:
                            {
                                var bgschein = scheinManagementSchein as BGSchein;
                                if (bgschein != null)
                                {
                                    // Ambulant uses the BgAhb cost and unit, and Stationaer uses
                                    // the BgBhb pair. Other billing types and other cypher types
                                    // leave the value cell empty.
                                    switch (bgschein.Abrechnungsart)
                                    {
                                        case AbrechnungsArt.Ambulant:
                                            {
                                                row[SR.ColValue] = BuildValuationString (cypher.BgAhbCost, (Bewertungseinheit) cypher.BgAhbUnit);
                                                break;
                                            }
                                        case AbrechnungsArt.Stationaer:
                                            {
                                                row[SR.ColValue] = BuildValuationString (cypher.BgBhbCost, (Bewertungseinheit) cypher.BgBhbUnit);
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                    }

                    try
                    {
                        dt.Rows.Add (row);
                    }
                    catch (Exception)
                    {
                        /* do nothing! */
                    }
                    // The mapping is keyed by cypher code. For a repeated code Add throws and the
                    // exception is ignored, so the first cypher with that code stays mapped while
                    // the table gets a row for each.
                    try
                    {
                        gnrToRowMapping.Add (cypher.Cypher, cypher);
                    }
                    catch (Exception)
                    {
                        /* do nothing! */
                    }

                }
            }
            return dt;
        }

        /// <summary>
        /// Erzeugt die Katalogstruktur
        /// </summary>
        /// <param name="chapterList"></param>
        /// <param name="catalogueTree"></param>
        public void BuildCatalogTreeStructure (List<Kapitel> chapterList, UltraTree catalogueTree)
        {
            UltraTreeNode chapterNode = new UltraTreeNode ();
            UltraTreeNode mainSectionNode = new UltraTreeNode ();
            UltraTreeNode sectionNode = new UltraTreeNode ();
            UltraTreeNode partialSectionNode = null;

            string nodeKey = null;

            // The custom-cypher chapter is added first, so it sits at index 0 ahead of all
            // catalogue chapters.
            chapterNode = catalogueTree.Nodes.Add (SR.CustomZifferChapter, SR.CustomZifferChapter + "  " + SR.CustomZifferChapterName);

            foreach (Kapitel chapter in chapterList)
            {
                // Finding or creating a node at each level lets several Kapitel entries share
                // parent nodes. For example, entries B/I/1 and B/I/2 yield one "B" node, one "B.I"
                // node and the two subsection nodes "B.I.1" and "B.I.2".
                if (!catalogueTree.Nodes.Exists (chapter.Nr))
                {
                    chapterNode = catalogueTree.Nodes.Add (chapter.Nr, chapter.Nr + "  " + chapter.Name);
                }
                else
                {
                    chapterNode = catalogueTree.Nodes[chapter.Nr];
                }
                // A null or empty section number ends the descent for this entry, so the entry
                // adds only its chapter node; empty subsection and block numbers stop the descent
                // the same way at the lower levels.
                if (chapter.AbschnittNr != null && chapter.AbschnittNr != "")
                {
                    nodeKey = chapter.Nr + "." + chapter.AbschnittNr;
                    if (!chapterNode.Nodes.Exists (nodeKey))
                    {
                        mainSectionNode = chapterNode.Nodes.Add (nodeKey, nodeKey + "  " + chapter.AbschnittName);
                    }

                    else
                    {
                        mainSectionNode = chapterNode.Nodes[nodeKey];
                    }
                    if (chapter.UnterabschnittNr != null && chapter.UnterabschnittNr != "")
                    {
                        nodeKey = chapter.Nr + "." + chapter.AbschnittNr + "." + chapter.UnterabschnittNr;
                        if (!mainSectionNode.Nodes.Exists (nodeKey))
                        {
                            partialSectionNode = mainSectionNode.Nodes.Add (nodeKey, nodeKey + "  " + chapter.UnterabschnittName);
                        }
                        else
                        {
                            partialSectionNode = mainSectionNode.Nodes[nodeKey];
                        }
                        if (chapter.BlockNr != null && chapter.BlockNr != "")
                        {
                            if (!partialSectionNode.Nodes.Exists (chapter.BezeichnungNr))
                            {
                                partialSectionNode.Nodes.Add (chapter.BezeichnungNr, chapter.BezeichnungNr + "  " + chapter.BlockName);
                            }
                        }
                    }
                }
            }

            // Selects the first root node, which is the custom-cypher chapter added before the
            // loop.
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

            // Only a top-level node whose Tag is still null is loaded. Because FillChapterNodes
            // always sets a list, each chapter is fetched once, on its first expansion, and later
            // expansions do nothing.
            if (chapterNode.Level == 0 && chapterNode.Tag == null)
            {
                // The node key passed here is the chapter Nr that BuildCatalogTreeStructure used
                // as the key.
                var goaeCatalogueResult = new GoaeCatalogueAccess ().GetCyphersByChapter (context.GetGOMainType (), chapterNode.Key, context);
                FillChapterNodes (goaeCatalogueResult, chapterNode);
            }
        }
        #endregion
    }
}
