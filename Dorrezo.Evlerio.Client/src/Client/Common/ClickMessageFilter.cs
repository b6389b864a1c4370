/*
 * Watches window messages before they are dispatched. Any message numbered 513 to 515 makes the
 * stored tab the selected tab of the main form's first tab group, and every message is still
 * passed on.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Client.Common
{
	[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
	public class ClickMessageFilter : IMessageFilter
	{
		public object TabToSelect
		{
			get
			{
				return this._TabToSelect;
			}
			set
			{
				this._TabToSelect = value;
			}
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg >= 513 && m.Msg <= 515)
			{
				if (this._TabToSelect != null)
				{
					(AppRuntime.MainWindow as TabbedMainForm).TabbedMdiManager.TabGroups[0].SelectedTab = (Infragistics.Win.UltraWinTabbedMdi.MdiTab)this._TabToSelect;
				}
				// Returning false lets the message reach its control after the tab has been
				// switched.
				return false;
			}
			return false;
		}

		private object _TabToSelect;
	}
}
