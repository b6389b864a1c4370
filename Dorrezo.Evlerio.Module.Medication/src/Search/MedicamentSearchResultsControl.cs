/*
 * Shows the results of a medication package search in an Infragistics tree laid out as a grid,
 * with a right-click menu for prescriptions, continuous medication and medication categories.
 * Packages reach the control through the two Add methods and collect in _PackagesCache. EndUpdate
 * then builds a DataTable whose columns depend on the request type and fills one row per cached
 * package. It binds the table to the tree and then translates, hides, sorts, colours and sizes the
 * columns. _LastRequest, set in EndUpdate, steers which menu items are enabled, and
 * _StatisticsCache from Load is read once by the next EndUpdate and then cleared. Nested comparers
 * give the price, size, fixed-price, rebate and category columns their own sort order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Common.Services;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Common.Util;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using Package = Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.Package;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Most of the view interfaces are implemented explicitly, so their members can only be reached
    /// through an interface reference. All of them share the same package cache and tree, so a
    /// Clear through one interface empties what the others return. The attribute keeps the control
    /// out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class MedicamentSearchResultsControl
        : SearchResultsControl,
            IPackageDataResultView,
            IPackageDataResultLookup,
            IFocusableView,
            IClearableView,
            IMessageBoxShowingView,
            IInProgressView,
            IPrescriptedPackagesControl,
            IPackagesControl,
            ISearchOptionsLookup
    {
        /// <summary>
        /// Flag for a two-step handshake in SelectFirstNode. The first call only sets the flag and
        /// returns. A later call to SelectFirstNode, or IFocusableView.Focus finding the flag set,
        /// selects node 0 and resets the flag. For example, SelectFirstNode with the flag false
        /// sets it to true. Focus then sees true, calls SelectFirstNode again, and that call
        /// selects the first row.
        /// </summary>
        private bool _firstNodeSelectionPending;

        #region properties

        /// <summary>
        /// When true, a double-click on a row does nothing. Enter also does nothing, because the
        /// KeyDown handler routes Enter to the double-click handler. The attribute keeps the value
        /// out of designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DisablePackageProcessing { get; set; }

        /// <summary>
        /// Service references that the private properties below fill lazily on first use. Dispose
        /// sets five of them back to null, and the next property access fetches them again from the
        /// service manager.
        /// </summary>
        private IMedicationService _MedService;
        private IMedicationRebatesService _MrService;
        private IPatientRecordService _PhrService;
        private IPatientManagementService _PmService;
        private IUserManagementService _UmService;
        private IHausarztPlusService _HpService;
        private IScheinManagementService _SmService;

        /// <summary>
        /// The request passed to the most recent EndUpdate. It is null before the first update or
        /// after EndUpdate(null), as in Clear. The context menu reads its search type to enable the
        /// delete items. GetSelectedPharmaceuticalOccurences also reads it to detect a
        /// substance-agent search.
        /// </summary>
        private PackageDataRequest _LastRequest;
        /// <summary>
        /// Packages that the Add methods append and that FillResultsDataSource turns into rows.
        /// Null entries are allowed and are skipped when counting and filling. GetPackageFromCache
        /// may replace an entry in place with a fuller copy. IClearableView.Clear sets the list to
        /// null, and EndUpdate recreates it empty.
        /// </summary>
        private List<PackageData> _PackagesCache;
        /// <summary>
        /// Set from request.RebatesAllowed on each EndUpdate, and forced to true when a catalog
        /// item is selected. When false, ColorPackageNode returns at once, so no row gets a rebate
        /// colour.
        /// </summary>
        private bool _RebatesAllowed;
        /// <summary>
        /// Statistics loaded through Load. The next EndUpdate uses them to add and fill a count
        /// column for emergency-kit searches, then sets the field to null, so each Load affects
        /// only one result build.
        /// </summary>
        private PackageCollection _StatisticsCache;

        /// <summary>
        /// The comparers are created once in the constructor. AssignSortComparersToColumns attaches
        /// them to the freshly bound columns on every EndUpdate.
        /// </summary>
        private readonly PriceCellComparer _PriceCellComparer;
        private readonly PackageSizeCellComparer _PackageSizeCellComparer;
        private readonly PatientPaymentCellComparer _PatientPaymentCellComparer;
        private readonly FestbetragCellComparer _FestbetragCellComparer;
        private readonly AgentAmountCellComparer _AgentAmountCellComparer;
        private readonly AgentCellComparer _AgentCellComparer;
        private readonly PharmFormCellComparer _PharmFormCellComparer;
        private readonly IsRebatedCellComparer _IsRebatedCellComparer;
        private readonly RebatesCategoryCellComparer _RebatesCategoryCellComparer;

        /// <summary>
        /// Created on the first ReInitUltraTreeResults and pointed at the tree again on later
        /// calls. Dispose detaches it and disposes it.
        /// </summary>
        private WinTreeKeyboardSearchHelper _SearchHelper;

        #endregion

        #region cellcomparers

        /// <summary>
        /// Adapts the non-generic IComparer that the tree columns expect to typed cell comparisons.
        /// The public Compare sorts nulls and non-cell objects first and hands two non-null cells
        /// to the protected overload. The base overload checks for null and returns 0, so a
        /// subclass that does not override it treats all rows as equal.
        /// </summary>
        private abstract class UltraTreeNodeCellComparer : IComparer
        {
            protected virtual int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                // subclasses must implement this method
                return 0;
            }

            /// <summary>
            /// Returns true only when both cells belong to displayColumn, both rows have
            /// valueColumn, and both values are instances of valueColumnType. The display and value
            /// column may be the same name, as for size. A false result makes the caller return its
            /// fallback, which is 0 in some subclasses and -1 in others. Null column names or type
            /// throw instead.
            /// </summary>
            protected static bool ValidateCells(
                UltraTreeNodeCell x,
                UltraTreeNodeCell y,
                string displayColumn,
                string valueColumn,
                Type valueColumnType)
            {
                if (displayColumn == null)
                {
                    throw new ArgumentNullException("displayColumn");
                }

                if (valueColumn == null)
                {
                    throw new ArgumentNullException("valueColumn");
                }

                if (valueColumnType == null)
                {
                    throw new ArgumentNullException("cellValuetype");
                }

                // are the cells we're trying to compare valid?
                if (x == null
                    || y == null
                    || string.Compare(x.Key, y.Key) != 0
                    || string.Compare(x.Key, displayColumn) != 0
                    || x.Node == null
                    || y.Node == null
                    || x.Node.Cells == null
                    || y.Node.Cells == null
                    || x.Node.Cells.Exists(valueColumn) == false
                    || y.Node.Cells.Exists(valueColumn) == false)
                {
                    // For example, comparing a "price" cell with a "size" cell fails the key test
                    // here, so the caller returns its fallback rather than casting values of the
                    // wrong type.
                    return false;
                }

                // alias the cells we need
                UltraTreeNodeCell xcell;
                // The value is read from the row's separate value column, not from the clicked
                // cell. The displayed cells hold formatted text, while the value columns hold the
                // raw number or flag used for ordering.
                if ((xcell = x.Node.Cells[valueColumn]) == null)
                {
                    return false;
                }

                UltraTreeNodeCell ycell;
                if ((ycell = y.Node.Cells[valueColumn]) == null)
                {
                    return false;
                }

                // does the type of the cells' values match our comparer type
                if (valueColumnType.IsInstanceOfType(xcell.Value) == false
                    || valueColumnType.IsInstanceOfType(ycell.Value) == false)
                {
                    // IsInstanceOfType is false for a null value and for any value of another
                    // type. A row whose value column was never set therefore also produces the
                    // subclass fallback.
                    return false;
                }

                return true;
            }

            #region IComparer Member

            /// <summary>
            /// Reference equality comes first, so two nulls or the same cell give 0. A null, or any
            /// object that is not an UltraTreeNodeCell and so becomes null after the as-cast, sorts
            /// before a real cell. Only two real cells reach the typed overload.
            /// </summary>
            public int Compare(object x, object y)
            {
                UltraTreeNodeCell xcell = x as UltraTreeNodeCell;
                UltraTreeNodeCell ycell = y as UltraTreeNodeCell;
                if (xcell == ycell)
                {
                    return 0;
                }

                if (xcell == null)
                {
                    return -1;
                }

                if (ycell == null)
                {
                    return 1;
                }

                return Compare(xcell, ycell);
            }

            #endregion
        }

        /// <summary>
        /// Orders rows by the hidden integer pricevalue rather than the formatted price text.
        /// Non-positive prices are pushed behind positive ones. For example, pricevalue 0 against
        /// 1299 returns 1, so the zero price goes after. getPriceString writes int.MaxValue when
        /// there is no price, which also lands last as the largest positive value.
        /// </summary>
        private class PriceCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                if (ValidateCells(x, y, "price", "pricevalue", typeof (int)) == false)
                {
                    return 0;
                }

                int xprice = (int)x.Node.Cells["pricevalue"].Value;
                int yprice = (int)y.Node.Cells["pricevalue"].Value;

                // Equal values return 0 before the sign tests, so two rows with the same price,
                // zero included, stay tied.
                if (xprice == yprice)
                {
                    return 0;
                }

                // A non-positive x goes after any y that is not equal to it. The next test mirrors
                // this for y.
                if (xprice <= 0)
                {
                    return 1;
                }

                if (yprice <= 0)
                {
                    return -1;
                }

                return Comparer<int>.Default.Compare(xprice, yprice);
            }
        }

        /// <summary>
        /// Plain ascending integer order on patientpaymentvalue. GetPatientCostByPackage writes 0
        /// for free packages and int.MaxValue when no value could be derived, so free rows come
        /// first and undetermined rows come last.
        /// </summary>
        private class PatientPaymentCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                if (ValidateCells(x, y, "patientpayment", "patientpaymentvalue", typeof (int)) == false)
                {
                    return 0;
                }

                int xpp = (int)x.Node.Cells["patientpaymentvalue"].Value;
                int ypp = (int)y.Node.Cells["patientpaymentvalue"].Value;

                return Comparer<int>.Default.Compare(xpp, ypp);
            }
        }

        /// <summary>
        /// Ranks the festbetrag cell text by its position in a fixed list of four texts. The
        /// display and value column are the same, so the cell's own text is compared. Any text not
        /// in the list gets index -1 and is placed after all listed texts.
        /// </summary>
        private class FestbetragCellComparer : UltraTreeNodeCellComparer
        {
            #region Fields

            /// <summary>
            /// Ascending order is empty text, then "-", then "=", then "+". For example, "=" (index
            /// 2) sorts before "+" (index 3).
            /// </summary>
            private static readonly List<string> _SortedFestbetragTexts;

            #endregion

            #region Constructors

            static FestbetragCellComparer()
            {
                _SortedFestbetragTexts = new List<string>
                {
                    string.Empty,
                    "-",
                    "=",
                    "+"
                };
            }

            #endregion

            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                // Validate cells.
                if (ValidateCells(x, y, "festbetrag", "festbetrag", typeof (string)) == false)
                {
                    return 0;
                }

                string xFestbetragText = x.Value as string;
                string yFestbetragText = y.Value as string;

                // IndexOf returns -1 for a null value and for any text not in the list, which
                // gives such texts the "unknown" rank.
                int xIndex = _SortedFestbetragTexts.IndexOf(xFestbetragText);
                int yIndex = _SortedFestbetragTexts.IndexOf(yFestbetragText);

                // Equal indices give 0. This includes two unknown texts, which both have -1 and
                // therefore tie.
                if (xIndex == yIndex)
                {
                    return 0;
                }

                // Unknown x goes after known y, and the next test mirrors this for y.
                if (xIndex < 0)
                {
                    return 1;
                }

                if (yIndex < 0)
                {
                    return -1;
                }

                return Comparer<int>.Default.Compare(xIndex, yIndex);
            }
        }

        /// <summary>
        /// Same scheme as the fixed-price comparer, applied to the size column text. The order is
        /// N1, N2, N3, NB, NT, A. A size not in the list, including an empty one, sorts after A.
        /// </summary>
        private class PackageSizeCellComparer : UltraTreeNodeCellComparer
        {
            #region Fields

            private static readonly List<string> _SortedPackageSizes;

            #endregion

            #region Constructors

            static PackageSizeCellComparer()
            {
                // The list position is the sort rank. For example, N3 (index 2) sorts before NB
                // (index 3). Inserting a constant shifts the ranks of all constants after it.
                _SortedPackageSizes = new List<string>
                {
                    PackageSize.N1,
                    PackageSize.N2,
                    PackageSize.N3,
                    PackageSize.NB,
                    PackageSize.NT,
                    PackageSize.A
                };
            }

            #endregion

            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                // Validate cells.
                if (ValidateCells(x, y, "size", "size", typeof (string)) == false)
                {
                    return 0;
                }

                string xPackageSize = x.Value as string;
                string yPackageSize = y.Value as string;

                int xIndex = _SortedPackageSizes.IndexOf(xPackageSize);
                int yIndex = _SortedPackageSizes.IndexOf(yPackageSize);

                if (xIndex == yIndex)
                {
                    return 0;
                }

                if (xIndex < 0)
                {
                    return 1;
                }

                if (yIndex < 0)
                {
                    return -1;
                }

                return Comparer<int>.Default.Compare(xIndex, yIndex);
            }
        }

        /// <summary>
        /// Checks both hidden columns, agentamountvalue as float and agentamountunit as string, and
        /// returns -1 if either check fails. The unit decides first, and the amount only breaks
        /// ties within one unit. For example, any "g" row sorts before any "mg" row regardless of
        /// amount, because "g" compares below "mg".
        /// </summary>
        private class AgentAmountCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                if (ValidateCells(x, y, "agentamount", "agentamountvalue", typeof (float)) == false
                    || ValidateCells(x, y, "agentamount", "agentamountunit", typeof (string)) == false)
                {
                    return -1;
                }

                float xagentAmount = (float)x.Node.Cells["agentamountvalue"].Value;
                float yagentAmount = (float)y.Node.Cells["agentamountvalue"].Value;

                string xagentAmountUnit = x.Node.Cells["agentamountunit"].Value as string;
                string yagentAmountUnit = y.Node.Cells["agentamountunit"].Value as string;

                // The unit order is a culture-sensitive string comparison. FillResultsDataSource
                // writes "zzz" as the unit for missing amounts, which pushes those rows to the
                // end.
                int unitcomparison = string.Compare(xagentAmountUnit, yagentAmountUnit);
                if (unitcomparison != 0)
                {
                    return unitcomparison;
                }

                return Comparer<float>.Default.Compare(xagentAmount, yagentAmount);
            }
        }

        /// <summary>
        /// This comparer is attached to the visible agentamount column. It orders rows by the
        /// hidden agentsortcolumn text, where amounts are zero-padded so that string order follows
        /// numeric order. For example, "X 0000050.00 mg" sorts before "X 0000400.00 mg". Rows that
        /// fail validation return -1.
        /// </summary>
        private class AgentCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                if (ValidateCells(x, y, "agentamount", "agentsortcolumn", typeof (string)) == false)
                {
                    return -1;
                }

                string xagentAmountUnit = x.Node.Cells["agentsortcolumn"].Value as string;
                string yagentAmountUnit = y.Node.Cells["agentsortcolumn"].Value as string;

                return string.Compare(xagentAmountUnit, yagentAmountUnit);
            }
        }

        /// <summary>
        /// Culture-sensitive string order on the pharmaceutical form text. The display and value
        /// column are the same. Rows that fail validation return -1.
        /// </summary>
        private class PharmFormCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                if (ValidateCells(x, y, "pharmaceuticalform", "pharmaceuticalform", typeof (string)) == false)
                {
                    return -1;
                }

                string pharmform1 = x.Node.Cells["pharmaceuticalform"].Value as string;
                string pharmform2 = y.Node.Cells["pharmaceuticalform"].Value as string;

                return string.Compare(pharmform1, pharmform2);
            }
        }

        /// <summary>
        /// Maps a rebated row to -1 and a non-rebated row to 0. An ascending sort on the isrebated
        /// column therefore puts rebated packages first, and rows with the same flag tie.
        /// </summary>
        private class IsRebatedCellComparer : UltraTreeNodeCellComparer
        {
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException("x");
                }

                if (y == null)
                {
                    throw new ArgumentNullException("y");
                }

                // validate the cells
                if (ValidateCells(x, y, "isrebated", "isrebatedvalue", typeof (bool)) == false)
                {
                    return -1;
                }

                int z = (bool)x.Node.Cells["isrebatedvalue"].Value ? -1 : 0;
                int w = (bool)y.Node.Cells["isrebatedvalue"].Value ? -1 : 0;

                return Comparer<int>.Default.Compare(z, w);
            }
        }

        /// <summary>
        /// Orders the rebate category by its position in a fixed colour list. Unlike the other
        /// comparers it does not call ValidateCells: it compares the cells' own values directly and
        /// returns 0 unless both values are strings.
        /// </summary>
        private class RebatesCategoryCellComparer : UltraTreeNodeCellComparer
        {
            #region Fields

            private static readonly List<string> _RebatesCategoriesSortedByCategory;

            #endregion

            #region Constructors

            static RebatesCategoryCellComparer()
            {
                // The list position is the rank, so ascending order is Gruen, Blau, Orange, Rot,
                // followed by any other text.
                _RebatesCategoriesSortedByCategory = new List<string>
                {
                    "Gruen",
                    "Blau",
                    "Orange",
                    "Rot"
                };
            }

            #endregion

            /// <summary>
            /// No null checks are needed here because the public base Compare already filters out
            /// null cells before this overload is called.
            /// </summary>
            protected override int Compare(UltraTreeNodeCell x, UltraTreeNodeCell y)
            {
                if (x.Value is string && y.Value is string)
                {
                    return Compare((string)x.Value, (string)y.Value);
                }

                return 0;
            }

            #region Comparison Methods

            private int Compare(string rebatesCategoryX, string rebatesCategoryY)
            {
                int categorySortIndexX = GetRebatesCategorySortIndex(rebatesCategoryX);
                int categorySortIndexY = GetRebatesCategorySortIndex(rebatesCategoryY);

                return Comparer<int>.Default.Compare(categorySortIndexX, categorySortIndexY);
            }

            #endregion

            /// <summary>
            /// Turns a category into its list index, with int.MaxValue for anything not listed. For
            /// example, "Blau" gives 1, "Rot" gives 3, and an empty category gives int.MaxValue, so
            /// it sorts after "Rot". Two unlisted categories tie.
            /// </summary>
            private static int GetRebatesCategorySortIndex(string rebatesCategory)
            {
                int sortIndex = _RebatesCategoriesSortedByCategory.IndexOf(rebatesCategory);
                if (sortIndex < 0)
                {
                    sortIndex = int.MaxValue;
                }

                return sortIndex;
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent builds the popup menu and its tools. The comparers are then created
        /// once. Tool captions and visibility are applied through a delegate BeginInvoke, which
        /// runs InitCustomContentToolbarsManager on a thread-pool thread rather than within the
        /// constructor.
        /// </summary>
        public MedicamentSearchResultsControl()
            : base()
        {
            //
            // necessary for backwards compatibility with the previous search result control
            // 
            // on this CONTROL there is an init business called on windows load
            // BUT on MedicamentSerchResultControl there is not such a call on load
            // therefor it must be initialized manually
            //
            InitializeComponent();

            // A null request makes the context menu treat the search type as unknown until the
            // first EndUpdate.
            _LastRequest = null;

            // All nine comparers are created. AssignSortComparersToColumns later attaches eight of
            // them to columns by name.
            _PriceCellComparer = new PriceCellComparer();
            _PackageSizeCellComparer = new PackageSizeCellComparer();
            _PatientPaymentCellComparer = new PatientPaymentCellComparer();
            _FestbetragCellComparer = new FestbetragCellComparer();
            _AgentAmountCellComparer = new AgentAmountCellComparer();
            _AgentCellComparer = new AgentCellComparer();
            _IsRebatedCellComparer = new IsRebatedCellComparer();
            _RebatesCategoryCellComparer = new RebatesCategoryCellComparer();
            _PharmFormCellComparer = new PharmFormCellComparer();

            //
            // because of delayed rendering, the ultratoolbar is initially drawn over a content
            // toolbar, therefore we must wait until we get an invitation, before we show it
            //
            new MethodInvoker(InitCustomContentToolbarsManager).BeginInvoke(null, null);
        }

        /// <summary>
        /// Sets tool captions from two parallel arrays, pairing key k with caption k, then sets
        /// visibility the same way from a second pair of arrays. Both steps look tools up by the
        /// keys InitializeComponent registered.
        /// </summary>
        private void InitCustomContentToolbarsManager()
        {
            #region tools

            string[] toolKeys = new[]
            {
                "buttonToolAddContinuousMedicationToPatient",
                "buttonToolAddToMedicationCategory",
                "buttonToolAddPharmaOccToKvPrescr",
                "buttonToolAddPharmaOccToBtmPrescr",
                "buttonToolAddPharmaOccToPrivPrescr",
                "buttonToolAddPharmaOccToGreenPrescr",
                "buttonToolDeleteContinuousMedication",
                "buttonToolDeleteMedicationCategoryEntry",
                "buttonToolAddToTakingPlan",
                "buttonToolHideFromList"
            };

            string[] toolStrings = new[]
            {
                SR.ButtonToolAddContinuousMedicationToPatientText,
                SR.ButtonToolAddToMedicationCategory,
                SR.ButtonToolAddPharmaOccToKvPrescr,
                SR.ButtonToolAddPharmaOccToBtmPrescr,
                SR.ButtonToolAddPharmaOccToPrivPrescr,
                SR.ButtonToolAddPharmaOccToGreenPrescr,
                SR.ButtonToolDeleteContinuousMedication,
                SR.ButtonToolDeleteMedicationCategoryEntry,
                SR.ButtonToolAddToTakingPlan,
                SR.ButtonToolHideFromList
            };

            // The length check protects the index pairing. A key added without a matching caption
            // throws InvalidOperationException instead of shifting every later caption by one.
            if (toolKeys.Length != toolStrings.Length)
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            for (int k = 0; k < toolKeys.Length; k++)
            {
                SetUltraToolbarManagerToolCaption(toolKeys[k], toolStrings[k]);
            }

            #endregion

            #region tool visibility

            // Of these six tools only the emergency-record button is hidden; the other five are
            // made visible.
            string[] toolsKeys = new[]
            {
                "buttonToolAddPharmaOccToKvPrescr",
                "buttonToolAddPharmaOccToBtmPrescr",
                "buttonToolAddPharmaOccToPrivPrescr",
                "buttonToolAddPharmaOccToGreenPrescr",
                "buttonToolAddPharmaOccToEmergencyRecord",
                "buttonToolHideFromList"
            };

            bool[] toolsVisibility = new[]
            {
                true,
                true,
                true,
                true,
                false,
                true
            };

            if (toolsKeys.Length != toolsVisibility.Length)
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            for (int k = 0; k < toolsKeys.Length; k++)
            {
                SetUltraToolbarManagerToolVisibility(toolsKeys[k], toolsVisibility[k]);
            }

            #endregion
        }

        /// <summary>
        /// Service references are dropped and the keyboard search helper is detached from the tree
        /// and disposed inside a try block. A failure there is only traced, so the designer
        /// components and the base class are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _MedService = null;
                _PhrService = null;
                _PmService = null;
                _MrService = null;
                _UmService = null;

                if (_SearchHelper != null)
                {
                    _SearchHelper.Tree = null;
                    _SearchHelper.Dispose();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region overrides

        /// <summary>
        /// While a search child window exists, the progress state is pushed to it and the cursor is
        /// left alone. Without one, the control shows a wait cursor itself while InProgress is
        /// true.
        /// </summary>
        protected override void OnInProgressChanged(EventArgs e)
        {
            base.OnInProgressChanged(e);

            if (SearchChildWindow != null)
            {
                ((SearchCustomControl)SearchChildWindow).InProgress = base.InProgress;
            }
            else
            {
                Cursor = base.InProgress ? Cursors.WaitCursor : DefaultCursor;
            }
        }

        /// <summary>
        /// When the switch comes with no invoking input control, the tree is rebuilt empty. Any
        /// exception from the rebuild is only traced, so the switch itself always completes.
        /// </summary>
        protected internal override void OnSearchInputSwitched(object sender, SearchInputSwitchedEventArgs e)
        {
            base.OnSearchInputSwitched(sender, e);

            try
            {
                if (e.InvokingSearchInputControl == null)
                {
                    ReInitUltraTreeResults();
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// The override neither calls the base nor does any work, so search term changes do not
        /// touch the result list here.
        /// </summary>
        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
        }

        /// <summary>
        /// A null selected node ends the handler early. Otherwise rebates are allowed again for the
        /// next colouring pass, and the tree is rebuilt only for the node tagged ownCategories. The
        /// finally block resets InProgress even when the rebuild throws.
        /// </summary>
        protected internal override void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);

            if (e.SelectedUltraTreeNode == null)
            {
                return; // assert
            }

            try
            {
                base.InProgress = true;

                _RebatesAllowed = true;
                if (e.SelectedUltraTreeNode.Tag is MedicamentSearchCatalogInputControlDoctor.PrescriptionsHistoryNodeType
                    && (MedicamentSearchCatalogInputControlDoctor.PrescriptionsHistoryNodeType)
                        e.SelectedUltraTreeNode.Tag ==
                    MedicamentSearchCatalogInputControlDoctor.PrescriptionsHistoryNodeType.ownCategories)
                {
                    ReInitUltraTreeResults();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                base.InProgress = false;
            }
        }

        /// <summary>
        /// After the base selection handling, the presenter of a medicament child window is told
        /// that the selected package changed. For other parent windows nothing more happens.
        /// </summary>
        protected override void UltraTreeResults_AfterSelect(object sender, SelectEventArgs e)
        {
            base.UltraTreeResults_AfterSelect(sender, e);

            AbstractMedicamentSearchChildWindow childWindow = ParentSearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (childWindow != null && childWindow.Presenter != null)
            {
                childWindow.Presenter.OnSelectedPackageChanged();
            }
        }

        /// <summary>
        /// Captures the first row and the first selected row as they stand right after sorting. It
        /// then scrolls to the top and on to the selection inside BeginUpdate/EndUpdate. Finally it
        /// applies the rebate colours from the color column again.
        /// </summary>
        protected override void UltraTreeResults_AfterSortChange(object sender, AfterSortChangeEventArgs e)
        {
            base.UltraTreeResults_AfterSortChange(sender, e);

            if (ultraTreeResults == null)
            {
                return; // assert
            }

            // get the first node (immediately after sorting)
            UltraTreeNode topmostNode;
            if (ultraTreeResults.Nodes != null && ultraTreeResults.Nodes.Count > 0)
            {
                topmostNode = ultraTreeResults.Nodes[0];
            }
            else
            {
                topmostNode = null;
            }

            // get the first selected node (immediately after sorting)
            UltraTreeNode selectedNode;
            if (ultraTreeResults.SelectedNodes != null && ultraTreeResults.SelectedNodes.Count > 0)
            {
                selectedNode = ultraTreeResults.SelectedNodes[0];
            }
            else
            {
                selectedNode = null;
            }

            // scroll back to the top
            ultraTreeResults.BeginUpdate();
            {
                if (topmostNode != null)
                {
                    topmostNode.BringIntoView(true);
                }

                if (selectedNode != null)
                {
                    selectedNode.BringIntoView(true);
                }
            }
            ultraTreeResults.EndUpdate(true);

            // show sorted ERP rows
            ColorPackageNode(ultraTreeResults.Nodes, _RebatesAllowed);
        }

        /// <summary>
        /// Selection is cancelled when the mouse pointer is over the tree but outside the node
        /// area, or over the column header area. The pointer position is read from MousePosition
        /// rather than from event data, so the test applies to whatever triggered the selection
        /// while the pointer is over the tree.
        /// </summary>
        protected override void UltraTreeResults_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            // necessary for backwards compatibility with the previous search result control
            // don't reset selection whenever clicking the column header row
            if (ultraTreeResults != null)
            {
                // before DoubleClick event is raised, BeforeSelect is called
                // cancellation is not possible while handling DblCkick event
                var point = ultraTreeResults.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                // If the pointer is outside the tree, none of the cancel rules apply and selection
                // proceeds normally.
                if (ultraTreeResults.UIElement != null && ultraTreeResults.UIElement.Contains(point, true))
                {
                    var nodeClientAreaUIElement =
                        ultraTreeResults.UIElement.GetDescendant(typeof (NodeClientAreaUIElement)) as
                            NodeClientAreaUIElement;
                    if (nodeClientAreaUIElement != null)
                    {
                        // The pointer is inside the tree but outside the node client area, for
                        // example over a scrollbar, so the selection change is cancelled.
                        if (nodeClientAreaUIElement.PointInElement(point) == false)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            var columnHeaderUIElement =
                                nodeClientAreaUIElement.GetDescendant(typeof(ColumnHeaderAreaUIElement)) as
                                    ColumnHeaderAreaUIElement;
                            // Within the node area, a pointer on the column header row also
                            // cancels the selection, so clicking a header to sort keeps the
                            // current selection.
                            if (columnHeaderUIElement != null && columnHeaderUIElement.PointInElement(point))
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }

            // The base handler runs last so that it sees e.Cancel as set above.
            base.UltraTreeResults_BeforeSelect(sender, e);
        }

        /// <summary>
        /// Enter acts like a double-click on the first selected row. Ctrl+A selects every top-level
        /// row, but only when the first row resolves to a pharmaceutical occurrence, which costs
        /// one medication service lookup by PCN.
        /// </summary>
        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            if (ultraTreeResults == null)
            {
                return;
            }

            if (e.KeyCode == Keys.Return && ultraTreeResults.SelectedNodes.Count > 0)
            {
                UltraTreeNode node = ultraTreeResults.SelectedNodes[0];
                // The first cell must have a laid-out UI element to supply coordinates for the
                // synthetic click. If it has none, Enter is ignored.
                if (node.Cells.Count < 1 || node.Cells[0].UIElement == null)
                {
                    return;
                }

                // A two-click left-button event at the first cell's inner corner is handed to the
                // double-click handler. That handler still applies DisablePackageProcessing and
                // the base node check.
                UltraTreeResults_DoubleClick(
                    sender,
                    new MouseEventArgs(
                        MouseButtons.Left,
                        2,
                        node.Cells[0].UIElement.RectInsideBorders.X,
                        node.Cells[0].UIElement.RectInsideBorders.Y,
                        0));
            }

            else if (e.KeyCode == Keys.A && e.Control && ultraTreeResults.Nodes.Count > 0)
            {
                // we need a reference to the "main" node (the row that contains all cells)
                PharmaceuticalOccurence pharmaceuticalOccurence = GetPharmaceuticalOccurenceFromNode(ultraTreeResults.Nodes[0]);
                // If the first row has no occurrence, for example because it has no PCN, Ctrl+A
                // does nothing.
                if (pharmaceuticalOccurence == null)
                {
                    return;
                }

                int countAdd;
                if (ultraTreeResults.Nodes != null)
                {
                    countAdd = ultraTreeResults.Nodes.Count;
                }
                else
                {
                    countAdd = 0;
                }

                // Rows that are already selected are skipped, and every other top-level row is
                // marked selected. Child rows are not visited.
                for (int i = 0; i < countAdd; i++ )
                {
                    UltraTreeNode node = ultraTreeResults.Nodes[i];
                    if (node == null)
                    {
                        continue;
                    }
                    if (node.Selected)
                    {
                        continue;
                    }
                    node.Selected = true;
                }
            }
        }

        /// <summary>
        /// See the flag field for the two-call handshake. On the selecting call it clears the old
        /// selection and the detail display, then selects the first row and scrolls it into view.
        /// </summary>
        internal void SelectFirstNode()
        {
            if (_firstNodeSelectionPending == false)
            {
                _firstNodeSelectionPending = true;
                return;
            }

            // With no rows the method returns while the flag is still set, so the next call tries
            // again.
            if (ultraTreeResults.Nodes == null || ultraTreeResults.Nodes.Count == 0)
            {
                return;
            }

            // sometimes the software remembers the last selection (after new request the software will show the last selection)
            ultraTreeResults.SelectedNodes.Clear();
            // The details are cleared between clearing the old selection and selecting the new
            // first row, so no details from a previous package remain while the new row is
            // selected.
            ClearResultDetails();


            if (ultraTreeResults.Nodes.Count > 0)
            {
                ultraTreeResults.Nodes[0].Selected = true;
                ultraTreeResults.Nodes[0].BringIntoView();
            }

            _firstNodeSelectionPending = false;
        }

        /// <summary>
        /// Selects the first top-level row whose PCN matches, ignoring case, and stops there. A
        /// null PCN or no match leaves the selection unchanged. Rows without a string PCN are
        /// skipped.
        /// </summary>
        private void SelectNode(string pcn)
        {
            if (pcn == null)
            {
                return;
            }

            int countAdd;
            if (ultraTreeResults.Nodes != null)
            {
                countAdd = ultraTreeResults.Nodes.Count;
            }
            else
            {
                countAdd = 0;
            }

            for (int i = 0; i < countAdd; ++i)
            {
                UltraTreeNode node = ultraTreeResults.Nodes[i];
                if (node == null)
                {
                    continue;
                }
                string searchNodePcn = GetPcnFromNode(node);
                if (searchNodePcn == null)
                {
                    continue;
                }
                if (string.Compare(pcn, searchNodePcn, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    node.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A left click on empty space clears the selection and the details. A right click selects
        /// the row under the pointer and then works out the enabled state of every context menu
        /// tool. It uses the patient, the cost center, the selected occurrences and the last
        /// request's search type.
        /// </summary>
        protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            if (ultraTreeResults == null)
            {
                return; // assert
            }

            // find the node clicked
            UltraTreeNode node = ultraTreeResults.GetNodeFromPoint(e.Location);

            // if they select the empty space beneath the last node, we deselect any selected nodes
            if (e.Button == MouseButtons.Left && node == null)
            {
                ultraTreeResults.SelectedNodes.Clear();

                // need to tell everybody (including the simple search input control that a package AND a search input have been de-selected)
                ClearResultDetails();
                return;
            }


            // show the menu only when RIGHT-mouseclicked
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // select the node under the context menu anyway
            if (node != null)
            {
                // Right-clicking a row that is already part of a multi-selection keeps that
                // selection. Right-clicking an unselected row replaces the selection with just
                // that row.
                if (node.Selected == false && ultraTreeResults.SelectedNodes.Count > 0)
                {
                    ultraTreeResults.SelectedNodes.Clear();
                }

                node.Selected = true;
            }

            // don't show context menu if the context menu has been deactivated
            if (DisableResultsContextMenu
                && ultraToolbarsManager.Tools.IndexOf("popupMenuResults") > -1)
            {
                // Once the results menu is disabled, the popup tool is removed permanently. Later
                // right clicks find no tool and return at the next check.
                ultraToolbarsManager.Tools.Remove(ultraToolbarsManager.Tools["popupMenuResults"]);
                return;
            }
            if (DisableResultsContextMenu) return;

            // The popup menu is enabled only when there is an enabled row under the pointer.
            ultraToolbarsManager.Tools["popupMenuResults"].SharedProps.Enabled = ((node != null) && node.Enabled);

            // Each selected row is resolved through the medication service. Rows that do not
            // resolve are dropped, so the list can be shorter than the selection.
            List<PharmaceuticalOccurence> pharmaceuticalOccurences = GetSelectedPharmaceuticalOccurences();

            // PhrService throws when the service is missing, so a patient can only be reported as
            // present or absent once the service exists.
            bool patientAvailable = (PhrService.CurrentPatient != null);

            bool itemsSelected = pharmaceuticalOccurences.Count > 0;

            // allAnesthetics starts true and turns false at the first non-anaesthetic occurrence.
            // An empty occurrence list therefore counts as all anaesthetics unless the next block
            // corrects it.
            bool allAnesthetics = true;
            PharmaceuticalOccurenceResultType? firstResultType = null;
            for (int i = 0; i < pharmaceuticalOccurences.Count; i++)
            {
                if (i == 0)
                {
                    firstResultType = pharmaceuticalOccurences[i].ResultType;
                }

                if (allAnesthetics && pharmaceuticalOccurences[i].IsAnesthetic == false)
                {
                    allAnesthetics = false;
                }
            }

            CostCenterBase ccb = UmService != null ? UmService.GetSelectedCostCenter() : null;
            // True when the cost center bills privately and neither BG nor statutory. IV billing
            // excludes it only when the IV prescriptions licence function is missing. For example,
            // Privat=true, Gesetzlich=false, BG=false, IV=true without the licence gives false,
            // while the same setup with the licence gives true.
            bool costCenterHasOnlyPrivatePrescriptionsSet = ccb != null && !ccb.AbrechnungsArtBG && !ccb.AbrechnungsArtGesetzlich && (ccb.AbrechnungsArtIV == false || AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.IvPrescriptions)) && ccb.AbrechnungsArtPrivat;
            
            // Set only when there is a cost center and a current patient whose insurant type is
            // NON_Bag or NONE. When set, it turns off the KV and green prescription items.
            bool switzerlandSelfPaying = false;
            if(ccb != null)
            {
                if(PhrService != null && PhrService.CurrentPatient != null)
                {
                    var insurantType = PhrService.CurrentPatient.GetInsurantType();
                    // dem Kantontarif versichert ODER SELBSTZAHLER
                    if (insurantType == InsurantTypes.NON_Bag || insurantType == InsurantTypes.NONE)
                    {
                        switzerlandSelfPaying = true;
                    }
                }
            }

            // isPackageSelected is based on the row under the pointer, looked up by its
            // packageidentifier in the cache. If a package is there but no occurrence resolved,
            // allAnesthetics is reset to false so the non-BTM items can still be enabled.
            bool isPackageSelected = GetPackageFromNode(node) != null;
            if (!itemsSelected && isPackageSelected)
            {
                allAnesthetics = false;
            }

            // show only matching choices
            ultraToolbarsManager.Tools["buttonToolAddContinuousMedicationToPatient"].SharedProps.Enabled = (itemsSelected && patientAvailable) && (_LastRequest == null || _LastRequest.Filter.SearchType != SearchType.ContinousMedicationsForPatient);
            // Adding to a category needs only a selection and a patient. Adding continuous
            // medication (the line above) also needs the last search to be something other than
            // the patient's own continuous medication list.
            ultraToolbarsManager.Tools["buttonToolAddToMedicationCategory"].SharedProps.Enabled = (itemsSelected && patientAvailable);
            // For example, with one non-anaesthetic package, a patient, a statutory cost center
            // and no self-paying status, KV, private, green and hide are enabled and BTM is
            // disabled. With only anaesthetics selected, BTM is the only prescription item
            // enabled.
            ultraToolbarsManager.Tools["buttonToolAddPharmaOccToKvPrescr"].SharedProps.Enabled = patientAvailable && isPackageSelected && !allAnesthetics && !costCenterHasOnlyPrivatePrescriptionsSet && !switzerlandSelfPaying;
            ultraToolbarsManager.Tools["buttonToolHideFromList"].SharedProps.Enabled = patientAvailable && isPackageSelected && !costCenterHasOnlyPrivatePrescriptionsSet;
            ultraToolbarsManager.Tools["buttonToolAddPharmaOccToBtmPrescr"].SharedProps.Enabled = patientAvailable && isPackageSelected && allAnesthetics;
            ultraToolbarsManager.Tools["buttonToolAddPharmaOccToPrivPrescr"].SharedProps.Enabled = patientAvailable && isPackageSelected && !allAnesthetics;
            ultraToolbarsManager.Tools["buttonToolAddPharmaOccToGreenPrescr"].SharedProps.Enabled = patientAvailable && isPackageSelected && !allAnesthetics && !costCenterHasOnlyPrivatePrescriptionsSet && !switzerlandSelfPaying;

            // Deleting continuous medication is offered only after a search for the patient's
            // continuous medication, and only with a patient and a selection.
            ultraToolbarsManager.Tools["buttonToolDeleteContinuousMedication"].SharedProps.Enabled = (patientAvailable
                                                                                        && itemsSelected
                                                                                        && _LastRequest != null
                                                                                        && _LastRequest.Filter.SearchType == SearchType.ContinousMedicationsForPatient);
            // Deleting a category entry needs a selection and a category search, but no patient.
            ultraToolbarsManager.Tools["buttonToolDeleteMedicationCategoryEntry"].SharedProps.Enabled = (itemsSelected
                                                                                            && _LastRequest != null
                                                                                            && _LastRequest.Filter.SearchType == SearchType.MedicationCategory);


            // The taking-plan item is shown or hidden, not just enabled. It is visible only when
            // the active child window's active sub view has this exact key.
            bool showTreatmentMedicationContextMenu = 
                AppRuntime.LayoutManager != null && 
                AppRuntime.LayoutManager.ActiveChildWindow != null && 
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null && 
                string.Compare(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key, "Medication.TakingPlan.View.Plan") == 0;
            ultraToolbarsManager.Tools["buttonToolAddToTakingPlan"].SharedProps.Visible = showTreatmentMedicationContextMenu;
        }

        #region abstract SearchResultsControl Member

        /// <summary>
        /// The base handler runs first. A presenter from the parent medicament child window is then
        /// required even for the items handled locally here; without one, InvalidOperationException
        /// is thrown. Keys not listed in the switch are ignored.
        /// </summary>
        protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            base.UltraToolbarsManager_ToolClick(sender, e);

            AbstractMedicamentSearchChildWindow childWindow = ParentSearchChildWindow as AbstractMedicamentSearchChildWindow;
            MedicationSearchPresenter presenter = childWindow == null ? null : childWindow.Presenter;
            if (presenter == null)
            {
                throw new InvalidOperationException("missing presenter");
            }

            string key = e.Tool.Key; 

            switch (key)
            {
                case "buttonToolAddContinuousMedicationToPatient":
                    OnButtonToolAddContinuousMedicationToPatient();
                    break;

                case "buttonToolAddToMedicationCategory":
                    OnButtonToolAddToMedicationCategory();
                    break;

                case "buttonToolAddPharmaOccToKvPrescr":
                    presenter.CreateKvPrescriptions();
                    break;

                case "buttonToolHideFromList":
                    presenter.HideFromList();
                    break;

                case "buttonToolAddPharmaOccToBtmPrescr":
                    presenter.CreateBtmPrescriptions();
                    break;

                case "buttonToolAddPharmaOccToPrivPrescr":
                    presenter.CreatePrivatePrescriptions();
                    break;

                case "buttonToolAddPharmaOccToGreenPrescr":
                    presenter.CreateGreenPrescriptions();
                    break;

                case "buttonToolDeleteContinuousMedication":
                    OnButtonToolDeleteContinuousMedication();
                    break;

                case "buttonToolDeleteMedicationCategoryEntry":
                    OnButtonToolDeleteMedicationCategoryEntry();
                    break;

                case "buttonToolAddToTakingPlan":
                    presenter.CreateMedicationTakingPlanPrescriptions();
                    break;
            }
        }

        /// <summary>
        /// Stops early when package processing is disabled or when the base finds no row to act on.
        /// Otherwise the presenter creates a prescription for the current context; a missing
        /// presenter throws.
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            if (DisablePackageProcessing) return;
            if(base.GetNodeToProcessAfterDoubleClick(e) == null)
                return;

            AbstractMedicamentSearchChildWindow childWindow = ParentSearchChildWindow as AbstractMedicamentSearchChildWindow;
            MedicationSearchPresenter presenter = childWindow == null ? null : childWindow.Presenter;
            if (presenter == null)
            {
                throw new InvalidOperationException("missing presenter");
            }

            presenter.CreateContextPrescription();
        }

        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Each service property fetches its service once and keeps it. Every one except MrService
        /// throws a plain Exception when the service is not registered, so it never returns null. A
        /// null check on its result only guards against the case that already threw.
        /// </summary>
        private IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();

                    if (_HpService == null)
                    {
                        throw new Exception("hp service not found.");
                    }
                }

                return _HpService;
            }
        }

        private IMedicationService MedService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();

                    if (_MedService == null)
                    {
                        throw new Exception("med service not found.");
                    }
                }

                return _MedService;
            }
        }

        /// <summary>
        /// Unlike the other service properties, this one returns null when the service is missing.
        /// The null is passed on to the rebates facade in ProcessRebates.
        /// </summary>
        private IMedicationRebatesService MrService
        {
            get
            {
                if (_MrService == null)
                {
                    _MrService = ServiceManager.GetService<IMedicationRebatesService>();
                }

                return _MrService;
            }
        }

        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }
                }

                return _PhrService;
            }
        }

        private IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }

                return _PmService;
            }
        }

        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();

                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }

                return _SmService;
            }
        }

        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();

                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }

                return _UmService;
            }
        }

        #endregion

        /// <summary>
        /// Does nothing when rebates are not allowed or the color column is missing; the ERP-S
        /// schema has no color column. Rows whose colour is Color.Empty are skipped and keep their
        /// base appearance. Other rows get that colour as their background.
        /// </summary>
        private void ColorPackageNode(TreeNodesCollection nodes, bool rebatesAllowed)
        {
            if (nodes == null || rebatesAllowed == false)
            {
                return;
            }

            UltraTreeColumnSet columnSet; TreeColumnsCollection columns;
            GetUltraTreeColumns(out columnSet, out columns);

            if (columns == null 
                || columns.Exists("color") == false)
            {
                return; // assert
            }

            foreach (UltraTreeNode node in nodes)
            {
                Color color;
                if ((color = ((Color)node.Cells["color"].Value)) == Color.Empty)
                    continue;

                node.Override.NodeAppearance.BackColor = color;
            }
        }

        /// <summary>
        /// Tries the pcn cell first and asks the medication service for the occurrence. If there is
        /// no pcn text, it falls back to a dictionary in the tree's Tag, keyed by the
        /// PharmaceuticalCentralNumber cell text. It returns null when neither source applies or
        /// the key is missing.
        /// </summary>
        private PharmaceuticalOccurence GetPharmaceuticalOccurenceFromNode(UltraTreeNode ultraTreeNode)
        {
            string pcn;
            if (ultraTreeNode != null
                && ultraTreeNode.Cells != null
                && ultraTreeNode.Cells.Exists("pcn")
                && ultraTreeNode.Cells["pcn"] != null)
            {
                pcn = ultraTreeNode.Cells["pcn"].Value as string;
            }
            else
            {
                pcn = null;
            }

            if (string.IsNullOrEmpty(pcn) == false)
            {
                return MedService.FindPharmaceuticalOccurenceByPcn(pcn, false);
            }

            if (ultraTreeNode != null
                && ultraTreeNode.Cells.Exists("PharmaceuticalCentralNumber") 
                && ((Control)ultraTreeResults).Tag is Dictionary<string, PharmaceuticalOccurence>)
            {
                pcn = ultraTreeNode.Cells["PharmaceuticalCentralNumber"].Value.ToString();
                Dictionary<string, PharmaceuticalOccurence> dictionary = ((Control)ultraTreeResults).Tag as Dictionary<string, PharmaceuticalOccurence>;

                return !dictionary.ContainsKey(pcn) ? null : dictionary[pcn];
            }

            return null;
        }

        /// <summary>
        /// Never returns null. Rows that do not resolve are left out.
        /// </summary>
        private List<PharmaceuticalOccurence> GetSelectedPharmaceuticalOccurences()
        {
            #region investigate whether we are in PhA - search and old fachinformationssearch or in new aut idem search
            bool phaSearch = false;
            // A substance-agent search overwrites ResultType on each returned occurrence. This
            // changes the objects the medication service handed back, not copies made here.
            if (_LastRequest != null && _LastRequest.Filter.SearchType == SearchType.PharmaceuticalSubstanceAgent) //old or new
            {
                phaSearch = true;
            }
            #endregion

            List<PharmaceuticalOccurence> pharmaceuticalOccurences = new List<PharmaceuticalOccurence>();

            foreach (UltraTreeNode ultraTreeNode in ultraTreeResults.SelectedNodes)
            {
                PharmaceuticalOccurence pharmaceuticalOccurence = GetPharmaceuticalOccurenceFromNode(ultraTreeNode);
                if (pharmaceuticalOccurence != null)
                {
                    if (phaSearch)
                    {
                        //if the prescription will be generated starting here 
                        //there will be a wildcard search and only matching packages will be included in the result
                        pharmaceuticalOccurence.ResultType = PharmaceuticalOccurenceResultType.AtcWithPackageAgents; 
                    }
                    pharmaceuticalOccurences.Add(pharmaceuticalOccurence);
                }
            }

            return pharmaceuticalOccurences;
        }

        /// <summary>
        /// A linear scan comparing PCNs exactly, case included. It returns the first match, or null
        /// when there is no statistics data or no match.
        /// </summary>
        private Package GetStatisticsData(string pcn)
        {
            if (_StatisticsCache == null)
            {
                return null;
            }

            for (int k = 0; k < _StatisticsCache.Items.Length; k++)
            {
                if (_StatisticsCache.Items[k] != null && string.Compare(_StatisticsCache.Items[k].PCN, pcn) == 0)
                {
                    return _StatisticsCache.Items[k];
                }
            }

            return null;
        }

        /// <summary>
        /// Calling this function causes the GetRebates-Services to be executed.
        /// The PharmacogicalCatalogs Object is needed to requery the properties PatientPayment and RebatesCategory
        /// </summary>
        private List<PharmaceuticalOccurence> ProcessRebates(List<PharmaceuticalOccurence> pharmaOccs, long patientID, DateTime referenceDate)
        {
            // The pcns array keeps the input positions. A null occurrence leaves a null slot,
            // which still goes into the request's Pcns list. A null input list gives an empty
            // array.
            int pocount = pharmaOccs == null ? 0 : pharmaOccs.Count;

            string[] pcns = new string[pocount];
            PharmaceuticalOccurence pharmaOcc;

            for (int k = pocount - 1; k >= 0; k--)
            {
                if ((pharmaOcc = pharmaOccs[k]) != null)
                {
                    pcns[k] = pharmaOcc.PharmaceuticalCentralNumber;
                }
            }

            List<PharmaceuticalOccurence> returnValue = new List<PharmaceuticalOccurence>(0);

            // The request is built for the current patient at DateTime.Now. If the service returns
            // no request, the method returns an empty list without calling the rebates facade.
            PackageDataRequest packageDataRequest = MedService.GetPackageDataRequestForActualPatient(DateTime.Now);
            if (packageDataRequest != null)
            {
                packageDataRequest.Pcns = new List<string>(pcns);
                PackageDataResult packageDataResult = MedService.GetPackageDataFromRequest(packageDataRequest);

                #region rebates request

                PackageDataResult pdrRebates;
                // Three steps in a row: fetch package data for the PCNs, apply rebates for the
                // given patient and reference date, then convert the result back into occurrences.
                // Each facade is disposed right after its step. The returned order is whatever the
                // conversion produces, not the input order.
                using (MedicationRebatesServiceFacade mrsf = new MedicationRebatesServiceFacade(MrService))
                using (MedicationServiceContext msc = new MedicationServiceContext(DateTime.Now))

                    pdrRebates = mrsf.ProcessRebates(packageDataResult, patientID, referenceDate, msc);

                #endregion

                #region package data

                PharmaceuticalOccurence[] arrPharmaceuticalOccurences;
                using (LegacyMedicamentCatalogServiceFacade facade = new LegacyMedicamentCatalogServiceFacade())
                    arrPharmaceuticalOccurences = facade.GetPharmaceuticalOccurences(pdrRebates);

                #endregion

                if (arrPharmaceuticalOccurences == null)
                    returnValue = new List<PharmaceuticalOccurence>(0);
                else
                    returnValue = new List<PharmaceuticalOccurence>(arrPharmaceuticalOccurences);
            }

            return returnValue;
        }

        /// <summary>
        /// Without a patient nothing happens. Otherwise it strips nulls and runs the selection
        /// through ProcessRebates. It drops occurrences the patient already has as continuous
        /// medication and reports them in one message. It then creates a continuous medication for
        /// each remaining occurrence.
        /// </summary>
        private void OnButtonToolAddContinuousMedicationToPatient()
        {
            if (PhrService.CurrentPatient == null)
            {
                return;
            }

            List<PharmaceuticalOccurence> pharmaceuticalOccurences = GetSelectedPharmaceuticalOccurences() ?? new List<PharmaceuticalOccurence>(0);
            PharmaceuticalOccurence pharmaceuticalOccurence;

            // The loop runs backward so that RemoveAt does not shift items that have not been
            // checked yet.
            for (int i = pharmaceuticalOccurences.Count - 1; i >= 0; i--)
            {
                if (pharmaceuticalOccurences[i] == null)
                {
                    pharmaceuticalOccurences.RemoveAt(i);
                }
            }

            pharmaceuticalOccurences = ProcessRebates(pharmaceuticalOccurences, PhrService.CurrentPatient.PatientID, DateTime.Now);

            // If the rebates step returns nothing, for example because no package request could be
            // built, no message is shown and nothing is created.
            if (pharmaceuticalOccurences.Count < 1)
            {
                return;
            }
            
            StringCollection shortNamesAlreadySetAsContinuousMedicationToPatient = new StringCollection();
            // The backward loop also means names are collected in reverse list order. For list [A,
            // B] with both already assigned, the message reads "B, A".
            for (int i = pharmaceuticalOccurences.Count - 1; i >= 0; i--)
            {
                pharmaceuticalOccurence = pharmaceuticalOccurences[i];

                if (pharmaceuticalOccurence != null)
                {
                    if (MedService.CheckContinuousMedicationExistsForPatient(pharmaceuticalOccurence.PharmaceuticalCentralNumber, PhrService.CurrentPatient.PatientID) != null)
                    {
                        shortNamesAlreadySetAsContinuousMedicationToPatient.Add(pharmaceuticalOccurence.ShortName);
                        pharmaceuticalOccurences.RemoveAt(i);
                    }
                }
            }

            // Progress is switched off before any dialog appears.
            InProgress = false;

            if (shortNamesAlreadySetAsContinuousMedicationToPatient.Count > 0)
            {
                if (shortNamesAlreadySetAsContinuousMedicationToPatient.Count == 1)
                {
                    MessageDialog.Show(this, string.Format(SR.ContinuousMedicationAlreadyAssignedToPatient, shortNamesAlreadySetAsContinuousMedicationToPatient[0]));
                }
                else
                {
                    // Joins the names with ", " and nothing after the last one. For example, three
                    // names X, Y, Z become "X, Y, Z" in the plural message.
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < shortNamesAlreadySetAsContinuousMedicationToPatient.Count; i++)
                    {
                        if (i == shortNamesAlreadySetAsContinuousMedicationToPatient.Count - 1)
                        {
                            sb.Append(shortNamesAlreadySetAsContinuousMedicationToPatient[i]);
                        }
                        else
                        {
                            sb.AppendFormat("{0}, ", shortNamesAlreadySetAsContinuousMedicationToPatient[i]);
                        }
                    }

                    MessageDialog.Show(this, string.Format(SR.ContinuousMedicationsAlreadyAssignedToPatient, sb.ToString()));
                }
            }

            // Each remaining non-null occurrence becomes a continuous medication for the current
            // patient. No check is repeated here.
            foreach (PharmaceuticalOccurence po in pharmaceuticalOccurences)
            {
                if (po != null)
                {
                    MedService.CreateContinuousMedicationForPatient(po, PhrService.CurrentPatient.PatientID);
                }
            }
        }

        /// <summary>
        /// Asks the user to pick a category in select mode, and cancelling stops the method.
        /// Occurrences whose PCN is already in that category are removed and named in one message.
        /// A new category entry is created for each of the rest.
        /// </summary>
        private void OnButtonToolAddToMedicationCategory()
        {
            List<PharmaceuticalOccurence> pharmaceuticalOccurences = GetSelectedPharmaceuticalOccurences() ?? new List<PharmaceuticalOccurence>(0);

            //
            // remove pharmaceuticalOccurences == null
            //

            for (int k = pharmaceuticalOccurences.Count - 1; k >= 0; k--)
            {
                if (pharmaceuticalOccurences[k] == null)
                {
                    pharmaceuticalOccurences.RemoveAt(k);
                }
            }

            if (pharmaceuticalOccurences.Count < 1)
            {
                return;
            }

            MedicationCategoryEditForm form = new MedicationCategoryEditForm();
            form.Mode = MedicationCategoryEditForm.CategoryUsageMode.Select;

            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            //
            // remove already added pharmaceuticalOccurences
            //

            StringCollection shortNamesAlreadyInCategory = new StringCollection();

            // Duplicates are detected by category ID and PCN. The backward loop keeps RemoveAt
            // from skipping items, and the names end up in reverse selection order.
            for (int k = pharmaceuticalOccurences.Count - 1; k >= 0; k--)
            {
                if (MedService.CheckMedicationCategoryEntryExists(form.MedicationCategory.MedicationCategoryID.Value, pharmaceuticalOccurences[k].PharmaceuticalCentralNumber))
                {
                    shortNamesAlreadyInCategory.Add(pharmaceuticalOccurences[k].ShortName);
                    pharmaceuticalOccurences.RemoveAt(k);
                }
            }

            InProgress = false;

            if (shortNamesAlreadyInCategory.Count > 0)
            {
                if (shortNamesAlreadyInCategory.Count == 1)
                {
                    MessageDialog.Show(this, string.Format(SR.MedicationAlreadyAssignedToCategory, shortNamesAlreadyInCategory[0]));
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < shortNamesAlreadyInCategory.Count; i++)
                    {
                        if (i == shortNamesAlreadyInCategory.Count - 1)
                        {
                            sb.Append(shortNamesAlreadyInCategory[i]);
                        }
                        else
                        {
                            sb.AppendFormat("{0}, ", shortNamesAlreadyInCategory[i]);
                        }
                    }

                    MessageDialog.Show(this, string.Format(SR.MedicationsAlreadyAssignedToCategory, sb.ToString()));
                }
            }

            foreach (PharmaceuticalOccurence pharmaceuticalOccurence in pharmaceuticalOccurences)
            {
                // Each entry stores the occurrence itself as its data, typed as a pharmaceutical
                // occurrence entry and tied to the chosen category.
                MedicationCategoryEntry entry = new MedicationCategoryEntry();
                entry.EntryData = pharmaceuticalOccurence;
                entry.EntryType = MedicationCategoryEntryType.PharmaceuticalOccurence;
                entry.MedicationCategoryID = form.MedicationCategory.MedicationCategoryID.Value;

                MedService.CreateMedicationCategoryEntry(entry);
            }
        }

        /// <summary>
        /// Returns early without a patient, without a selection, or when the last search was not
        /// the continuous medication list. A null _LastRequest does not stop it. It collects the
        /// selected PCNs and finds the patient's continuous medications with those PCNs. Their IDs
        /// go to DeleteContinuousMedication. Exceptions are logged as warnings.
        /// </summary>
        private void OnButtonToolDeleteContinuousMedication()
        {
            List<PharmaceuticalOccurence> pharmaceuticalOccurences;
            Patient patient;

            if ((pharmaceuticalOccurences = GetSelectedPharmaceuticalOccurences()) == null
                || (patient = PhrService.CurrentPatient) == null
                || pharmaceuticalOccurences.Count < 1
                || (_LastRequest != null && _LastRequest.Filter.SearchType != SearchType.ContinousMedicationsForPatient))
            {
                return;
            }

            InProgress = false;

            try
            {
                List<long> medsToDelete = new List<long>();

                List<ContinuousMedication> dmedications = MedService.FindContinuousMedicationsByPatientID(patient.PatientID) ?? new List<ContinuousMedication>(0);
                List<string> pcns = new List<string>(pharmaceuticalOccurences.Count);

                for (int j = 0; j < pharmaceuticalOccurences.Count; j++)
                {
                    if (pharmaceuticalOccurences[j] != null && pharmaceuticalOccurences[j].PharmaceuticalCentralNumber != null)
                        pcns.Add(pharmaceuticalOccurences[j].PharmaceuticalCentralNumber);
                }

                // Every continuous medication with an ID and a selected PCN is marked. If a
                // patient has two entries with the same PCN, both are deleted.
                for (int i = 0; i < dmedications.Count; i++)
                {
                    if (dmedications[i] != null)
                    {
                        if (dmedications[i].ContinuousMedicationID.HasValue
                            && dmedications[i].PharmaceuticalCentralNumber != null
                            && pcns.Contains(dmedications[i].PharmaceuticalCentralNumber))
                        {
                            medsToDelete.Add(dmedications[i].ContinuousMedicationID.Value);
                        }
                    }
                }

                DeleteContinuousMedication(medsToDelete, patient);
            }
            catch (Exception ex)
            {
                Log.Warn(ex.Message, ex);
            }
        }

        /// <summary>
        /// First looks up the patient record entry for each ID, passing this control as context. It
        /// then deletes each continuous medication by ID through the medication service, in list
        /// order.
        /// </summary>
        private void DeleteContinuousMedication(List<long> contMeds, Patient patient)
        {
            List<PatientRecordEntry> entriesToDelete = new List<PatientRecordEntry>();
            foreach (long meds in contMeds)
            {
                PatientRecordEntry patientRecordEntry = PhrService.GetPatientRecordEntryByIdEntryDetail(
                    meds,
                    SystemEntryType.MedicationContinuousMedication,
                    this);
                if (patientRecordEntry != null)
                    entriesToDelete.Add(patientRecordEntry);
            }

            foreach (long continueousMedicationId in contMeds)
            {
                MedService.DeleteContinousMedication(continueousMedicationId);
            }
        }

        /// <summary>
        /// Works only when the current search input is the doctor catalog control with a selected,
        /// saved category. It loads that category's entries and deserializes each one's XML back
        /// into an occurrence. Entries whose PCN is not selected are discarded. After a Yes/No
        /// confirmation the rest are deleted and the categorized search runs again to refresh the
        /// list.
        /// </summary>
        private void OnButtonToolDeleteMedicationCategoryEntry()
        {
            if (ParentSearchChildWindow == null)
            {
                return;
            }

            List<PharmaceuticalOccurence> pharmaceuticalOccurences;
            if ((pharmaceuticalOccurences = GetSelectedPharmaceuticalOccurences()) == null
                || pharmaceuticalOccurences.Count < 1)
            {
                return;
            }

            if (ParentSearchChildWindow.SearchInputControl == null)
            {
                return;
            }

            MedicamentSearchCatalogInputControlDoctor inputControl = ParentSearchChildWindow.SearchInputControl.GetCurrentSearchInputControl() as MedicamentSearchCatalogInputControlDoctor;
            if (inputControl == null)
            {
                return;
            }

            MedicationCategory medicationCategory = inputControl.GetSelectedCategory();
            if (medicationCategory == null || medicationCategory.MedicationCategoryID.HasValue == false)
            {
                return;
            }

            MedicationCategoryEntry[] medicationCategoryEntries = (MedService.FindMedicationCategoryEntriesByCategoryID(medicationCategory.MedicationCategoryID.Value) ?? new List<MedicationCategoryEntry>(0)).ToArray();
            if (medicationCategoryEntries == null || medicationCategoryEntries.Length < 1)
            {
                return;
            }

            InProgress = false;

            List<string> pcns = new List<string>(pharmaceuticalOccurences.Count);
            for (int i = 0; i < pharmaceuticalOccurences.Count; i++)
            {
                if (pharmaceuticalOccurences[i] != null
                    && string.IsNullOrEmpty(pharmaceuticalOccurences[i].PharmaceuticalCentralNumber) == false)
                {
                    pcns.Add(pharmaceuticalOccurences[i].PharmaceuticalCentralNumber);
                }
            }

            // count starts at the number of entries and goes down for each discarded one. For
            // example, five entries with two matching give count 2, which shows the plural prompt.
            int count = medicationCategoryEntries.Length;

            for (int i = 0; i < medicationCategoryEntries.Length; i++)
            {
                PharmaceuticalOccurence searchPharmaceuticalOccurence = null;
                if (medicationCategoryEntries[i] != null)
                {
                    searchPharmaceuticalOccurence = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(medicationCategoryEntries[i].SerializedEntryData);
                }

                if (searchPharmaceuticalOccurence != null
                    && string.IsNullOrEmpty(searchPharmaceuticalOccurence.PharmaceuticalCentralNumber) == false
                    && pcns.Contains(searchPharmaceuticalOccurence.PharmaceuticalCentralNumber))
                {
                    continue;
                }

                // A discarded entry is nulled in the array so that the delete loop below skips it.
                medicationCategoryEntries[i] = null;
                count--;
            }

            if (count < 1)
            {
                return;
            }

            if (count == 1)
            {
                // Button2, the No button, is the default, so pressing Enter on the prompt cancels
                // the delete.
                if (MessageDialog.YesNo(this, SR.ButtonToolDeleteMedicationCategoryEntry_YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }
            else if (MessageDialog.YesNo(this, SR.ButtonToolDeleteMedicationCategoryEntries_YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                for (int i = 0; i < medicationCategoryEntries.Length; i++)
                {
                    if (medicationCategoryEntries[i] != null)
                    {
                        MedService.DeleteMedicationCategoryEntry(medicationCategoryEntries[i]);
                    }
                }

                AbstractMedicamentSearchChildWindow childWindow = ParentSearchChildWindow as AbstractMedicamentSearchChildWindow;
                if (childWindow == null || childWindow.Presenter == null)
                {
                    return; // assert
                }

                // The categorized search runs again so the list no longer shows the deleted
                // entries. Without a presenter the deletes stand but the list is not refreshed.
                childWindow.Presenter.ExecuteCategorizedPackageSearch();
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// Equal counts fall back to the plain count message. If filtering left nothing, a dialog
        /// is shown unless messages are suppressed, and the status line then shows 0 of N. For
        /// example, 10 before and 3 after shows the amount-after-filter text with 3 and 10. One
        /// result left uses the single-result text with the before count.
        /// </summary>
        private void ShowResultCountAfterFilterStatusMessage(int countBeforeFilter, int countAfterFilter)
        {
            if (countAfterFilter == countBeforeFilter)
            {
                ShowResultCountStatusMessage(countBeforeFilter);
                return;
            }

            if (countAfterFilter == 0 && countBeforeFilter > 0)
            {
                if (_SuppressMessages == false)
                {
                    MessageDialog.Show(this, SR.MedicationSearch_NoValidResultsForContext);
                }
            }

            if (countAfterFilter == 1)
            {
                ShowStatusMessage(string.Format(SR.MedicationSearch_OneResultAfterContextFilter, countBeforeFilter), true);
            }
            else
            {
                ShowStatusMessage(string.Format(SR.MedicationSearch_AmountOfResultsAfterContextFilter, countAfterFilter, countBeforeFilter), true);
            }
        }

        /// <summary>
        /// A count of exactly 1 uses the singular text; any other count, zero included, uses the
        /// formatted plural text.
        /// </summary>
        private void ShowResultCountStatusMessage(int count)
        {
            if (count == 1)
            {
                ShowStatusMessage(SR.MedicationSearch_OneResult, true);
            }
            else
            {
                ShowStatusMessage(string.Format(SR.MedicationSearch_AmountOfResults, count), true);
            }
        }

        /// <summary>
        /// Sets the shared tooltip from the element under the mouse. A column header shows the
        /// tooltip text that TranslateColumnHeaders stored in the column's Tag. A patient payment
        /// cell shows the package hint or a cost breakdown, and an agent amount cell shows the
        /// ingredient details. Any other cell clears the tooltip.
        /// </summary>
        private void ultraTreeResults_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            var element = e.Element;
            if (element != null)
            {
                if (element is UltraTreeNodeColumnHeaderUIElement)
                {
                    var ultraTreeNodeColumnHeaderUIElement = element as UltraTreeNodeColumnHeaderUIElement;
                    if (ultraTreeNodeColumnHeaderUIElement == null)
                    {
                        toolTip1.RemoveAll();
                        return;
                    }

                    // The Tag holds the tooltip text that TranslateColumnHeaders stored for each
                    // translated column.
                    string tag = ultraTreeNodeColumnHeaderUIElement.Column.Tag.ToString();

                    toolTip1.SetToolTip(ultraTreeResults, tag);
                }
                else
                {
                    var c = element.GetContext(typeof (UltraTreeNodeCell)) as UltraTreeNodeCell;
                    if (c != null)
                    {
                        if (c.Key.Equals("patientpayment"))
                        {
                            PackageData package = GetPackageFromNode(c.Node);

                            if (package != null)
                            {
                                if (!string.IsNullOrEmpty(package.PatientPaymentHint))
                                {
                                    // The hint's abbreviations are replaced by their written-out
                                    // German words before it is shown.
                                    string s = package.PatientPaymentHint.Replace("AVP", "Abgabepreis");
                                    s = s.Replace("ZuZa", "Zuzahlung");
                                    s = s.Replace("FB", "Festbetrag");
                                    toolTip1.SetToolTip(ultraTreeResults, s);
                                    return;
                                }

                                // A breakdown is shown when the patient payment is above the
                                // additional payment, the additional payment is positive, and the
                                // patient payment is above 5. For example, PatientPayment 1500 and
                                // AdditionalPayment 1000 give an additional line of 10.00 and, for
                                // an adult, a prescription fee of 5.00, in the current culture's
                                // currency format.
                                if (package.PatientPayment > package.AdditionalPayment && package.AdditionalPayment > 0 && package.PatientPayment > 5)
                                {
                                    var sb = new StringBuilder();
                                    sb.Append("Mehrzahlung: ");
                                    sb.AppendLine((package.AdditionalPayment/100f).ToString("c"));

                                    Patient selectedPatient = PhrService.CurrentPatient;
                                    // The fee line uses the patient's age today, and only patients
                                    // aged 18 or more get it.
                                    if (selectedPatient != null && selectedPatient.GetAgeAtSpecificDate(DateTime.Today) >= 18)
                                    {
                                        sb.Append("Rezeptgebühr: ");
                                        sb.Append(((package.PatientPayment - package.AdditionalPayment)/100f).ToString("c"));
                                    }

                                    toolTip1.SetToolTip(ultraTreeResults, sb.ToString());
                                    return;
                                }

                                // If a package has neither a hint nor a qualifying breakdown, any
                                // previous tooltip is removed.
                                toolTip1.RemoveAll();
                            }
                        }
                        else if (c.Key.Equals("agentamount"))
                        {
                            PackageData package = GetPackageFromNode(c.Node);

                            if (package != null)
                            {
                                DataRow slot = null;
                                // A null row reference makes the helper only build the text,
                                // without writing any cell values.
                                string s = GetAgentAmountDetailsFromPackage(package, ref slot);

                                toolTip1.SetToolTip(ultraTreeResults, s);
                            }
                        }
                        else
                        {
                            toolTip1.RemoveAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the cache holds no non-null package. Otherwise it focuses the control
        /// if it can, and returns true even when it could not take focus.
        /// </summary>
        public override bool TryFocus()
        {
            if (GetContextValidPackagesCount() < 1)
            {
                return false;
            }

            if (CanFocus)
            {
                Focus();
            }

            return true;
        }

        #region IPackageDataResultLookup Members

        /// <summary>
        /// Delegates to the IClearableView implementation, so both interfaces clear the cache and
        /// rebuild the empty tree the same way.
        /// </summary>
        void IPackageDataResultLookup.Clear()
        {
            ((IClearableView)this).Clear();
        }

        #endregion

        /// <summary>
        /// The column set depends on whether the request prefers ERP-S data, or isDIGAReq is
        /// passed. That schema leaves out markers, fixed price, rebate, size, form and most hidden
        /// value columns. Later steps look columns up with Exists, so missing columns are skipped
        /// there. FillResultsDataSource, however, must avoid writing them.
        /// </summary>
        private DataTable CreateResultsDataSource(PackageDataRequest request, bool isDIGAReq = false)
        {
            DataTable resultsDataSource = new DataTable();
            // EndUpdate does not pass isDIGAReq, so there only the request type chooses the ERP-S
            // schema.
            bool isERPSPrefred = isDIGAReq || (request != null && request.RequestType == PackagaDataRequestType.ErpSPrefered);

            resultsDataSource.Columns.Add("short", typeof (string));
            resultsDataSource.Columns.Add("description", typeof (string));
            resultsDataSource.Columns.Add("name", typeof (string));

            if (isERPSPrefred == false)
                resultsDataSource.Columns.Add("visualmarkers", typeof(string));
            resultsDataSource.Columns.Add("price", typeof (string));
            
            if(isERPSPrefred == false)
                resultsDataSource.Columns.Add("festbetrag", typeof(string));
            
            resultsDataSource.Columns.Add("patientpayment", typeof (string));
            resultsDataSource.Columns.Add("additionalpayment", typeof (string));
            resultsDataSource.Columns.Add("erstattung", typeof (string));
            if (isERPSPrefred == false)
            {
                resultsDataSource.Columns.Add("isrebated", typeof(string));
                resultsDataSource.Columns.Add("agentamount", typeof(string));
                resultsDataSource.Columns.Add("size", typeof(string));
                resultsDataSource.Columns.Add("amount", typeof(string));
                resultsDataSource.Columns.Add("amountunit", typeof(string));
            }
            else
            {
                resultsDataSource.Columns.Add("agentamount", typeof(string));
            }
            resultsDataSource.Columns.Add("pcn", typeof (string));

            if (isERPSPrefred == false)
            {
                resultsDataSource.Columns.Add("pharmaceuticalform", typeof(string));
                resultsDataSource.Columns.Add("packagetype", typeof(string));
                // The count column is added only when statistics were loaded and the search is an
                // emergency-kit search. FillResultsDataSource checks for the column itself instead
                // of repeating this condition.
                if (_StatisticsCache != null && request != null && request.Filter.SearchType == SearchType.EmergencyKitFourOrFive)
                {
                    resultsDataSource.Columns.Add("count", typeof(int));
                }
            }

            // Hidden helper columns for sorting. agentamountvalue and agentamountunit feed
            // AgentAmountCellComparer, and agentsortcolumn feeds AgentCellComparer, which sorts
            // the visible agent column. HideColumns hides them all.
            resultsDataSource.Columns.Add("agentamountvalue", typeof(float));
            resultsDataSource.Columns.Add("agentamountunit", typeof(string));
            resultsDataSource.Columns.Add("agentsortcolumn", typeof(string));

            if (isERPSPrefred == false)
            {
                resultsDataSource.Columns.Add("festbetragvalue", typeof(int));
                resultsDataSource.Columns.Add("formerprice", typeof(int));
                resultsDataSource.Columns.Add("isbtm", typeof(bool));
                resultsDataSource.Columns.Add("isinpriscuslist", typeof(string));
                resultsDataSource.Columns.Add("isnegative", typeof(bool));
                resultsDataSource.Columns.Add("isotc", typeof(bool));
                resultsDataSource.Columns.Add("isrebatedvalue", typeof(bool));
                resultsDataSource.Columns.Add("needspharmacy", typeof(bool));
                resultsDataSource.Columns.Add("needsprescription", typeof(bool));
                resultsDataSource.Columns.Add("packageidentifier", typeof(string));
                resultsDataSource.Columns.Add("patientpaymentvalue", typeof(int));
                resultsDataSource.Columns.Add("pricevalue", typeof(int));
                resultsDataSource.Columns.Add("rebatescategory", typeof(string));
                resultsDataSource.Columns.Add("rebatescontractidentifier", typeof(string));
                resultsDataSource.Columns.Add("atcgroup", typeof(string));
                resultsDataSource.Columns.Add("atccode", typeof(string));
                // Read by ColorPackageNode as the row background. It is filled only when the aut
                // idem colour hint is enabled.
                resultsDataSource.Columns.Add("color", typeof(Color)); 
                
            }
            else
            {
                resultsDataSource.Columns.Add("packageidentifier", typeof(string));
                resultsDataSource.Columns.Add("patientpaymentvalue", typeof(int));
                resultsDataSource.Columns.Add("pricevalue", typeof(int));
            }

            // firstsort is the leading sort key written by FillResultsDataSource. The package
            // column keeps the PackageData object on each row.
            resultsDataSource.Columns.Add("firstsort", typeof (string));
            resultsDataSource.Columns.Add("salesstatus", typeof (string));
            resultsDataSource.Columns.Add("package", typeof(PackageData));

            return resultsDataSource;
        }

        /// <summary>
        /// After the base rebuilds the tree, it switches to a grid without root lines, with
        /// extended selection, an alternating row colour and a selection that stays visible. The
        /// tree's own keyboard search is turned off in favour of the helper.
        /// </summary>
        protected override void ReInitUltraTreeResults()
        {
            base.ReInitUltraTreeResults();

            ultraTreeResults.HideSelection = false;
            ultraTreeResults.ShowRootLines = false;
            ultraTreeResults.ViewStyle = ViewStyle.Grid;
            ultraTreeResults.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
            ultraTreeResults.Override.SelectionType = SelectType.Extended;

            ResultOddRowBackColor = Color.FromArgb(0xff, 0xf2, 0xf2, 0xf2);

            // block ultratrees implementation of KeyboardSearch
            // replace this with our own implementation in UltraTreeKeyboardSearchHelper
            ultraTreeResults.AllowKeyboardSearch = false;
            // The helper is created once with a buffer timeout of 2500 and pointed at the tree
            // again on later rebuilds.
            if (_SearchHelper == null)
            {
                _SearchHelper = new WinTreeKeyboardSearchHelper(ultraTreeResults);
                _SearchHelper.BufferTimeOut = 2500;
            }
            else
            {
                _SearchHelper.Tree = ultraTreeResults;
            }
            
        }

        /// <summary>
        /// Builds one row per non-null cached package. Patient, cost center and contract flags are
        /// worked out once before the loop. The whole body sits in one try block, so an exception
        /// stops the loop, leaves the rows added so far, and is only traced.
        /// </summary>
        private void FillResultsDataSource(DataTable resultsDataSource, PackageDataRequest request)
        {
            try
            {
                bool isERPSAll = request != null && request.RequestType == PackagaDataRequestType.ErpSPrefered;

                // InitializeComponent already subscribes this handler. Removing it before adding
                // keeps exactly one subscription no matter how often the fill runs.
                ultraTreeResults.MouseEnterElement -= ultraTreeResults_MouseEnterElement;
                ultraTreeResults.MouseEnterElement += ultraTreeResults_MouseEnterElement;

                string rebatesCategory = string.Empty;
                string rebatesContractIdentifier = string.Empty;
                Color rebatesColor;

                // The count is taken before the loop. Null entries are skipped inside the loop
                // rather than removed.
                int packageCount = _PackagesCache.Count;

                // UmService throws when the service is missing. The returned cost center may be
                // null, and every contract check below tests for that.
                CostCenterBase ccb = UmService.GetSelectedCostCenter();

                Patient patient = PhrService != null ? PhrService.CurrentPatient : null;

                // Without a patient the age is 0. GetPatientCostByPackage then treats every
                // non-OTC package as free, since 0 is under 18.
                int patientAge = patient != null ? patient.GetAgeAtSpecificDate(DateTime.Now) : 0;
                bool isHzvContext = patient != null && patient.hasHzvContext;
                // GetActiveParticipations is called twice; both calls must see the same cost
                // center. Without a selected cost center no contract is asked.
                bool isS3CContext = patient != null && ccb != null && patient.GetActiveParticipations((ccb.ID)) != null &&
                                    patient.GetActiveParticipations((ccb.ID)).Exists(p => p.TypeOfParticipation == ParticipationType.S3C);

                // Asked only with an HZV patient and a cost center. The flag is passed to
                // GetPatientCostByPackage and decides whether OTC packages can be free in the HZV
                // branch below.
                bool hasVSST977 = isHzvContext && ccb != null && HpService.CheckPatientContractSoftwareFunction(patient, ccb.ID, DateTime.Now, "VSST977"); // fetch life-style-othercase status
                // The flags start at their permissive values: OTC may be free, rebates and aut
                // idem colours apply, and contract prices are shown. The S3C or HZV branch below
                // can only narrow them.
                bool otcMaybeFree = true;
                bool isRebatedValid = true;
                bool autIdemVSEnabled = true;
                bool hasRabatt130B = false;
                bool showContractSpecificPrices = true;
                bool VisualizeMeTooPackages = false;
                string s3cRelevantPCN = string.Empty;
                string s3cContractNumber = string.Empty;

                // The S3C branch also needs a selected care provider. It fetches the services from
                // the client ServiceManager, which is a different class from the aliased one
                // behind the service properties.
                if (isS3CContext && ccb != null && UmService.SelectedCareProvider != null)
                {
                    var pds = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
                    var sm = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

                    S3CRequest request1 = null;
                    if (pds != null)
                    {
                        // Builds an S3C request for the patient, cost center and care provider for
                        // today. The schein ID is 0 when there is no current schein.
                        request1 = pds.PreFillS3CRequestObject(
                            patient,
                            new S3CPrefillParameters
                            {
                                Context = S3CContext.PhysicianInpatientContext,
                                Function = "F-AM-16",
                                CostCenterId = ccb.ID,
                                CareProviderId = UmService.SelectedCareProvider.ID,
                                ScheinId = sm.CurrentSchein != null ? sm.CurrentSchein.ScheinId : 0,
                                Date = DateTime.Today,
                                FillDiagnoses = false,
                                FillCyphers = false
                            });
                    }

                    // Without a prefilled request every flag keeps its default. With one, each
                    // HasFunction result, checked at the request date, sets one flag. The colour
                    // hint and automatic substitution flags also need the matching option of the
                    // current user.
                    if (request1 != null)
                    {
                        // Einsparpotenzial aufzeichnen = F-Am-14
                        request1.Contract.HasFunction("F-AM-14", request1.Date);

                        // Substitution nicht erlaubt = F-Am-16
                        isRebatedValid = request1.Contract.HasFunction("F-AM-16", request1.Date);

                        // Farblichen Hinweis bei Rabattverträgen F-AM-23
                        autIdemVSEnabled = request1.Contract.HasFunction("F-AM-23", request1.Date) && ((World.Instance.CurrentUser != null) && pds.GetS3COptions(World.Instance.CurrentUser.ID).ColorCheck);

                        // Automatische Substitution beim Verordnungsdialog F-AM-26
                        hasRabatt130B = request1.Contract.HasFunction("F-AM-26", request1.Date) && ((World.Instance.CurrentUser != null) && pds.GetS3COptions(World.Instance.CurrentUser.ID).AutIdem);

                        // besondere MeToo Liste (evtl. auch Flatex) F-AM-35
                        showContractSpecificPrices = request1.Contract.HasFunction("F-AM-35", request1.Date);

                        // This flag makes the row loop prefix firstsort with the package's S3C
                        // sort order.
                        VisualizeMeTooPackages = request1.Contract.HasFunction("F-AM-48", request1.Date);

                        // Vertragsnummer/PCN für Flagindikator
                        s3cContractNumber = request1.Contract.ContractNumber;
                    }
                }
                else if (isHzvContext && ccb != null)
                {
                    // In the HZV branch OTC packages are free only for adults when that function
                    // is active. For example, at age 17 otcMaybeFree becomes false, so OTC rows
                    // are not marked as OTC. The rebate flag is valid if either contract function
                    // is present.
                    if (hasVSST977)
                    {
                        otcMaybeFree = patientAge >= 18;
                    }

                    isRebatedValid = HpService.CheckPatientContractSoftwareFunction(patient, ccb.ID, DateTime.Now, "VSST539")
                                     || HpService.CheckPatientContractSoftwareFunction(patient, ccb.ID, DateTime.Now, "VSST540");
                }

                // The check is on the column itself, so the statistics lookup runs only when
                // CreateResultsDataSource added the count column.
                bool cacheContainsStatisticsColumn = resultsDataSource.Columns.Contains("count");

                PackageData package;
                for (int i = 0; i < packageCount; i++)
                {
                    if ((package = (PackageData) _PackagesCache[i]) != null)
                    {
                        var resultsDataRow = resultsDataSource.NewRow();

                        // These values are reset for every package so that a category, contract,
                        // colour or MeToo mark from the previous row cannot carry over.
                        rebatesCategory = string.Empty;
                        rebatesContractIdentifier = string.Empty;
                        rebatesColor = Color.Empty;
                        s3cRelevantPCN = string.Empty;

                        // S3C takes precedence over WELDELOR data. The contract number comes from the
                        // S3C request, not from the package.
                        if (isS3CContext)
                        {
                            rebatesCategory = package.DrugCategory;
                            rebatesContractIdentifier = s3cContractNumber;
                            rebatesColor = package.DrugCategoryBackColor;

                            // A MeToo package gets the "MT" marker. The next line also clears
                            // S3CAutIdemSpecified on the cached package unless automatic
                            // substitution is allowed, and that change stays in _PackagesCache.
                            if (package.S3CMeToo)
                                s3cRelevantPCN = "MT";

                            package.S3CAutIdemSpecified = package.S3CAutIdemSpecified && hasRabatt130B;
                        }
                        else if (package.HasWeldelorData)
                        {
                            // Outside S3C, Weldelor data supplies the category and colour, and the
                            // package's own identifying name is used as the contract identifier.
                            rebatesCategory = package.DrugCategory;
                            rebatesContractIdentifier = package.IdentifyingName;
                            rebatesColor = package.DrugCategoryBackColor;
                        }

                        // Writes the agent display text, value, unit and sort key into this row
                        // through the ref parameter.
                        GetAgentAmountDetailsFromPackage(package, ref resultsDataRow);
                        // A named package with a non-blank size gets "a", and everything else gets
                        // "z", so sized packages sort ahead of unsized ones on this key.
                        resultsDataRow["firstsort"] = package.Name == null
                            ? "z"
                            : package.Size != null && package.Size.Trim().Length > 0 ? "a" : "z";

                        // The five-digit S3C order goes in front of the letter, so it decides
                        // first. For example, sort order 3 with a sized package gives "00003a",
                        // which sorts before "00010a".
                        if (isS3CContext && VisualizeMeTooPackages)
                        {
                            // s3c: für die Indikation des Flags west man auf die Sortierung, ob das Paket ein MT-Paket ist oder nicht, hin danach (bisklang) Name
                            resultsDataRow["firstsort"] = package.S3CSortOrder.ToString("00000") + resultsDataRow["firstsort"];
                        }

                        // The additional payment is held in hundredths and shown in the current
                        // culture's currency format. A failure is traced with a message that tells
                        // DiGA searches apart from medication searches, and the cell stays empty.
                        try
                        {
                            resultsDataRow["additionalpayment"] = (package.AdditionalPayment/100f).ToString("c");
                        }
                        catch (Exception ex)
                        {
                            if(isERPSAll)
                                Trace.WriteLine("Fehler beim Befüllen der Spalte AdditionalPayment nach DiGA-Suche: " + ex.Message);
                            else
                                Trace.WriteLine("Fehler beim Befüllen der Spalte AdditionalPayment nach Medikamentensuche: " + ex.Message);
                        }

                        // These columns exist only in the non-ERP-S schema. Writing them to the
                        // ERP-S table would throw, and the outer catch would stop the whole fill.
                        if (isERPSAll == false)
                        {
                            // The unit text is cut out of Amount. For example, Amount "20 St" with
                            // Unit "St" gives "20". Without a unit the amount is written as "1".
                            resultsDataRow["amount"] = package.Unit != null
                                ? package.Amount.Replace(package.Unit, "").Trim()
                                : 1.ToString();
                            resultsDataRow["amountunit"] = package.Unit;
                            resultsDataRow["atccode"] = package.FirstATCCode;
                            resultsDataRow["atcgroup"] = package.FirstATCName;
                            // When the colour hint is off, the color cell is not set and
                            // ColorPackageNode has no rebate colour to apply for this row.
                            if (autIdemVSEnabled)
                                resultsDataRow["color"] = rebatesColor;
                        }

                        if (cacheContainsStatisticsColumn)
                        {
                            Package statisticsData;
                            // The statistics amount is matched by PCN. A package without
                            // statistics leaves the count cell unset.
                            if ((statisticsData = GetStatisticsData(package.PCN)) != null)
                            {
                                resultsDataRow["count"] = statisticsData.Amount;
                            }
                        }

                        try
                        {
                            // Discount130B is in hundredths. Zero or less shows a zero amount, and
                            // 250 shows as 2.50 in the current culture's currency format.
                            // Formatting errors are swallowed and leave the cell empty.
                            resultsDataRow["erstattung"] = package.Discount130B <= 0
                                ? (0f).ToString("c")
                                : (package.Discount130B/100d).ToString("c");
                        }
                        catch (Exception)
                        {
                        }

                        if (isERPSAll == false)
                        {
                            // A fixed price of zero or less shows the no-data text. Otherwise the
                            // fixed price is shown with a marker comparing it to the price. For
                            // example, FixedPrice 1000 and Price 1200 show 10.00 followed by "
                            // (+)". A lower price gives " (-)", and an equal one gives " (=)".
                            resultsDataRow["festbetrag"] = package.FixedPrice <= 0
                                ? SR.MedicationSearch_NoData
                                : (package.FixedPrice/100f).ToString("c")
                                    + (package.FixedPrice < 1
                                        ? string.Empty
                                        : package.Price > package.FixedPrice
                                            ? " (+)"
                                            : (package.Price < package.FixedPrice ? " (-)" : " (=)"));

                            resultsDataRow["festbetragvalue"] = package.FixedPrice;
                            resultsDataRow["formerprice"] = package.OldPrice;
                            resultsDataRow["isbtm"] = package.IsBTM;
                            // The column was created as "isinpriscuslist". DataTable resolves
                            // column names without regard to case when only one column matches, so
                            // this writes to that column.
                            resultsDataRow["IsInPriscusList"] = package.PriscusList ? "P" : "";
                            resultsDataRow["isnegative"] = package.Negative;
                            // there are some situations, where user survey explicitely wants OTC Packages
                            resultsDataRow["isotc"] = package.IsOTCProduct && otcMaybeFree;
                            // The "R" text and the boolean value both need the contract-level
                            // rebate flag as well as the package's own flag. IsRebatedCellComparer
                            // sorts on that boolean.
                            resultsDataRow["isrebated"] = (isRebatedValid && package.IsRebated ? "R" : string.Empty);
                            resultsDataRow["isrebatedvalue"] = isRebatedValid && package.IsRebated;
                        }
                        // Line breaks in the name become spaces so that each row stays on one
                        // line.
                        resultsDataRow["name"] = package.Name == null
                            ? null
                            : package.Name.Replace(Environment.NewLine, " ");
                       
                        // ERP-S rows use the PCN as their identifier. Other rows use
                        // GetPackageIdentifier, the same key that GetPackageFromCache compares
                        // against.
                        if (isERPSAll)
                        {
                            resultsDataRow["packageidentifier"] = package.PCN;
                        }
                        else
                        {
                            resultsDataRow["needspharmacy"] = package.PharmacyRequired;
                            resultsDataRow["needsprescription"] = package.RecipeRequired;
                            resultsDataRow["packageidentifier"] = package.GetPackageIdentifier();
                            resultsDataRow["pharmaceuticalform"] = package.DaFo;
                            resultsDataRow["packagetype"] = package.GetPrescriptionPackageType().ToDisplayString();
                        }

                        // Writes the displayed patient payment and a separate integer for
                        // PatientPaymentCellComparer. The integer stays int.MaxValue when no value
                        // could be derived.
                        int patientPaymentValue = 0;
                        resultsDataRow["patientpayment"] = GetPatientCostByPackage(package, patientAge, showContractSpecificPrices,
                                                                                   isHzvContext,
                                                                                   hasVSST977, out patientPaymentValue);
                        resultsDataRow["patientpaymentvalue"] = patientPaymentValue;

                        resultsDataRow["pcn"] = package.PCN;

                        int priceValue = 0;
                        // The price text and its sort value come from one call, so the displayed
                        // price and PriceCellComparer's value always come from the same source.
                        resultsDataRow["price"] = getPriceString(showContractSpecificPrices, package, out priceValue);
                        resultsDataRow["pricevalue"] = priceValue;

                        if (isERPSAll == false)
                        {
                            resultsDataRow["rebatescategory"] = rebatesCategory;
                            resultsDataRow["rebatescontractidentifier"] = rebatesContractIdentifier;
                            resultsDataRow["size"] = package.Size;
                        }

                        // Both columns are visible only in pharmaceutical formula searches;
                        // HideColumns hides them for every other search type.
                        resultsDataRow["short"] = package.PCN;
                        resultsDataRow["description"] = package.CompanyName;
                        resultsDataRow["salesstatus"] = package.SaleStatus;
                        resultsDataRow["package"] = package;

                        if (!isERPSAll)
                        {
                            // Markers are appended in a fixed order: regional agreement, rebate,
                            // G-BA decision, then restriction or prohibition, then "MT".
                            // Restriction takes precedence over prohibition. For example, a
                            // rebated package with benefit assessments shows the rebate symbol
                            // followed by "G-BA".
                            string visualMarkersText = "";
                            if ((package.ARVEntries != null && package.ARVEntries.HasEntries) || package.FlagHints.HasFlag(PackageDataFlagHints.ARV))
                                visualMarkersText += symbolForRegionaleVereinbarungen;

                            if (isRebatedValid && package.IsRebated)
                                visualMarkersText += symbolForRabattregelung;

                            if (package.BenefitAssessments.IsNullOrEmpty() == false)
                                visualMarkersText += symbolForBeschlussGBA;

                            if (package.IsPrescriptionRestricted)
                                visualMarkersText += symbolForVerordnungseinschraenkung;
                            else if(package.IsPrescriptionProhibited)
                                visualMarkersText += symbolForVerordnungsausschluss;

                            if(string.IsNullOrEmpty(s3cRelevantPCN) == false)
                                visualMarkersText += s3cRelevantPCN;
                            resultsDataRow["visualmarkers"] = visualMarkersText;
                        }

                        // The row is added only after all columns are written. A failure earlier
                        // in this row stops the whole fill before this line.
                        resultsDataSource.Rows.Add(resultsDataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Fehler beim Befüllen der DataSource nach Medikamentensuche: " + ex.Message);
            }
        }

        /// <summary>
        /// Marker texts written into the visualmarkers column. The trailing comments give the
        /// plain-text forms.
        /// </summary>
        private const string symbolForVerordnungseinschraenkung = "⚠"; // "!"
        private const string symbolForVerordnungsausschluss = "⛔"; // "X"
        private const string symbolForRabattregelung = "Ⓡ"; // "R"
        private const string symbolForRegionaleVereinbarungen = "ⓡ"; // "r" oder "ARV"
        private const string symbolForBeschlussGBA = "G-BA";

        /// <summary>
        /// Picks the price source in priority order: Weldelor data when contract prices are shown,
        /// then S3C data, then the list price with the recommended price as fallback. priceValue
        /// starts at int.MaxValue and keeps it when nothing applies, so a row without a price sorts
        /// last.
        /// </summary>
        private string getPriceString(bool showContractSpecificPrices, PackageData package, out int priceValue)
        {
            string priceStr = SR.MedicationSearch_NoData;
            priceValue = int.MaxValue;

            if (showContractSpecificPrices && package.HasWeldelorData)
            {
                // WeldelorPrice is display text. It becomes a sort value only if it parses as a plain
                // integer; otherwise the value stays int.MaxValue.
                priceStr = package.WeldelorPrice;
                int pValue;
                if (int.TryParse(priceStr, out pValue))
                {
                    priceValue = pValue;
                }
            }
            else if (showContractSpecificPrices && package.HasS3CData)
            {
                // An S3C price text wins. Without one, the S3C branch falls back to the same list
                // and recommended price rules as the last branch.
                if (string.IsNullOrEmpty(package.S3CPrice) == false)
                {
                    priceStr = package.S3CPrice;
                    // The converted S3C price is multiplied by 100 and truncated. For example,
                    // 12.345 gives 1234. A non-positive conversion gives 0, which
                    // PriceCellComparer places after positive prices.
                    priceValue = package.S3CConvertedPrice > 0
                        ? (int) (package.S3CConvertedPrice*100)
                        : 0;
                }
                else if (package.Price <= 0)
                {
                    // For example, Price 0 with RecommendedPrice 1999 shows 19.99 followed by "
                    // (UVP)" and sorts as 1999.
                    if (package.RecommendedPrice > 0)
                    {
                        priceStr = (package.RecommendedPrice/100f).ToString("c") + " (UVP)";
                        priceValue = package.RecommendedPrice;
                    }
                }
                else
                {
                    priceStr = (package.Price/100f).ToString("c");
                    priceValue = package.Price;
                }
            }
            else
            {
                // When both the price and the recommended price are zero or less, the no-data text
                // stays and the value stays int.MaxValue.
                if (package.Price <= 0)
                {
                    if (package.RecommendedPrice > 0)
                    {
                        priceStr = (package.RecommendedPrice/100f).ToString("c") + " (UVP)";
                        priceValue = package.RecommendedPrice;
                    }
                }
                else
                {
                    priceStr = (package.Price/100f).ToString("c");
                    priceValue = package.Price;
                }
            }
            return priceStr;
        }

        /// <summary>
        /// The checks run in order and the first match wins. Packages with DiGA data use their
        /// patient payment directly. Certain packages are free by age or a negative payment.
        /// Weldelor data uses its co-payment text. Some packages show the full price. Everything
        /// else shows the patient payment. costValue starts at int.MaxValue for text that cannot be
        /// parsed.
        /// </summary>
        private string GetPatientCostByPackage(PackageData package, int patientAge, bool showContractSpecificPrices,
                                               bool patientHasHZVContext,
                                               bool patientHasVSST977, out int costValue)
        {
            string ret = string.Empty;
            costValue = int.MaxValue;

            if (package != null && package.AdditionalDiGaData != null) //ERP S
            {
                costValue = package.PatientPayment;
                return (package.PatientPayment/100f).ToString("c");
            }

            // Free means a non-OTC package for a patient under 18, a negative patient payment on a
            // non-OTC package, or an OTC package under 12. For example, an OTC package at age 15
            // is not free here and falls through to the later checks.
            if((!package.IsOTCProduct && (patientAge < 18 || package.PatientPayment < 0)) || ((package.IsOTCProduct && patientAge < 12)))   
            {
                ret = 0.ToString("c");
                costValue = 0;
            }
            else if (package.HasWeldelorData)
            {
                // The Weldelor co-payment text is shown as given. It becomes the sort value only
                // when it parses as a plain integer.
                ret = package.WeldelorCoPaymentText;
                int pCoPayValue;
                // WeldelorCoPaymentText becomes a sort value only when it is a plain integer;
                // otherwise it stays int.MaxValue.
                if (int.TryParse(ret, out pCoPayValue))
                {
                    costValue = pCoPayValue;
                }
            }
            else if ((package.PatientPayment > 1 && ((package.PatientPayment > package.Price) || ((package.PatientPayment == package.Price) && (package.RecipeRequired == false))))
                     || package.IsLifeStyle || package.IsOTCProduct && !package.IsOTXProduct || package.Negative)
            {
                // The full price applies when the patient payment is above the price, or equal to
                // it with no prescription required. It also applies to lifestyle products, OTC
                // packages that are not OTX, and negative-list packages. For example,
                // PatientPayment 2500 and Price 2000 show the price text from getPriceString.
                int value;
                ret = getPriceString(showContractSpecificPrices, package, out value);
                costValue = value;
            }
            else
            {
                // Otherwise the patient payment in hundredths is shown. For example, 500 shows as
                // 5.00 and sorts as 500.
                ret = (package.PatientPayment/100f).ToString("c");
                costValue = package.PatientPayment;
            }
            return ret;
        }

        #region show price of active ingredients

        /// <summary>
        /// Builds three texts. sb1 is the returned detail text used for tooltips, sb3 is the
        /// agentamount cell text, and sb2 is the zero-padded agentsortcolumn key. With several
        /// ingredients the first equivalence or the agent list supplies them, a single ingredient
        /// is written directly, and no ingredients gives the no-data text. With a null row
        /// reference no cells are written.
        /// </summary>
        private string GetAgentAmountDetailsFromPackage(PackageData package, ref DataRow r)
        {
            var sb1 = new StringBuilder();

            float val;

            if (package.AllActiveIngredients.Count > 1)
            {
                StringBuilder sb2 = new StringBuilder();
                StringBuilder sb3 = new StringBuilder();
                // The first equivalence, if any, supplies the numeric value and unit that
                // AgentAmountCellComparer sorts on.
                CompositionEntry agent = package.Equivalences.Count > 0 ? package.Equivalences[0] : null;

                if (agent != null)
                {
                    // Equivalence amounts are divided by 1000 here, while agent amounts below are
                    // divided by 100.
                    val = agent.Amount/1000f;
                    if (r != null)
                    {
                        // A missing or non-positive amount gets int.MaxValue and the unit "zzz",
                        // so such rows sort after all real amounts.
                        if (val <= 0)
                        {
                            r["agentamountvalue"] = int.MaxValue;
                            r["agentamountunit"] = "zzz";
                        }
                        else
                        {
                            r["agentamountvalue"] = val;
                            r["agentamountunit"] = agent.Unit ?? string.Empty;
                        }
                    }

                    // Each agent is appended to all three builders. sb3 separates agents with "/
                    // ", sb2 with "/", and sb1 with ", ".
                    if (package.Agents.Count > 1)
                    {
                        foreach (CompositionEntry x in package.Agents)
                        {
                            var amount = x.Amount/100f;
                            float baseAmount = x.AmountBase/100f;

                            if (sb3.Length > 0)
                            {
                                sb3.Append("/ ");
                            }

                            sb3.Append(x.Molecule + " ");
                            sb3.Append(amount.ToString());
                            sb3.Append(" ");
                            sb3.Append(x.Unit);

                            // A base amount above 1 is added after a slash. For example, Amount
                            // 50000 and AmountBase 500 with units mg and ml give "500 mg/5ml".
                            // Otherwise a differing base unit alone is added, as in "mg/ml".
                            if (baseAmount > 1f)
                            {
                                sb3.Append("/");
                                sb3.Append(baseAmount.ToString());
                                sb3.Append(x.BaseUnit != null ? x.BaseUnit : x.Unit);
                            }
                            else if (x.BaseUnit != null && x.BaseUnit != x.Unit)
                            {
                                sb3.Append("/");
                                sb3.Append(x.BaseUnit);
                            }

                            if (sb2.Length > 0)
                            {
                                sb2.Append("/");
                            }

                            sb2.Append(x.Molecule);
                            sb2.Append(" ");

                            // Rounding to two places before padding keeps the sort key
                            // fixed-width. For example, 12.5 becomes "0000012.50".
                            amount = (float) Math.Round(amount, 2);

                            sb2.Append(amount.ToString("0.00").PadLeft(10, '0'));
                            sb2.Append(" ");
                            sb2.Append(x.Unit);

                            if (sb1.Length > 0)
                            {
                                sb1.Append(", ");
                            }

                            sb1.Append(x.Molecule);
                            sb1.Append(" ");
                            sb1.Append(amount.ToString("0.00"));
                            sb1.Append(" ");
                            sb1.Append(x.Unit);
                        }
                    }
                    else
                    {
                        // With one agent or none, the equivalence becomes the sort key. The
                        // display texts use the single agent if there is one, and otherwise the
                        // equivalence itself.
                        float baseAmount = agent.AmountBase/100f;

                        if (package.Agents.Count == 1)
                        {
                            CompositionEntry pharmacologicalAgent = package.Agents[0];
                            float pharmacologicalAmount = pharmacologicalAgent.Amount/100f;
                            float pharmacologicalBaseAmount = pharmacologicalAgent.AmountBase/100f;

                            sb3.Append(pharmacologicalAgent.Molecule + " ");
                            sb3.Append(pharmacologicalAmount);
                            sb3.Append(" ");
                            sb3.Append(pharmacologicalAgent.Unit);

                            sb1.Append(pharmacologicalAgent.Molecule);
                            sb1.Append(" ");
                            sb1.Append(pharmacologicalAmount.ToString("0.00"));
                            sb1.Append(" ");
                            sb1.Append(pharmacologicalAgent.Unit);

                            if (pharmacologicalBaseAmount > 1f)
                            {
                                sb3.Append("/");
                                sb3.Append(pharmacologicalBaseAmount.ToString());
                                sb3.Append(pharmacologicalAgent.BaseUnit ?? pharmacologicalAgent.Unit);

                                sb1.Append("/");
                                sb1.Append(pharmacologicalBaseAmount.ToString());
                                sb1.Append(pharmacologicalAgent.BaseUnit ?? pharmacologicalAgent.Unit);
                            }
                            else if (pharmacologicalAgent.BaseUnit != null &&
                                     pharmacologicalAgent.BaseUnit != pharmacologicalAgent.Unit)
                            {
                                sb3.Append("/");
                                sb3.Append(pharmacologicalAgent.BaseUnit);

                                sb1.Append("/");
                                sb1.Append(pharmacologicalAgent.BaseUnit);
                            }
                        }
                        else
                        {
                            // With no agents the equivalence amount already divided by 1000 is
                            // shown, and its base amount uses the same rules as the agents.
                            sb3.Append(agent.Molecule + " ");
                            sb3.Append(val);
                            sb3.Append(" ");
                            sb3.Append(agent.Unit);

                            if (baseAmount > 1f)
                            {
                                sb3.Append("/");
                                sb3.Append(baseAmount.ToString());
                                sb3.Append(agent.BaseUnit ?? agent.Unit);
                            }
                            else if (agent.BaseUnit != null &&
                                     agent.BaseUnit != agent.Unit)
                            {
                                sb3.Append("/");
                                sb3.Append(agent.BaseUnit);
                            }

                            sb1.Append(agent.Molecule);
                            sb1.Append(" ");
                            sb1.Append(val.ToString("0.00"));
                            sb1.Append(" ");
                            sb1.Append(agent.Unit);
                        }

                        // In this branch the sort key always comes from the equivalence, even when
                        // the display shows the single agent.
                        sb2.Append(agent.Molecule);
                        sb2.Append(" ");
                        val = (float) Math.Round(val, 2);
                        sb2.Append(val.ToString("0.00").PadLeft(10, '0'));
                        sb2.Append(" ");
                        sb2.Append(agent.Unit);
                    }
                }
                else if (package.Agents != null && package.Agents.Count > 0)
                {
                    // With no equivalence, the first agent's amount and unit are the sort value
                    // and unit, using the same sentinel for amounts of zero or less.
                    val = package.Agents[0].Amount/100f;
                    if (r != null)
                    {
                        r["agentamountvalue"] = (val <= 0) ? (float) int.MaxValue : val;
                        r["agentamountunit"] = val <= 0 ? "zzz" : package.Agents[0].Unit ?? string.Empty;
                    }

                    foreach (CompositionEntry x in package.Agents)
                    {
                        var amount = x.Amount/100f;
                        float baseAmount = x.AmountBase/100f;

                        if (sb3.Length > 0)
                        {
                            sb3.Append("/ ");
                        }

                        sb3.Append(x.Molecule + " ");
                        sb3.Append(amount.ToString());
                        sb3.Append(" ");
                        sb3.Append(x.Unit);

                        if (baseAmount > 1f)
                        {
                            sb3.Append("/");
                            sb3.Append(baseAmount.ToString());
                            sb3.Append(x.BaseUnit ?? x.Unit);
                        }
                        else if (x.BaseUnit != null && x.BaseUnit != x.Unit)
                        {
                            sb3.Append("/");
                            sb3.Append(x.BaseUnit);
                        }

                        if (sb2.Length > 0)
                        {
                            sb2.Append("/");
                        }

                        sb2.Append(x.Molecule);
                        sb2.Append(" ");

                        amount = (float) Math.Round(amount, 2);

                        sb2.Append(amount.ToString("0.00").PadLeft(10, '0'));
                        sb2.Append(" ");
                        sb2.Append(x.Unit);

                        if (sb1.Length > 0)
                        {
                            sb1.Append(", ");
                        }

                        sb1.Append(x.Molecule);
                        sb1.Append(" ");
                        sb1.Append(amount.ToString("0.00"));
                        sb1.Append(" ");
                        sb1.Append(x.Unit);
                    }
                }

                // A cell text longer than 30 characters is cut to 27 characters plus "...", which
                // is 30 in total.
                if (r != null)
                {
                    string s = sb3.ToString();
                    r["agentamount"] = (s.Length > 30 ? s.Substring(0, 27) + "..." : s);
                    r["agentsortcolumn"] = sb2.ToString();
                }
            }
            else if (package.AllActiveIngredients.Count == 1)
            {
                // The display format drops trailing zeros, while the sort format pads to five
                // integer digits. For example, 400 mg gives "400mg" and "00400mg", and 2.5 mg
                // gives "2.5mg" and "00002.5mg". The padded key sorts numerically as text.
                val = package.AllActiveIngredients[0].Amount/100f;
                string strValue = val <= 0 ? SR.MedicationSearch_NoData : string.Format("{0:0.####}{1}", val, package.AllActiveIngredients[0].Unit);
                string sDisplay = package.AllActiveIngredients[0].Molecule + " " + strValue;
                strValue = val <= 0
                    ? SR.MedicationSearch_NoData
                    : string.Format("{0:00000.####}{1}", val, package.AllActiveIngredients[0].Unit);
                string sSort = package.AllActiveIngredients[0].Molecule + " " + strValue;

                if (r != null)
                {
                    r["agentamount"] = sDisplay;
                    r["agentamountvalue"] = val <= 0 ? (float) int.MaxValue : val;
                    r["agentamountunit"] = val <= 0 ? "zzz" : package.AllActiveIngredients[0].Unit ?? string.Empty;
                    r["agentsortcolumn"] = sSort;
                }

                sb1.Append(sDisplay);
            }
            else
            {
                // No ingredients at all gives the no-data text and sentinel values, so such rows
                // sort after every row with an amount.
                if (r != null)
                {
                    r["agentamount"] = SR.MedicationSearch_NoData;
                    r["agentamountvalue"] = int.MaxValue;
                    r["agentamountunit"] = "zzz";

                    r["agentsortcolumn"] = int.MaxValue.ToString() + " zzz";
                }

                sb1.Append(SR.MedicationSearch_NoData);
            }

            return sb1.ToString();
        }

        #endregion

        /// <summary>
        /// Maps a payment in hundredths to text. 1 becomes "frei", a negative value becomes the
        /// no-data text, and a value above 1 becomes currency, so 250 shows as 2.50. Zero matches
        /// none of the tests and returns an empty string.
        /// </summary>
        private static string GetPatientPaymentDisplayTextByValue(int realPPValue)
        {
            string displayText = string.Empty;

            if (realPPValue == 1)
            {
                displayText = "frei";
            }

            if (realPPValue < 0)
            {
                displayText = SR.MedicationSearch_NoData;
            }

            if (realPPValue > 1)
            {
                displayText = (realPPValue/100f).ToString("c");
            }

            return displayText;
        }

        /// <summary>
        /// Returns the first column set and its columns, or two nulls when the tree has no column
        /// set yet. Callers check for null before using the result.
        /// </summary>
        private void GetUltraTreeColumns(out UltraTreeColumnSet columnSet, out TreeColumnsCollection columns)
        {
            if (ultraTreeResults.ColumnSettings != null
                && ultraTreeResults.ColumnSettings.ColumnSets != null
                && ultraTreeResults.ColumnSettings.ColumnSets.Count > 0
                && (columnSet = ultraTreeResults.ColumnSettings.ColumnSets[0]) != null)
            {
                columns = columnSet.Columns;
            }
            else
            {
                columnSet = null;
                columns = null;
            }
        }

        /// <summary>
        /// Three parallel arrays give each column its caption and tooltip text. The tooltip is
        /// stored in the column's Tag for the hover handler. Columns the current schema lacks are
        /// skipped.
        /// </summary>
        private void TranslateColumnHeaders(TreeColumnsCollection columns, SearchType searchType)
        {
            string[] colNames = {
                                    "name",
                                    "pcn",
                                    "agentamount",
                                    "size",
                                    "amount",
                                    "amountunit",
                                    "price",
                                    "festbetrag",
                                    "patientpayment",
                                    "additionalpayment",
                                    "erstattung",
                                    "isinpriscuslist",
                                    "count",
                                    "pharmaceuticalform",
                                    "short",
                                    "description",
                                    "salesstatus",
                    "visualmarkers"
                                };
            string[] colTexts = {
                                    SR.PackageColumn_ShortNameCaption,
                                    SR.PackageColumn_PcnCaption,
                                    SR.PackageColumn_AgentAmountCaption,
                                    SR.PackageColumn_SizeCaption,
                                    SR.PackageColumn_AmountCaption,
                                    SR.PackageColumn_AmountUnitCaption,
                                    SR.PackageColumn_PriceCaption,
                                    SR.PackageColumn_FestbetragCaption,
                                    SR.PackageColumn_PatientPaymentCaption,
                                    SR.PackageColumn_AdditionalPayment,
                                    SR.PackageColumn_Erstattung,
                                    SR.PackageColumn_IsInPriscusList,
                                    SR.PackageColumn_CountCaption,
                                    SR.PackageColumn_PharmFormCaption,
                                    SR.PackageColumn_Short,
                                    SR.PackageColumn_Description,
                                    SR.PackageColumn_SalesStatusCaption,
                                    SR.PackageColumn_VisualMarkers
                                };
            string tooltipForVisualMarkers = SR.PackageColumn_VisualMarkers_Tooltip;

            var ccb = UmService.GetSelectedCostCenter();

            Patient patient = PhrService != null ? PhrService.CurrentPatient : null;

            bool isS3CContext = patient != null && ccb != null && patient != null && patient.GetActiveParticipations((ccb.ID)) != null &&
                                patient.GetActiveParticipations((ccb.ID)).Exists(p => p.TypeOfParticipation == ParticipationType.S3C);

            // In an S3C context the visual marker tooltip gets an extra line explaining the MT
            // marker.
            if (isS3CContext)
            {
                tooltipForVisualMarkers += Environment.NewLine + "MT = MeToo-Liste";
            }

            string[] colToolTips = {
                                       SR.PackageColumn_ShortNameToolTip,
                                       SR.PackageColumn_PcnToolTip,
                                       SR.PackageColumn_AgentAmountToolTip,
                                       SR.PackageColumn_SizeToolTip,
                                       SR.PackageColumn_AmountToolTip,
                                       SR.PackageColumn_AmountUnitToolTip,
                                       SR.PackageColumn_PriceToolTip,
                                       SR.PackageColumn_FestbetragToolTip,
                                       SR.PackageColumn_PatientPaymentToolTip,
                                       SR.PackageColumn_AdditionalPayment_Tooltip,
                                       SR.PackageColumn_Erstattung_Tooltip,
                                       SR.PackageColumn_IsInPriscusListToolTip,
                                       SR.PackageColumn_CountToolTip,
                                       SR.PackageColumn_PharmFormToolTip,
                                       SR.PackageColumn_ShortTooltip,
                                       SR.PackageColumn_DescriptionTooltip,
                                       SR.PackageColumn_SalesStatusToolTip,
                                       tooltipForVisualMarkers
                                   };

            // Index 0 is the "name" column, which formula searches relabel as the formula.
            if (searchType == SearchType.PackagesByPharmaceuticalFormula)
            {
                colTexts[0] = SR.PackageColumn_Formula;
                colToolTips[0] = SR.PackageColumn_FormulaTooltip;
            }

            // assert equal array sizes

            if (colNames.Length != colTexts.Length || colNames.Length != colToolTips.Length)
            {
                // Guards the index pairing of names, captions and tooltips, so a missing entry
                // fails at once instead of mislabelling columns.
                throw new InvalidOperationException("unequal array sizes");
            }

            for (int i = 0; i < colTexts.Length; i++)
            {
                String colName = colNames[i];
                string key = colName;
                if (string.IsNullOrEmpty(colName) == false && columns.Exists(key))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[key]) != null)
                    {
                        column.Text = colTexts[i];
                        column.Tag = colToolTips[i]; // don't show tooltips, but store INFO in column tag instead
                    }
                }
            }
        }

        /// <summary>
        /// Always hides the helper and value columns. Aut idem searches also hide price, payment,
        /// size and similar columns. Formula searches hide those plus refund, additional payment
        /// and form. Every search other than formula hides short and description, so an aut idem
        /// search gets both its own list and that pair.
        /// </summary>
        private void HideColumns(TreeColumnsCollection columns, SearchType searchType)
        {
            List<string> colNames = new List<string>
                                        {
                                            "firstsort",
                                            "agentamountunit",
                                            "agentamountvalue",
                                            "agentsortcolumn",
                                            "atccode",
                                            "atcgroup",
                                            "color",
                                            "festbetragvalue",
                                            "formerprice",
                                            "isbtm",
                                            "isnegative",
                                            "isotc",
                                            "isrebated",
                                            "isrebatedvalue",
                                            "needspharmacy",
                                            "needsprescription",
                                            "packageidentifier",
                                            "packagetype",
                                            "patientpaymentvalue",
                                            "pricevalue",
                                            "rebatescategory",
                                            "rebatescontractidentifier",
                                            "package"
                                        };

            if (searchType == SearchType.AutIdemPackages)
            {
                colNames.AddRange(new[]
                                      {
                                          "agentamount",
                                          "amount", "amountunit",
                                          "festbetrag",
                                          "isrebated",
                                          "patientpayment",
                                          "pcn",
                                          "price",
                                          "size",
                                          "isinpriscuslist"
                                      });
            }

            if (searchType == SearchType.PackagesByPharmaceuticalFormula)
            {
                colNames.AddRange(new[]
                                      {"agentamount", 
                                          "amount", "amountunit",
                                          "festbetrag",
                                          "isrebated",
                                          "patientpayment",
                                          "pcn",
                                          "price",
                                          "size",
                                          "isinpriscuslist",
                                          "erstattung",
                                          "additionalpayment",
                                          "pharmaceuticalform"
                                      });
            }
            else
            {
                colNames.AddRange(new[]
                                      {
                                          "short",
                                          "description"
                                      });
            }

            for (int i = 0; i < colNames.Count; i++)
            {
                String colName = colNames[i];
                string key = colName;
                if (string.IsNullOrEmpty(colName) == false && columns.Exists(key))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[key]) != null)
                    {
                        column.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches comparers by parallel arrays. The agentamount column gets AgentCellComparer,
        /// which sorts on agentsortcolumn. Columns missing from the schema are skipped.
        /// </summary>
        private void AssignSortComparersToColumns(TreeColumnsCollection columns)
        {
            string[] colNames = {
                                    "price",
                                    "size",
                                    "patientpayment",
                                    "festbetrag",
                                    "agentamount", 
                                    "isrebated", 
                                    "rebatescategory", 
                                    "pharmaceuticalform"
                                };
            IComparer[] colCompareable = {
                                             _PriceCellComparer,
                                             _PackageSizeCellComparer,
                                             _PatientPaymentCellComparer,
                                             _FestbetragCellComparer,
                                             _AgentCellComparer,
                                             _IsRebatedCellComparer,
                                             _RebatesCategoryCellComparer,
                                             _PharmFormCellComparer
                                         };

            string colName;
            for (int i = 0; i < colNames.Length; i++)
            {
                if (string.IsNullOrEmpty(colName = colNames[i]) == false)
                {
                    IComparer columnCompareable = colCompareable[i];
                    if (columnCompareable != null && columns.Exists(colName))
                    {
                        UltraTreeNodeColumn column;
                        if ((column = columns[colName]) != null)
                        {
                            column.SortComparer = columnCompareable;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether an HZV or S3C context applies, picks sort columns by request type, and
        /// in that context may put the rebate category in front. The tree's sorted columns are then
        /// replaced. A null column list leaves the tree with no sorted columns.
        /// </summary>
        private void SortColumns(
            UltraTreeColumnSet columnSet,
            TreeColumnsCollection columns,
            PackageDataRequest request)
        {
            SortedColumnsCollection sortedColumns;
            if ((sortedColumns = columnSet.SortedColumns) == null)
            {
                return;
            }

            // The context holds for an HZV patient with an IV schein, or for an S3C patient whose
            // schein is regular, single, model10 or longTerm.
            bool hzvOrS3CContext = false;

            if (PhrService != null && PhrService.CurrentPatient != null)
            {
                if (SmService.CurrentSchein is IvSchein)
                {
                    if (PhrService.CurrentPatient.hasHzvContext)
                    {
                        hzvOrS3CContext = true;
                    }
                }
                else if (PhrService.CurrentPatient.hasS3CContext)
                {
                    if (SmService.CurrentSchein.ScheinType == ScheinType.regular
                        || SmService.CurrentSchein.ScheinType == ScheinType.single
                        || SmService.CurrentSchein.ScheinType == ScheinType.model10
                        || SmService.CurrentSchein.ScheinType == ScheinType.longTerm)
                    {
                        hzvOrS3CContext = PhrService.CurrentPatient.hasS3CContext;
                    }
                }
            }

            string[] colNames;
            bool[] colSortOrders; // true = ascending

            // Without a request, rows are sorted by firstsort and then by name.
            if (request == null)
            {
                colNames = new[] { "firstsort", "name" };
                colSortOrders = new[] { true, true };
            }
            else if (request.Filter.Items.ContainsOnlyTypes(SearchFilterItemType.ByPharmaCentralNumber)
                     || request.RequestType == PackagaDataRequestType.LastPrescriptions)
            {
                // Searches by PCN or last prescriptions are sorted only in context. Outside it the
                // column list stays null and the tree ends up unsorted.
                if (hzvOrS3CContext)
                {
                    colNames = new[] {"firstsort", "agentsortcolumn", "pharmaceuticalform", "size", "price", "name"};
                    colSortOrders = new[] {true, true, true, true, true, true};
                }
                else
                {
                    colNames = null;
                    colSortOrders = null;
                }
            }
            else if (request.Filter.Items.ContainsOnlyTypes(SearchFilterItemType.ByPharmaceuticalSubstanceAgent))
            {
                colNames = new[] {"firstsort", "agentsortcolumn", "pharmaceuticalform", "size", "price", "name"};
                colSortOrders = new[] {true, true, true, true, true, true};
            }
            else if (request.Filter.Items.ContainsOnlyTypes(SearchFilterItemType.ByIndication)
                     || request.RequestType == PackagaDataRequestType.AtcCode)
            {
                if (hzvOrS3CContext)
                {
                    colNames = new[] { "firstsort", "atccode", "agentsortcolumn", "pharmaceuticalform", "price", "name" };
                    colSortOrders = new[] { true, true, true, true, true, true };
                }
                else
                {
                    colNames = null;
                    colSortOrders = null;
                }
            }
            else
            {
                // An ATC filter sorts by ATC group first and does not use firstsort.
                List<SearchFilterItem> searchFilterItems = request.Filter.Items.GetItemsByTypes(SearchFilterItemType.ByAtcCode);

                if (searchFilterItems != null && searchFilterItems.Count > 0 &&
                    searchFilterItems[0].Type == SearchFilterItemType.ByAtcCode)
                {
                    colNames = new[] {"atcgroup", "agentsortcolumn", "pharmaceuticalform", "size", "price"};
                    colSortOrders = new[] {true, true, true, true, true};
                }
                else
                {
                    SearchType st = request.Filter.SearchType;
                    if (st == SearchType.AutIdemPackages)
                    {
                        if (hzvOrS3CContext)
                        {
                            // Aut idem searches in context sort by firstsort, then by price
                            // descending (false), then by name.
                            colNames = new[] {"firstsort", "price", "name"};
                            colSortOrders = new[] {true, false, true};
                        }
                        else
                        {
                            colNames = null;
                            colSortOrders = null;
                        }
                    }
                    else
                    {
                        colNames = new[] { "firstsort", "name" };
                        colSortOrders = new[] { true, true };
                    }
                }
            }

            // In context the rebate category goes first. For S3C this always happens, and for HZV
            // only with that contract function. For example, a PCN search then sorts by
            // rebatescategory, firstsort, agentsortcolumn, pharmaceuticalform, size, price, name,
            // all ascending.
            if (hzvOrS3CContext && colNames != null && PhrService != null && PhrService.CurrentPatient != null)
            {
                if ((PhrService.CurrentPatient.hasHzvContext && SmService.CurrentSchein is IvSchein)
                    || (PhrService.CurrentPatient.hasS3CContext && (SmService.CurrentSchein.ScheinType == ScheinType.regular || SmService.CurrentSchein.ScheinType == ScheinType.single || SmService.CurrentSchein.ScheinType == ScheinType.model10 || SmService.CurrentSchein.ScheinType == ScheinType.longTerm)))
                {
                    if (PhrService.CurrentPatient.hasS3CContext ||
                        HpService.CheckPatientContractSoftwareFunction(PhrService.CurrentPatient,
                                                                       UmService.GetSelectedCostCenter().ID, DateTime.Now,
                                                                       "VSST548"))
                    {
                        List<string> x = new List<string>(colNames);

                        x.Insert(0, "rebatescategory");
                        colNames = x.ToArray();

                        List<bool> y = new List<bool>(colSortOrders);

                        y.Insert(0, true);
                        colSortOrders = y.ToArray();
                    }
                }
            }

            // The sorted columns are cleared before the null check, so a null column list also
            // removes any earlier sort.
            sortedColumns.Clear();

            if (colNames == null || colSortOrders == null)
            {
                return;
            }

            // assert equal array sizes

            if (colNames.Length != colSortOrders.Length)
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            // Columns missing from the schema, such as size in ERP-S tables, are skipped without
            // breaking the sort order of the rest.
            for (int i = 0; i < colNames.Length; i++)
            {
                String colName = colNames[i];
                string key = colName;
                if (string.IsNullOrEmpty(colName) == false && columns.Exists(key))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[key]) != null)
                    {
                        columnSet.SortedColumns.Add(column, colSortOrders[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Turns sorting off for each named column. The name list is empty, so the loop does not
        /// run.
        /// </summary>
        private void DisableSortColumns(TreeColumnsCollection columns)
        {
            string[] colNames = new string[] {};

            for (int i = 0; i < colNames.Length; i++)
            {
                String colName = colNames[i];
                string key = colName;
                if (string.IsNullOrEmpty(colName) == false && columns.Exists(key))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[key]) != null)
                    {
                        column.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
                    }
                }
            }
        }

        private void ColorCheapestPackages(TreeColumnsCollection columns, PackageDataRequest filter)
        {
        }

        /// <summary>
        /// Shows the price in italics when pricevalue differs from a non-zero formerprice. For
        /// example, pricevalue 1299 with formerprice 1199 is italic, and formerprice 0 is never
        /// italic. The method returns early when any of the three columns is missing.
        /// </summary>
        private void ColorPriceChanges(TreeColumnsCollection columns)
        {
            if (columns.Exists("price") == false
                || columns.Exists("pricevalue") == false
                || columns.Exists("formerprice") == false)
            {
                return;
            }

            UltraTreeNode pdrsnode;
            UltraTreeNodeCell pricecell, pricevaluecell, formercell;

            int count = ultraTreeResults.Nodes.Count;

            for (int i = 0; i < count; i++)
            {
                if ((pdrsnode = ultraTreeResults.Nodes[i]) != null
                    && pdrsnode.Cells != null
                    && (pricecell = pdrsnode.Cells["price"]) != null
                    && pricecell.Appearance != null
                    && (pricevaluecell = pdrsnode.Cells["pricevalue"]) != null
                    && (formercell = pdrsnode.Cells["formerprice"]) != null
                    && pricevaluecell.Value != null && formercell.Value != null
                    && pricevaluecell.Value is int && formercell.Value is int
                    && ((int) pricevaluecell.Value) != ((int) formercell.Value)
                    && ((int) formercell.Value) != 0)
                {
                    // mark packages, where price has changed
                    pricecell.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
            }
        }

        /// <summary>
        /// Gives the pcn column a minimum cell width of 60 and keeps its height. The arrays are
        /// parallel, so adding a name needs a width too.
        /// </summary>
        private void AssignFixedSizes(TreeColumnsCollection columns)
        {
            string[] colNames = new string[]
                                    {
                                        "pcn"
                                    };
            int[] colWidths = new int[]
                                  {
                                      60
                                  };

            // assert equal array sizes

            if (colNames.Length != colWidths.Length)
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            for (int i = 0; i < colNames.Length; i++)
            {
                String colName = colNames[i];
                string key = colName;
                if (string.IsNullOrEmpty(colName) == false && columns.Exists(key))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[key]) != null)
                    {
                        UltraTreeNodeLayoutInfo layoutInfo;
                        if ((layoutInfo = column.LayoutInfo) != null)
                        {
                            layoutInfo.MinimumCellSize = new Size(colWidths[i], layoutInfo.MinimumCellSize.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The listed columns are resized to fit the content of all rows. Other columns keep their
        /// widths.
        /// </summary>
        private void PerformAutoSizing(TreeColumnsCollection columns)
        {
            string[] colNames = new string[]
                                    {
                                        "name",
                                        "visualmarkers",
                                        "price",
                                        "festbetrag",
                                        "patientpayment",
                                        "additionalpayment",
                                        "erstattung",
                                        "agentamount", // names are the content.. if too short, then column is too narrow..
                                        "amount",
                                        "amountunit",
                                        "salesstatus"
                                    };

            string colName;
            for (int i = 0; i < colNames.Length; i++)
            {
                if (string.IsNullOrEmpty(colName = colNames[i]) == false && columns.Exists(colName))
                {
                    UltraTreeNodeColumn column;
                    if ((column = columns[colName]) != null)
                    {
                        column.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the non-null cache entries. For example, 12 entries with 2 nulls show the filter
        /// message with 10 of 12, while no nulls show the plain count.
        /// </summary>
        private void ShowResultCount()
        {
            int k = 0;
            int count = _PackagesCache.Count;
            for (int i = 0; i < count; i++)
            {
                if (_PackagesCache[i] != null)
                {
                    k++;
                }
            }

            if (k == count)
            {
                ShowResultCountStatusMessage(count);
            }
            else
            {
                ShowResultCountAfterFilterStatusMessage(count, k);
            }
        }

        /// <summary>
        /// Emergency kit, single article and category searches allow selecting only one row. Every
        /// other search, and a null request, allows extended selection.
        /// </summary>
        private void AssignSelectionType(PackageDataRequest request)
        {
            if (request != null)
            {
                // search where only one package can be selected
                if (request.Filter.SearchType == SearchType.EmergencyKitFourOrFive
                    || request.Filter.SearchType == SearchType.SingleArticlesWhoIsWho
                    || request.Filter.SearchType == SearchType.MedicationCategory)
                {
                    ultraTreeResults.Override.SelectionType = SelectType.Single;
                    return;
                }
            }

            ultraTreeResults.Override.SelectionType = SelectType.Extended;
        }

        /// <summary>
        /// The cache size minus its null entries. It is 0 when the cache is null.
        /// </summary>
        private int GetContextValidPackagesCount()
        {
            int k = _PackagesCache == null ? 0 : _PackagesCache.Count;
            for (int j = k - 1; j >= 0; j--)
            {
                if (_PackagesCache[j] == null)
                {
                    k--;
                }
            }

            return k;
        }

        #region IPackageDataResultView Member

        /// <summary>
        /// Reads the first selected row's packageidentifier and looks it up in the cache. That
        /// lookup may fetch full package data. It returns null when there is no cache, no selection
        /// or no identifier.
        /// </summary>
        PackageData IPackageDataResultView.GetSelectedPackage()
        {
            UltraTreeNode ultraTreeNode;
            string identifier;
            if (_PackagesCache != null && _PackagesCache.Count >= 1
                && ultraTreeResults != null
                && ultraTreeResults.SelectedNodes != null
                && ultraTreeResults.SelectedNodes.Count >= 1
                && (ultraTreeNode = ultraTreeResults.SelectedNodes[0]) != null
                && ultraTreeNode != null
                && ultraTreeNode.Cells != null
                && ultraTreeNode.Cells.Exists("packageidentifier")
                && ultraTreeNode.Cells["packageidentifier"] != null
                && string.IsNullOrEmpty(identifier = ultraTreeNode.Cells["packageidentifier"].Value as string) == false)
            {
                return GetPackageFromCache(identifier);
            }

            return null;
        }

        /// <summary>
        /// Finds the package by the first selected row's PCN, ignoring case, and reads the rebate
        /// category and contract identifier from that row's cells. Any missing piece gives null
        /// outputs.
        /// </summary>
        void IPackageDataResultView.GetSelectedPackage(out PackageData package, out string rebatesCategory, out string rebatesContractIdentifier)
        {
            UltraTreeNode ultraTreeNode;
            string pcn;
            int count;
            if (_PackagesCache == null
                || (count = _PackagesCache.Count) < 1
                || ultraTreeResults == null
                || ultraTreeResults.SelectedNodes == null
                || ultraTreeResults.SelectedNodes.Count < 1
                || (ultraTreeNode = ultraTreeResults.SelectedNodes[0]) == null
                || ultraTreeNode == null
                || ultraTreeNode.Cells == null
                || ultraTreeNode.Cells.Exists("pcn") == false
                || (ultraTreeNode.Cells["pcn"] == null)
                || string.IsNullOrEmpty(pcn = ultraTreeNode.Cells["pcn"].Value as string))
            {
                package = null;
                rebatesCategory = null;
                rebatesContractIdentifier = null;
                return;
            }

            UltraTreeNodeCell cell;

            if (ultraTreeNode.Cells.Exists("rebatescategory")
                && (cell = ultraTreeNode.Cells["rebatescategory"]) != null
                && cell.Value is string)
            {
                rebatesCategory = (string) cell.Value;
            }
            else
            {
                rebatesCategory = null;
            }

            if (ultraTreeNode.Cells.Exists("rebatescontractidentifier")
                && (cell = ultraTreeNode.Cells["rebatescontractidentifier"]) != null
                && cell.Value is string)
            {
                rebatesContractIdentifier = (string) cell.Value;
            }
            else
            {
                rebatesContractIdentifier = null;
            }

            PackageData packageDataTmp;
            for (int i = 0; i < count; i++)
            {
                if ((packageDataTmp = _PackagesCache[i]) != null
                    && string.Compare(packageDataTmp.PCN, pcn, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    package = packageDataTmp;
                    return;
                }
            }

            package = null;
        }

        /// <summary>
        /// Delegates to the overload below and turns a null package array into an empty one.
        /// </summary>
        PackageData[] IPackageDataResultView.GetSelectedPackages()
        {
            PackageData[] packages;
            string[] rebatesCategories;
            string[] rebatesContractIdentifiers;

            ((IPackageDataResultView) this).GetSelectedPackages(out packages, out rebatesCategories, out rebatesContractIdentifiers);

            return packages ?? new PackageData[0];
        }

        /// <summary>
        /// Needs pcn, rebatescategory and rebatescontractidentifier columns. The ERP-S schema has
        /// no rebatescategory column, so ERP-S results give empty arrays. The arrays are sized to
        /// the selection, and a slot stays null when its row cannot be resolved. The contract
        /// identifier is read only when a category string is present.
        /// </summary>
        void IPackageDataResultView.GetSelectedPackages(out PackageData[] packages, out string[] rebatesCategories, out string[] rebatesContractIdentifiers)
        {
            if (_PackagesCache == null
                || ultraTreeResults == null
                || ultraTreeResults.ColumnSettings == null
                || ultraTreeResults.ColumnSettings.ColumnSets == null
                || ultraTreeResults.ColumnSettings.ColumnSets.Count < 1
                || ultraTreeResults.ColumnSettings.ColumnSets[0] == null
                || ultraTreeResults.ColumnSettings.ColumnSets[0].Columns == null
                || ultraTreeResults.ColumnSettings.ColumnSets[0].Columns.Exists("pcn") == false
                || ultraTreeResults.ColumnSettings.ColumnSets[0].Columns.Exists("rebatescategory") == false
                || ultraTreeResults.ColumnSettings.ColumnSets[0].Columns.Exists("rebatescontractidentifier") == false
                || ultraTreeResults.SelectedNodes == null)
            {
                packages = new PackageData[0];
                rebatesCategories = new string[0];
                rebatesContractIdentifiers = new string[0];
                return;
            }

            UltraTreeNode ultraTreeNode;
            TreeNodeCellsCollection ultraTreeNodeCells;
            UltraTreeNodeCell cell;

            string identifierTmp;

            int count = ultraTreeResults.SelectedNodes.Count;
            packages = new PackageData[count];
            rebatesCategories = new string[count];
            rebatesContractIdentifiers = new string[count];

            for (int i = 0; i < count; i++)
            {
                if ((ultraTreeNode = ultraTreeResults.SelectedNodes[i]) != null
                    && (ultraTreeNodeCells = ultraTreeNode.Cells) != null
                    && (cell = ultraTreeNodeCells["packageidentifier"]) != null
                    && (identifierTmp = cell.Value as string) != null)
                {
                    packages[i] = GetPackageFromCache(identifierTmp);

                    if ((cell = ultraTreeNodeCells["rebatescategory"]) != null && cell.Value is string)
                    {
                        rebatesCategories[i] = (string) cell.Value;

                        if ((cell = ultraTreeNodeCells["rebatescontractidentifier"]) != null && cell.Value is string)
                        {
                            rebatesContractIdentifiers[i] = (string) cell.Value;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sorts a copy of the cache by name, ignoring case, with nulls last. The cache itself
        /// keeps its order.
        /// </summary>
        private List<PackageData> GetSortedPackagesCache()
        {
            List<PackageData> result;
            if (_PackagesCache == null)
            {
                result = new List<PackageData>(0);
            }
            else
            {
                result = new List<PackageData>(_PackagesCache);
            }

            result.Sort(delegate(PackageData x, PackageData y)
                {
                    if (x == y)
                    {
                        return 0;
                    }

                    if (x == null)
                    {
                        return 1;
                    }

                    if (y == null)
                    {
                        return -1;
                    }

                    return StringComparer.InvariantCultureIgnoreCase.Compare(x.Name, y.Name);
                });

            return result;
        }

        private string GetPcnFromNode(UltraTreeNode node)
        {
            return GetStringFromNode(node, "pcn");
        }

        private string GetPackageIdentifierFromNode(UltraTreeNode node)
        {
            return GetStringFromNode(node, "packageidentifier");
        }

        /// <summary>
        /// Returns the cell value as a string, or null when the node, column or cell is missing or
        /// the value is not a string.
        /// </summary>
        private string GetStringFromNode(UltraTreeNode node, string column)
        {
            UltraTreeNodeCell cell;
            if (node == null
                ||
                string.IsNullOrEmpty(column)
                || node.Cells == null
                || node.Cells.Exists(column) == false
                || (cell = node.Cells[column]) == null)
            {
                return null;
            }

            return cell.Value as string;
        }

        private PackageData GetPackageFromNode(UltraTreeNode node)
        {
            string identifier;
            if ((identifier = GetPackageIdentifierFromNode(node)) == null)
            {
                return null;
            }

            return GetPackageFromCache(identifier);
        }

        /// <summary>
        /// Matches GetPackageIdentifier against the identifier with an invariant-culture
        /// comparison. A match whose data is incomplete but which has a PCN is fetched again on its
        /// own. The first returned package then replaces the cache entry, so the next lookup skips
        /// the fetch. A failed fetch returns the incomplete package.
        /// </summary>
        private PackageData GetPackageFromCache(string identifier)
        {
            int array_length = _PackagesCache == null ? 0 : _PackagesCache.Count;

            for (int i = 0; i < array_length; ++i)
            {
                PackageData pd;
                if ((pd = _PackagesCache[i]) != null
                    && string.Compare(pd.GetPackageIdentifier(), identifier, StringComparison.InvariantCulture) == 0)
                {
                    if (pd.HasCompleteData == false && string.IsNullOrEmpty(pd.PCN) == false)
                    {
                        // assert
                        // request is not "executed" --> execute it (perhaps S with synchron behavior)

                        PackageDataRequest pdr = MedService.GetPackageDataRequestForActualPatient(DateTime.Now);
                        if (pdr != null)
                        {
                            pdr.Pcns = new List<string>();
                            pdr.Pcns.Add(pd.PCN);

                            PackageDataResult pr = MedService.GetPackageDataFromRequest(pdr);
                            if (pr != null
                                && pr.Successful == true
                                && pr.HasData == true)
                            {
                                pd = pr.Data[0];
                                _PackagesCache[i] = pd; // be lazy -> next encounter should have all the data
                            }
                        }
                    }
                    return pd;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets InProgress to true, which switches the wait cursor or the child window's progress
        /// state through OnInProgressChanged.
        /// </summary>
        public void StartInProgressVerification()
        {
            InProgress = true;
        }

        public void StopInProgressVerification()
        {
            InProgress = false;
        }

        #region IClearableView Members

        /// <summary>
        /// Does nothing when the cache is already empty. Otherwise it drops the cache and calls
        /// EndUpdate with no request. That resets _LastRequest to null and rebuilds an empty tree.
        /// </summary>
        void IClearableView.Clear()
        {
            if (_PackagesCache == null || _PackagesCache.Count < 1)
            {
                return;
            }

            _PackagesCache = null;
            ((IPackageDataResultView) this).EndUpdate();
        }

        #endregion

        #region IPrescriptedPackagesControl Members

        /// <summary>
        /// The statistics are kept only until the next EndUpdate, which reads them and then clears
        /// them.
        /// </summary>
        public void Load(PackageCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            _StatisticsCache = items;
        }

        #endregion

        #region IPackageDataResultView Members

        /// <summary>
        /// No preparation is needed: packages go straight into the cache through the Add methods,
        /// and only EndUpdate touches the tree.
        /// </summary>
        void IPackageDataResultView.BeginUpdate()
        {
        }

        int IPackageDataResultView.EndUpdate()
        {
            return ((IPackageDataResultView) this).EndUpdate(null);
        }

        /// <summary>
        /// Lets EndUpdate send itself back to the UI thread with the same request.
        /// </summary>
        delegate int EndUpdateDelegate(PackageDataRequest request);

        /// <summary>
        /// Runs on the UI thread and calls itself through Invoke when needed. It stores the
        /// request, rebuilds the tree, creates and fills the table and binds it. It then
        /// translates, hides, sorts, colours and sizes the columns. It returns the number of
        /// non-null packages, or -1 when no column set is bound.
        /// </summary>
        int IPackageDataResultView.EndUpdate(PackageDataRequest request)
        {
            if (InvokeRequired)
            {
                // assumption: TS streaming result can only arrive through UI thread..
                return (int) Invoke(new EndUpdateDelegate(((IPackageDataResultView) this).EndUpdate), request);
            }

            // The request is stored before anything is built, so the context menu and selection
            // logic see the new search type.
            _LastRequest = request;

            if (_PackagesCache == null)
            {
                _PackagesCache = new List<PackageData>(0);
            }

            ReInitUltraTreeResults();
            _RebatesAllowed = request != null && request.RebatesAllowed;

            var resultsDataSource = CreateResultsDataSource(request);
            FillResultsDataSource(resultsDataSource, request);

            ultraTreeResults.DataSource = resultsDataSource;

            UltraTreeColumnSet columnSet;
            TreeColumnsCollection columns;
            GetUltraTreeColumns(out columnSet, out columns);

            if (request != null && request.RequestType != PackagaDataRequestType.ErpSPrefered)
            {
                // Visual markers are bold for non-ERP-S requests only. With a null request the
                // column exists but is not bolded.
                columns["visualmarkers"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
            }

            // The statistics were used during the fill above and are dropped so that they do not
            // carry over to later results.
            _StatisticsCache = null;

            if (columnSet == null || columns == null)
            {
                return -1;
            }

            TranslateColumnHeaders(columns, request == null ? SearchType.Unknown : request.Filter.SearchType);
            HideColumns(columns, request == null ? SearchType.Unknown : request.Filter.SearchType);
            AssignSortComparersToColumns(columns);
            // SortColumns runs only for an HZV patient with an IV schein, an S3C patient with one
            // of the listed schein types, or a patient search child window. Otherwise the tree's
            // sorted columns are left as they are.
            if ((PhrService.CurrentPatient != null && PhrService.CurrentPatient.hasHzvContext
                 && SmService.CurrentSchein != null && SmService.CurrentSchein is IvSchein)
                || (PhrService.CurrentPatient != null
                    && PhrService.CurrentPatient.hasS3CContext
                    && SmService.CurrentSchein != null
                    && (SmService.CurrentSchein.ScheinType == ScheinType.regular
                        || SmService.CurrentSchein.ScheinType == ScheinType.single
                        || SmService.CurrentSchein.ScheinType == ScheinType.model10
                        || SmService.CurrentSchein.ScheinType == ScheinType.longTerm)
                 || base.SearchChildWindow is MedicamentSearchChildWindowPatient))
            {
                SortColumns(columnSet, columns, request);
            }

            // Each step works on the bound columns. The rebate colours are applied after
            // StyleUltraTreeNodes, and the selection type is set last for this search type.
            DisableSortColumns(columns);
            StyleUltraTreeNodes(null, true);
            ColorCheapestPackages(columns, request);
            ColorPriceChanges(columns);
            AssignFixedSizes(columns);
            PerformAutoSizing(columns);
            ShowResultCount();
            ColorPackageNode(ultraTreeResults.Nodes, _RebatesAllowed);
            AssignSelectionType(request);

            return GetContextValidPackagesCount();
        }

        /// <summary>
        /// Clears the selection, then selects the first row and makes it the active row in view. An
        /// exception there is swallowed, leaving no selection.
        /// </summary>
        void IPackageDataResultView.SelectPackage()
        {
            if (ultraTreeResults == null
                || ultraTreeResults.Nodes == null || ultraTreeResults.Nodes.Count < 1
                || ultraTreeResults.Nodes[0] == null
                || ultraTreeResults.SelectedNodes == null)
            {
                return;
            }

            ultraTreeResults.SelectedNodes.Clear();
            try
            {
                ultraTreeResults.Nodes[0].Selected = true;
                ultraTreeResults.ActiveNode = ultraTreeResults.Nodes[0];
                ultraTreeResults.ActiveNode.BringIntoView();
            }
            catch (Exception)
            {
                // hide "selection"-bugy when searching, and then clicking the same search again..
                // => no selection is needed
            }
        }

        #endregion

        #region IPackageDataResultLookup Members

        /// <summary>
        /// Appends every item of the result, creating the cache on first use. Nothing reaches the
        /// tree until EndUpdate is called.
        /// </summary>
        void IPackageDataResultLookup.Add(PackageDataResult items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            if (_PackagesCache == null)
                _PackagesCache = new List<PackageData>(items.Count);
            _PackagesCache.AddRange(items.Data);
        }

        /// <summary>
        /// A single package is appended the same way, and a null package throws instead of being
        /// stored.
        /// </summary>
        void IPackageDataResultLookup.Add(PackageData item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (_PackagesCache == null)
                _PackagesCache = new List<PackageData>(1);
            _PackagesCache.Add(item);
        }

        #endregion

        #region IFocusableView Members

        /// <summary>
        /// Runs on the UI thread and focuses the tree only when the child window's document is
        /// active. Focus errors are swallowed. A pending first-row selection is then carried out,
        /// because the flag is set and SelectFirstNode sees the second call.
        /// </summary>
        void IFocusableView.Focus()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(((IFocusableView) this).Focus));
                return;
            }

            try
            {
                SearchChildWindow searchChildWindow = SearchChildWindow;
                if (searchChildWindow == null || !searchChildWindow.CheckIsDocumentActive())
                    return;

                ultraTreeResults.Focus(); // needed for statistics and patient info; suppress warning: in MAF systems .Focus() with no active tab at startup causes exception
            }
            catch
            {
            }

            if (_firstNodeSelectionPending)
            {
                SelectFirstNode();
                _firstNodeSelectionPending = false;
            }
        }

        #endregion

        #region IMessageBoxShowingView Member

        /// <summary>
        /// Suppresses only the dialog that appears when filtering leaves no valid results. Status
        /// line messages are still shown.
        /// </summary>
        private bool _SuppressMessages = false;
        bool IMessageBoxShowingView.SuppressMessages
        {
            set { this._SuppressMessages = value; }
        }
        #endregion

        #region ISearchOptionsLoader Members

        /// <summary>
        /// Reading search options is not supported; only Load is.
        /// </summary>
        SearchOptions ISearchOptionsLookup.Get()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stores the rebated-first option from the given options; a null item throws a
        /// NullReferenceException.
        /// </summary>
        void ISearchOptionsLookup.Load(SearchOptions item)
        {
            _SortRebatedPackagesToFront = item.SortRebatedPackagesToFront;
        }

        private bool _SortRebatedPackagesToFront = false;
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created with the designer components and disposed with them. toolTip1 is the tooltip the
        /// hover handler sets and clears.
        /// </summary>
        private System.Windows.Forms.ToolTip colToolTip;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbar");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchResultsControl));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuResults = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuResults");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddPharmaOccToKvPrescr = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToKvPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddPharmaOccToPrivPrescr = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToPrivPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddPharmaOccToBtmPrescr = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToBtmPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddPharmaOccToGreenPrescr = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToGreenPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHideFromList = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolHideFromList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddContinuousMedicationToPatient = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddContinuousMedicationToPatient");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteContinuousMedication = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteContinuousMedication");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddToMedicationCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddToMedicationCategory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteMedicationCategoryEntry = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteMedicationCategoryEntry");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddPharmaOccToEmergencyRecord = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToEmergencyRecord");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddToTakingPlan = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddToTakingPlan");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddContinuousMedicationToPatient");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToKvPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToBtmPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToPrivPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddToMedicationCategory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteContinuousMedication");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteMedicationCategoryEntry");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToGreenPrescr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddPharmaOccToEmergencyRecord");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolAddToTakingPlan");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolHideFromList");
            colToolTip = new System.Windows.Forms.ToolTip(this.components);
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowMoveable;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "popupMenuResults");
            this.ultraTreeResults.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraTreeResults_MouseEnterElement);
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            resources.ApplyResources(ultraToolbar, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // popupMenuResults 
            // 
            resources.ApplyResources(popupMenuResults.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            // 
            // buttonToolAddContinuousMedicationToPatient
            // 
            buttonToolAddContinuousMedicationToPatient.InstanceProps.IsFirstInGroup = true;
            // 
            // buttonToolAddToMedicationCategory
            // 
            buttonToolAddToMedicationCategory.InstanceProps.IsFirstInGroup = true;
            // 
            // buttonToolAddPharmaOccToEmergencyRecord
            // 
            buttonToolAddPharmaOccToEmergencyRecord.InstanceProps.IsFirstInGroup = true;
            // 
            // buttonToolAddToTakingPlan
            // 
            buttonToolAddToTakingPlan.InstanceProps.IsFirstInGroup = true;
            popupMenuResults.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAddPharmaOccToKvPrescr,
            buttonToolAddPharmaOccToPrivPrescr,
            buttonToolAddPharmaOccToBtmPrescr,
            buttonToolAddPharmaOccToGreenPrescr,
            buttonToolHideFromList,
            buttonToolAddContinuousMedicationToPatient,
            buttonToolDeleteContinuousMedication,
            buttonToolAddToMedicationCategory,
            buttonToolDeleteMedicationCategoryEntry,
            buttonToolAddPharmaOccToEmergencyRecord,
            buttonToolAddToTakingPlan});
            popupMenuResults.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool11 
            // 
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool12 
            // 
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool13 
            // 
            resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            buttonTool13.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool14 
            // 
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool15 
            // 
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool16 
            // 
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool17 
            // 
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool18 
            // 
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool20 
            // 
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool21 
            // 
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool22 
            // 
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuResults,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool20,
            buttonTool21,
            buttonTool22});
            // 
            // MedicamentSearchResultsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MedicamentSearchResultsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
