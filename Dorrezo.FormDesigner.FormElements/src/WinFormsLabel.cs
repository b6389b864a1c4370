using System;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.ComponentModel;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Binding.Design;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Winform label, also implementing the ILabel interface.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public sealed class WinFormsLabel : Label, ILabel
    {
        /// <summary>
        /// Reference to the FormSet parent that gave us data, if bound.
        /// </summary>
        private FormSet _Data;

        /// <summary>
        /// Reference to the data row that gave us our data, if bound.
        /// </summary>
        private FormSet.FormDataRow _RelatedRow;

        /// <summary>
        /// Shared implementation
        /// </summary>
        private LabelShared _SharedProps;

        /// <summary>
        /// Default constructor
        /// </summary>
        public WinFormsLabel()
        {
            _SharedProps = new LabelShared(this);

            this.Font = FormElementShared.Font;

            // Mnemonics are turned off so an ampersand in bound or typed text prints as it is and
            // is not treated as an access key.
            this.UseMnemonic = false;
        }

        #region Implementation of IFormElement

        /// <summary>
        /// Information about if the form element has children.
        /// </summary>
        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; } 
        }

        /// <summary>
        /// Specifies the name of the label usually set at design time.
        /// 
        /// You can use this property to access the labels text outside
        /// of its parent.
        /// </summary>
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        [Browsable(true)]
        [SRCategory("Category_Misc")]
        public new String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Validation always runs, but the name is only applied outside design mode. In the
                // designer, renaming relies on other code such as site naming.
                _SharedProps.ValidateName(value);

                // At runtime DesignMode is false so we can proceed.
                if ( !DesignMode )
                    base.Name = value;
            }
        }
        /// <summary>
        /// Determines width and height of a form element control
        /// </summary>
        [DefaultValue(typeof(Size), "0,0")]
        [SRDisplayName("IFormElement_Size")]
        [SRCategory("Category_Layout")]
        [TypeConverter(typeof(SRSizeConverter))]
        public new Size Size
        {
            get { return base.Size; }
            set 
            { 
                if ( _SharedProps.ValidateSize(value) ) 
                    base.Size = value; 
            }
        }

        /// <summary>
        /// Determines location, the top-left corner, of this the control
        /// </summary>
        [SRDisplayName("IFormElement_Location")]
        [SRCategory("Category_Layout")]
        public new Point Location
        {
            get { return base.Location; }
            set 
            {
                if (_SharedProps.ValidateLocation(value))
                    base.Location = value;
            }
        }

        #region Text
        /// <summary>
        /// The text of the label.
        /// </summary>
        [SRDisplayName("IFormElement_Text"), SRCategory("Category_Appearance"), BindingMember]
        public new String Text
        {
            get
            {
                return _SharedProps.Text;
            }
            set
            {
                // Text that fails validation is ignored. Accepted text is stored unformatted in
                // the shared object, and ReloadText shows a formatted copy in the control.
                if (_SharedProps.ValidateText(value))
                {
                    _SharedProps.Text = value;
                    ReloadText();
                }
            }
        }
        #endregion Text

        /// <summary>
        /// Background color of a form element control
        /// </summary>
        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        [SRCategory("Category_Appearance")]
        public sealed override Color BackColor
        {
            get { return base.BackColor; }
            set 
            { 
                if ( _SharedProps.ValidateColor(value) ) 
                    base.BackColor = value; 
            }
        }

        /// <summary>
        /// Set tab index on this element, in Smart Client the tab index is set 
        /// on the winform control given to us via our <see cref="BindingKey"/>. 
        /// 
        /// Setting this property is shareded with other winform elements.
        /// </summary>
        [SRDisplayName("IFormElement_TabIndex")]
        [SRCategory("Category_Behavior")]
        [SRDescription("IFormElement_TabIndex_Description")]
        public new Int32? TabIndex
        {
            get 
            {
                return base.TabIndex;
            }
            set 
            { 
                // A null or rejected tab index is ignored because value.Value is read only after
                // validation passes.
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value; 
            }
        }

        /// <summary>
        /// Tab index as seen through the form element interface.
        /// </summary>
        int IFormElement.TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// This collection contains all child elements.
        /// </summary>
        [Browsable(false)]
        public FormElementCollection Children 
        { 
            get { return _SharedProps.Children; } 
        }

        /// <summary>
        /// This property should be used if the form element belongs
        /// to another form element. That way the form element can not 
        /// be removed if the parent is formelement is used.
        /// </summary>
        [Browsable(false)]
        public IFormElement Parent
        {
            get { return _SharedProps.Parent; }
            set { _SharedProps.Parent = value; }
        }

        /// <summary>
        /// A value indicating whether custom size and or custom
        /// location for printing will be used.
        /// </summary>
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        /// <summary>
        /// Print size is used for printing
        /// </summary>
        [SRDisplayName("IFormElement_PrintSize")]
        [SRCategory("Category_Print")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRDescription("IFormElement_PrintSize_Description")]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        /// <summary>
        /// Print location is used for printing
        /// </summary>
        [SRDisplayName("IFormElement_PrintLocation")]
        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }
        
        /// <summary>
        /// This printElement contains all the information needed for the print engine
        /// tho print this form element
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                RectangleF rect = _SharedProps.TranslateToDisplay();
                // Formatting is applied at print time from the stored raw text, so the print
                // output does not depend on what the control currently displays.
                string txt = String.IsNullOrEmpty(_SharedProps.FormatString)
                    ? Text
                    : Formatter.Format(_SharedProps.FormatString, Text);

                return new TextPrintElement(txt, Font, FormElementShared.Color, rect );
            }
        }

        #endregion

        #region IContentBindingMember Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormSet Data 
        { 
            get { return _Data; }
            set 
            { 
                _Data = value;
                // The old row is cleared before the lookup, so if Data is set to null the label no
                // longer writes back to the previous row.
                _RelatedRow = null;
                // Setting Data replaces Text with the string found by this label's Name and
                // remembers that row for ApplyDataChanges.
                if (_Data != null)
                    Text = FormElementShared.FindString(_Data.FormData, Name, out _RelatedRow);
            }
        }

        /// <summary>
        /// Applies any changes to the data.
        /// </summary>
        public void ApplyDataChanges()
        {
            // Only a label that was filled from a row writes its text back. The raw Text is
            // written, not the formatted display text.
            if (_RelatedRow != null)
                FormElementShared.UpdateRow(_RelatedRow, this.Text);
        }

        /// <summary>
        /// Font setting for the label
        /// </summary>
        [TypeConverter(typeof(FontConverter))]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Font")]
        [SRDescription("IFormElement_Font_Description")]
        public new Font Font
        {
            get { return base.Font; }
            set 
            {
                base.Font = value;       
            }
        }
        #endregion

        [SRCategory("Category_Data")]
        [SRDescription("IFormElement_DataBinding_Description")]
        [PropertyDependency("Text")]
        [SRDisplayName("IFormElement_DataBinding")]
        [Editor(typeof(BindingUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BindingDisplayConverter))]
        public string BindingKey
        {
            get
            {
                return _SharedProps.BindingKey;
            }
            set
            {
                _SharedProps.BindingKey = value;
            }
        }

        /// <summary>
        /// This is needed be <see cref="IFormElement">IFormElement.</see> 
        /// </summary>
        public void Flush()
        {
            /*
             * We flush the locally cached text value so it does not dirty
             * print with a cached value.
             */ 
            Text = string.Empty;
        }

        /// <summary>
        /// A format string applied to the text and then stored in the
        /// Text property of the winform control.
        /// </summary>
        [SRDisplayName("ILabel_FormatString_DisplayName")]
        [SRDescription("ILabel_FormatString_Description")]
        [SRCategory("Category_Appearance")]
        [PropertyDependency("BindingKey")]
        public string FormatString
        {
            get { return _SharedProps.FormatString; }
            // Changing the format string does not refresh the displayed text until Text is set
            // again or ReloadText is called.
            set { _SharedProps.FormatString = value; }
        }

        /// <summary>
        /// Update the label control with a formatted string. This string
        /// is not cached so its short time storage only.
        /// </summary>
        public void ReloadText()
        {
            // Formatting is skipped for empty text, so an empty label never shows a format with no
            // value in it.
            base.Text = !String.IsNullOrEmpty(FormatString) && !String.IsNullOrEmpty(Text)
                ? Formatter.Format(FormatString, Text)
                : Text;
        }

        #region ShouldSerialize methods

        /// <summary>
        /// Serialization stuff. This forces re-read everytime
        /// we open design surface.
        /// </summary>
        private Boolean ShouldSerializeBackColor() { return true; }

        private bool ShouldSerializePrintSize() { return _SharedProps.ShouldSerializePrintSize(); }
        private bool ShouldSerializePrintLocation() {return _SharedProps.ShouldSerializePrintLocation(); }
        private bool ShouldSerializeBindingKey() { return _SharedProps.ShouldSerializeBindingKey();}

        private bool ShouldSerializeCustomizedPrinting() { return _SharedProps.ShouldSerializeCustomizedPrinting(); }
        private bool ShouldSerializeFont() { return _SharedProps.ShouldSerializeFont(); }
        private bool ShouldSerializeText() { return _SharedProps.ShouldSerializeText(); }
        private bool ShouldSerializeFormatString() { return _SharedProps.ShouldSerializeFormatString(); }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
