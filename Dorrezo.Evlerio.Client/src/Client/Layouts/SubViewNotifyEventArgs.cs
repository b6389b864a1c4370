using System;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
	///<summary>
	///Bietet Daten für das Ereignisse des <see cref="SubView"/>-Objekts.
	///</summary>
	public class SubViewNotifyEventArgs : EventArgs
	{
		SubView _SubView;

		///<summary>
		///Initialisiert ein neues <see cref="SubViewNotifyEventArgs"/>-Objekt.
		///</summary>
		///<param name="subView">Die Instanz das <see cref="SubView"/>-Objekts in dem das Ereignis aufgetreten ist.</param>
		///<exception cref="System.ArgumentNullException"><paramref name="subView"/> ist null.</exception>
		public SubViewNotifyEventArgs(SubView subView)
		{
			// Rejecting null here keeps View non-null for the lifetime of these event args.
			if (subView == null)
			{
				throw new ArgumentNullException("subView");
			}

			_SubView = subView;
		}

		///<summary>
		///Ruft das <see cref="SubView"/>-Objekt ab in dem das Ereignis aufgetreten ist.
		///</summary>
		public SubView View
		{
			get
			{
				return this._SubView;
			}
		}

		///<summary>
		///Ruft das <see cref="IChildWindow"/>-Objekt ab in dem das <see cref="SubView"/>-Objekt platziert ist.
		///</summary>
		public IChildWindow ChildWindow
		{
			get
			{
				// Resolved through the sub-view's Document on every read. If that Document is
				// null, this throws NullReferenceException.
				return this._SubView.Document.ChildWindow;
			}
		}

		///<summary>
		///Ruft das <see cref="Document"/>-Objekt ab in dem sich die instanz des <see cref="SubView"/>-Objekts befindet.
		///</summary>
		public Document Document
		{
			get
			{
				return this._SubView.Document;
			}
		}
	}
}
