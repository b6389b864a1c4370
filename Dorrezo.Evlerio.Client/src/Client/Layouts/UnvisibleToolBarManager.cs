/*
 * Hides toolbars when ShowRibbon is on: after any change to a toolbar's Tools, every toolbar
 * except task panes is set invisible. Dispose removes the handler once.
 */
using System;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.Layouts
{
	[ToolboxItem(false)]
	class UnvisibleToolBarManager : UltraToolbarsManager, IDisposable
	{
		bool _Disposed;

		public UnvisibleToolBarManager()
		{
			if (AppRuntime.ShowRibbon == true)
			{
				Toolbars.SubObjectPropChanged += Toolbars_SubObjectPropChanged;
			}
		}

		public UnvisibleToolBarManager(IContainer container)
			: base(container)
		{
			if (AppRuntime.ShowRibbon == true)
			{
				Toolbars.SubObjectPropChanged += Toolbars_SubObjectPropChanged;
			}
		}



		~UnvisibleToolBarManager()
		{
			Dispose(false);
		}

		void Toolbars_SubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// The property id is compared as an integer, so other property changes leave
			// visibility alone.
			if ((Int32)PropertyIds.Tools == Convert.ToInt32(propChange.PropId))
			{
				for (int l_toolbars = 0; l_toolbars < Toolbars.Count; l_toolbars++)
				{
					// Task pane toolbars stay visible.
					if (Toolbars[l_toolbars] is UltraTaskPaneToolbar == false)
					{
						Toolbars[l_toolbars].Visible = false;
					}
				}
			}
		}

		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected override void Dispose(Boolean disposing)
		{
			// The _Disposed flag makes any Dispose call after the first do nothing.
			if (!_Disposed)
			{
				// The handler is removed only on explicit disposal, not from the finalizer.
				if (disposing == true)
				{
					Toolbars.SubObjectPropChanged -= Toolbars_SubObjectPropChanged;
				}

				base.Dispose(disposing);
			}

			_Disposed = true;
		}
	}
}
