/*
 * Contract that EBMTreeBuilder implements. Three methods turn lists of Ziffern, top Leistungen or
 * assigned Leistungen into DataTables, each with an out map from row key to its source object. Two
 * methods build the catalogue tree and fill a chapter node on demand.
 */
using System.Data;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Controller
{
    internal interface ITreeBuilder
    {
        DataTable FillSearchResultsTable(List<SimpleZiffer> gnrList, out Dictionary<string, object> gnrToRowMapping, bool showLockedColumn);

        DataTable FillTopLeistungResultsTable(List<TopLeistung> topLeistungList, out Dictionary<string, object> topLeistungToRowMapping, bool showGO);

        /// <summary>
        /// In EBMTreeBuilder, a false isSelectAll appends a Tagtrennung group number to the date
        /// text.
        /// </summary>
        DataTable FillPatientResultsTable(List<Leistung> leistungList, out Dictionary<string, object> leistungToRowMapping, bool isSelectAll);

        void BuildCatalogTreeStructure(List<Kapitel> kapitelList, UltraTree catalogueTree);

        void FillChapterNode(UltraTreeNode chapterNode, LeistungContext context);
    }
}
