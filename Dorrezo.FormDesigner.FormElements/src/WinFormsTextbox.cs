/*
 * A Windows Forms text box that acts as a form element. It re-declares the standard layout, text
 * and color properties, and FormElementShared must validate each value before the base control
 * receives it; tree, print and binding state are forwarded to that helper. Data binding takes two
 * steps: assigning Data passes the form data and Name to FindString, which supplies the text and
 * remembers the related row. ApplyDataChanges later writes Text back to that row. The attributes
 * give the property grid localized labels, categories and editors, and the ShouldSerialize methods
 * let the serializer ask the helper which values to persist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxBitmap(typeof(TextBox))]
    public class WinFormsTextbox : TextBox, ITextbox
    {
        #region Data

        /// <summary>
        /// Backing value for Border; the setter derives BorderStyle from it.
        /// </summary>
        bool                _Border;
        /// <summary>
        /// Created before any property is set in the constructor, since the validating setters
        /// depend on it.
        /// </summary>
        FormElementShared   _SharedProps;
        FormSet             _Data;
        /// <summary>
        /// Row found the last time Data was set to a non-null value; while null, ApplyDataChanges
        /// writes nothing.
        /// </summary>
        FormSet.FormDataRow _RelatedRow;

        #endregion

        #region Constructors

        public WinFormsTextbox()
        {   
            _SharedProps = new FormElementShared(this);

            // Starts from the static default font that FormElementShared provides.
            Font = FormElementShared.Font;
            // Going through the setter also applies the Fixed3D border style.
            Border = true;
        }

        #endregion

        #region Overridable Properties

        /// <summary>
        /// Always reports false and ignores writes, so the box keeps the size given through the
        /// validated Size setter.
        /// </summary>
        public override bool AutoSize
        {
            get { return false; }
            set { ; }
        }

        #endregion

        #region ITextbox Properties

        [SRCategory("Category_Appearance")]
        [SRDisplayName("ITextbox_Border")]
        [SRDescription("ITextbox_Border_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        public bool Border

        {
            get
            {
                return _Border;
            }
            set
            {
                _Border = value;
                // true gives Fixed3D, false gives no border.
                BorderStyle = _Border ? BorderStyle.Fixed3D : BorderStyle.None;
            }
        }

        #endregion

        #region IFormElement Properties

        /// <summary>
        ///     Indicates if the element contains a list of elements of type
        ///     IFormElement
        /// </summary>
        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }


        /// <summary>
        ///     Specifies the identifier, which is not necessarily the name of this IComponent.
        /// </summary>
        [Browsable(true)]
        [SRDescription("IFormElement_Name_Description")]
        [SRCategory("Category_Misc")]
        [SRDisplayName("IFormElement_Name")]
        public new string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The name is validated in every mode, but base.Name is assigned only outside
                // design mode, so inside the designer the control's name does not change here.
                _SharedProps.ValidateName(value);

                if (!DesignMode)
                {
                    base.Name = value;
                }
            }
        }


        /// <summary>
        ///     Gets or sets the dimensions of the rectangular region that is represented by the IComponent.
        ///     The Size class represents the width and height of a rectangle.
        /// </summary>
        [DefaultValue(typeof(Size), "0,0")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Layout")]
        [SRDisplayName("IFormElement_Size")]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // A size that ValidateSize rejects is dropped without error and the control keeps
                // its old size.
                if (_SharedProps.ValidateSize(value))
                    base.Size = value;
            }
        }

        /// <summary>
        ///     Gets or sets the coordinates of the upper-left corner of the IComponent relative to the upper-left
        ///     corner of its container.
        /// </summary>
        [SRDisplayName("IFormElement_Location")]
        [SRCategory("Category_Layout")]
        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                // Same rule as Size: a rejected location is ignored.
                if (_SharedProps.ValidateLocation(value))
                    base.Location = value;
            }
        }

        /// <summary>
        ///     Gets or sets the tab order of the IComponent within its container.
        /// </summary>
        /// <returns>
        /// The index value of the IComponent within the set of form element.
        /// </returns>
        [SRDisplayName("IFormElement_TabIndex")]
        [SRDescription("IFormElement_TabIndex_Description")]
        [SRCategory("Category_Behavior")]
        public new int? TabIndex
        {
            // The base value is an int, so the getter never returns null.
            get { return base.TabIndex; }
            set 
            {
                // The nullable value is unwrapped only after ValidateTabIndex accepts it.
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value;
            }
        }

        /// <summary>
        ///     Override text from base.
        /// </summary>
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Text")]
        [BindingMember()]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Flush and the Data setter also write through here, so ValidateText decides
                // whether their text is applied.
                if (_SharedProps.ValidateText(value))
                    base.Text = value;
            }
        }

        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_BackColor")]
        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        public override sealed Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Rejected colors are ignored; ShouldSerializeBackColor returns true, so the color
                // is persisted even at its default.
                if (_SharedProps.ValidateColor(value))
                    base.BackColor = value;
            }
        }

        [Browsable(false)]
        public FormElementCollection Children
        {
            get
            {
                return _SharedProps.Children;
            }
        }

        [Browsable(false)]
        public IFormElement Parent
        {
            // Hides Control.Parent and returns the form element parent kept by the helper, not the
            // Windows Forms container.
            get { return _SharedProps.Parent; }
            set { _SharedProps.Parent = value; }
        }

        /// <summary>
        ///     Indicates if printing customization is active.
        /// </summary>
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [TypeConverter(typeof(SRBooleanConverter))]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        /// <summary>
        ///     size represented in millimeters
        /// </summary>
        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_PrintSize_Description")]
        [SRDisplayName("IFormElement_PrintSize")]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        /// <summary>
        ///     location represented in millimeters
        /// </summary>
        [SRDescription("IFormElement_PrintLocation_Description")]
        [SRDisplayName("IFormElement_PrintLocation")]
        [SRCategory("Category_Print")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual AbstractPrintElement PrintElement
        {
            get
            {
                // A new print element is built on each read from the current Text and Font, placed
                // in the rectangle the helper computes; its color is the shared static color, not
                // ForeColor.
                RectangleF displayRect = _SharedProps.TranslateToDisplay();

                return new TextPrintElement(this.Text, this.Font, FormElementShared.Color, displayRect);
            }
        }


        /// <summary>
        ///     Gets or sets the data source for this element.
        ///     Setting to null will cancel the binding and reset the property to DBNull.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormSet Data
        {
            get { return _Data; }
            set
            {
                // The row is cleared first so that a null Data leaves no stale row behind; Text
                // keeps its current value in that case.
                _Data = value;
                _RelatedRow = null;

                // FindString fills _RelatedRow through its out parameter, and its returned string
                // goes through the validating Text setter.
                if (_Data != null)
                    Text = FormElementShared.FindString(_Data.FormData, Name, out _RelatedRow);
            }
        }

        #endregion

        #region IDataConnected Methods

        /// <summary>
        ///     Make changes to the FormSet.
        /// </summary>
        public void ApplyDataChanges()
        {
            // Without a related row (Data unset or no row returned), nothing is written.
            if (_RelatedRow != null)
                FormElementShared.UpdateRow(_RelatedRow, Text);
        }

        #endregion

        #region Overloaded Properties

        /// <summary>
        ///     Gets or sets the font of the text displayed by the element.
        /// </summary>
        [SRDescription("IFormElement_Font_Description")]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Font")]
        [TypeConverter(typeof(FontConverter))]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Plain pass-through, re-declared only to attach the grid attributes and the XML
                // font converter.
                base.Font = value;
            }
        }

        #endregion

        #region IBindingMember

        /// <summary>
        ///     Gets or sets the datadictionary key that this textbox is bounded to.
        /// </summary>
        [SRCategory("Category_Data")]
        [SRDisplayName("IFormElement_DataBinding")]
        [SRDescription("IFormElement_DataBinding_Description")]
        [Editor(typeof(BindingUiTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(BindingDisplayConverter))]
        public string BindingKey
        {
            // The key lives in the helper; in the grid it is edited through BindingUiTypeEditor's
            // dialog and shown through BindingDisplayConverter.
            get { return _SharedProps.BindingKey; }
            set { _SharedProps.BindingKey = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        ///     Resets the text to BLANK.
        /// </summary>
        public void Flush()
        {
            // Goes through the validating Text setter, so ValidateText decides whether the blank
            // text is applied.
            Text = string.Empty;
        }


        // serializer support

        #region Serializer support methods

        bool ShouldSerializeBackColor()
        {
            // BackColor is always serialized, whatever its value.
            return true;
        }

        /// <summary>
        /// This and the following ShouldSerialize methods let the helper decide whether each value
        /// is persisted.
        /// </summary>
        bool ShouldSerializePrintSize()
        {
            return _SharedProps.ShouldSerializePrintSize();
        }

        bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializePrintLocation();
        }
        bool ShouldSerializeBindingKey()
        {
            return _SharedProps.ShouldSerializeBindingKey();
        }
        bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        bool ShouldSerializeText()
        {
            return _SharedProps.ShouldSerializeText();
        }

        #endregion

        #endregion

        #region IDisposable Implementation

        protected override void Dispose(bool disposing)
        {
            // Only defers to the base control; the shared helper and data references are not
            // released here.
            base.Dispose(disposing);
        }

        #endregion

        #region IFormElement Members

        /// <summary>
        /// Explicit IFormElement implementation with a plain int; unlike the public nullable
        /// TabIndex, it writes the base value without ValidateTabIndex.
        /// </summary>
        int IFormElement.TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        #endregion
    }
}
