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
