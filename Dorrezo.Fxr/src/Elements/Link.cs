using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A link label; a click starts the template's link action (open a file or address, another
    /// form …) and marks the link visited.
    /// </summary>
    public class Link : FormElement
    {
        public Link(string id)
            : base(id)
        {
        }

        public ILinkAction LinkAction { get; set; }

        public Color ActiveLinkColor { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public Color DisabledLinkColor { get; set; }

        public Color LinkColor { get; set; }

        public Color VisitedLinkColor { get; set; }

        public Image Image { get; set; }

        public ContentAlignment ImageAlign { get; set; }

        public LinkBehavior LinkBehavior { get; set; }

        public LinkArea LinkArea { get; set; }

        public string Text { get; set; } = string.Empty;

        public ContentAlignment TextAlign { get; set; }

        public Image BackgroundImage { get; set; }

        public ImageLayout BackgroundImageLayout { get; set; }

        public bool EnabledLink { get; set; } = true;

        public bool Visited { get; private set; }

        public void OnLinkClicked()
        {
            if (LinkAction != null)
            {
                LinkAction.Document = Document;
                LinkAction.StartAction();
            }
            Visited = true;
        }
    }
}
