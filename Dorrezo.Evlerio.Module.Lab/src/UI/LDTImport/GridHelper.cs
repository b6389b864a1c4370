/*
 * Static helpers for an Infragistics grid that shows imported lab findings in nested bands. The
 * band and column key constants identify rows and cells. Navigation methods climb from any row to
 * its finding row, or go down through the caption band to the accounting and care-provider rows.
 * Styling helpers color out-of-range results, set a fixed-width font, attach or reset link
 * editors, and hide child rows. MatchCostCenter and SetImportStateOfGNR write their choices back
 * onto the finding objects, and _LabHelper is fetched once when the type is initialized.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Security;

using Infragistics.Win.FormattedLinkLabel;
using LinkClickedEventHandler = Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{

	/// <summary>
	/// Tree Rows are used as window areas in the list. The ParentRow has kind of a DetailRow beneath, which are shown only when
	/// the actionbutton which is stored in this setting is clicked. False means hidden, true means shown. This is the default value, but puts in 
	/// consideration the preference respectively, what kind actionbuttons have been used in the import of labs.
	/// Initial start position (tree is with collapsed view) shows all items in one kind of sg.
	/// </summary>
	class GridHelper
	{

		#region LabHelperInstance
		/// <summary>
		/// Shared by all calls and obtained once at type initialization; IsOrderAccountable
		/// delegates to it.
		/// </summary>
		private static LabHelper _LabHelper = LabHelper.GetInstance();
		/// <summary>
		/// Resolved from the service manager once, when the type is initialized.
		/// </summary>
		private static Client.Services.ILabService _LabService = Client.Services.ServiceManager.GetService<Client.Services.ILabService>();
		#endregion

		/// <summary>
		/// Key of the top-level band, which is the runtime name of a generic List&lt;T&gt;;
		/// GetFindingRow climbs parent rows until it reaches a row with this key.
		/// </summary>
		public const string BAND_DISPLAY_FINDING = "List`1";
		public const string BAND_STATUS_INFO = "DOStatusInfo";
		public const string BAND_FINDING_DETAIL = "DOFindingDetail";
		public const string BAND_DISPLAY_GNR = "DOGebuehrennummer";
		public const string BAND_ORDER_RELATED_INFO = "OrderRelatedInfo";
		public const string BAND_DISPLAY_RESULT = "DOResult";
		public const string BAND_CAPTION_GNR = "DOCaptionGNR";
		public const string BAND_ACCOUNTING_INFO = "DOAccountingInfo";
		public const string BAND_CARE_PROVIDER = "DOCareProvider";

		/// <summary>
		/// Column keys passed to Cells[...] on rows of the finding band.
		/// </summary>
		public const string COL_FINDING_SEQ_NR = "FindingSeqNr";
        public const string COL_IMPORT_DATE = "ImportDate";
		public const string COL_LAB_SHORT_KEY = "LabShortKey";
        public const string COL_PATIENT_NAME = "PatientFamilyName";
        public const string COL_PATIENT_FIRST_NAME = "PatientFirstName";
		public const string COL_PATIENT_BIRTH_DATE = "PatientBirthDate";
		public const string COL_FINDING = "Finding";
		public const string COL_DELETE_FLAG = "DeleteFlag";
		public const string COL_TEXT = "Text";
		public const string COL_COST_CENTER_NAME = "CostCenterName";
		public const string COL_CAPTION_GNR = "CaptionGNummer";
		public const string COL_IMPORT_STATE = "ImportState";
		public const string COL_INFO_TEXT = "InfoText";

		/// <summary>
		/// Column keys of rows in the result band, used by HandleOutOfRangeValues.
		/// </summary>
		public const string COL_RESULT_SEQ_NR = "ResultSeqNr";
		public const string COL_TEST_IDENT = "TestIdent";
		public const string COL_TEST_DESCRIPTION = "TestDescription";
		public const string COL_RESULT_DESCRIPTION = "ResultDescription";
		public const string COL_UNIT_OF_MEASURE = "UnitOfMeasure";
		public const string COL_REFERENCES = "References";
		public const string COL_BOUNDARY_VAL_INDIC = "BoundaryValueIndicator";
		public const string COL_TEST_INFO = "TestInformation";

		/// <summary>
		/// Column keys of rows in the fee-number band; SetImportStateOfGNR reads COL_GNR_ID from
		/// the row of the edited import cell.
		/// </summary>
		public const string COL_GNR_ID = "GebuehrennummerID";
		public const string COL_IMPORT = "Import";
		public const string COL_LEISTUNGSZIFFER = "Leistungsziffer";
		public const string COL_COSTS_IN_CENT = "CostsInCent";
		public const string COL_MULTIPLICATOR = "Multiplicator";
		public const string COL_TEST_TYPE = "TestType";
		public const string COL_EXPLAIN_STATEMENT = "ExplanatoryStatement";

		public const string COL_SCHEIN_SELECTION = "ScheinID";
        public const string COL_SCHEIN_LABEL = "AccountingLabel";
		public const string COL_CARE_PROVIDER_SELECTION = "CareProvider";
        public const string COL_CARE_PROVIDER_LABEL = "CareProviderLabel";

		public const string COL_SPACE = "Space";

		/// <summary>
		/// German header captions for the result and fee-number columns.
		/// </summary>
		public const string COL_HEADER_TEST_IDENT = "Test-Ident";
		public const string COL_HEADER_TEST_DESCR = "Beschreibung";
		public const string COL_HEADER_RESULT_DESCR = "Ergebnis";
		public const string COL_HEADER_UNIT_MEASURE = "Einheit";
		public const string COL_HEADER_REFERENCES = "Norm-/Referenzwert";
		public const string COL_HEADER_BOUNDARY_INDIC = "Grenzwertindikator";
		public const string COL_HEADER_TEST_INFO = "Testbezogener Hinweis";
		public const string COL_HEADER_LEISTUNGSZIFFER = "Leistungsziffer";
		public const string COL_HEADER_COSTS_IN_CENT = "Kosten in Cent";
		public const string COL_HEADER_MULTIPLICATOR = "Multiplikator";
		public const string COL_HEADER_TEST_TYPE = "Art der Untersuchung";
		public const string COL_HEADER_EXPLAIN_STATEMENT = "Freier Begründungstext";

		/// <summary>
		/// Separator used by CreateColonConcatination; despite its name it is a comma followed by a
		/// space.
		/// </summary>
		public const string COLON = ", ";
		public const string SPACE = " ";

		/// <summary>
		/// determine the cost center associated with either the finding, the current user or the laboratory cooperation. 
		/// If more than one remains, choose the one that is accountable for the accounting type of the finding.
		/// If none could be determined - return 'unknown'.
		/// </summary>
		internal static String MatchCostCenter(Finding pFinding)
		{
			// A cost center already set on the finding wins, and nothing is written back in that
			// case.
			if (pFinding.CostCenterID.HasValue)
			{
				return Dorrezo.Evlerio.Security.CostCenter.FindByID(pFinding.CostCenterID.Value).Name;
			}
			
			// A user with exactly one cost center gets that one, and its ID is stored on the
			// finding so later calls take the first branch.
			if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length == 1)
			{
				pFinding.CostCenterID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].ID;
				return Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Name;
			}
			// Collects the cost centers of every lab cooperation whose customer number equals the
			// finding's; without a laboratory the list stays empty.
			List<CostCenter> tmpOrderKis = new List<CostCenter>();

			if (pFinding.Laboratory != null)
			{
				foreach (Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation tmpLCCC in pFinding.Laboratory.LabCostCenterCooperationList)
				{
					if (tmpLCCC.CustomerNo == pFinding.CustomerNumber)
					{
						tmpOrderKis.Add(CostCenter.FindByID(tmpLCCC.CostCenterID));
					}
				}
			}

			// A single candidate is taken regardless of the accounting type.
			if (tmpOrderKis.Count == 1)
			{
				pFinding.CostCenterID = tmpOrderKis[0].ID;
				return CostCenter.FindByID(tmpOrderKis[0].ID).Name;
			}
			// Ist der Kreis der KIS bereits auf 1 beschränkt, so spielt die Art der Abrechnung keine Rolle mehr
			else	// >1 -> den KIS wählen, welcher abrechenbar ist...
			{
				// This branch also handles zero candidates: the loop below never runs, first stays
				// false, and the result is SR.Value_Unknown.
				if (pFinding.Abrechnungstyp == null)
				{
					return SR.Value_Unknown;
				}

				// first ends true only when exactly one candidate fits the accounting type.
				// Example: with A (statutory only), B (private) and C (private) and type "P", B
				// sets first to true, C resets it and breaks, giving Unknown. With type "K", only
				// A matches and is returned.
				Boolean first = false;
				CostCenter tmpKis = null;

				foreach (CostCenter tmpCostCenter in tmpOrderKis)
				{
					// "K" needs the statutory flag, while "P" or "I" needs the private flag.
					if ((tmpCostCenter.AbrechnungsArtGesetzlich && pFinding.Abrechnungstyp == "K")
						|| (tmpCostCenter.AbrechnungsArtPrivat && (pFinding.Abrechnungstyp == "P" || pFinding.Abrechnungstyp == "I")))
					{
						if (tmpKis == null)
						{
							first = true;
						}
						else
						{
							first = false;
							break;
						}
						tmpKis = tmpCostCenter;
					}
				}

				if (first == true)
				{
					pFinding.CostCenterID = tmpKis.ID;
					return tmpKis.Name;
				}
				else
				{
					return SR.Value_Unknown; // SR Could not determine cost center
				}
				
			}
		}

		/// <summary>
		/// Joins the non-null, non-empty items with ", ". For example, ["Doe", null, "", "Jane"]
		/// gives "Doe, Jane", and an empty list gives "".
		/// </summary>
		internal static String CreateColonConcatination(List<String> pList)
		{
			StringBuilder tmpSb = new StringBuilder();
			String tmpString;
			for (int i = 0; i < pList.Count; i++)
			{
				if (pList[i] != null && !pList[i].ToString().Equals(String.Empty))
				{
					// No separator is added before the next item if the text so far already ends
					// with ", ", for example when an item itself ends with it.
					if (tmpSb.ToString() != String.Empty && !tmpSb.ToString().EndsWith(COLON))
					{
						tmpSb.Append(COLON);
					}
					tmpString = (String)pList[i];
					tmpSb.Append(tmpString);

				}
			}
			return tmpSb.ToString();

		}

		/// <summary>
		/// Joins the non-null, non-empty items with single spaces, so ["Dr.", "Jane", "Doe"] gives
		/// "Dr. Jane Doe". Whitespace-only items are kept.
		/// </summary>
		internal static String CreateSpaceConcatination(List<String> pList)
		{
			StringBuilder tmpSb = new StringBuilder();
			String tmpString;
			for (int i = 0; i < pList.Count; i++)
			{
				if (pList[i] != null && !pList[i].ToString().Equals(String.Empty))
				{
					if (tmpSb.Length > 0)
					{
						tmpSb.Append(SPACE);
					}
					tmpString = (String)pList[i];
					tmpSb.Append(tmpString);
				}
			}
			return tmpSb.ToString();
		}

        /// <summary>
        /// Sets the tooltip for a finding
        /// </summary>
        /// <param name="pRow"></param>
        /// <param name="pDispFinding"></param>
        /// <since>1.04.001-22.4</since>
        internal static void GetTooltip4Finding(UltraGridRow pRow, DOFinding pDispFinding, FindingGridUC.DisplayContext pDisplayContext)
        {
            // Every cell in the row gets the same finding tooltip, which is recomputed for each
            // cell.
            foreach (UltraGridCell cell in pRow.Cells)
            {
                cell.ToolTipText = pDispFinding.GetTooltip(pDisplayContext);
            }
        }

		internal static String GetTooltip4BoundaryValue(String pValue)
		{
			return DOResult.GetTooltip4BoundaryValue(pValue);
		}


		/// <summary>
		/// Returns null for a null row. Any other row must lie below a row of the top-level band,
		/// because the loop follows ParentRow until it reaches that band.
		/// </summary>
		internal static UltraGridRow GetFindingRow(UltraGridRow pCurrentRow)
		{
			UltraGridRow tmpRow = pCurrentRow;

			if (tmpRow != null)
			{
				while (tmpRow.Band.Key != BAND_DISPLAY_FINDING)
				{
					tmpRow = tmpRow.ParentRow;
				}
			}
			return tmpRow;

		}

		/// <summary>
		/// Maps a grid row back to its display object by locating the finding row and then scanning
		/// the list. Returns null if either argument is null or nothing matches.
		/// </summary>
		internal static DOFinding GetDOFindingFromRow(UltraGridRow pCurrentRow, List<DOFinding> pDatasource)
		{
			if (pCurrentRow != null && pDatasource != null)
			{
				UltraGridRow tmpRow = GetFindingRow(pCurrentRow);
				Finding tmpFinding = (Finding)tmpRow.Cells[COL_FINDING].Value;
				int tmpFindingSeqNr = (int)tmpRow.Cells[COL_FINDING_SEQ_NR].Value;
				foreach (DOFinding tmpDispFinding in pDatasource)
				{
					// A display finding that has a FindingID is compared by ID only. One without
					// an ID is compared by sequence number. The first match is returned.
					if (tmpDispFinding.Finding.FindingID != null)
					{
						if (tmpDispFinding.Finding.FindingID == tmpFinding.FindingID)
						{
							return tmpDispFinding;
						}
					}
					else if (tmpDispFinding.FindingSeqNr == tmpFindingSeqNr)
					{
						return tmpDispFinding;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Resets the editors on the finding row's own cells and on the first status-info child
		/// row. The row must have a BAND_STATUS_INFO child band.
		/// </summary>
		internal static void ResetAllLinks(UltraGridRow pRow)
		{
			foreach (UltraGridCell tmpCell in pRow.Cells)
			{
				ResetLink(tmpCell);
			}
			if (pRow.ChildBands[BAND_STATUS_INFO].Rows.Count > 0)
			{
				foreach (UltraGridCell tmpCell in pRow.ChildBands[BAND_STATUS_INFO].Rows[0].Cells)
				{
					ResetLink(tmpCell);
				}
			}
		}

		internal static void ResetLink(UltraGridCell pCell)
		{
			// Switches an editor installed by SetLink from FormattedText back to Auto; cells with
			// any other editor are left as they are.
			if (pCell.EditorComponent != null && pCell.EditorComponent is UltraFormattedTextEditor)
			{
				((UltraFormattedTextEditor)pCell.EditorComponent).TreatValueAs = TreatValueAs.Auto;
			}
		}


		internal static void HandleOutOfRangeValues(UltraGridRow pRow)
		{
			// A null or whitespace-only indicator counts as within range and leaves the row
			// unstyled. A non-blank value must be a string.
			Object tmpValue = pRow.Cells[GridHelper.COL_BOUNDARY_VAL_INDIC].Value;
			if (tmpValue != null && !((String)tmpValue).Trim().Equals(String.Empty))
			{
				// The indicator gets an explanatory tooltip, and both the indicator and the result
				// text turn red.
				pRow.Cells[GridHelper.COL_BOUNDARY_VAL_INDIC].ToolTipText = GridHelper.GetTooltip4BoundaryValue((String)tmpValue);
				pRow.Cells[GridHelper.COL_BOUNDARY_VAL_INDIC].Appearance.ForeColor = Color.Red;
				pRow.Cells[GridHelper.COL_RESULT_DESCRIPTION].Appearance.ForeColor = Color.Red;
			}
		}

		internal static void SetFontForValues(UltraGridRow pRow)
		{
			// Sets a fixed-width font on the whole row's appearance.
			pRow.Appearance.FontData.Name = "Courier New";
		}

		internal static void SetLink(UltraGridCell pCell, LinkClickedEventHandler pEventHandler)
		{
			// Each call creates a new editor for the cell, so the handler is attached only to that
			// cell's editor.
			UltraFormattedTextEditor tmpEditor = new UltraFormattedTextEditor();
			tmpEditor.TreatValueAs = TreatValueAs.FormattedText;
			tmpEditor.LinkClicked += pEventHandler;
			pCell.EditorComponent = tmpEditor;
		}

		internal static void HandleLZAndAccounting(UltraGridRow pRow, DOFinding pCurrentDispFinding)
		{
			// Only the first caption row is shown or hidden, and the accounting row under it
			// follows the same flag.
			if (pRow.ChildBands[GridHelper.BAND_CAPTION_GNR] != null)
			{
				// hide the clutter if the finding is not private or has no GNR.
				bool tmpHide = false;
				// Hidden unless the finding type is Selbstzahler or Unterauftrag; a caption row
				// with no fee-number rows is hidden as well.
				if (pCurrentDispFinding.FindingType != FindingType.Selbstzahler && pCurrentDispFinding.FindingType != FindingType.Unterauftrag)
				{
					tmpHide = true;
				}
				if (pRow.ChildBands[GridHelper.BAND_CAPTION_GNR].Rows.Count > 0)
				{
					if (pRow.ChildBands[GridHelper.BAND_CAPTION_GNR].Rows[0].ChildBands[GridHelper.BAND_DISPLAY_GNR].Rows.Count == 0)
					{
						tmpHide = true;
					}
					pRow.ChildBands[GridHelper.BAND_CAPTION_GNR].Rows[0].Hidden = tmpHide;
					if (pRow.ChildBands[GridHelper.BAND_CAPTION_GNR].Rows[0].ChildBands[GridHelper.BAND_ACCOUNTING_INFO].Rows.Count > 0)
					{
						pRow.ChildBands[GridHelper.BAND_CAPTION_GNR].Rows[0].ChildBands[GridHelper.BAND_ACCOUNTING_INFO].Rows[0].Hidden = tmpHide;
					}
				}
			}
		}

		internal static void HandleStatusInfo(UltraGridRow pRow, DOFinding pCurrentDispFinding, IWin32Window pOwner)
		{
			// hide the clutter if the user already made all required settings....
			if (pRow != null)
			{
				// The status row is hidden exactly when the finding is mapped and accountable, and
				// shown again otherwise. A null row is ignored.
				pRow.Hidden = pCurrentDispFinding.IsMappedAndAccountable(pOwner);
			}
		}

		internal static UltraGridCell GetCellForScheine(UltraGridRow pRow)
		{
			UltraGridCell tmpCell = null;
			// Finds the Schein selection cell from an accounting row, a finding row or a status
			// row. A status row starts from its parent finding row. Rows of other bands, or
			// missing child rows, give null.
			switch (pRow.Band.Key)
			{
				case BAND_ACCOUNTING_INFO:
					tmpCell = pRow.Cells[GridHelper.COL_SCHEIN_SELECTION];
					break;
				case BAND_DISPLAY_FINDING:
					if (pRow.ChildBands[BAND_CAPTION_GNR].Rows.Count > 0 && pRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_ACCOUNTING_INFO].Rows.Count > 0)
					{
						tmpCell = pRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_ACCOUNTING_INFO].Rows[0].Cells[GridHelper.COL_SCHEIN_SELECTION];
					}
					break;
				case BAND_STATUS_INFO:
					if (pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows.Count > 0 && pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_ACCOUNTING_INFO].Rows.Count > 0)
					{
						tmpCell = pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_ACCOUNTING_INFO].Rows[0].Cells[GridHelper.COL_SCHEIN_SELECTION];
					}
					break;
			}
			return tmpCell;
		}

		internal static UltraGridCell GetCellForCareProvider(UltraGridRow pRow)
		{
			UltraGridCell tmpCell = null;
			// Uses the same band routing as GetCellForScheine, but ends at the care-provider row
			// instead of the accounting row.
			switch (pRow.Band.Key)
			{
				case BAND_CARE_PROVIDER:
					tmpCell = pRow.Cells[GridHelper.COL_CARE_PROVIDER_SELECTION];
					break;
				case BAND_DISPLAY_FINDING:
					// This checks the care provider band before indexing it. An empty care
					// provider band leaves the cell null.
					if (pRow.ChildBands[BAND_CAPTION_GNR].Rows.Count > 0 && pRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_CARE_PROVIDER].Rows.Count > 0)
					{
						tmpCell = pRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_CARE_PROVIDER].Rows[0].Cells[GridHelper.COL_CARE_PROVIDER_SELECTION];
					}
                    break;
				case BAND_STATUS_INFO:
					if (pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows.Count > 0 && pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_CARE_PROVIDER].Rows.Count > 0)
					{
						tmpCell = pRow.ParentRow.ChildBands[BAND_CAPTION_GNR].Rows[0].ChildBands[BAND_CARE_PROVIDER].Rows[0].Cells[GridHelper.COL_CARE_PROVIDER_SELECTION];
					}
					break;
			}
			return tmpCell;
		}


		/// <summary>
		/// Sets the to-import-status of the current GNR.
		/// </summary>
		/// <param name="pCurrentCell"></param>
		/// <param name="pCurrentDispFinding"></param>
		/// <since>1.04.001-22.4</since>
		public static void SetImportStateOfGNR(UltraGridCell pCurrentCell, DOFinding pCurrentDispFinding)
		{
			// The edited cell holds a bool. Its value is copied onto every fee number, across all
			// results, whose ID equals the ID column in the same grid row.
			bool tmpSetImport = (bool)pCurrentCell.Value;
			foreach (Result tmpResult in pCurrentDispFinding.Finding.Results)
			{
				foreach (Gebuehrennummer tmpGnr in tmpResult.Gebuehrennummern)
				{
					// Lifted nullable equality applies here, so a null ID in the cell matches
					// every fee number whose ID is also null.
					if (tmpGnr.GebuehrennummerID == (long?)pCurrentCell.Row.Cells[GridHelper.COL_GNR_ID].Value)
					{
						tmpGnr.ToImport = tmpSetImport;
					}
				}
			}
		}

		/// <summary>
		/// Checks if the order is accounable, that means all required settings are made in the line of a GNR  - an accountingtype is set, so the
		/// GNR can be imported. Delegates the call to the LabHelper, where this generic functionality lies.
		/// </summary>
		/// <param name="pOrder">The order where all findings will be checked and filled with required fields.</param>
		/// <since>1.04.001-22.4</since>
		public static bool IsOrderAccountable(Order pOrder, IWin32Window pOwner)
		{
			// Delegates to the shared LabHelper instance, which decides for the whole order.
			return _LabHelper.IsAccountable(pOrder, pOwner);
		}


	}
}
