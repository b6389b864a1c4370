/*
 * Holds the display row for a finding's accounting entry. It carries the finding's sequence
 * number, the fixed label, a ScheinID that can be edited and a Space value that always stays
 * empty, all exposed through properties.
 */
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
	internal class DOAccountingInfo
	{
		#region Members

		//Private decl.
		private int _FindingSeqNr;
		private string _AccountingLabel;
		private string _ScheinID;
		private string _Space;
		private const string ACCOUNTING_LABEL = "Schein";

		#endregion

		#region Constructor

		internal DOAccountingInfo(int pFindingSeqNr)
		{
			// ScheinID starts empty and changes only through its setter. Space is never set after
			// this point.
			this._FindingSeqNr = pFindingSeqNr;
			this._AccountingLabel = ACCOUNTING_LABEL;
			this._ScheinID = string.Empty;
			this._Space = string.Empty;
		}
		#endregion

		#region Properties
		
		public int FindingSeqNr
		{
			get { return this._FindingSeqNr; }
		}

		public string AccountingLabel
		{
			get { return this._AccountingLabel; }
		}

		public string ScheinID
		{
			get { return this._ScheinID; }
			set { this._ScheinID = value; }
		}

		public string Space
		{
			get { return this._Space; }
		}

		#endregion
	}
}
