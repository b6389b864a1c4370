/*
 * A plain record of one imported item: its hash, creation date, line number, import type and the
 * id of the object it refers to. Each property only reads and writes its field.
 */
using System;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;

	public class DataExchangeImportRecord
	{
		#region Fields
		/// <summary>
		/// ImportType starts as Undefined; the other fields start at their type defaults.
		/// </summary>
		private DataExchangeImportType _ImportType = DataExchangeImportType.Undefined;
		private String _HashValue;
		private DateTime _CreationDate;
		private Int64 _LineNumber;
		private Int64 _ObjectReferenceId;
		#endregion

		#region Properties
		public String HashValue
		{
			get { return _HashValue; }
			set { _HashValue = value; }
		}
		public DateTime CreationDate
		{
			get { return _CreationDate; }
			set { _CreationDate = value; }
		}
		public Int64 LineNumber
		{
			get { return _LineNumber; }
			set { _LineNumber = value; }
		}
		public DataExchangeImportType ImportType
		{
			get { return _ImportType; }
			set { _ImportType = value; }
		}
		public Int64 ObjectReferenceID
		{
			get { return _ObjectReferenceId; }
			set { _ObjectReferenceId = value; }
		}
		#endregion
	}
}
