using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Describes one registered option page. Instances sort by category, then subcategory, then
	/// type name.
	/// </summary>
	internal class OptionPageInfo : System.IComparable
	{
		#region Private Declarations
		private string _Category;
		private string _SubCategory;
		private Type _OptionPageType;
		#endregion

		#region Internal Constructor
		public OptionPageInfo(string category, string subCategory, Type optionPageType)
		{
			// Guard against invalid values ...
			if(String.IsNullOrEmpty(category))
				throw new ArgumentNullException("category");
			// Empty strings are rejected like null.
			if(String.IsNullOrEmpty(subCategory))
				throw new ArgumentNullException("subCategory");
			// The type must not be null and must be OptionPage or a subclass of it.
			if(optionPageType == null)
				throw new ArgumentNullException("optionPageType");
			// Verify that optionPageType is of the correct type
			if(!typeof(OptionPage).IsAssignableFrom(optionPageType))
				throw new ArgumentException(SR.ExcOptionPageTypeOfWrongType, "optionPageType");

			// store supplied values
			this._Category = category;
			this._SubCategory = subCategory;
			this._OptionPageType = optionPageType;
		}
		#endregion

		#region Public Properties
		
		public string Category
		{
			get { return this._Category; }
		}
		
		public string SubCategory
		{
			get { return this._SubCategory; }
		}

		public Type OptionPageType
		{
			get { return this._OptionPageType; }
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// Null sorts before any instance; any other type raises ArgumentException.
			if(obj == null)
				return 1;
			
			OptionPageInfo optionPageInfo = obj as OptionPageInfo;
			if(optionPageInfo == null)
				throw new ArgumentException(SR.ExcComparedTypeMustBeOptionPageInfo);

			// Compare on category first ...
			int intRet = String.Compare(this._Category, optionPageInfo.Category, false, AppRuntime.AppCulture);
			
			if(intRet != 0)//'Remember category is not unique ...
				return intRet;
			//Compare the subcategory if category are identical ...
			intRet = String.Compare(this._SubCategory, optionPageInfo.SubCategory, false, AppRuntime.AppCulture);
			if(intRet != 0)//'Return compared values ...
				return intRet;

			// if reached here then both are either zero or non-zero;
			// sub category strings are also the same
			// so compare type names 
			if (this._OptionPageType == optionPageInfo.OptionPageType)
				return 0;

			// Different types with equal categories are ordered by full type name under the
			// invariant culture, so the order stays deterministic. The result is always 1 or -1.
			return (string.Compare(this._OptionPageType.ToString(), optionPageInfo.OptionPageType.ToString(), false, CultureInfo.InvariantCulture) > 0) ? 1 : -1;
		}

		#endregion
	}
}
