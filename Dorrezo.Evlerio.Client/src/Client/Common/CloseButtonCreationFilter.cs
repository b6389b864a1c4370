using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.Common
{
	/// <summary>
	/// Adds a small close button at the right of the text box tool with the given key; clicking
	/// it clears the tool's text.
	/// </summary>
	public class CloseButtonCreationFilter : IUIElementCreationFilter
	{
		private const int _ButtonWidth = 16;
		private readonly string _ToolKey;

		public CloseButtonCreationFilter(string toolKey)
		{
			_ToolKey = toolKey;
		}

		public bool BeforeCreateChildElements(UIElement parent)
		{
			return false;
		}

		public void AfterCreateChildElements(UIElement parent)
		{
			TextBoxTool tool = parent.GetContext(typeof(TextBoxTool)) as TextBoxTool;
			if (tool == null || tool.Key != _ToolKey)
			{
				return;
			}
			UIElement button = new UIElement(parent);
			button.Rect = new Rectangle(parent.Rect.Right - _ButtonWidth, parent.Rect.Top, _ButtonWidth, parent.Rect.Height);
			button.ElementClick += delegate { tool.Text = string.Empty; };
			parent.ChildElements.Add(button);
		}
	}
}
