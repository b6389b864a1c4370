// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, GlassTop37, GlassTop50, Glass, VerticalBump, HorizontalBump, Elliptical }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, WindowsVista }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum ImageBackgroundStyle { Default, Centered, Tiled, Stretched }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, Rounded1, Rounded4, Etched, Rounded, Dotted, Dashed, RaisedSoft, FloatingSolid, ThickSolid }
    public enum UIElementButtonStyle { Default, Flat, Button, Button3D, Office2007RibbonButton, WindowsVistaButton, OfficeXPCaption }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007 }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath, EllipsisWordWithLineLimit }
    public enum ToolTipImage { Default, None, Info, Warning, Error, Custom }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum AlphaBlendMode { Default, Disabled, Optimized, Standard }
    public enum AutoCompleteMode { Default, None, Suggest, Append, SuggestAppend }
    public enum ButtonDisplayStyle { Default, Always, Never, OnMouseEnter, OnMouseEnterOrFocus }
    /// <summary>On which side of the kept-clear rectangle a popup opens.</summary>
    public enum DropDownPosition { Default, Below, Above, Left, Right }

    [Flags]
    public enum AppearancePropFlags { None = 0, BackColor = 1, BackColor2 = 2, ForeColor = 4, Image = 8, FontData = 16, AllRender = 0xFFFF }

    /// <summary>Font settings of an appearance.</summary>
    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }

        /// <summary>The font these settings make from <paramref name="baseFont"/>.</summary>
        public Font Apply(Font baseFont)
        {
            if (baseFont == null) return null;
            FontStyle style = baseFont.Style;
            if (Bold != DefaultableBoolean.Default) style = Bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (Italic != DefaultableBoolean.Default) style = Italic == DefaultableBoolean.True ? style | FontStyle.Italic : style & ~FontStyle.Italic;
            if (Underline != DefaultableBoolean.Default) style = Underline == DefaultableBoolean.True ? style | FontStyle.Underline : style & ~FontStyle.Underline;
            string name = string.IsNullOrEmpty(Name) ? baseFont.Name : Name;
            float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
            if (style == baseFont.Style && name == baseFont.Name && size == baseFont.SizeInPoints) return baseFont;
            return new Font(name, size, style);
        }
    }

    /// <summary>How a colour or image of an appearance is blended (drawn opaque here).</summary>
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

    /// <summary>Colours, image and font of a control or of a part of one.</summary>
    public enum ImageBackgroundOrigin { Container, Form, Item }
    public enum BackHatchStyle { Default, None }
    public enum ShowInkButton { Default, Never, Always, WhenInkAvailable }

    public class Appearance
    {
        public Appearance() { FontData = new FontData(); }
        public Appearance(string key) : this() { Key = key; }
        /// <summary>A named appearance as the designer writes it; the number is the designer's own handle.</summary>
        public Appearance(string key, int handle) : this(key) { }

        public string Key { get; set; }
        public Color BackColor { get; set; }
        /// <summary>Takes the back colour back to unset (Color.Empty), so the default colour shows again.</summary>
        public void ResetBackColor() { BackColor = Color.Empty; }
        /// <summary>Takes the fore colour back to unset, so the default colour shows again.</summary>
        public void ResetForeColor() { ForeColor = Color.Empty; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public object Image { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        /// <summary>Where the background image is laid from (kept, not drawn).</summary>
        public ImageBackgroundOrigin ImageBackgroundOrigin { get; set; }
        /// <summary>The hatch of the background (kept, not drawn).</summary>
        public BackHatchStyle BackHatchStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public FontData FontData { get; private set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
        /// <summary>The sub objects whose localized resources the designer applies ("FontData", ...).</summary>
        public string ForceApplyResources { get; set; }
        public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

        /// <summary>Copies the set colours and font onto a plain control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null) return;
            if (!BackColor.IsEmpty) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            Font font = FontData.Apply(control.Font);
            if (font != control.Font) control.Font = font;
        }

        /// <summary>The image, where it is one.</summary>
        public Image GetImage() { return Image as Image; }

        public void Reset() { BackColor = BackColor2 = ForeColor = BorderColor = Color.Empty; Image = null; FontData = new FontData(); }
    }

    /// <summary>An appearance the designer links to a control by its handle number, with no settings of its own.</summary>
    public class LinkedAppearance : Appearance
    {
        public LinkedAppearance(int handle) { }
    }

    /// <summary>Named appearances of a control.</summary>
    public class AppearancesCollection : Infragistics.Shared.KeyedList<Appearance>
    {
        public AppearancesCollection() : base(a => a.Key) { }
        public Appearance Add(string key) { Appearance a = new Appearance(key); Add(a); return a; }
    }
}
