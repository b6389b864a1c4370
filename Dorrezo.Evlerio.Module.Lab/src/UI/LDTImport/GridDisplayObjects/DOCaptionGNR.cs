/*
 * Builds the Gebuehrennummer block shown under one finding, using that finding's results. The
 * constructor walks every result and wraps each of its Gebuehrennummern in a DOGebuehrennummer. It
 * then always adds exactly one DOCareProvider, and adds one DOAccountingInfo only when at least
 * one Gebuehrennummer was found. Every child row carries the finding's sequence number.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
	/// <summary>
	/// Summary description for CaptionGNR.
	/// </summary>
	internal class DOCaptionGNR
	{
		#region Members

		//Private decl.
		private int _FindingSeqNr;
		private string _CaptionGNummer;
		private List<DOAccountingInfo> _DOAccountingInfo;
		private List<DOCareProvider> _DOCareProvider;
		private List<DOGebuehrennummer> _DOGebuehrennummer;
		
		private const string CAPTION_GNR = "Leistungsziffern";

		#endregion

		#region Constructor

		internal DOCaptionGNR(Beo.Lab.Finding pFinding)
		{
			this._FindingSeqNr = pFinding.SequenceNumber;
			this._CaptionGNummer = CAPTION_GNR;

			this._DOAccountingInfo = new List<DOAccountingInfo>();
			this._DOCareProvider = new List<DOCareProvider>();

			this._DOGebuehrennummer = new List<DOGebuehrennummer>();

			// Example: two results with three and zero Gebuehrennummern give three
			// DOGebuehrennummer rows in result order, one care provider and one accounting row. A
			// finding with none gives an empty accounting list.
			foreach (Beo.Lab.Result result in pFinding.Results)
			{
				foreach (Beo.Lab.Gebuehrennummer gnr in result.Gebuehrennummern)
				{
					this._DOGebuehrennummer.Add(new DOGebuehrennummer(pFinding.SequenceNumber, gnr));		
				}
			}

			DOCareProvider careProvider = new DOCareProvider(pFinding.SequenceNumber);
			this._DOCareProvider.Add(careProvider);

			// The accounting row depends on the count the loops just built, so this check must
			// stay after them.
			if (this._DOGebuehrennummer.Count > 0)
			{
				DOAccountingInfo accountingInfo = new DOAccountingInfo(pFinding.SequenceNumber);
				this._DOAccountingInfo.Add(accountingInfo);
			}
		}
		#endregion

		#region Properties
		
		public int FindingSeqNr
		{
			get { return this._FindingSeqNr; }
		}

		public string CaptionGNummer
		{
			get { return this._CaptionGNummer; }
		}

		public List<DOAccountingInfo> DOAccountingInfo
		{
			get { return this._DOAccountingInfo; }
			set { this._DOAccountingInfo = value; }
		}

		public List<DOCareProvider> DOCareProvider
		{
			get { return this._DOCareProvider; }
			set { this._DOCareProvider = value; }
		}

		public List<DOGebuehrennummer> DOGebuehrennummer
		{
			get 
			{ 
				return this._DOGebuehrennummer;
			}
			set
			{
				this._DOGebuehrennummer = value;
			}
		}
		#endregion
	}
}
