using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Tools
{
	/// <summary>
	/// Shows a busy cursor while a lengthy operation runs: on the given control, or for the whole
	/// application when there is none. Disposing puts the previous cursor back.
	/// </summary>
	public class CursorControl : IDisposable
	{
		private readonly Control _Control;
		private readonly Cursor _PreviousCursor;
		private bool _Disposed;

		public CursorControl()
			: this(Cursors.WaitCursor, null)
		{
		}

		public CursorControl(Control control)
			: this(Cursors.WaitCursor, control)
		{
		}

		public CursorControl(Cursor cursor, Control control)
		{
			_Control = control;
			if (_Control != null)
			{
				_PreviousCursor = _Control.Cursor;
				_Control.Cursor = cursor;
			}
			else
			{
				_PreviousCursor = Cursor.Current;
				Cursor.Current = cursor;
			}
		}

		public void Dispose()
		{
			if (_Disposed)
			{
				return;
			}
			_Disposed = true;
			if (_Control != null)
			{
				if (!_Control.IsDisposed)
				{
					_Control.Cursor = _PreviousCursor;
				}
			}
			else
			{
				Cursor.Current = _PreviousCursor;
			}
		}
	}
}
