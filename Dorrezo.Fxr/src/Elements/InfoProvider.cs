using System.Drawing;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A button or label that shows an information text in a pop-up; a click runs the element's
    /// mouse-click plugins.
    /// </summary>
    public class InfoProvider : FormElement
    {
        public InfoProvider(string id)
            : base(id)
        {
            AddPluginPoint(new PluginPoint(FormElementPluginPoints.MouseClick.ToString()));
        }

        public InfoProviderStyle Style { get; set; } = InfoProviderStyle.Button;

        public Point PopUpOffset { get; set; }

        public Size PopUpSize { get; set; } = new Size(200, 100);

        public Image Image { get; set; }

        public string Text { get; set; } = string.Empty;

        public string InfoText { get; set; } = string.Empty;

        public void OnClick()
        {
            FindPluginPoint(FormElementPluginPoints.MouseClick.ToString()).Execute(new MouseArgs(this));
        }
    }
}
