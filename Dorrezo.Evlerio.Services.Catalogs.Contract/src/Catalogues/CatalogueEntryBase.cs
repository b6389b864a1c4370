using System;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
	/// <summary>
	/// CatalogueEntryBase
	/// </summary>
	[Serializable]
	public class CatalogueEntryBase : ICatalogueEntryBase
	{
		#region Fields (5) 

		private long _StammdateiID;
		private string _Code;
		private string _DisplayValue;
        /// <summary>
        /// Defaults to CatalogType.Unknown (0) unless a catalogue sets it.
        /// </summary>
        private CatalogType _CatalogType;
		/// <summary>
		/// Not part of ICatalogueEntryBase, so callers holding only the interface cannot read it.
		/// </summary>
		private string _CatalogSystem;
 

		#endregion Fields 

		#region Constructors

		/// <summary>
		/// Needed so serializers can create the type and its subclasses before setting properties.
		/// </summary>
		public CatalogueEntryBase()
		{
		}


		#endregion Constructors

		#region Properties (5) 

		/// <summary>
		/// StammdateiID
		/// </summary>
		public long StammdateiID    
		{
			get { return _StammdateiID;  }
			set { _StammdateiID = value; }
		} 
	
		/// <summary>
		/// Code
		/// </summary>
		public string Code    
		{
			get { return _Code;  }
			set { _Code = value; }
		} 
	
		/// <summary>
		/// DisplayValue
		/// </summary>
		public string DisplayValue    
		{
			get { return _DisplayValue;  }
			set { _DisplayValue = value; }
		} 

        /// <summary>
        /// Needed from callers to know , where they got the entry from
        /// </summary>
        public CatalogType CatalogType
        {
            get { return _CatalogType; }
            set { _CatalogType = value; }
        }

		/// <summary>
		/// CatalogSystem
		/// </summary>
        public string CatalogSystem   
		{
			get { return _CatalogSystem;  }
			set { _CatalogSystem = value; }
		} 


		#endregion Properties 
	}
}
