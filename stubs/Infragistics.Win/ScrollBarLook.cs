// Stand-in for the Infragistics.Win assembly (namespace UltraWinScrollBar): the scroll bar look
// the list controls carry; plain Windows Forms scroll bars ignore it.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2010, Office2013 }
    public enum ScrollBarDisplayStyle { Automatic, Always, Never }

    public class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    // The parts of a scroll bar as elements; the plain controls draw their own scroll bars and make
    // none of these, so a caller testing an element for them finds none.
    public class ScrollBarUIElement : UIElement { public ScrollBarUIElement(UIElement parent) : base(parent) { } }
    public class ScrollArrowUIElement : UIElement { public ScrollArrowUIElement(UIElement parent) : base(parent) { } }
    public class ScrollThumbUIElement : UIElement { public ScrollThumbUIElement(UIElement parent) : base(parent) { } }
    public class ScrollTrackUIElement : UIElement { public ScrollTrackUIElement(UIElement parent) : base(parent) { } }
    public class ScrollTrackSubAreaUIElement : UIElement { public ScrollTrackSubAreaUIElement(UIElement parent) : base(parent) { } }
}
