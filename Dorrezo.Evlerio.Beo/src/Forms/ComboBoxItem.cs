/*
 * Pairs a display text with an arbitrary tag object; both are fixed by the constructor and exposed
 * only through read-only properties.
 */
using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.Forms
{
	[Serializable()]
	public class ComboBoxItem
	{
		#region Constructors
		/// <summary>
		/// Hidden from property browsers; passes an empty text and a null tag to the two-argument
		/// constructor.
		/// </summary>
		[Browsable( false )]
		public ComboBoxItem()
			: this( string.Empty, null )
		{}
		
		/// <summary>
		///
		/// </summary>
		/// <param name="text"></param>
		/// <param name="tag"></param>
		public ComboBoxItem( string text, object tag )
		{
            _Text = text;
            _Tag = tag;
		}
		
		#endregion
		
		#region Public Properties

		public string Text
		{
			get{ return _Text; }
		}

		public object Tag
		{
			get{ return _Tag; }
		}
        
		#endregion 

		#region Private Members

		private string _Text;
		private object _Tag;

        #endregion
    }
}
