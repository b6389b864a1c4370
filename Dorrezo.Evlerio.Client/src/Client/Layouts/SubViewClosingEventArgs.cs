using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
	///<summary>
	///Bietet Daten für das <see cref="SubView.Closing"/>-Ereignis.
	///</summary>
	public class SubViewClosingEventArgs : SubViewNotifyEventArgs
	{
		/// <summary>
		/// Starts as false and changes only through the Cancel setter, so it stays false unless a
		/// handler sets it.
		/// </summary>
		bool _Cancel;
		CloseReason _CloseReason;

		///<summary>
		///Initialisiert ein neues <see cref="SubViewClosingEventArgs"/>-Objekt.
		///</summary>
		///<param name="subView">Die Instanz das <see cref="SubView"/>-Objekts in dem das Ereignis aufgetreten ist.</param>
		///<param name="closeReason">Ein <see cref="CloseReason"/>-Wert, der den Grund für den Schließvorgang angibt.</param>
		///<exception cref="System.ArgumentNullException"><paramref name="subView"/> ist null.</exception>
		///<exception cref="InvalidEnumArgumentException"><paramref name="closeReason"/> enthält keinen gültigen <see cref="CloseReason"/>-Wert.</exception>
		public SubViewClosingEventArgs(SubView subView, CloseReason closeReason)
			: base(subView)
		{
			// The base constructor runs first, so a null subView throws ArgumentNullException
			// before this check. Casted integers outside the enum, such as (CloseReason)99, throw
			// InvalidEnumArgumentException.
			if (Enum.IsDefined(typeof(CloseReason), closeReason) == false)
			{
				throw new InvalidEnumArgumentException("closeReason", (int)closeReason, typeof(CloseReason));
			}

			_CloseReason = closeReason;
		}

		///<summary>
		///Ruft einen <see cref="CloseReason"/>-Wert ab, der den Grund für den Schließvorgang angibt.
		///</summary>
		public CloseReason CloseReason
		{
			get
			{
				return _CloseReason;
			}
		}

		///<summary>
		///Ruft einen Wert ab, der angibt, ob die <see cref="SubView"/> das Schließen bestätigen soll.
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
