using System;
using System.Text;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MD;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP
{
	/// <summary>
	///     DMP documentation's patient record entry detail type. Is used for patient record display.
	/// </summary>
	public class DmpPatientRecordEntryDetail : AbstractMDPatientRecordEntryDetail
	{
		private DmpDocumentation _DmpDoc;

		public DmpPatientRecordEntryDetail()
		{
		}

		/// <summary>
		///     Creates a new details object for a documentation
		/// </summary>
		/// <param name="dmpDoc">The documentation</param>
		public DmpPatientRecordEntryDetail( DmpDocumentation dmpDoc )
		{
			Dorrezo.Common.Guard.ArgumentNotNull( dmpDoc, "dmpDoc" );

			_DmpDoc = dmpDoc;
		}

		/// <summary>
		///     Access the DMP documentation
		/// </summary>
		public DmpDocumentation DmpDocumentation
		{
			get { return _DmpDoc; }
			set { _DmpDoc = value; }
		}

		/// <summary>
		///     The documented detail's unique identifier
		/// </summary>
		public override long IdDetail { get { return _DmpDoc.DmpDocumentationId; } set { } }

		/// <summary>
		///     Returns a short documentation summary for display that contains the following information:
		///     - DMPType ('DM1', 'DM2', 'KHK', 'Osteoporose', 'Asthma', 'COPD', 'BK', 'HKS', 'HKSND', 'HKSD')
		///     - DMP continuity ('Fortsetzungsdokumentation', 'Erstdokumentation')
		///     - Documentation date
		///     - Validation status ('Nicht geprüft', 'Ordnungsgemäß', 'Auffällig')
		/// </summary>
		/// <returns>Documentation summary</returns>
		public override string ToPatientRecordString()
		{
			// Short type code shown first in the one-line patient record summary.
			string dmpType;

			if ( _DmpDoc is DmpDocumentationDiabetes )
			{
				// Any diabetes type other than Type1 is shown as DM2.
				if ( ((DmpDocumentationDiabetes)_DmpDoc).DiabetesType == DmpDiabetesType.Type1 )
				{
					dmpType = "DM1";
				}
				else
				{
					dmpType = "DM2";
				}
			}
			else if ( _DmpDoc is DmpDocumentationKhk )
			{
				dmpType = "KHK";
			}
			else if ( _DmpDoc is DmpDocumentationOsteoporose )
			{
				dmpType = "Osteoporose";
			}
			else if ( _DmpDoc is DmpDocumentationAsthma )
			{
				dmpType = "Asthma";
			}
			else if ( _DmpDoc is DmpDocumentationCopd )
			{
				dmpType = "COPD";
			}
			else if ( _DmpDoc is DmpDocumentationBrustkrebs )
			{
				dmpType = "BK";
			}
			else if ( _DmpDoc is HksDocumentation )
			{
				// compare the documentation with the new KBV identifiers
				if ( _DmpDoc.KbvIdentifierDmp.HasValue )
				{
					switch ( (DmpKbvIdentifier)_DmpDoc.KbvIdentifierDmp )
					{
						case DmpKbvIdentifier.HKSND:
							dmpType = "HKSND";
							break;
						case DmpKbvIdentifier.HKSD:
							dmpType = "HKSD";
							break;
						// Other identifiers leave the type empty, so the line starts with "; ".
						default:
							dmpType = string.Empty;
							break;
					}
				}
				// no identifier found, then this is an old documentation
				else
				{
					dmpType = "HKS";
				}
			}
			else
			{
				// Every new documentation class needs its own branch here or the patient record
				// display throws.
				throw new NotImplementedException( string.Format(
					"The DMP documentation type: '{0}' isn't implemented yet.", _DmpDoc.GetType().FullName ) );
			}

			var builder = new StringBuilder();
			builder.AppendFormat( "{0}; ", dmpType );

			string dmpDocumentCategory;

			// A missing first-documentation flag is shown as a follow-up documentation.
			if ( !_DmpDoc.IsFirstDocumentation.HasValue )
			{
				dmpDocumentCategory = SR.IndicationKindProgressionDocumentation;
			}
			else
			{
				dmpDocumentCategory = _DmpDoc.IsFirstDocumentation.Value
										  ? SR.IndicationKindFirstDocumentation
										  : SR.IndicationKindProgressionDocumentation;
			}

			builder.AppendFormat( "{0}; ", dmpDocumentCategory );

			// The date part is left out entirely when the documentation is unsigned.
			if ( _DmpDoc.SignatureDate.HasValue )
			{
				builder.AppendFormat( "{0}: {1}; ", SR.CreatedAt, _DmpDoc.SignatureDate.Value.ToString( "dd.MM.yyyy" ) );
			}

			// Stays "not checked" when no status is set; an unknown status value shows as empty
			// text.
			string dmpDocumentStatus = SR.NotChecked;

			if ( _DmpDoc.Status.HasValue )
			{
				switch ( _DmpDoc.Status.Value )
				{
					case DmpDocumentStatus.OK:
						dmpDocumentStatus = SR.OK;
						break;
					case DmpDocumentStatus.Incorrect:
						dmpDocumentStatus = SR.Erronous;
						break;
					case DmpDocumentStatus.Exported:
						dmpDocumentStatus = SR.Exported;
						break;
					default:
						dmpDocumentStatus = string.Empty;
						break;
				}
			}

			builder.AppendFormat( "{0}: {1}", SR.Status, dmpDocumentStatus );

			if ( _DmpDoc.IsAmendment )
			{
				// Appended with no separator, directly after the status text.
				builder.Append( SR.Amendment );
			}

			return builder.ToString();
		}
	}
}
