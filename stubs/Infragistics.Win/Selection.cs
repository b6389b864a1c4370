// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono. Selection manager and draw filter contracts a control hands its
// selection and its painting to.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>An item a control can select (a day, a week ...).</summary>
    public interface ISelectableItem { }

    /// <summary>How a control's items may be selected.</summary>
    public interface ISelectionStrategy { }

    /// <summary>The mouse message a selection manager gets on release or drag.</summary>
    public struct MouseMessageInfo
    {
        public MouseButtons Button;
        public Point Location;
    }

    /// <summary>What a control asks of the object that keeps its selection.</summary>
    public interface ISelectionManager
    {
        bool ActivateItem(ISelectableItem item);
        bool SelectItem(ISelectableItem item, bool clearExistingSelection);
        bool UnselectItem(ISelectableItem item, bool clearExistingSelection);
        bool SelectRange(ISelectableItem item, bool clearExistingSelection);
        bool UnselectRange(ISelectableItem item, bool clearExistingSelection);
        void SetPivotItem(ISelectableItem item, bool isRangeSelect);
        ISelectableItem GetPivotItem(ISelectableItem item);
        void OnMouseUp(ref MouseMessageInfo msginfo);
        bool IsMaxSelectedItemsExceeded(ISelectableItem item);
        void ClearInitialSelection();
        void SetInitialSelection(ISelectableItem item);
        ISelectionStrategy GetSelectionStrategy(ISelectableItem item);
        bool IsItemSelectableWithCurrentSelection(ISelectableItem item);
        Control GetControl();
        ISelectableItem ItemNearestPoint(Point point, ISelectableItem item);
        void DoDragScrollVertical(int timerInterval);
        void DoDragScrollHorizontal(int timerInterval);
        bool DoesDragNeedScrollVertical(Point MouseLoc, ref int timerInterval);
        bool DoesDragNeedScrollHorizontal(Point MouseLoc, ref int timerInterval);
        void EnterSnakingMode(ISelectableItem item);
        void TranslateItem(ref ISelectableItem item);
        bool OnDragStart(ISelectableItem item, Point mousePosition);
        void OnDragMove(ref MouseMessageInfo msginfo);
        void OnDragEnd(bool cancelled);
    }

    /// <summary>The phases of drawing an element a draw filter may take over.</summary>
    [System.Flags]
    public enum DrawPhase { None = 0, BeforeDrawElement = 1, BeforeDrawBackColor = 2, BeforeDrawForeground = 4, AfterDrawForeground = 8, AfterDrawElement = 16, BeforeDrawImageBackground = 32 }

    /// <summary>The element being drawn and the graphics it is drawn on.</summary>
    public struct UIElementDrawParams
    {
        public UIElement Element;
        public Graphics Graphics;
        public Rectangle ElementDrawingRect { get { return Element != null ? Element.Rect : Rectangle.Empty; } }
    }

    /// <summary>Takes over phases of drawing the elements it is asked about.</summary>
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }
}
