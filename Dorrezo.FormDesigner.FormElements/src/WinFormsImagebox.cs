/*
 * A picture box that works as a form element in the designer, showing its picture through
 * BackgroundImage in Zoom layout. It hands validation, parenting, binding-key handling and print
 * geometry to a FormElementShared helper built in the constructor. Layout and color setters drop
 * any value the helper rejects instead of throwing. For printing it yields an image element
 * holding BackgroundImage at the rectangle from TranslateToDisplay. It carries no form data, and
 * its ShouldSerialize methods save print settings only under customized printing and the binding
 * key only when set, while always saving the back color.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.ComponentModel.Design;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// This control extends the standard windows forms pictrue box to allow it to be used within the form designer.
    /// </summary>
    [ToolboxBitmap(typeof(PictureBox))]
    public sealed class WinFormsImagebox : PictureBox, IImagebox
    {
        #region Constructors
        public WinFormsImagebox()
        {
            // The helper is created first because every delegating member below dereferences
            // _SharedProps.
            _SharedProps = new FormElementShared(this);
            // Zoom scales the background image to fit the control while keeping its aspect ratio;
            // because the property is hidden from the grid and the serializer, this layout stays
            // unless code changes it.
            BackgroundImageLayout = ImageLayout.Zoom;
        }
        #endregion

        #region IFormElement Implementation

        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }

        [Browsable(true)]
        [SRCategory("Category_Misc")]
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        public new string Name
        {
            get { return base.Name; }
            set
            {
                // Throws on a null or empty name; for a control sited in design mode, it also
                // validates the name with INameValidationService and applies it to the site.
                _SharedProps.ValidateName(value);
                // Under a designer the site already holds the new name, so the base name is set
                // directly only outside design mode.
                if (!DesignMode)
                {
                    base.Name = value;
                }
            }
        }

        [TypeConverter(typeof(SRSizeConverter))]
        [DefaultValue(typeof(Size), "0,0")]
        [SRCategory("Category_Layout")]
        [SRDisplayName("IFormElement_Size")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                // Size.Empty fails validation, so setting 0,0 is ignored.
                if (_SharedProps.ValidateSize(value)) base.Size = value;
            }
        }

        [SRDisplayName("IFormElement_Location")]
        [SRCategory("Category_Layout")]
        public new Point Location
        {
            get { return base.Location; }
            set
            {
                // Point.Empty is rejected, so a location of (0,0) leaves the box where it was.
                if (_SharedProps.ValidateLocation(value)) base.Location = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [SRDisplayName("IFormElement_TabIndex")]
        [SRCategory("Category_Behavior")]
        [SRDescription("IFormElement_TabIndex_Description")]
        public new int? TabIndex
        {
            get { return base.TabIndex; }
            set
            {
                // Null, zero and negative indexes fail the check and are ignored.
                if (_SharedProps.ValidateTabIndex(value))
                {
                    base.TabIndex = value.Value;
                }
            }
        }

        [SRDisplayName("IFormElement_BackColor")]
        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        [SRCategory("Category_Appearance")]
        public sealed override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Color.Empty is ignored, while any other color, including Color.Transparent, is
                // applied.
                if (_SharedProps.ValidateColor(value)) base.BackColor = value;
            }
        }

        [SRDisplayName("IFormElement_BackgroundImage")]
        [SRCategory("Category_Appearance")]
        [XmlPropertyConverter(typeof(XmlImagePropertyConverter))]
        [TypeConverter(typeof(ImageConverter))]
        public new Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            // This is both the image shown on screen and the image that PrintElement prints.
            set { base.BackgroundImage = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        private bool _AutoScroll = false;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool AutoScroll
        {
            get { return _AutoScroll; }
            // The value is kept only in _AutoScroll and is not passed to the base control.
            set { _AutoScroll = value; }
        }

        [Browsable(false)]
        public FormElementCollection Children
        {
            get { return _SharedProps.Children; }
        }

        [Browsable(false)]
        public IFormElement Parent
        {
            get { return _SharedProps.Parent; }
            // The helper also reparents the underlying Control, or clears its parent when the new
            // value is not a Control.
            set { _SharedProps.Parent = value; }
        }

        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        [SRDescription("IFormElement_PrintSize_Description")]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_PrintSize")]
        [TypeConverter(typeof(SRSizeConverter))]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        [SRDescription("IFormElement_PrintLocation_Description")]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_PrintLocation")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                // With CustomizedPrinting off this is Location and Size; with it on, the print
                // values are multiplied by 10 as tenths of a millimetre and converted to display
                // units.
                RectangleF displayRect = _SharedProps.TranslateToDisplay();
                return new ImagePrintElement(displayRect, BackgroundImage);
            }
        }
        #endregion

        #region IFormDataElement Implementation

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormSet Data
        {
            // Returns null and ignores assignments, so the image box holds no form data.
            get { return null; }
            set { }
        }

        public void ApplyDataChanges()
        {
        }

        #endregion

        #region IBindableElement Implementation

        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string BindingKey
        {
            get { return _SharedProps.BindingKey; }
            // A null, empty or "None" key makes the helper call Flush, which does nothing here,
            // and store an empty key. Any other key, when the control is sited in design mode,
            // asks IBindingService to apply an example value to this element.
            set { _SharedProps.BindingKey = value; }
        }

        public void Flush()
        {
        }

        #endregion

        #region Helper Methods
        private FormElementShared _SharedProps;

        private bool ShouldSerializeBackColor()
        {
            // Always true, so the back color is written even when it matches the default.
            return true;
        }

        private bool ShouldSerializePrintSize()
        {
            // Print size, print location and the flag itself are saved only while
            // CustomizedPrinting is true.
            return _SharedProps.ShouldSerializePrintSize();
        }

        private bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializePrintLocation();
        }

        private bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        private bool ShouldSerializeBindingKey()
        {
            // The key is saved only when it is non-empty, which after the setter also excludes
            // "None".
            return _SharedProps.ShouldSerializeBindingKey();
        }

        #endregion

        #region Explicit Implementation
        int IFormElement.TabIndex
        {
            // A call through IFormElement skips ValidateTabIndex and writes the value straight to
            // Control.TabIndex, which throws for negatives.
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        #endregion
    }
}
