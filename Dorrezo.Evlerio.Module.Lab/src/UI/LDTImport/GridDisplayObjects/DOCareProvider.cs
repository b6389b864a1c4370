/*
 * Holds the display row for a finding's care provider. It carries the finding's sequence number, a
 * fixed label, a CareProvider text that starts empty and is set only from outside, and a Space
 * value that stays empty.
 */
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
	internal class DOCareProvider
	{
		#region Members

		//Private decl.
		private int _FindingSeqNr;
		private string _CareProviderLabel;
		private string _CareProvider;
		private string _Space;
		private const string CARE_PROVIDER_LABEL = "Behandler";

		#endregion

		#region Constructor

		internal DOCareProvider(int pFindingSeqNr)
		{
			// DOCaptionGNR creates exactly one of these per caption block.
			this._FindingSeqNr = pFindingSeqNr;
			this._CareProviderLabel = CARE_PROVIDER_LABEL;
			this._CareProvider = string.Empty;
			this._Space = string.Empty;
		}

		#endregion

		#region Properties
		
		public int FindingSeqNr
		{
			get { return this._FindingSeqNr; }
		}

		public string CareProviderLabel
		{
			get { return this._CareProviderLabel; }
		}

		public string CareProvider
		{
			get { return this._CareProvider; }
			set { this._CareProvider = value; }
		}

		public string Space
		{
			get { return this._Space; }
		}
		#endregion
	}
}
