/*
 * Names a data source as a data catalog plus a data code, serialized to XML under the type name
 * DataLink with DataCatalog and DataCode child elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
	/// <summary>
	/// Class for definition of source for data in database
	/// </summary>
	[Serializable()]
	[XmlType( "DataLink" )]
	public class DataLink
	{
		#region Public Properties

		[XmlElement( "DataCatalog" )]
		public DataCatalog DataCatalog
		{
			get
			{
				return _DataCatalog; 
			}
			set
			{
				_DataCatalog = value; 
			}
		}
		
		[XmlElement( "DataCode" )]
		public string DataCode
		{
			get
			{
				return _DataCode; 
			}
			set
			{
				_DataCode = value; 
			}
		}
		#endregion 

		#region Private Members

		/// <summary>
		/// Both start null and accept any value; nothing here checks them.
		/// </summary>
		private DataCatalog _DataCatalog;
		private string _DataCode;

		#endregion
	}
}
