using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Binding.Design;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Replaces Microsoft's DateTimePicker 
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
    public sealed class InfragisticsDateTimePicker : UltraDateTimeEditor, IDateTimePicker
    {
        #region Data

        private FormSet _Data;
        private FormSet.FormDataRow _RelatedRow;

        private string _FormatString;

        private FormElementShared _SharedProps;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InfragisticsDateTimePicker"/> class.
        /// </summary>
        public InfragisticsDateTimePicker()
        {
            // Shared state must exist before anything else, because almost every property
            // delegates to it.
            _SharedProps = new FormElementShared(this);

            // Configure some default properties
            base.Font = FormElementShared.Font;
            // A new element starts without a date; clearing it depends on the editor's own
            // nullable setting.
            base.Value = null;
        }
        #endregion

        #region IDateTimePicker Members

        /// <summary>
        /// Gets or sets the selected date (can be possible null if the value IsNullable == true)
        /// </summary>
        /// <value>The selected date.</value>
        [SRDescription("IDateTimePicker_SelectedDate_Description")]
        [BindingMemberAttribute]
        [TypeConverter(typeof(XsiDateConverter))]
        [SRCategory("Category_Misc")]
        [SRDisplayName("IDateTimePicker_SelectedDate")]
        public DateTime? SelectedDate
        {
            get
            {
                // The editor stores the date boxed as an object; null means no date.
                if (base.Value == null)
                    return null;
                else
                {
                    DateTime date = (DateTime)base.Value;
                    return new DateTime?(date);
                }
            }
            set
            {
                if (value.HasValue)
                {
                    base.Value = value;
                }
                else
                {
                    // Set only if nullable
                    if (IsNullable)
                        base.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the format used when converting the value to a string (shown to the user).
        /// </summary>
        /// <value>The format string.</value>
        [SRDisplayName("IDateTimePicker_FormatString")]
        [SRDescription("IDateTimePicker_FormatString_Description")]
        [SRCategory("Category_Print")]
        public string FormatString
        {
            get { return _FormatString; }
            set
            {
                try
                {
                    // The format is test-applied to the current time; an invalid pattern throws
                    // before it is stored, so a bad format never reaches printing.
                    DateTime.Now.ToString(value);
                    _FormatString = value;
                }
                catch (FormatException)
                {
                    throw new FormatException(SR.IDateTimePicker_FormatException);
                }
            }
        }

        /// <summary>
        /// Gets or sets if the element may contain a NULL value.
        /// </summary>
        /// <value><c>true</c> if is nullable; otherwise, <c>false</c>.</value>
        [TypeConverter(typeof(SRBooleanConverter))]
        [SRDisplayName("IDateTimePicker_IsNullable")]
        [SRDescription("IDateTimePicker_IsNullable_Description")]
        [SRCategory("Category_Behavior")]
        public bool IsNullable
        {
            get { return base.Nullable; }
            set
            {
                // Switching nullable off while empty first sets the current date, so a
                // non-nullable element never holds null.
                if (!value && !SelectedDate.HasValue) // nullable set to false
                    SelectedDate = DateTime.Now;

                // Nullable is set after the date, because SelectedDate would refuse the assignment
                // once the value can no longer be null.
                base.Nullable = value;
            }
        }
        #endregion

        #region IFormElement Members

        /// <summary>
        /// Gets a value indicating whether this instance has children.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has children; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }

        [Browsable(true)]
        [SRDisplayName("IFormElement_Name")]
        [SRCategory("Category_Misc")]
        [SRDescription("IFormElement_Name_Description")]
        /// <summary>
        /// Gets or sets the name (key) of the element.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return base.Name; }
            set
            {
                // Validation runs in design mode too, even though the new name is then not
                // applied.
                _SharedProps.ValidateName(value);
                // Don't allow to change the name of the control in designmode
                // The designer has to be aware of the name change.
                if (!DesignMode)
                    base.Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [DefaultValue(typeof(Size), "0,0")]
        [SRDisplayName("IFormElement_Size")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Layout")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                // A size that fails validation is silently dropped; the setter does not throw.
                if (_SharedProps.ValidateSize(value))
                    base.Size = value;
            }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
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

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        [SRDisplayName("IFormElement_Text")]
        [SRCategory("Category_Appearance")]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        /// <value>The color of the back.</value>
		[SRDisplayName("IFormElement_BackColor")]
        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        [SRCategory("Category_Appearance")]
        public sealed override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (_SharedProps.ValidateColor(value))
                    base.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of the tab.
        /// This is the focus order.
        /// </summary>
        /// <value>The index of the tab.</value>
        [SRCategory("Category_Behavior")]
        [SRDescription("IFormElement_TabIndex_Description")]
        [SRDisplayName("IFormElement_TabIndex")]
        public int? TabIndex
        {
            get
            {
                return base.TabIndex;
            }

            set
            {
                // A null or rejected tab index is ignored; the cast would throw on null if
                // validation accepted it.
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = (int)value;
            }
        }

        /// <summary>
        /// Gets the child elements contained in this instance.
        /// </summary>
        /// <value>The children.</value>
        [Browsable(false)]
        public FormElementCollection Children
        {
            get { return _SharedProps.Children; }
        }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        [Browsable(false)]
        public IFormElement Parent
        {
            get { return _SharedProps.Parent; }
            set { _SharedProps.Parent = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element should be printed by default.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if printable; otherwise, <c>false</c>.
        /// </value>
        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        private bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        /// <summary>
        /// Gets or sets the size of the printing.
        /// </summary>
        /// <value>The size of the printing.</value>
        [SRDescription("IFormElement_PrintSize_Description")]
        [SRCategory("Category_Print")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRDisplayName("IFormElement_PrintSize")]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }
        private bool ShouldSerializePrintSize()
        {
            return _SharedProps.ShouldSerializePrintSize();
        }

        /// <summary>
        /// Gets or sets the print location.
        /// </summary>
        /// <value>The print location.</value>
        [SRDisplayName("IFormElement_PrintLocation")]
        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }
        private bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializePrintLocation();
        }
        #endregion

        #region Printing
        /// <summary>
        /// Gets the PrintElement containing all printable data
        /// </summary>
        /// <value>The PrintElement describing the element.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                // We need to convert our Location/Size values into "Display Units"
                RectangleF rect = _SharedProps.TranslateToDisplay();
                // With no date the printed text is empty instead of the element being skipped.
                string text = string.Empty;

                if (this.SelectedDate.HasValue)
                {
                    if (!String.IsNullOrEmpty(_FormatString))
                    {
                        // A custom format wins over the current culture's short date; the
                        // FormatString setter already checked it.
                        text = this.SelectedDate.Value.ToString(_FormatString);
                    }
                    else
                        text = this.SelectedDate.Value.ToShortDateString();
                }

                return new TextPrintElement(text, this.Font, FormElementShared.Color, rect);
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>A <see cref="FormSet"/> containing the data for the FormElement.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormSet Data
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "Reviewd. Suppression is OK here.")]
            get { return _Data; }
            set
            {
                // Assigning data both stores it and looks up this element's row by Name;
                // _RelatedRow is the target that ApplyDataChanges writes back to.
                _Data = value;
                if (_Data != null)
                {
                    DateTime? savedDate = FormElementShared.FindDateTime(_Data.FormData, this.Name, out _RelatedRow);
                    // When no date is found for the name the displayed date stays unchanged.
                    if (savedDate.HasValue)
                        SelectedDate = savedDate.Value;
                }
            }
        }

        /// <summary>
        /// Permanently applies the data.
        /// </summary>
        public void ApplyDataChanges()
        {
            if (_RelatedRow != null)
            {
                // Dates are saved with the invariant culture so stored data reads back the same on
                // any machine; an empty string stands for no date.
                string value = (SelectedDate.HasValue) ? SelectedDate.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                FormElementShared.UpdateRow(_RelatedRow, value);
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>The font.</value>
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Font")]
        [TypeConverter(typeof(FontConverter))]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [SRDescription("IFormElement_Font_Description")]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        private bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        #region Bindings
        /// <summary>
        /// Gets or sets the binding key.
        /// </summary>
        /// <value>The key.</value>
        [SRDescription("IFormElement_DataBinding_Description")]
        [SRCategory("Category_Data")]
        [SRDisplayName("IFormElement_DataBinding")]
        [Editor(typeof(BindingUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BindingDisplayConverter))]
        public string BindingKey
        {
            get { return _SharedProps.BindingKey; }
            set { _SharedProps.BindingKey = value; }
        }
        private bool ShouldSerializeBindingKey()
        {
            return _SharedProps.ShouldSerializeBindingKey();
        }
        /// <summary>
        /// The date is written to the form file only when the shared state says the element depends
        /// on its binding.
        /// </summary>
        private bool ShouldSerializeSelectedDate()
        {
            return _SharedProps.ShouldSerializeBindingDependant();
        }
        #endregion

        #region Flushing

        /// <summary>
        /// Flushes the current value.
        /// </summary>
        public void Flush()
        {
            // Flushing clears the date when allowed, otherwise it resets to the current date,
            // keeping the non-nullable rule.
            SelectedDate = (IsNullable) ? null : new DateTime?(DateTime.Now);
        }
        #endregion

        /// <summary>
        /// The base Value is hidden from the grid and the designer so that SelectedDate is the only
        /// edited and saved form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
            }
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // An empty date on a non-nullable element cancels validation, which keeps focus in the
            // editor.
            if (!this.SelectedDate.HasValue && !this.IsNullable)
                e.Cancel = true;

            base.OnValidating(e);
        }

        #region IFormElement Members 
        /// <summary>
        /// The interface needs a plain int, while the public TabIndex is int?, which lets the grid
        /// show an empty value.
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
