/*
 * Copies a DropDownCategory's key, caption, description, caption color and key event, and adds a
 * settable Link index and Text.
 */
namespace Dorrezo.Evlerio.Win
{
	/// <summary>
	/// Summary description for CategoryLink.
	/// </summary>
	internal class CategoryLink : DropDownCategory
	{
		string _Text;
		/// <summary>
		/// Stays -1 until a caller sets a link.
		/// </summary>
		int _Link = -1;

		public CategoryLink(DropDownCategory category) :
		base(category.Key, category.Caption, category.Description, category.CaptionColor, category.KeyEvent)
		{
			_Text = null;
		}

		public int Link
		{
			get {return _Link;}
			set {_Link = value;}
		}

		public string Text
		{
			get {return _Text;}
			set {_Text = value;}
		}
	}
}
