/*
 * Carries a DropDownCategory to event handlers; the category is set once in the constructor and
 * read through Category.
 */
using System;

namespace Dorrezo.Evlerio.Win
{
	/// <summary>
	/// Summary description for CategoryEventArgs.
	/// </summary>
	public class CategoryEventArgs : EventArgs
	{
		DropDownCategory _Category;

		public DropDownCategory Category 
		{
			get {return _Category;}
		}

		public CategoryEventArgs(DropDownCategory category) 
		{
			_Category = category;
		}
	}
}
