namespace Dorrezo.Common.DataContainer
{
	/// <summary>
	/// Data structure that is used in different places. It is used consistently instead
	/// of defining for each specific case a new one. 
	/// </summary>
	public class TextObjectPair<TagType>
	{
		private string _Text;
		private TagType _Tag;

		public TextObjectPair(string text, TagType tag)
		{
			_Text = text;
			_Tag = tag;
		}

		public string Text
		{
			get
			{
				return _Text;
			}
		}

		public TagType Tag
		{
			get
			{
				return _Tag;
			}
		}

		public override string ToString()
		{
			if (_Text == null)
			{
				return base.ToString();
			}
			else
			{
				return _Text;
			}
		}
	}
}
