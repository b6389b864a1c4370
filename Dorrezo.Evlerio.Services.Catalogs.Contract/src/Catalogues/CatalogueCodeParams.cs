using System;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
/// <summary>
/// CCatalogueCodeParams
/// </summary>
public class CatalogueCodeParams
{
	#region Fields (4) 

	/// <summary>
	/// Defaults to DateTime.MinValue when the caller never sets it.
	/// </summary>
	private DateTime _QuarterDate;
	private string _Code;
	private string _CatalogLanguage;
	/// <summary>
	/// Defaults to CatalogType.Unknown (0) when the caller never sets it.
	/// </summary>
	private CatalogType _CatalogType;


	
	#endregion Fields 

	#region Constructors

	/// <summary>
	/// Default constructor
	/// </summary>
	public CatalogueCodeParams()
	{
	}

	#endregion Constructors

	#region Properties (4) 


	/// <summary>
	/// QuarterDate
	/// </summary>
	public DateTime QuarterDate    
	{
		get { return _QuarterDate;  }
		set { _QuarterDate = value; }
	} 

	/// <summary>
	/// Code
	/// </summary>
	public string Code
	{
		get { return _Code; }
		set { _Code = value; }
	}


	/// <summary>
	/// CatalogLanguage
	/// </summary>
	public string CatalogLanguage
	{
		get { return _CatalogLanguage; }
		set { _CatalogLanguage = value; }
	}


    /// <summary>
    /// This Field is used to determine , which sub-Catalog has to be used
    /// </summary>
    public CatalogType CatalogueType
    {
        get { return _CatalogType; }
        set { _CatalogType = value; }
    }
	
	#endregion Properties 

    
    
    
}
}
