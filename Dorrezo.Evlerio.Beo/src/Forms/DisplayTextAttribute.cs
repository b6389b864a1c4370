using System;

namespace Dorrezo.Evlerio.Beo.Forms
{
	/// <summary>
	/// This attribute can be placed only once per field. The Localize flag is kept for whoever
	/// reads the text.
	/// </summary>
	[System.AttributeUsage( AttributeTargets.Field, AllowMultiple = false, Inherited = true )]
	public class DisplayTextAttribute : Attribute
	{
		#region Constructors
		/// <summary>
		/// Create a new instance of the DisplayTextAttribute.
		/// </summary>
		/// <param name="displayText"></param>
		/// <param name="localize"></param>
		public DisplayTextAttribute( string displayText, bool localize )
		{
            _DisplayText = displayText;
            _Localize = localize;
        }

        /// <summary>
        /// Create a new instance of the DisplayTextAttribute whose text is not localized.
        /// </summary>
        /// <param name="displayText"></param>
        public DisplayTextAttribute( string displayText )
            : this( displayText, false )
        {
        }

        #endregion

        #region Public Properties

        public string DisplayText
        {
            get { return _DisplayText; }
        }

        public bool Localize
        {
            get { return _Localize; }
        }

        private string _DisplayText;
        private bool _Localize;
        #endregion 
    }
}
