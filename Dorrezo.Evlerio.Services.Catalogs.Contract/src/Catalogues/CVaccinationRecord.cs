/*
 * Vaccination catalogue entry that adds no members to CatalogueEntryBase.
 */
using System;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
	/// <summary>
	/// CVaccinationRecord
	/// </summary>
	[Serializable]
	public class CVaccinationRecord : CatalogueEntryBase
	{
		#region Constructors

		/// <summary>
		/// Leaves CatalogType at its default, Unknown.
		/// </summary>
		public CVaccinationRecord()
		{
		}

		#endregion 
	}
}
