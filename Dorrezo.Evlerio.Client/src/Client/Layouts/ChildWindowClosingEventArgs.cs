using System;

namespace Dorrezo.Evlerio.Client.Layouts
{
	///<summary>
	///Bietet Daten für das <see cref="IChildWindow.ChildWindowClosing"/>-Ereignis.
	///</summary>
	public class ChildWindowClosingEventArgs : ChildWindowNotifyEventArgs
	{
		/// <summary>
		/// Starts as false and changes only through the Cancel setter, so it stays false unless a
		/// handler sets it.
		/// </summary>
		bool _Cancel;

		///<summary>
		///Initialisiert ein neues <see cref="ChildWindowClosingEventArgs"/>-Objekt.
		///</summary>
		///<param name="childWindow">Die Instanz das <see cref="IChildWindow"/>-Objekts in dem das Ereignis aufgetreten ist.</param>
		///<exception cref="System.ArgumentNullException"><paramref name="childWindow"/> ist null.</exception>
		public ChildWindowClosingEventArgs(IChildWindow childWindow)
			: base(childWindow)
		{

		}

		///<summary>
		///Ruft einen Wert ab, der angibt, ob die <see cref="IChildWindow"/> das Schließen bestätigen soll.
		///</summary>
		public bool Cancel
		{
			get
			{
				return _Cancel;
			}
			set
			{
				_Cancel = value;
			}
		}
	}
}
