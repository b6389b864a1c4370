using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;

namespace Dorrezo.Evlerio.Client.Common
{
	/// <summary>
	/// Adds a close button at the right of each tab of the tabbed MDI manager; clicking it closes
	/// the tab's form.
	/// </summary>
	public class TabbedMDICloseButtonCreationFilter : IUIElementCreationFilter
	{
		private const int _ButtonWidth = 16;
		private readonly UltraTabbedMdiManager _Manager;

		public TabbedMDICloseButtonCreationFilter(UltraTabbedMdiManager manager)
		{
			_Manager = manager;
		}

		public bool BeforeCreateChildElements(UIElement parent)
		{
			return false;
		}

		public void AfterCreateChildElements(UIElement parent)
		{
			MdiTab tab = parent.GetContext(typeof(MdiTab)) as MdiTab;
			if (tab == null || _Manager.TabFromForm(tab.Form) == null)
			{
				return;
			}
			UIElement button = new UIElement(parent);
			button.Rect = new Rectangle(parent.Rect.Right - _ButtonWidth, parent.Rect.Top, _ButtonWidth, parent.Rect.Height);
			button.ElementClick += delegate { tab.Close(); };
			parent.ChildElements.Add(button);
		}
	}
}
