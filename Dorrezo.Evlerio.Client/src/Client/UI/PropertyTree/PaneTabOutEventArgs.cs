using System;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// Tells which way the focus leaves a property pane.
	/// </summary>
	public class PaneTabOutEventArgs : EventArgs
	{
		private bool _Forward;

		public PaneTabOutEventArgs(bool forward)
		{
			_Forward = forward;
		}

		public bool Forward
		{
			get
			{
				return _Forward;
			}
		}
	}
}
