#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Xml.Schema;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Serializer;
using System.Xml.Serialization;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Printing;
using System.Text.RegularExpressions;

#endregion

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// Checkbox which is transparent and non resizable.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
	public sealed class TransparentXCheckbox : TransparentControl, ITransparentCheckbox
	{
		#region Non-Serialized Members
		private FormSet _Data;
		private FormSet.FormDataRow _RelatedRow;
		private bool _Checked;
		private string _CheckChar;
		private CheckboxShared _SharedProps;
		private float _CheckedLineWidth = 2;
		/// <summary>
		/// Compiled once per instance and used only by the CheckChar setter; it allows zero or one
		/// word character, so an empty string is a valid value that selects the drawn X instead of
		/// a character.
		/// </summary>
		private Regex _CheckedCharRegex = new Regex( "^[\\d\\w]{0,1}$", RegexOptions.Compiled );
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the TransparentXCheckbox class.
		/// </summary>
		public TransparentXCheckbox() : base() 
		{
			_SharedProps = new CheckboxShared(this);
			Font = FormElementShared.Font;
			// The default 15x15 size goes through the Size setter, so it is also subject to the
			// shared size validation.
			Size = new System.Drawing.Size(15, 15);
		}
		#endregion		
		#region ITransparentCheckbox		
		/// <summary>
		/// Gets or sets the character which will be displayed when the checkbox is checked.
		/// </summary>
		[SRCategory("Category_Appearance")]
		[SRDisplayName("ITransparentCheckbox_CheckChar_DisplayName")]
		[SRDescription("ITransparentCheckbox_CheckChar_Description")]
		public string CheckChar
		{
			get { return _CheckChar; }
			set 
			{ 
				// The pattern accepts an empty string or exactly one letter, digit or underscore;
				// anything longer, or a symbol, is rejected with an exception before any state
				// changes.
				Match match = _CheckedCharRegex.Match( value );
				if ( !match.Success )
					throw new System.ArgumentException( SR.ITransparentCheckbox_InvalidCheckChar );

				_CheckChar = value; 
				InvalidateParent(); 
				Invalidate();
			}
		}
		#endregion
		#region ICheckbox
  
		/// <summary>
		/// Gets or sets whether the control is currently checked or not.
		/// </summary>
		[TypeConverter( typeof( SRBooleanConverter ) )]
		[SRDisplayName("ICheckbox_Checked")]
		[BindingMember]
		[SRCategory("Category_Appearance")]
		public bool Checked
		{
			get { return _Checked; }
			set 
			{ 
				// The shared rules may reject the value; then the state and the drawing are left
				// as they were.
				if(_SharedProps.ValidateChecked(value))
				{
					_Checked = value; 
					// The parent is invalidated too because the control is transparent and the
					// parent's background shows through.
					InvalidateParent(); 
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets whether this framework element is a container.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasChildren
		{
			get { return _SharedProps.HasChildren; }
		}
		#endregion
		#region TransparentControl
		#region Overridden Properties
		
		/// <summary>
		/// Gets or sets Name.
		/// </summary>
		[SRDescription("IFormElement_Name_Description")]
		[SRCategory("Category_Misc")]
		[SRDisplayName("IFormElement_Name")]
		[Browsable(true)]
		public string Name
		{
			get { return base.Name; }
			set 
			{
				_SharedProps.ValidateName(value);
				// In design mode the name is only validated and not assigned here.
				if(!DesignMode)
					base.Name = value; 
			}
		}
		/// <summary>
		/// Gets or sets the size of the control.
		/// </summary>
		[SRDisplayName("IFormElement_Size")]
		[SRCategory("Category_Layout")]
		[DefaultValue(typeof(System.Drawing.Size), "0,0")]
		[TypeConverter( typeof( SRSizeConverter ) )]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set
			{ 
				if(_SharedProps.ValidateSize(value))
					base.Size = value;
			}
		}
		/// <summary>
		/// Gets or sets the origin of the control.
		/// </summary>
		[SRCategory("Category_Layout")]
		[SRDisplayName("IFormElement_Location")]
		public new System.Drawing.Point Location
		{ 
			get { return base.Location; }
			set
			{
				if(_SharedProps.ValidateLocation(value))
					base.Location = value; 
			}
		}
		/// <summary>
		/// Gets or Sets the Text property of the base class
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Gets or sets the BackColor of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override sealed Color BackColor
		{
			get { return base.BackColor; }
			set
			{ 
				if(_SharedProps.ValidateColor(value))
					base.BackColor = value;
			}
		}
		/// <summary>
		/// Gets or sets the tab index of the control.
		/// </summary>
		[SRDisplayName("IFormElement_TabIndex")]
		[SRCategory("Category_Behavior")]
		[SRDescription("IFormElement_TabIndex_Description")]
		public int? TabIndex
		{
			get { return base.TabIndex; }
			set
			{
				// Only a value accepted by the shared rules is applied; .Value is read only after
				// that check.
				if(_SharedProps.ValidateTabIndex(value))
						base.TabIndex = value.Value;
			}
		}
		/// <summary>
		/// Gets the children contained within this control.
		/// </summary>
		[Browsable(false)]
		public new FormElementCollection Children
		{
			get { return _SharedProps.Children; }
		}
		/// <summary>
		/// Gets the control which contains this control.
		/// </summary>
		[Browsable(false)]
		public new IFormElement Parent
		{
			get { return _SharedProps.Parent;}
			set { _SharedProps.Parent = value;}
		}

		/// <summary>
		/// Gets or sets which edge of the parent container this control is docked to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override sealed DockStyle Dock
		{
			get { return base.Dock; }
			set { base.Dock = value; }
		}
		#endregion
		#region Printing
		/// <summary>
		/// Gets or sets whether this control's printing will ignore one or more global printing settings.
		/// </summary>
		[SRDisplayName("IFormElement_CustomizedPrinting")]
		[TypeConverter( typeof( SRBooleanConverter ) )]
		[SRCategory("Category_Print")]
		[SRDescription("IFormElement_CustomizedPrinting_Description")]
		public bool CustomizedPrinting
		{
			get{ return _SharedProps.CustomizedPrinting;}
			set{_SharedProps.CustomizedPrinting = value;}
		}
		/// <summary>
		/// Gets or sets The size of the printed control.
		/// </summary>
		[SRDisplayName("IFormElement_PrintSize")]
		[TypeConverter( typeof( SRSizeConverter ) )]
		[SRCategory("Category_Print")]
		[SRDescription("IFormElement_PrintSize_Description")]
		public System.Drawing.Size PrintSize
		{
			get{ return _SharedProps.PrintSize;}
			set{ _SharedProps.PrintSize = value;}
		}
		/// <summary>
		/// Gets or sets The location of the printed control.
		/// </summary>
		[SRCategory("Category_Print")]
		[SRDisplayName("IFormElement_PrintLocation")]
		[SRDescription("IFormElement_PrintLocation_Description")]
		public System.Drawing.Point PrintLocation
		{
			get{ return _SharedProps.PrintLocation;}
			set{_SharedProps.PrintLocation = value;}
		}
		/// <summary>
		/// Gets an element which is capable of printing this control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AbstractPrintElement PrintElement
		{
			get
			{
				System.Drawing.RectangleF displayBounds = _SharedProps.TranslateToDisplay();
				// The printed form mirrors the screen: a non-empty CheckChar prints as black text
				// in the element's font, otherwise a checked mark with the same line width as on
				// screen.
				if(!System.String.IsNullOrEmpty(_CheckChar))
				{
					// The character is passed only when Checked, so an unchecked box prints no
					// character.
					return new TextPrintElement(Checked ? _CheckChar : String.Empty, this.Font, System.Drawing.Color.Black, displayBounds);
				}
				else
					return new CheckedPrintElement(displayBounds, Checked, _CheckedLineWidth);
			}
		}
		#endregion
		#region Data
		/// <summary>
		/// Gets and sets data for this element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormSet Data
		{
			get { return this._Data; }
			set
			{
				this._Data = value;
				// Setting Data to null keeps the previously found row and checked state untouched.
				if(_Data != null)
				{
					// The row found for this element's Name is kept in _RelatedRow so
					// ApplyDataChanges can write back later; Checked is only overwritten when a
					// boolean value was actually found, otherwise the current state stays.
					bool? findBoolean = FormElementShared.FindBoolean( _Data.FormData, Name, out _RelatedRow );
					if ( findBoolean.HasValue ) Checked = findBoolean.Value;
				}
			}
		}
		/// <summary>
		/// Applies pending changes to the control to the bound table.
		/// </summary>
		/// <remarks>Does <b>NOT</b> apply the row's changes to its parent.</remarks>
		public void ApplyDataChanges()
		{
			// Nothing is written when Data was never assigned or no matching row was found.
			if ( _RelatedRow != null )
				FormElementShared.UpdateRow(_RelatedRow, Checked);
		}
		/// <summary>
		/// Gets and Sets the font of the control.
		/// </summary>
		[SRCategory("Category_Appearance")]
		[TypeConverter(typeof(System.Drawing.FontConverter))]
		[XmlPropertyConverter( typeof( XmlFontPropertyConverter ) )]
		[SRDescription("IFormElement_Font_Description")]
		[SRDisplayName("IFormElement_Font")]
		new public Font Font
		{
			get { return base.Font; }
			set {base.Font = value;}
		}
		/// <summary>
		/// Gets or sets the databinding path for this element.
		/// </summary>
		[SRCategory("Category_Data")]
		[SRDescription("IFormElement_DataBinding_Description")]
		[Editor( typeof( BindingUiTypeEditor ), typeof( UITypeEditor ) )]
		[TypeConverter( typeof( BindingDisplayConverter ) )]
		[SRDisplayName("IFormElement_DataBinding")]
		public string BindingKey
		{
			get { return _SharedProps.BindingKey; }
			set { _SharedProps.BindingKey = value; }
		}

		#endregion


		/// <summary>
		/// Clears the checked state of the control.
		/// </summary>
		public void Flush()
		{
			// Clearing goes through the Checked setter so the shared validation and repainting
			// still apply.
			this.Checked = false;
		}

		#endregion Control

		#region ShouldSerialize
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		private bool ShouldSerializeChecked()
		{
			return _SharedProps.ShouldSerializeChecked();
		}
	
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		private bool ShouldSerializePrintSize()
		{
			return _SharedProps.ShouldSerializePrintSize();
		}
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		private bool ShouldSerializePrintLocation()
		{
			return _SharedProps.ShouldSerializeCustomizedPrinting();
		}
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		private bool ShouldSerializeCustomizedPrinting()
		{
			return _SharedProps.ShouldSerializeCustomizedPrinting();
		}
		
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		private bool ShouldSerializeBindingKey()
		{
			return _SharedProps.ShouldSerializeBindingKey();
		}
	
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		public bool ShouldSerializeFont()
		{
			// Font only matters when a check character is drawn, so it is saved only when
			// CheckChar is non-empty and the shared rules also ask for it.
			return ShouldSerializeCheckChar() &&
				   _SharedProps.ShouldSerializeFont();			
		}
		/// <summary>
		/// Returns true if the form designer should serialize the stated property.
		/// </summary>
		/// <returns>True if the form designer should serialize the stated property.</returns>
		public bool ShouldSerializeCheckChar()
		{
			// An empty or null CheckChar means the X is drawn, so there is nothing to persist.
			return !String.IsNullOrEmpty(_CheckChar);
		}
		#endregion
		#region Windows Handlers
		/// <summary>
		/// Draws the control with its current settings.
		/// </summary>
		/// <param name="e">A paint event.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			System.Drawing.Rectangle r = this.ClientRectangle;
			System.Drawing.Graphics g = e.Graphics;
			g.SmoothingMode=SmoothingMode.AntiAlias;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			// The blue frame is only an on-screen hint for focus or design time, so the box stays
			// invisible otherwise.
			if(this.Focused || DesignMode)
				g.DrawRectangle(System.Drawing.Pens.Blue, r);

			if(Checked)
			{
				// With no character set, two diagonals corner to corner form the X; with the
				// default 15x15 size and a 2-pixel pen this spans the whole client area.
				if(String.IsNullOrEmpty(_CheckChar))
				{
					using(Pen checkedPen = new Pen(System.Drawing.Color.Black, _CheckedLineWidth))
					{
						g.DrawLine(checkedPen, new Point(r.Left, r.Top), new Point(r.Right, r.Bottom));
						g.DrawLine(checkedPen, new Point(r.Left, r.Bottom), new Point(r.Right, r.Top));
					}
				}
				else
				{
					// Centering on both axes places a single character in the middle of the box
					// whatever the font size.
					using(StringFormat sf = new StringFormat())
					{
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
						g.DrawString(_CheckChar, Font, Brushes.Black, new RectangleF((float)r.X, (float)r.Y, (float)r.Width, (float)r.Height), sf);
					}
				}
			}
			g.Flush();
		}

		/// <summary>
        /// Invalidates the control and its elements. 
        /// Typically used when a setter modifies a graphic change, but does not need to invalidate its parent.
        /// </summary>
        protected override void InvalidateCurrent()
        {
            Invalidate();
        }
		/// <summary>
		/// Handles <see cref="Control.OnClick(System.EventArgs)"/>
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnClick(System.EventArgs e)
		{
			// Clicks toggle the state only at run time, so selecting the element in the designer
			// does not change it.
			if(!DesignMode)
			{
				Checked = !Checked;
				base.OnClick (e);
			}
		}
		#endregion
		#region IFormElement
		/// <summary>
		/// The explicit interface member exposes the plain int TabIndex, while the public property
		/// uses int? for the property grid.
		/// </summary>
		int IFormElement.TabIndex { get { return base.TabIndex; } set { base.TabIndex = value; } }
		#endregion
	}
}
