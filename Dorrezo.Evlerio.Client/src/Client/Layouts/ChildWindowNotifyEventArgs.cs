using System;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
	///<summary>
	///Bietet Daten für das Ereignisse des <see cref="IChildWindow"/>-Objekts.
	///</summary>
	public class ChildWindowNotifyEventArgs : EventArgs
	{
		IChildWindow _ChildWindow;

		///<summary>
		///Initialisiert ein neues <see cref="ChildWindowNotifyEventArgs"/>-Objekt.
		///</summary>
		///<param name="childWindow">Die Instanz das <see cref="IChildWindow"/>-Objekts in dem das Ereignis aufgetreten ist.</param>
		///<exception cref="System.ArgumentNullException"><paramref name="childWindow"/> ist null.</exception>
		public ChildWindowNotifyEventArgs(IChildWindow childWindow)
		{
			// Rejecting null here keeps ChildWindow non-null for the lifetime of these event args.
			if (childWindow == null)
			{
				throw new ArgumentNullException("childWindow");
			}

			_ChildWindow = childWindow;
		}

		///<summary>
		///Ruft das <see cref="IChildWindow"/>-Objekt ab in dem das Ereignis aufgetreten ist.
		///</summary>
		public IChildWindow ChildWindow
		{
			get
			{
				return this._ChildWindow;
			}
		}

		///<summary>
		///Ruft das <see cref="Document"/>-Objekt ab in dem sich die instanz des <see cref="IChildWindow"/>-Objekts befindet.
		///</summary>
		public Document Document
		{
			get
			{
				// Read from the child window on every access rather than captured at construction,
				// so it returns whatever document the window holds at that moment.
				return this._ChildWindow.Document;
			}
		}
	}
}
