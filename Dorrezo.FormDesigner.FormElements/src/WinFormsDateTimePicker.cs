using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Printing;

namespace Dorrezo.FormDesigner.FormElements
{

    /// <summary>
    /// A form element that represents a windows forms datetime picker.
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
	public sealed class WinFormsDateTimePicker : DateTimePicker, IDateTimePicker
	{
		#region Fields



		private FormSet _Data;
		private FormSet.FormDataRow _RelatedRow;
		private bool _IsNullable = false;
		private string _FormatString;
		private DateTime? _SelectedDate;

		private FormElementShared _SharedProps; 


		#endregion

		#region .ctor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public WinFormsDateTimePicker()
		{
			_SharedProps = new FormElementShared(this); 

			// Short format shows only the date part in the picker.
			this.Format = DateTimePickerFormat.Short;
			Font = FormElementShared.Font;
		}


		#endregion

		#region IDateTimePicker Members
		/// <summary>
		/// Gets/Sets the selected date time.
		/// </summary>
		[Binding.BindingMember]
		[TypeConverter(typeof(XsiDateConverter))]
		[SRDisplayName("IDateTimePicker_SelectedDate")]
		[Editor(typeof(System.ComponentModel.Design.DateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[SRDescription("IDateTimePicker_SelectedDate_Description")]
		[SRCategory("Category_Misc")]
		public DateTime? SelectedDate
		{
			get { return _SelectedDate; }
			// Kept in step with the picker's Value; a null date leaves the displayed value as it is.
			set
			{
				if (value.HasValue)
					base.Value = value.Value;
				_SelectedDate = value;
			}
		}

		/// <summary>
		/// Keeps SelectedDate in step with the date picked in the control.
		/// </summary>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			_SelectedDate = base.Value;
			base.OnValueChanged(eventargs);
		}
		/// <summary>
		/// Gets/Sets the bool indicating if this is nullable or not.
		/// </summary>
		[SRDisplayName("IDateTimePicker_IsNullable")]
		[SRDescription("IDateTimePicker_IsNullable_Description")]
		[SRCategory("Category_Behavior")]
		[TypeConverter(typeof(SRBooleanConverter))]
		public bool IsNullable
		{
			get
			{
				return _IsNullable;
			}
			set
			{
				_IsNullable = value;
			}
		}

		/// <summary>
		/// Gets/Sets the string that formats the selected date when text is shown and printed on the UI.
		/// </summary>
		[SRDescription("IDateTimePicker_FormatString_Description")]
		[SRDisplayName("IDateTimePicker_FormatString")]
		[SRCategory("Category_Print")]
		public string FormatString
		{
			get { return _FormatString; }
			set
			{
				try
				{
					// Formats the current time as a trial run; an invalid pattern throws
					// FormatException before the field is changed, so the old format string stays
					// in place.
					DateTime.Now.ToString(value);
					_FormatString = value;
				}
				catch (FormatException)
				{
					// Replaces the framework message with a localized one.
					throw new FormatException(SR.IDateTimePicker_FormatException);
				}
			}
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
		[SRCategory("Category_Layout")]
		[SRDisplayName("IFormElement_Location")]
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
		/// Gets/Sets the text of the element.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		new public string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}



		/// <summary>
		/// Gets/Sets the back color of the element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				if (_SharedProps.ValidateColor(value))
					base.BackColor = value;
			}
		}

		/// <summary>
		/// Gets/Sets the tab index of the element.
		/// </summary>
		[SRDisplayName("IFormElement_TabIndex")]
		[SRCategory("Category_Behavior")]
		[SRDescription("IFormElement_TabIndex_Description")]
		new public int? TabIndex
		{
			get { return base.TabIndex; }
			set
			{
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
		[TypeConverter(typeof(SRBooleanConverter))]
		[SRCategory("Category_Print")]
		[SRDisplayName("IFormElement_CustomizedPrinting")]
		[SRDescription("IFormElement_CustomizedPrinting_Description")]
		public bool CustomizedPrinting
		{
			get { return _SharedProps.CustomizedPrinting; }
			set { _SharedProps.CustomizedPrinting = value; }
		}
		/// <summary>
		/// Gets/Sets the size of the element if printed.
		/// </summary>
		[TypeConverter(typeof(SRSizeConverter))]
		[SRDisplayName("IFormElement_PrintSize")]
		[SRCategory("Category_Print")]
		[SRDescription("IFormElement_PrintSize_Description")]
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

				string toPrintText = string.Empty;

				if (this.SelectedDate.HasValue)
				{
					// Without a format string the short date pattern of the current culture is
					// used.
					toPrintText = !string.IsNullOrEmpty(_FormatString) ? this.SelectedDate.Value.ToString(_FormatString) : this.SelectedDate.Value.ToShortDateString();
				}

				// Unlike the label, this always returns an element, with empty text when no date
				// is selected.
				return new TextPrintElement(toPrintText, Font, FormElementShared.Color,translatedPrintRectangle);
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
					// The row matched by Name is kept for ApplyDataChanges; when no date is found,
					// SelectedDate keeps its previous value.
					DateTime? foundDateTime = FormElementShared.FindDateTime(_Data.FormData, Name, out _RelatedRow);
					if (foundDateTime.HasValue)
						SelectedDate = foundDateTime.Value;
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
			// Nothing is written when no row was found on load or no date is selected; a new row
			// is never created here.
			if (_RelatedRow != null && this.SelectedDate.HasValue)
				FormElementShared.UpdateRow(_RelatedRow, this.SelectedDate.Value);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets a bool value indicating if the DateTimePicker is Readonly or not.
		/// This property is not appliccable to Windows Form DateTimePicker. Use "Disabled".
		/// </summary>
		[Browsable(false)]
		public bool ReadOnly
		{
			// Maps to the inverse of Enabled, so setting ReadOnly to true disables the control.
			get { return !this.Enabled; }
			set { this.Enabled = !value; }
		}  

		/// <summary>
		/// The font used for the Text.
		/// </summary>
		[SRDescription("IFormElement_Font_Description"), SRDisplayName("IFormElement_Font")]
		[SRCategory("Category_Appearance")]
		[Serializer.XmlPropertyConverter(typeof(Serializer.XmlFontPropertyConverter))]
		[TypeConverter(typeof(FontConverter))]
		new public Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		/// <summary>
		/// Gets/Sets the binding key.
		/// </summary>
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
		/// Resets the SelectedDate to the current date and time.
		/// </summary>
		public void Flush()
		{
			// Flushing sets the current date and time instead of clearing to null.
			SelectedDate = DateTime.Now;
		}

		/// <summary>
		/// Gets/Sets the Value to be stored by the DateTimePicker if not Null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public DateTime Value
		{
			get { return base.Value; }
			set { base.Value = value; }
		}

		/// <summary>
		/// Property defined for the conversion purposes under the new structure.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool Checked
		{
			get { return base.Checked; }
			set { base.Checked = value; }
		}


		#endregion

		#region Generated

		/// <summary>
		/// Determines if the property PrintSize should be serialized.
		/// </summary>
		/// <returns>true if PrintSize should be serialized; otherwise, false.</returns>
		private bool ShouldSerializePrintSize()
		{
			// Print size is serialized on the same condition as CustomizedPrinting.
			return _SharedProps.ShouldSerializeCustomizedPrinting();
		}

		/// <summary>
		/// Determines if the property PrintLocation should be serialized.
		/// </summary>
		/// <returns>true if PrintLocation should be serialized; otherwise, false.</returns>
		private bool ShouldSerializePrintLocation()
		{
			// Uses the same CustomizedPrinting condition as PrintSize.
			return _SharedProps.ShouldSerializeCustomizedPrinting();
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
		/// Determines if the property SelectedDate should be serialized.
		/// </summary>
		/// <returns>true if SelectedDate should be serialized; otherwise, false.</returns>
		private bool ShouldSerializeSelectedDate()
		{
			// A null date is never serialized.
			return _SharedProps.ShouldSerializeBindingDependant() && SelectedDate.HasValue;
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
		/// Determines if the property BindingKey should be serialized.
		/// </summary>
		/// <returns>true if BindingKey should be serialized; otherwise, false.</returns>
		private bool ShouldSerializeBindingKey()
		{
			return _SharedProps.ShouldSerializeBindingKey();
		}

		/// <summary>
		/// Determines if the property FormatString should be serialized.
		/// </summary>
		/// <returns>true if FormatString should be serialized; otherwise, false.</returns>
		private bool ShouldSerializeFormatString()
		{
			return !string.IsNullOrEmpty(_FormatString);
		}
		#endregion
	}
}
