using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Printing;
using Infragistics.Win.Misc;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// A form element that represents a label.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
	public sealed class InfragisticsLabel : UltraLabel, ILabel
	{
        #region Fields
        FormSet _Data; 
        FormSet.FormDataRow _RelatedRow;

        LabelShared _SharedProps; 
        #endregion

        #region .ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public InfragisticsLabel()
        {
            // Must come before Font and the other setters below, since the overridden property
            // setters delegate to _SharedProps.
            _SharedProps = new LabelShared(this); 
            Font = FormElementShared.Font;
            // With mnemonics off an ampersand in bound text is shown literally instead of becoming
            // an access-key underline.
            UseMnemonic = false;
        } 
        #endregion

        #region IFormElement Members
        /// <summary>
        /// Gets whether or not it has children.
        /// </summary>
        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }

        /// <summary>
        /// Gets/Sets the name of the element.
        /// </summary>
        [Browsable(true)]
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        [SRCategory("Category_Misc")]
        new public string Name
        {
            get { return base.Name; }
            set
            {
                // Validation runs in design mode too, but the name is only applied outside design
                // mode.
                _SharedProps.ValidateName(value);
                if (!DesignMode)
                    base.Name = value;
            }
        }

        /// <summary>
        /// Gets/Sets the size of the element.
        /// </summary>
        [TypeConverter(typeof(SRSizeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Size), "0,0")]
        [SRDisplayName("IFormElement_Size")]
        [SRCategory("Category_Layout")]
        new public Size Size
        {
            get { return base.Size; }
            set
            {
                if (_SharedProps.ValidateSize(value))
                    base.Size = value;
            }
        }

        /// <summary>
        /// Gets/Sets the location of the element.
        /// </summary>
        [SRDisplayName("IFormElement_Location")]
        [SRCategory("Category_Layout")]
        new public Point Location
        {
            get { return base.Location; }
            set
            {
                if (_SharedProps.ValidateLocation(value))
                    base.Location = value;
            }
        }
        

        /// <summary>
        /// Gets/Sets the text for the element.
        /// </summary>
        [SRDisplayName("IFormElement_Text")]
        [BindingMember]
        [SRCategory("Category_Appearance")]
        new public string Text
        {
            get
            {
                // Returns the unformatted value kept in _SharedProps; base.Text holds the
                // formatted display string produced by ReloadText.
                return _SharedProps.Text; ;
            }
            set
            {
                // A value rejected by validation is dropped silently and the displayed text is
                // left unchanged.
                if (_SharedProps.ValidateText(value))
                {
                    _SharedProps.Text = value;
                    // Keeps the displayed text in step with the raw value; without it the label
                    // would show stale formatting.
                    ReloadText();
                }
            }
        }

        /// <summary>
        /// Gets/Sets the back color of the element.
        /// </summary>
        [SRCategory("Category_Appearance")]
        [Serializer.XmlPropertyConverter(typeof(Serializer.XmlColorPropertyConverter))]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (_SharedProps.ValidateColor(value))
                    base.BackColor = value;
            }
        }

        /// <summary>
        /// Gets/Sets the tab index of the element.
        /// </summary>
        [SRCategory("Category_Behavior")]
        [SRDisplayName("IFormElement_TabIndex")]
        [SRDescription("IFormElement_TabIndex_Description")]
        new public int? TabIndex
        {
            get { return base.TabIndex; }
            set
            {
                // If validation passes for a null value, value.Value throws
                // InvalidOperationException.
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value;
            }
        }

        /// <summary>
        /// Gets/Sets the tab index of the element as seen through IFormElement.
        /// </summary>
        int IFormElement.TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// Gets the collection of children for the element.
        /// </summary>
        [Browsable(false)]
        public FormElementCollection Children
        {
            get { return _SharedProps.Children; }
        }

        /// <summary>
        /// Gets/Sets the parent for the element.
        /// </summary>
        [Browsable(false)]
        public IFormElement Parent
        {
            get
            {
                return _SharedProps.Parent;
            }
            set
            {
                _SharedProps.Parent = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether the element is customized for printing or if the UI representation should be used.
        /// </summary>
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [SRCategory("Category_Print")]
        [TypeConverter(typeof(SRBooleanConverter))]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        /// <summary>
        /// Gets/Sets the size of the element if printed.
        /// </summary>
        [SRDisplayName("IFormElement_PrintSize")]
        [SRDescription("IFormElement_PrintSize_Description")]
        [SRCategory("Category_Print")]
        [TypeConverter(typeof(SRSizeConverter))]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        /// <summary>
        /// Gets/Sets the location for the printing.
        /// If the form is printed this is where on the report this element will be placed. 
        /// </summary>
        [SRDisplayName("IFormElement_PrintLocation")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        [SRCategory("Category_Print")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }

        /// <summary>
        /// Gets an element of type PrintElement that can be used to print this form element.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                // Translate the rectangle we need into display units so we know how much to shift the content.
                RectangleF translatedPrintRectangle = _SharedProps.TranslateToDisplay();

                string toPrintText = null;

                // If we have a format string and text to work with we should format it. 
                if (!string.IsNullOrEmpty(_SharedProps.FormatString) && !string.IsNullOrEmpty(Text))
                {
                    toPrintText = Formatter.Format(_SharedProps.FormatString, Text);
                }
                else
                {
                    toPrintText = Text;
                }

                // An empty label yields null, so callers must handle a missing print element.
                if (!string.IsNullOrEmpty(toPrintText))
                    return new TextPrintElement(toPrintText, Font, FormElementShared.Color, translatedPrintRectangle);
                else
                    return null;
            }
        }

        #endregion

        #region ISerializableFormElement Members
        /// <summary>
        /// Gets/Sets the virtual collection of data that is bound to the element.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormSet Data
        {
            get { return _Data; }
            set
            {
                _Data = value;
                if (_Data != null)
                {
                    // The row matched by Name is remembered so ApplyDataChanges can update it
                    // later; it is reassigned on every Data set.
                    string foundText = FormElementShared.FindString(_Data.FormData, Name, out _RelatedRow);
                    // An empty or missing stored value leaves the current text in place rather
                    // than clearing it.
                    if (!string.IsNullOrEmpty(foundText))
                        Text = foundText;
                }
            }
        }

        /// <summary>
        /// Commits changes made to the form element to the data-set.
        /// This method should be called before committing changes in the db.
        /// </summary>
        /// <exception cref="System.ApplicationException">will be thrown if the data-set is unavailable and can not be constructed.</exception>
        public void ApplyDataChanges()
        {
            // An existing row is updated in place; a new row is created only the first time
            // changes are applied without a match.
            if (_RelatedRow != null)
                FormElementShared.UpdateRow(_RelatedRow, Text);
            else
            {
                // Without a data set there is nowhere to store the value and the call does
                // nothing.
                if (_Data != null)
                {
                    _RelatedRow = _Data.FormData.NewFormDataRow();
                    // The row is keyed by the element Name, the same key used by the lookup in the
                    // Data setter.
                    _RelatedRow.Name = Name;
                    _RelatedRow.TextValue = Text;
                    _Data.FormData.AddFormDataRow(_RelatedRow);
                }
            }
        } 
        #endregion

        /// <summary>
        /// The font used for the Text.
        /// </summary>
        [XmlIgnore]
        [Serializer.XmlPropertyConverter(typeof(Serializer.XmlFontPropertyConverter))]
        [TypeConverter(typeof(FontConverter))]
        [SRCategory("Category_Appearance")]
        [SRDescription("IFormElement_Font_Description"), SRDisplayName("IFormElement_Font")]
        new public Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        #region ILabel Members

        /// <summary>
        /// Gets/Sets the binding key.
        /// </summary>
        [PropertyDependency("Text")]
        [SRDescription("IFormElement_DataBinding_Description")]
        [SRDisplayName("IFormElement_DataBinding")]
        [SRCategory("Category_Data")]
        [Editor(typeof(BindingUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BindingDisplayConverter))]
        public string BindingKey
        {
            get { return _SharedProps.BindingKey; }
            set { _SharedProps.BindingKey = value; }
        }

        /// <summary>
        /// Clears any data.
        /// </summary>
        public void Flush()
        {
            // Goes through the Text setter, so validation applies and the display is reformatted.
            Text = string.Empty;
        }

        /// <summary>
        /// Gets/Sets the format string.
        /// <para>
        /// Example: FormatString = @"(\d\d)(\d\d)(\d\d\d\d\d)-(\d)" ; Text = "993122501", Text after Reload = "99 31 22501-9"
        /// </para>
        /// </summary>
        [SRDescription("ILabel_FormatString_Description")]
        [SRDisplayName("ILabel_FormatString_DisplayName")]
        [SRCategory("Category_Appearance")]
        [PropertyDependency("BindingKey")]
        public string FormatString
        {
            get { return _SharedProps.FormatString; }
            set { _SharedProps.FormatString = value; }
        }

        /// <summary>
        /// Reloads/Reformats the text for the label after Text or FormatString has been updated.
        /// </summary>
        public void ReloadText()
        {
            // Writes base.Text directly: calling the Text setter here would recurse back into
            // ReloadText. Example: format "(\d\d)(\d\d)(\d\d\d\d\d)-(\d)" and Text "993122501"
            // display as "99 31 22501-9".
            base.Text = (string.IsNullOrEmpty(FormatString) || string.IsNullOrEmpty(Text)) ? Text : Formatter.Format(FormatString, Text);
        }

        #endregion

        #region Generated

        /// <summary>
        /// Determines if the property PrintSize should be serialized.
        /// </summary>
        /// <returns>true if PrintSize should be serialized; otherwise, false.</returns>
        private bool ShouldSerializePrintSize()
        {
            return _SharedProps.ShouldSerializePrintSize();
        }

        /// <summary>
        /// Determines if the property PrintLocation should be serialized.
        /// </summary>
        /// <returns>true if PrintLocation should be serialized; otherwise, false.</returns>
        private bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializePrintLocation();
        }

        /// <summary>
        /// Determines if the property BindingKey should be serialized.
        /// </summary>
        /// <returns>true if BindingKey should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeBindingKey()
        {
            return _SharedProps.ShouldSerializeBindingKey();
        }

        /// <summary>
        /// Determines if the property CustomizedPrinting should be serialized.
        /// </summary>
        /// <returns>true if CustomizedPrinting should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        /// <summary>
        /// Determines if the property Text should be serialized.
        /// </summary>
        /// <returns>true if Text should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeText()
        {
            return _SharedProps.ShouldSerializeText();
        }

        /// <summary>
        /// Determines if the property Font should be serialized.
        /// </summary>
        /// <returns>true if Font should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        /// <summary>
        /// Determines if the property FormatString should be serialized.
        /// </summary>
        /// <returns>true if FormatString should be serialized; otherwise, false.</returns>
        private bool ShouldSerializeFormatString()
        {
            return _SharedProps.ShouldSerializeFormatString();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


    }
}
