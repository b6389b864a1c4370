// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// A drawn part of a control (a header, a row, a check box ...): a rectangle in the control with
    /// child parts and the objects it stands for.
    /// </summary>
    public class UIElement
    {
        private readonly List<object> contexts = new List<object>();

        public UIElement(UIElement parent) { Parent = parent; ChildElements = new UIElementsCollection(); }
        /// <summary>The top element of <paramref name="control"/>.</summary>
        protected UIElement(UIElement parent, Control control) : this(parent) { ownControl = control; }

        public UIElement Parent { get; private set; }
        /// <summary>The element that owns this one's content: an editor's element within a grid cell is owned by the cell's element, its parent.</summary>
        public object OwnerContext { get { return Parent; } }
        public UIElementsCollection ChildElements { get; private set; }
        public Rectangle Rect { get; set; }
        public virtual Control Control { get { return Parent != null ? Parent.Control : ownControl; } }
        internal Control ownControl;

        /// <summary>Makes this element stand for <paramref name="context"/> (a row, a header ...).</summary>
        public void AddContext(object context) { if (context != null) contexts.Add(context); }

        /// <summary>The object of type <paramref name="type"/> this element or an ancestor stands for.</summary>
        /// <summary>The context of the type this element stands for; with checkParents, also its ancestors' contexts.</summary>
        public object GetContext(Type type, bool checkParents)
        {
            if (checkParents) return GetContext(type);
            foreach (object c in contexts) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
                foreach (object c in e.contexts) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Whether <paramref name="point"/> lies in the element (with its border).</summary>
        public bool Contains(Point point, bool ignoreClipping) { return Rect.Contains(point); }
        public bool PointInElement(Point point) { return Rect.Contains(point); }
        public Rectangle RectInsideBorders { get { return Rect; } }

        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in ChildElements)
            {
                if (type.IsInstanceOfType(child)) return child;
                UIElement found = child.GetDescendant(type);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The descendant of type <paramref name="type"/> that stands for <paramref name="context"/>.</summary>
        public UIElement GetDescendant(Type type, object context)
        {
            foreach (UIElement child in ChildElements)
            {
                if (type.IsInstanceOfType(child) && child.contexts.Contains(context)) return child;
                UIElement found = child.GetDescendant(type, context);
                if (found != null) return found;
            }
            return null;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = Parent; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }

        /// <summary>The deepest element whose rectangle holds <paramref name="point"/>.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            for (int i = ChildElements.Count - 1; i >= 0; i--)
            {
                UIElement found = ChildElements[i].ElementFromPoint(point);
                if (found != null) return found;
            }
            return this;
        }

        public event UIElementEventHandler ElementClick;

        /// <summary>Raises ElementClick; the control calls it for a click inside the rectangle.</summary>
        public virtual void OnClick() { RaiseElementClick(); }
        protected void RaiseElementClick() { ElementClick?.Invoke(this, new UIElementEventArgs(this)); }

        /// <summary>Lets go of the element: its children, its handlers and what it stands for.</summary>
        public virtual void Dispose() { foreach (UIElement child in ChildElements) child.Dispose(); ChildElements.Clear(); contexts.Clear(); ElementClick = null; }
    }

    public class UIElementsCollection : List<UIElement> { }

    /// <summary>A piece of text in an element.</summary>
    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, string text) : base(parent) { Text = text; }
        public string Text { get; set; }
    }

    /// <summary>A text whose content comes from the element's context.</summary>
    public class DependentTextUIElement : TextUIElement
    {
        public DependentTextUIElement(UIElement parent) : base(parent, string.Empty) { }
    }

    /// <summary>An image in an element, its colours mapped as given.</summary>
    public class ImageUIElement : UIElement
    {
        public ImageUIElement(UIElement parent, Image image) : base(parent) { Image = image; }
        public Image Image { get; set; }
        public System.Drawing.Imaging.ColorMap[] ColorMaps { get; set; }
    }

    /// <summary>An image that reports clicks.</summary>
    public class ClickImageUIElement : ImageUIElement
    {
        public ClickImageUIElement(UIElement parent, Image image) : base(parent, image) { }
    }

    /// <summary>A check box in an element; a click moves it to its next state.</summary>
    public class CheckBoxUIElement : UIElement
    {
        public CheckBoxUIElement(UIElement parent) : base(parent) { }
        public CheckState CheckState { get; set; }
        public bool ThreeState { get; set; }
        /// <summary>The size of the drawn box.</summary>
        public Size CheckSize { get { return new Size(13, 13); } }
        /// <summary>Tells the click handlers of the box with its state as it is (a mouse click toggles it first).</summary>
        public void PerformClick() { RaiseElementClick(); }

        public override void OnClick()
        {
            CheckState = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            base.OnClick();
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>Lets a caller change the elements a control makes.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    /// <summary>Resolved colours of an appearance.</summary>
    public struct AppearanceData
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat, Office2003, Office2007Ribbon, PropertyPage, StateButtons, VisualStudio2005, Wizard }
    public enum TabSizing { Default, AutoSize, Compressed, Fixed, Justified, SizeToFit, TabsPerRow }
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TabCloseButtonLocation { Default, None, HeaderArea, Tab }
    public enum TextOrientation { Default, Horizontal, Vertical, VerticalLeftFacing, VerticalRightFacing }

    /// <summary>The element of one tab; stands for the tab.</summary>
    public class TabItemUIElement : UIElement
    {
        public TabItemUIElement(UIElement parent, object tab) : base(parent) { AddContext(tab); }
    }
}

namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving { Default, None, AllowAll, AllowMoveable, OnlyAmongSiblings, WithinGroup, AllowDockingAndMixed, HeadersOnly }
    public enum DefaultableFlowLayoutAlignment { Default, Near, Center, Far }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
    public enum EditAsType { UseSpecifiedMask, String, Text, Int32, Double, Currency, Date, DateTime, Time }
}

namespace Infragistics.Win
{
    /// <summary>Something that shows a popup it holds under a key (a toolbars manager's popup menus).</summary>
    public interface IPopupItemProvider
    {
        void ShowPopup(string key, System.Windows.Forms.Control owner, Point screenPoint);
    }
}

namespace Infragistics.Win
{
    /// <summary>The properties a sub object reports as changed (PropChangeInfo.PropId).</summary>
    public enum PropertyIds { Text, Tools, Toolbars, Location }
}

namespace Infragistics.Win
{
    /// <summary>The expand/collapse sign a row of a hierarchical list shows.</summary>
    public class ExpansionIndicatorUIElement : UIElement
    {
        public ExpansionIndicatorUIElement(UIElement parent) : base(parent) { }
    }
}
