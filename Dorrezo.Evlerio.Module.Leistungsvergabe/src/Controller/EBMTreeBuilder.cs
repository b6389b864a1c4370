using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Infragistics.Win.UltraWinTree;


namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Controller
{
    /// <summary>
    /// Builds the DataTables for the patient, most-used and search grids and fills the catalogue
    /// tree; each table method also returns a map from a row key to the source object.
    /// </summary>
    public class EBMTreeBuilder : ITreeBuilder
    {
        /// <summary>
        /// Loads the chapter nodes in the tree.
        /// </summary>
        private void FillChapterNodes(EbmCatalogueResult catalogResult, UltraTreeNode chapterNode)
        {
            string nodeKey = string.Empty;
            UltraTreeNode nodeToFill = null;

            // Every chapter row first gets its chapter-level GNrs, then descends Abschnitt,
            // Unterabschnitt and block, storing a filtered list in each node Tag that exists.
            foreach (Kapitel currentChapter in catalogResult.KapitelList)
            {
                // The Tag of the chapter node is overwritten for each Kapitel row, always with the
                // same filter result, since the filter key is only the chapter number.
                AddGnrsToKap(currentChapter.Nr, chapterNode, catalogResult.GNrList);
                if (currentChapter.AbschnittNr != null)
                {
                    nodeKey = currentChapter.Nr + "." + currentChapter.AbschnittNr;
                    if (chapterNode.Nodes.Exists(nodeKey))
                    {
                        nodeToFill = chapterNode.Nodes[nodeKey];
                        AddGnrsToKap(nodeKey, nodeToFill, catalogResult.GNrList);
                    }

                    if (currentChapter.UnterabschnittNr != null)
                    {
                        nodeKey = currentChapter.Nr + "." + currentChapter.AbschnittNr + "." + currentChapter.UnterabschnittNr;
                        // nodeToFill is only assigned when the Abschnitt key exists, so a missing
                        // Abschnitt node leaves it null (or pointing at the previous row's node)
                        // at this point.
                        if (nodeToFill.Nodes.Exists(nodeKey))
                        {
                            nodeToFill = nodeToFill.Nodes[nodeKey];
                            AddGnrsToKap(nodeKey, nodeToFill, catalogResult.GNrList);
                        }

                        // Block nodes are keyed by BezeichnungNr alone, not by a dotted path,
                        // matching how BuildCatalogTreeStructure adds them.
                        if (currentChapter.BlockNr != null
                            && nodeToFill.Nodes.Exists(currentChapter.BezeichnungNr))
                        {
                            nodeToFill = nodeToFill.Nodes[currentChapter.BezeichnungNr];
                            AddGnrsToKap(currentChapter.BezeichnungNr, nodeToFill, catalogResult.GNrList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters the GNr to the chapter and stores them in the node tag
        /// </summary>
        private void AddGnrsToKap(string kapBezNr, UltraTreeNode node, List<Gebuehrennummer> gnrList)
        {
            // A new list is built on every call, so the Tag never shares a list with another node;
            // an empty list is stored when nothing matches.
            List<Gebuehrennummer> gnrsForCurrentKap = new List<Gebuehrennummer>();

            foreach (Gebuehrennummer gnr in gnrList)
            {
                //and this depends on the fact that a Kapitel-BezeichnungNr is unique in the whole Catalogue
                if (gnr.Kapitelbezeichnung.Equals(kapBezNr)) 
                    gnrsForCurrentKap.Add(gnr);
            }
            // Replaces any earlier Tag value, so the last call for a node wins.
            node.Tag = gnrsForCurrentKap;
        }

        /// <summary>
        /// Determines for a day for Leistung if a Tagtrennung is placed.
        /// Example: On one day, for Untersuchungen are assigned two Scheine
        /// with a fall in between -> two groups are displayed.
        /// </summary>
        private Dictionary<long, int> GetTagtrennInformation(List<Leistung> leistungList)
        {
            // Maps LeistungId to a group number for days that carry a Tagtrennung; days without
            // one get no entries.
            Dictionary<long, int> leistungIdToTrennId = new Dictionary<long, int>();
            Dictionary<DateTime, List<Leistung>> leistungenProDay = new Dictionary<DateTime, List<Leistung>>();

            //drei cases: es gibt nur eine leistung auf den scheinen, es gibt mehrere leistungen, die keine tt haben, es gibt eine mit tt, dann auch normale tage.
            foreach (Leistung leistung in leistungList)
            {
                // Keyed by calendar date, so each day's Leistungen are collected once however many
                // share that day.
                if(!leistungenProDay.ContainsKey(leistung.Date.Date))
                    leistungenProDay.Add(leistung.Date.Date, TagtrennungHelper.GetAllLeistungenForDate(leistung.Date, leistungList));
            }

            foreach (List<Leistung> leistungenForDate in leistungenProDay.Values)
            {
                if (TagtrennungHelper.DayContainsTagtrennung(leistungenForDate))
                {
                    // Sorting by PatientVisitId groups each visit together, so a new id starts
                    // only when the visit changes; example visits 7,7,9 give ids 1,1,2.
                    leistungenForDate.Sort(LeistungHelper.CompareLeistungByPatientVisitId);
                    long patientVisitStatus = -1;
                    int id = 0;
                    foreach (Leistung leistungForDate in leistungenForDate)
                    {
                        if (patientVisitStatus != leistungForDate.PatientVisitId)
                        {
                            ++id;
                        }
                        // If the same LeistungId occurs twice on one day, the
                        // later occurrence's id is kept.
                        leistungIdToTrennId[leistungForDate.LeistungId] = id;
                        patientVisitStatus =leistungForDate.PatientVisitId;
                    }
                }
            }
            return leistungIdToTrennId;
         
        }

        /// <summary>
        /// Maps the given point and einheit to displaytext.
        /// </summary>
        private string BuildBewertungString(double? bewertung, Bewertungseinheit einheit)
        {
            // A missing value, or zero in EU or undefined units, shows the empty marker instead of
            // "0".
            if (!bewertung.HasValue || (bewertung == 0 && (einheit == Bewertungseinheit.Punkte || einheit == Bewertungseinheit.Undefined)))
                return SR.ValueEmpty;

            // Uses the current culture, so the separator may be a comma or a dot; both are split
            // on below.
            string bewertungString = bewertung.Value.ToString();
            if (einheit == Bewertungseinheit.Euro)
            {
                string[] subStrings = bewertungString.Split(',', '.');
                // Example: 12 becomes "12,00" and 12.5 becomes "12,50" in a comma culture; two or
                // more decimals stay as printed.
                if (subStrings.Length == 1) //case the number is an integer
                    bewertungString += CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + "00";
                if (subStrings.Length > 1 && subStrings[subStrings.Length - 1].Length == 1) //case the number has one decimal place
                    bewertungString += "0";
            }

            return bewertungString + " " + ContainerTools.GetDisplayText(einheit, null, null);
        }

        /// <summary>
        /// Maps the given pruefzeit and einheit to displaytext.
        /// </summary>
        private  string BuildPruefzeitString(double? pruefzeit, Zeiteinheit einheit)
        {
            if (!pruefzeit.HasValue)
                return SR.ValueEmpty;

            return pruefzeit + " " + ContainerTools.GetDisplayText(einheit, null, null);
        }

        /// <summary>
        /// Maps the given pruefzeit and profilart  to displaytext.
        /// </summary>
        private  string BuildProfilartString(double? pruefzeit, Profilart profilart)
        {
            // Profilart is only shown when a Pruefzeit exists, so both columns go empty together.
            if (!pruefzeit.HasValue)
                return SR.ValueEmpty;

            return ContainerTools.GetDisplayText(profilart, null, null);
        }

        /// <summary>
        /// Gets a string of the care provider for search assigned leistung'.
        /// </summary>
        /// <param name="leistung">The leistung.</param>
        /// <returns>Care provider string.</returns>
        private string GetCareProviderStringForPatientSearchView(Leistung leistung)
        {
            // Only care providers of the current user are matched; a Leistung of another provider
            // shows an empty cell.
            foreach (CareProvider careProvider in World.Instance.CurrentUser.CareProviders)
            {
                if (careProvider.ID == leistung.CareProviderId)
                    return LeistungsvergabeHelper.GetCareProviderSelectionText(careProvider, leistung.Lanr);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets a string of the GO Type.
        /// </summary>
        private string GetGoTypeString(GebuehrenOrdnung gebuehrenordnung)
        {
            // GO types not listed here fall through to the empty marker.
            switch(gebuehrenordnung)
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
            }
            return SR.ValueEmpty;
        }

        /// <summary>
        /// Method to fill the patientlist table model
        /// </summary>
        /// <param name="leistungList">the result of the getLeistungenToPatient method</param>
        /// <param name="leistungToRowMapping">out parameter: the map from the created gridrowmodel to the leistung-ids (is needed
        /// within the view to get the current information from this leistung-object in top-level-controls) - serverside numbers (leistungId) in container. treatment even if it is a long.</param>
        ///  <returns>The corresponding DataTable</returns>
        public DataTable FillPatientResultsTable(List<Leistung> leistungList, out Dictionary<string, object> leistungToRowMapping, bool isSelectAll)
        {
            // Column order here is the display order of the grid.
            DataTable newPatientsResultsTable = new DataTable();
            leistungToRowMapping = new Dictionary<string, object>();
            //colums in show order
            newPatientsResultsTable.Columns.Add(SR.ColId);
            newPatientsResultsTable.Columns.Add(SR.ColDate);
            newPatientsResultsTable.Columns.Add(SR.ColQuantity, typeof(int));
            newPatientsResultsTable.Columns.Add(SR.ColCode);
            newPatientsResultsTable.Columns.Add(SR.ColDescription);
            newPatientsResultsTable.Columns.Add(SR.ColAddition);
            newPatientsResultsTable.Columns.Add(SR.ColValue);
            newPatientsResultsTable.Columns.Add(SR.ColCareProvider);
            newPatientsResultsTable.Columns.Add(SR.ColBSNR);

            //(for displaying if it has a Tagtrennung)
            Dictionary<long, int> leistungIdToTrennId = new Dictionary<long, int>();
            // Select-all skips the Tagtrennung lookup, so no dates get a group suffix.
            if(!isSelectAll)
                leistungIdToTrennId = GetTagtrennInformation(leistungList);

            foreach (Leistung currentLeistung in leistungList)
            {
                DataRow rowTemp = newPatientsResultsTable.NewRow();
                rowTemp[SR.ColId] = currentLeistung.LeistungId;
                string date = currentLeistung.Date.ToShortDateString();
                if (leistungIdToTrennId.ContainsKey(currentLeistung.LeistungId))
                {
                    // Appends "|n" to the date, e.g. "01.02.2020|2", so the view can split out the
                    // Tagtrennung group.
                    date += "|" + leistungIdToTrennId[currentLeistung.LeistungId].ToString();
                }
                rowTemp[SR.ColDate] = date;
                rowTemp[SR.ColQuantity] = currentLeistung.Quantity;
                rowTemp[SR.ColCode] = currentLeistung.FK5001;
                rowTemp[SR.ColDescription] = currentLeistung.Leistungstext;
                if (currentLeistung.Zusatzangaben != null)
                {
                    //stores the Id of the created Tokens and the Zusatz in the ZusatzManager
                    LeistungsZusatzManager zusatzManager = new LeistungsZusatzManager(currentLeistung);
                    rowTemp[SR.ColAddition] = zusatzManager.BuildTotalZusatzTokenForItemsSearch();
                }
                rowTemp[SR.ColValue] = BuildBewertungString(currentLeistung.Bewertung, currentLeistung.BewertungEinheit);
                rowTemp[SR.ColCareProvider] = this.GetCareProviderStringForPatientSearchView(currentLeistung);
                rowTemp[SR.ColBSNR] = LeistungsvergabeHelper.GetCostCenterStringForPatientSearchView(currentLeistung);                

                newPatientsResultsTable.Rows.Add(rowTemp);
                //first the Leistung-Ids of the Leistungscontainers were mapped to the rows
                //but there can be more than one time the same Leistung on Schein appear -> gives problem
                if (leistungToRowMapping.ContainsKey(currentLeistung.LeistungId.ToString()))
                    leistungToRowMapping.Remove(currentLeistung.LeistungId.ToString());
                leistungToRowMapping.Add(currentLeistung.LeistungId.ToString(), currentLeistung);
            }

            return newPatientsResultsTable;
        }

        /// <summary>
        /// Method to fill the TopLeistungResultsTable
        /// </summary>
        public DataTable FillTopLeistungResultsTable(List<TopLeistung> topLeistungList, out Dictionary<string, object> topLeistungToRowMapping, bool showGO) 
        {
            DataTable newTopLeistungResultsTable = new DataTable();
            topLeistungToRowMapping = new Dictionary<string, object>();
            //colums in show order
            newTopLeistungResultsTable.Columns.Add(SR.ColId);
            newTopLeistungResultsTable.Columns.Add(SR.ColLastAssignmentDate);
            newTopLeistungResultsTable.Columns.Add(SR.ColTotalQuantity, typeof(int));
            newTopLeistungResultsTable.Columns.Add(SR.ColCode);
            newTopLeistungResultsTable.Columns.Add(SR.ColDescription);
            if(showGO)
                newTopLeistungResultsTable.Columns.Add(SR.ColGO);

            // Row keys are the index in the input list, so skipped entries leave gaps in the ids.
            for (int i = 0; i < topLeistungList.Count; i++)
            {
                // Caps the table at 10 rows, counting only rows actually added.
                if (newTopLeistungResultsTable.Rows.Count >= 10) //-eigentlich sollten nicht mehr als 10 kommen, aber ich halt noch nebenbei mit rein.
                    break;

                // Only EBM-family GO entries are shown; others are skipped without taking a row
                // slot.
                if (!(topLeistungList[i].FK4121.Equals(GebuehrenOrdnung.EBM) || topLeistungList[i].FK4121.Equals(GebuehrenOrdnung.BMAE)
                    || topLeistungList[i].FK4121.Equals(GebuehrenOrdnung.EBMOst) || topLeistungList[i].FK4121.Equals(GebuehrenOrdnung.EGO)))
                    continue;

                DataRow rowTemp = newTopLeistungResultsTable.NewRow();
                rowTemp[SR.ColId] = i;
                rowTemp[SR.ColLastAssignmentDate] = topLeistungList[i].LastAssignmentDate.ToShortDateString();
                rowTemp[SR.ColTotalQuantity] = topLeistungList[i].TotalQuantity;
                rowTemp[SR.ColCode] = topLeistungList[i].FK5001;
                rowTemp[SR.ColDescription] = topLeistungList[i].Leistungstext;

                if(showGO)
                    rowTemp[SR.ColGO] = this.GetGoTypeString(topLeistungList[i].FK4121);  

                newTopLeistungResultsTable.Rows.Add(rowTemp);
                topLeistungToRowMapping.Add(i.ToString(), topLeistungList[i]);
            }
            return newTopLeistungResultsTable;
        }

        /// <summary>
        /// Method to fill the quicksearchlist table model
        /// </summary>
        /// <param name="gnrList">the ZifferList of which the corresponding model is to create</param>
        /// <param name="gnrToRowMapping">out parameter: the map from the created GridRowModel to the Gebuehrennummer-Objects (is needed
        /// within the view to get the current information from this gnr-object to display them in details in the left bottom od the view)</param>
        /// <returns>The corresponding DataTable</returns>
        public DataTable FillSearchResultsTable(List<SimpleZiffer> gnrList, out Dictionary<string, object> gnrToRowMapping, bool showLockedColumn)
        {
            DataTable newGnrResultsTable = new DataTable();
            gnrToRowMapping = new Dictionary<string, object>();
            //colums in show order
            newGnrResultsTable.Columns.Add(SR.ColCode);
            newGnrResultsTable.Columns.Add(SR.ColDescription);
            newGnrResultsTable.Columns.Add(SR.ColValue); //bewertung + einheit
            newGnrResultsTable.Columns.Add(SR.ColPruefzeit); // pruefzeit + einheit
            newGnrResultsTable.Columns.Add(SR.ColPruefzeitProfil); // profilart
            if(showLockedColumn)
                newGnrResultsTable.Columns.Add(SR.ColLocked);

            // Each SimpleZiffer is read as a Gebuehrennummer; an element of another type throws an
            // InvalidCastException.
            foreach (Gebuehrennummer gnr in gnrList)
            {
                DataRow rowTemp = newGnrResultsTable.NewRow();
                rowTemp[SR.ColCode] = gnr.Gebuehrenziffer;
                rowTemp[SR.ColDescription] = gnr.Kurztext;
                rowTemp[SR.ColValue] = this.BuildBewertungString(gnr.Bewertung, gnr.Bewertungseinheit);
                rowTemp[SR.ColPruefzeit] = this.BuildPruefzeitString(gnr.Pruefzeitangabe, gnr.PruefzeitZeiteinheit);
                rowTemp[SR.ColPruefzeitProfil] = this.BuildProfilartString(gnr.Pruefzeitangabe, gnr.PruefzeitProfilart);
                if (showLockedColumn)
                    rowTemp[SR.ColLocked] = gnr.Arztpraxis ? SR.ValueEmpty : SR.ValueYes;

                newGnrResultsTable.Rows.Add(rowTemp);
                // Keyed by Gebuehrenziffer; two entries with the same code make Add throw.
                gnrToRowMapping.Add(gnr.Gebuehrenziffer, gnr);
            }
            return newGnrResultsTable;
        }

        /// <summary>
        /// Builds the catalog tree structure.
        /// </summary>
        public void BuildCatalogTreeStructure(List<Kapitel> kapitelList, UltraTree catalogueTree)
        {
            //fill the catalogue tree
            UltraTreeNode kapitelNode = new UltraTreeNode();
            UltraTreeNode abschnittNode = new UltraTreeNode();
            UltraTreeNode unterabschnittNode = new UltraTreeNode();
            UltraTreeNode blockNode = new UltraTreeNode();

            string nodeKey = null;

            // The custom catalogue node is always added first, so Nodes[0] selected below is that
            // node.
            kapitelNode = catalogueTree.Nodes.Add(SR.CustomZifferChapter, SR.CustomZifferChapter + "  " + SR.CustomZifferChapterName);
            foreach (Kapitel kapitel in kapitelList)
            {
                // Several Kapitel rows share a chapter, so existing nodes are reused instead of
                // duplicated.
                if (!catalogueTree.Nodes.Exists(kapitel.Nr))
                {
                    kapitelNode = catalogueTree.Nodes.Add(kapitel.Nr, kapitel.Nr + "  " + kapitel.Name);
                }
                else kapitelNode = catalogueTree.Nodes[kapitel.Nr];

                if (kapitel.AbschnittNr != null)
                {
                    nodeKey = kapitel.Nr + "." + kapitel.AbschnittNr;
                    if (!kapitelNode.Nodes.Exists(nodeKey))
                    {
                        abschnittNode = kapitelNode.Nodes.Add(nodeKey, nodeKey + "  " + kapitel.AbschnittName);
                    }
                    else 
                        abschnittNode = kapitelNode.Nodes[nodeKey];                    

                    if (kapitel.UnterabschnittNr != null)
                    {
                        nodeKey = kapitel.Nr + "." + kapitel.AbschnittNr + "." + kapitel.UnterabschnittNr;
                        if (!abschnittNode.Nodes.Exists(nodeKey))
                        {
                            unterabschnittNode = abschnittNode.Nodes.Add(nodeKey, nodeKey + "  " + kapitel.UnterabschnittName);
                        }
                        else
                            unterabschnittNode = abschnittNode.Nodes[nodeKey];

                        if (kapitel.BlockNr != null && !unterabschnittNode.Nodes.Exists(kapitel.BezeichnungNr))
                        {
                            unterabschnittNode.Nodes.Add(kapitel.BezeichnungNr, kapitel.BezeichnungNr + "  " + kapitel.BlockName);
                        }

                    }
                }
            }
            // Selecting the first node can make the view load the own catalogue right after
            // building.
            if (catalogueTree != null && catalogueTree.Nodes != null && catalogueTree.Nodes.Count > 0 && catalogueTree.Nodes[0] != null)
                catalogueTree.Nodes[0].Selected = true;
        }

        /// <summary>
        /// Fills the chapter nodes.
        /// </summary>
        /// <param name="chapterNode"></param>
        /// <param name="context"></param>
        public void FillChapterNode(UltraTreeNode chapterNode, LeistungContext context)
        {
            // Catalogue chapters load lazily: only top-level nodes with no Tag yet are fetched,
            // once.
            if (chapterNode == null)
                return;

            //if the user selects the own catalogue, the content of it will be requested
            if (chapterNode.Key == SR.CustomZifferChapter)
            {
                // Without a selected Schein the default GebuehrenOrdnung is passed.
                GebuehrenOrdnung currentGo = default(GebuehrenOrdnung);
                if (context.GetCurrentSelectedSchein() != null)
                    currentGo = context.GetGebuehrenordnung();
                    
                EbmCatalogueAccess catalogueAccess = new EbmCatalogueAccess();
                // The own catalogue is reloaded on every call, unlike EBM chapters.
                List<Gebuehrennummer> eigeneKatalogNummernContainer = EbmCatalogueAccess.ConvertTo(catalogueAccess.GetEigeneLeistungsziffernByStammdatei(context.StammdateiID, currentGo));
                chapterNode.Tag = eigeneKatalogNummernContainer;
            }
            //case first click on an EBM catalogue
            else if(chapterNode.Level == 0 && chapterNode.Tag == null)
            {
                //get a dataTable for the whole chapter
                EbmCatalogueAccess catalogueAccess = new EbmCatalogueAccess();
                EbmCatalogueResult result = catalogueAccess.GetGnrsByChapter(chapterNode.Key, context);
                FillChapterNodes(result, chapterNode);
            }
        }
    }
}
