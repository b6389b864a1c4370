using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	/// <summary>
	/// Result wrapper for an X-ray book query. Data starts as an empty list.
	/// </summary>
	public class XRayBookEntryResponse
	{
		private List<XRayBookEntry> _Data;

		public XRayBookEntryResponse()
		{
			_Data = new List<XRayBookEntry>();
		}

		/// <summary>
		/// Get or set the data source.
		/// </summary>
		public List<XRayBookEntry> Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		/// <summary>
		/// Get the number of objects in the resultset
		/// </summary>
		public int Count
		{
			// Throws if Data was set to null.
			get { return _Data.Count; }
		}
	}
}
