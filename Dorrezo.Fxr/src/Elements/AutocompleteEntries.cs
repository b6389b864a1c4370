using System.Collections.Generic;

namespace Dorrezo.Fxr.Elements
{
	public class AutoCompleteEntries
	{
		private readonly List<string> _CustomEntries;

		public AutoCompleteEntries()
		{
			_CustomEntries = new List<string>();
		}

		/// <summary>
		/// An unique Id for properties on controls and smart parameters
		/// </summary>
		public string ElementId { get; set; }

		/// <summary>
		/// A set of predifined, automatically generated entries
		/// </summary>
		public List<string> CustomEntries
		{
			get { return _CustomEntries; }
			// Copies the given list into the owned one; null clears it, and the getter always
			// returns the same list instance.
			set
			{
				_CustomEntries.Clear();

				if (value != null)
				{
					_CustomEntries.AddRange(value);
				}
			}
		}
	}
}
