using System;
using System.Drawing;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// A codesystem treeview element.
	/// </summary>
	public class CodesystemTreeSelector : StatefulFormElement< string >
	{
		/// <summary>
		/// The codesystem number and version are plain strings and are not checked here.
		/// </summary>
		private string _CodesystemNumber;
		private string _CodesystemVersion;

		/// <summary>
		/// Instansiates a new instance.
		/// </summary>
		/// <param name="id"></param>
		public CodesystemTreeSelector( string id ): base( id )
		{
		}

		/// <summary>
		/// Set/Get the Text(State) of the CodesystemTreeSelector.
		/// </summary>
		public string Text
		{
			get{ return State; }
			// Unlike Button.Text, setting Text here raises no property change notification.
			set{ State = value; }
		}

		/// <summary>
		/// Set/get the CodesystemNumber. The number of the foundation codesystem.
		/// </summary>
		public string CodesystemNumber
		{
			get { return _CodesystemNumber; }
			set { _CodesystemNumber = value; }
		}

		/// <summary>
		/// Set/get the version of the codesystem the CodesystemTreeSelector is connected to.
		/// </summary>
		public string CodesystemVersion
		{
			get { return _CodesystemVersion; }
			set { _CodesystemVersion = value; }
		}

		#region -- IPrintHandler --
		protected override void OnPrinting( Graphics gfx, RectangleF targetRectangle )
		{
		    if ( ShouldPrintElement() )
				PrintingHelper.PrintText(Text, gfx, Font, targetRectangle );
		}

        private bool ShouldPrintElement()
        {
            // The element prints only when it has a selected text and PrintIt is set. An empty
            // selection leaves its area blank.
            return !String.IsNullOrEmpty(Text) && PrintIt;
        }
        #endregion //-- IPrintHandler --
	}
}
