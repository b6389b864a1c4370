/*
 * Wraps the Windows Forms check box as a designer form element. Its hidden base properties route
 * setters through a CheckboxShared helper, and a new value reaches the base control only when the
 * helper's Validate call returns true. The helper also holds the element's tree position, print
 * layout and binding key. Data reads the saved checked state from a FormSet row found by the
 * element's Name and remembers that row; ApplyDataChanges writes the current state back to it, so
 * nothing is saved until Data has found a row. When printed, the box is rendered as text: an X
 * when checked, otherwise an empty string.
 */
#region Using Directives

#region System Namespaces

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

#endregion

#region DORREZO Namespaces

using Dorrezo.Evlerio.Client;
using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Binding.Design;

#endregion

#endregion

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// A WinFormsCheckbox form element (instance).
	/// </summary>
	/// <remarks>This is built upon the <see cref="System.Windows.Forms.CheckBox"/> component.</remarks>
	[ToolboxBitmap(typeof(CheckBox))]
	public sealed class WinFormsCheckbox : CheckBox, ICheckbox
	{
	
		#region System.Windows.Forms.CheckBox Properties Hiding...

		[Localization.SRCategory("Category_Appearance")]
		[Localization.SRDisplayName("ICheckbox_Checked")]
		[TypeConverter(typeof(Localization.SRBooleanConverter))]
		[Binding.BindingMember]
		public new bool Checked
		{
			get { return base.Checked; }
			set
			{
				// A rejected value is ignored silently; the box keeps its previous state and no
				// exception is raised here.
				if (this._SharedProps.ValidateChecked(value) == true)
				{
					base.Checked = value;
				}
			}
		}

	#endregion

		#region Constructors...

		/// <summary>
		/// Constructor.
		/// </summary>
		public WinFormsCheckbox() : base()
		{
			// Every validating setter dereferences _SharedProps, so it has to exist before any of
			// them runs.
			_SharedProps = new CheckboxShared(this);
			// Starts the element with the shared default font instead of the inherited control
			// font.
			this.Font = FormElementShared.Font;
		}

		#endregion

		#region ICheckbox Implementation...

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasChildren
		{
			get { return this._SharedProps.HasChildren; }
		}

		[Localization.SRCategory("Category_Misc")]
		[Localization.SRDisplayName("IFormElement_Name")]
		[Localization.SRDescription("IFormElement_Name_Description")]
		[Browsable(true)]
		public new string Name
		{
			get { return base.Name; }
			// Do not allow name modifications at runtime - you'll get all sorts of errors allowing this,
			// because of controls overwriting your change (e.g. bindings and host forms).
			set
			{
			  // Any return value of ValidateName is unused here, so only an exception from it
			  // stops the change.
			  this._SharedProps.ValidateName(value);

				// The base name changes only outside design mode; in the designer the value is
				// validated but not stored.
				if (!DesignMode)
				{

					base.Name = value;
				}
			}
		}

		[Localization.SRDisplayName("IFormElement_Size")]
		[Localization.SRCategory("Category_Layout")]
		[TypeConverter(typeof(Localization.SRSizeConverter))]
		[DefaultValue(typeof(Size), "0,0")]
		public new Size Size
		{
			get { return base.Size; }
			set
			{
				if( this._SharedProps.ValidateSize(value) == true )
				{
					base.Size = value;
				}
			}
		}

		[Localization.SRDisplayName("IFormElement_Location")]
		[Localization.SRCategory("Category_Layout")]
		public new System.Drawing.Point Location
		{
			get { return base.Location; }
			set
			{
				if (this._SharedProps.ValidateLocation(value) == true)
				{
					base.Location = value;
				}
			}
		}
	
		[Localization.SRDisplayName("IFormElement_Text")]
		[Localization.SRCategory("Category_Appearance")]
		public new string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		
		[Localization.SRDisplayName("IFormElement_BackColor")]
		[Localization.SRCategory("Category_Appearance")]
		[XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
		public sealed override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				if( this._SharedProps.ValidateColor(value) == true )
				{
					base.BackColor = value;
				}
			}
		}

		
			[Localization.SRDisplayName("IFormElement_TabIndex")]
			[Localization.SRCategory("Category_Behavior")]
			[Localization.SRDescription("IFormElement_TabIndex_Description")]
			public new int? TabIndex
			{
				get { return base.TabIndex; }
				set
				{
					// A null value is passed on to ValidateTabIndex; the base index is set from
					// value.Value only when validation passes.
					if( this._SharedProps.ValidateTabIndex(value) == true )
					{
						base.TabIndex = value.Value;
					}
				}
			}
		
		[Browsable(false)]
		public FormElementCollection Children
		{
			// Children and Parent live in the shared helper, not in the WinForms control
			// hierarchy.
			get{ return this._SharedProps.Children;}
		}

		[Browsable(false)]
		public IFormElement Parent
		{
			get{ return this._SharedProps.Parent;}
			set{ this._SharedProps.Parent = value;}
		}

		#region Shared Implementations...

		[Localization.SRDisplayName("IFormElement_CustomizedPrinting")]
		[Localization.SRDescription("IFormElement_CustomizedPrinting_Description")]
		[TypeConverter(typeof(Localization.SRBooleanConverter))]
		[Localization.SRCategory("Category_Print")]
		public bool CustomizedPrinting
		{
			get { return this._SharedProps.CustomizedPrinting; }
			set { this._SharedProps.CustomizedPrinting = value; }
		}

		[Localization.SRCategory("Category_Print")]
		[Localization.SRDisplayName("IFormElement_PrintSize")]
		[Localization.SRDescription("IFormElement_PrintSize_Description")]
		[TypeConverter(typeof(Localization.SRSizeConverter))]
		public Size PrintSize
		{
			get { return this._SharedProps.PrintSize; }
			set { this._SharedProps.PrintSize = value; }
		}

		[Localization.SRCategory("Category_Print")]
		[Localization.SRDisplayName("IFormElement_PrintLocation")]
		[Localization.SRDescription("IFormElement_PrintLocation_Description")]
		public Point PrintLocation
		{
			get { return this._SharedProps.PrintLocation; }
			set { this._SharedProps.PrintLocation = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AbstractPrintElement PrintElement
		{
			get
			{
				///Seems a limitation, but made no point to do a true checkbox print, as total space could have been taken in place, due to
				///the size of a checkbox can be larger than characters
				RectangleF location = this._SharedProps.TranslateToDisplay();

				// A print element is returned even when the box is unchecked, with empty text. It
				// uses the shared default font and color, not this control's Font.
				return
					new TextPrintElement(Checked ? "X" : string.Empty, FormElementShared.Font, FormElementShared.Color, location);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormSet Data
		{
			get { return this._Data; }
			 set
			{
				this._Data = value;

				// Load value from data
				if (this._Data != null)
				{
					// The lookup is keyed by Name and fills _RelatedRow through its out parameter.
					// Assigning null to Data skips the lookup and keeps any row found before.
					bool? savedChecked = FormElementShared.FindBoolean(this._Data.FormData, this.Name, out this._RelatedRow);

					if (savedChecked.HasValue)
					{
						// This goes through the validated Checked setter, so a saved value can
						// still be refused. When no boolean is found, the current state stays as
						// it is.
						this.Checked = savedChecked.Value;
					}
				}
			}
		}

	/// <summary>
  /// Apply changes to elements data.
  /// </summary>
  /// <remarks>Data is located at <see cref="Data"/></remarks>
  public void ApplyDataChanges()
  {
    // If related row is null - just ignore
    if (this._RelatedRow != null)
    {
      // Writes the checked state as a boolean into the row found when Data was last set to a
      // non-null value.
      FormElementShared.UpdateRow(this._RelatedRow, Checked);
    }
  }

	[Localization.SRDisplayName("IFormElement_Font")]
	[TypeConverter(typeof(FontConverter))]
	[XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
	[Localization.SRDescription("IFormElement_Font_Description")]
	[Localization.SRCategory("Category_Appearance")]
	public new Font Font
	{
		get { return base.Font;}
		set{ base.Font = value;}
	}

  [Localization.SRDisplayName("IFormElement_DataBinding")]
  [Editor(typeof(BindingUiTypeEditor), typeof(UITypeEditor))]
  [TypeConverter(typeof(BindingDisplayConverter))]
  [Localization.SRDescription("IFormElement_DataBinding_Description")]
  [Localization.SRCategory("Category_Data")]
  public string BindingKey
  {
    get { return _SharedProps.BindingKey; }
    set { _SharedProps.BindingKey = value; }
  }

		#endregion

		#region Methods

		/// <summary>
		/// Clears the box through the validated setter, so validation can keep it checked.
		/// </summary>
		public void Flush()
		{
			Checked = false;
		}

    /// <summary>
    /// Designer serialization finds these private ShouldSerialize methods by name. Here PrintSize
    /// and PrintLocation are persisted under the same condition as CustomizedPrinting.
    /// </summary>
    private bool ShouldSerializeCustomizedPrinting()
    {
      return this._SharedProps.ShouldSerializeCustomizedPrinting();
    }
    private bool ShouldSerializePrintSize()
    {
      return this._SharedProps.ShouldSerializeCustomizedPrinting();
    }
    private bool ShouldSerializePrintLocation()
    {
      return this._SharedProps.ShouldSerializeCustomizedPrinting();
    }

    /// <summary>
    /// BackColor is always persisted, even when it equals the default.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return true;
    }

    private bool ShouldSerializeFont()
    {
      return this._SharedProps.ShouldSerializeFont();
    }

    private bool ShouldSerializeBindingKey()
    {
      return this._SharedProps.ShouldSerializeBindingKey();
    }

    /// <summary>
    /// The helper decides whether Checked is persisted.
    /// </summary>
    private bool ShouldSerializeChecked()
    {
      return this._SharedProps.ShouldSerializeChecked();
    }

		#endregion

		#endregion

		#region Private Members...

	private FormSet _Data;
	/// <summary>
	/// The data row found by the Data setter; ApplyDataChanges writes to it and does nothing while
	/// it is null.
	/// </summary>
	private FormSet.FormDataRow _RelatedRow;
	private CheckboxShared _SharedProps;

	#endregion

    #region IFormElement Implementation

    /// <summary>
    /// Access through the IFormElement interface reads and writes the plain int base.TabIndex
    /// directly, bypassing ValidateTabIndex.
    /// </summary>
    int IFormElement.TabIndex
    {
        get => base.TabIndex;
        set => base.TabIndex = value;
    }

    #endregion

  }

}
