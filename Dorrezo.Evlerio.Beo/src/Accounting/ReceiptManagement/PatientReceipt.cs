/*
 * Models a patient receipt as a patient-record entry that links a Schein, receipt type, date,
 * patient and the Leistungen it covers, plus a history of print dates. The constructor makes sure
 * PrintDates and Leistungen are not null and marks the entry as SystemEntryType.PatientReceipt.
 * ToPatientRecordString builds a localized record line from type and date through SR resources and
 * appends a note listing re-print dates. A LeistungenChecksum, carried as an XML string, keeps
 * Leistung ids and a hash.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
	/// <summary>
	/// Patient-Quittung ('Patientenzettel') eines Arztes
	/// </summary>
	[Serializable]
	public class PatientReceipt : AbstractPatientRecordEntryDetail
	{

		#region fields ------------------------------				

		private ReceiptType _ReceiptType;
		private ReceiptPrintDates _PrintDates;

		private Int64 _PatientReceiptID;
		private SystemEntryType _SystemEntryType;
		private Boolean _IsPostalServiceRequested;
		private Boolean _IsFeesFree;
		private Int64 _ScheinID;
		private DateTime? _Date;
		private String _FileUri;
		private LeistungenChecksum _LeistungenChecksum;
		private String _PrintContent;
		private Int64 _PatientId;
		private Int32 _PatientAge;

		private List<Leistung> _Leistungen;
		#endregion // fields


		#region properties --------------------------


		public ReceiptType ReceiptType
		{
			get { return _ReceiptType; }
			set { _ReceiptType = value; }
		}

		public ReceiptPrintDates PrintDates
		{
			get { return _PrintDates; }
			set
			{
				// A null assignment is replaced with an empty ReceiptPrintDates, so the getter
				// does not return null after this setter runs.
				_PrintDates = value;
				if (_PrintDates == null)
				{
					_PrintDates = new ReceiptPrintDates();
				}
			}
		}

		public Int64 PatientReceiptID
		{
			get { return _PatientReceiptID; }
			set { _PatientReceiptID = value; }
		}

		public bool IsPostalServiceRequested
		{
			get { return _IsPostalServiceRequested; }
			set { _IsPostalServiceRequested = value; }
		}

		public bool IsFeesFree
		{
			get { return _IsFeesFree; }
			set { _IsFeesFree = value; }
		}

		public DateTime? Date
		{
			get { return _Date; }
			set { _Date = value; }
		}

		public Int64 ScheinID
		{
			get { return _ScheinID; }
			set { _ScheinID = value; }
		}

		public String FileUri
		{
			get { return _FileUri; }
			set { _FileUri = value; }
		}


		/// <summary>
		/// Gibt an, ob der Beleg ueberhaupt schon einmal ausgedruckt wurde, 
		/// alle eventuell spaeteren Ausdrucke sind Kopien des Beleges.
		/// </summary>
		public Boolean WasAlreadyPrinted
		{
			// Count includes entries recorded with Printed false, so a receipt whose only print
			// was a silent one still reports true.
			get { return (_PrintDates != null && _PrintDates.Count > 0) ? true : false; }
		}

		/// <summary>
		/// Kept out of XML directly; SerializedLeistungenChecksum carries the same value as an XML
		/// string through ContainerTools instead.
		/// </summary>
		[XmlIgnore()]
		public LeistungenChecksum Checksum
		{
			get
			{
				return _LeistungenChecksum;
			}
			set
			{
				_LeistungenChecksum = value;
			}
		}

		public String SerializedLeistungenChecksum
		{
			get
			{
				return ContainerTools.SerializeObjectToXml<LeistungenChecksum>(Checksum);
			}
			set
			{
				Checksum = ContainerTools.DeserializeObjectFromXml<LeistungenChecksum>(value);
			}
		}

		[Browsable(false)]
		public String PrintContent
		{
			get { return _PrintContent; }
			set { _PrintContent = value; }
		}


		public Int64 PatientId
		{
			get { return _PatientId; }
			set { _PatientId = value; }
		}

		public Int32 PatientAge
		{
			get { return _PatientAge; }
			set { _PatientAge = value; }
		}

		public List<Leistung> Leistungen
		{
			get { return _Leistungen; }
			set { _Leistungen = value; }
		}
		#endregion // properties

		/// <summary>
		/// Klasse zum Speichern einer Leistungskontrollsumme
		/// (Will man Aenderungen im Zusammenhang mit Leistungen des Scheines entdecken,
		/// und nicht nur Aenderungen im Zusammenhag mit den Leistungen fuer dieses Receipt,
		/// muss nicht nur der Hashcode verglichen werden. Es ist besser auch die ID's der verknuepften
		/// Leistungen mit zu speichern und beim vergleichen mit zu beruecksichtigen)
		/// </summary>
		[Serializable]
		public class LeistungenChecksum
		{
			private List<Int64> _LeistungIds;
			private int _Hashcode;

			public List<Int64> LeistungIds
			{
				get { return _LeistungIds; }
				set { _LeistungIds = value; }
			}

			public int Hashcode
			{
				get { return _Hashcode; }
				set { _Hashcode = value; }
			}

			public LeistungenChecksum()
			{
			}

			public LeistungenChecksum(List<Int64> leistungIds, int hashcode)
				: this()
			{
				_LeistungIds = leistungIds;
				_Hashcode = hashcode;
			}
		}


		public PatientReceipt()
		{
			this._PrintDates = new ReceiptPrintDates();
			// Set through the overriding property, so the entry type is PatientReceipt from
			// construction on.
			this.SystemEntryType = SystemEntryType.PatientReceipt;
			_Leistungen = new List<Leistung>();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the print dates, entry type and empty
		/// Leistungen list exist before the Schein and type are stored.
		/// </summary>
		public PatientReceipt(Int64 scheinID, ReceiptType receiptType)
			: this()
		{
			this._ScheinID = scheinID;
			this._ReceiptType = receiptType;
		}

		#region overrides ------------------		

		/// <summary>
		/// Maps the base record's detail id onto PatientReceiptID, so setting either changes the
		/// other.
		/// </summary>
		public override Int64 IdDetail 
		{ 
			get
			{
				return this.PatientReceiptID;
			}
			set
			{
				this.PatientReceiptID = value;
			}
		}

		public override SystemEntryType SystemEntryType
		{
			get
			{
				return _SystemEntryType;
			}
			set
			{
				_SystemEntryType = value;
			}
		}

		public override String ToPatientRecordString()
		{
			String toPatientRecordString = String.Empty;

			// Receipt types other than Day and Quarter leave the string empty, but the re-print
			// note below is still appended.
			switch (this.ReceiptType)
			{
				case ReceiptType.Day:
					toPatientRecordString = this.Date == null
							? String.Empty
							: String.Format(SR.PhrReceiptDay, this.Date.Value.ToShortDateString());
					break;
				case ReceiptType.Quarter:
					// Unlike Day, a Quarter receipt without a date returns at once and skips the
					// re-print note.
					if (this.Date == null)
					{
						return String.Empty;
					}
					// Packs quarter and year into one integer and splits them again. Month 8 gives
					// (8+2)/3 = 3, so the value is 30000 plus the year; dividing by 10000 yields 3
					// and the remainder yields the year. This works because DateTime years stay
					// below 10000.
					Int32 quarter = (((this.Date.Value.Month + 2) / 3) * 10000) + this.Date.Value.Year;				// - Quartal + Jahr
					toPatientRecordString = String.Format(SR.PhrReceiptQuarter, quarter / 10000, quarter % 10000);
					break;
			}

			// - hinweistext über re-prints 
			if (this.PrintDates != null
					&& this.PrintDates.Count > 1)
			{
				String printDates = String.Empty;
				
				// - skip first print date, because it is newly created and not necessary to print here:
				for (Int32 p = 1; p < this.PrintDates.Count; p++)
				{
					// With three print dates, p runs over 1 and 2 and builds " d1, d2": each date
					// gets a leading space, and every date but the last gets a trailing comma.
					printDates = String.Format("{0} {1}{2}", printDates, this.PrintDates[p].ToString("dd.MM.yyyy"), (p < this.PrintDates.Count - 1) ? "," : String.Empty);
				}
				printDates = String.Format(SR.PhrReceiptCopyPrintedAt, printDates);

				toPatientRecordString = String.Format("{0}{1}", toPatientRecordString, printDates);
			}
			return toPatientRecordString;
		}

		public override String ToPatientRecordStringShort()
		{
			// Returns the same text as the long form; there is no shorter variant.
			return this.ToPatientRecordString();
		}

		public override void ShowAndEdit()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override AbstractPatientRecordEntryDetail ParseText(String text)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override Boolean IsModified
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public override Boolean Editable
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		#endregion // overrides ------------------
	}
}
