#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Serializer;

#endregion

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// Radio button which is transparent and non resizable, drawn as an X when checked, like
	/// TransparentXCheckbox. Buttons of one group on one part exclude each other; with IsNullable
	/// a click on the checked button clears it, so the group may have none selected.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
	public sealed class TransparentXRadiobutton : TransparentControl, ITransparentRadiobutton
	{
		#region Non-Serialized Members
		private static readonly Dictionary<Guid, TransparentXRadiobutton> _RadioDictionary = new Dictionary<Guid, TransparentXRadiobutton>();
		private static bool _InUpdate;

		private readonly Guid _Id;
		private readonly RadioButtonShared _SharedProps;
		private FormSet _Data;
		private FormSet.FormDataRow _RelatedRow;
		private IPart _OwningPart;
		private bool _Checked;
		private bool _IsNullable;
		private string _Group;
		private string _Value;
		private float _CheckedLineWidth = 2;
		#endregion

		#region Constructors
		public TransparentXRadiobutton() : base()
		{
			_SharedProps = new RadioButtonShared(this);
			_Id = Guid.NewGuid();
			lock (_RadioDictionary)
			{
				_RadioDictionary.Add(_Id, this);
			}
			Font = FormElementShared.Font;
			Size = new System.Drawing.Size(15, 15);
		}
		#endregion

		#region ITransparentRadiobutton
		[TypeConverter(typeof(SRBooleanConverter))]
		[SRCategory("Category_Behavior")]
		[SRDisplayName("ITransparentRadiobutton_IsNullable")]
		[SRDescription("ITransparentRadiobutton_IsNullable_Description")]
		public bool IsNullable
		{
			get { return _IsNullable; }
			set { _IsNullable = value; }
		}
		#endregion

		#region IRadiobutton
		[TypeConverter(typeof(SRBooleanConverter))]
		[SRDisplayName("ICheckbox_Checked")]
		[SRCategory("Category_Appearance")]
		[SRDescription("IRadiobutton_Checked_Description")]
		public bool Checked
		{
			get { return _Checked; }
			set
			{
				SetChecked(value);
				// As with WinFormsRadiobutton: checking this one clears its peers, unchecking it
				// leaves them as they are.
				UpdateState();
			}
		}

		[SRDescription("IRadiobutton_Group_Description")]
		[SRDisplayName("IRadiobutton_Group")]
		[SRCategory("Category_Data")]
		public string Group
		{
			get { return _Group; }
			set
			{
				if (_SharedProps.ValidateGroup(value))
					_Group = value;
			}
		}

		[SRDisplayName("IRadiobutton_Value")]
		[SRCategory("Category_Data")]
		[SRDescription("IRadiobutton_Value_Description")]
		public string Value
		{
			get { return _Value; }
			set
			{
				if (_SharedProps.ValidateValue(value))
					_Value = value;
			}
		}

		[Browsable(false)]
		public IPart OwningPart
		{
			get { return _OwningPart; }
		}

		[Browsable(false)]
		[BindingMember]
		public RadioBindingInfo BindingInfo
		{
			get { return _SharedProps.BindingInfo; }
			set { _SharedProps.BindingInfo = value; }
		}

		public void Validate(ValidationResult resultContainer)
		{
			_SharedProps.Validate(resultContainer);
		}
		#endregion

		#region IFormElement
		[SRDescription("IFormElement_Name_Description")]
		[SRCategory("Category_Misc")]
		[SRDisplayName("IFormElement_Name")]
		[Browsable(true)]
		public new string Name
		{
			get { return base.Name; }
			set
			{
				_SharedProps.ValidateName(value);
				if (!DesignMode)
					base.Name = value;
			}
		}

		[SRDisplayName("IFormElement_Size")]
		[SRCategory("Category_Layout")]
		[DefaultValue(typeof(System.Drawing.Size), "0,0")]
		[TypeConverter(typeof(SRSizeConverter))]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set
			{
				if (_SharedProps.ValidateSize(value))
					base.Size = value;
			}
		}

		[SRCategory("Category_Layout")]
		[SRDisplayName("IFormElement_Location")]
		public new System.Drawing.Point Location
		{
			get { return base.Location; }
			set
			{
				if (_SharedProps.ValidateLocation(value))
					base.Location = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override sealed Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				if (_SharedProps.ValidateColor(value))
					base.BackColor = value;
			}
		}

		[SRDisplayName("IFormElement_TabIndex")]
		[SRCategory("Category_Behavior")]
		[SRDescription("IFormElement_TabIndex_Description")]
		public new int? TabIndex
		{
			get { return base.TabIndex; }
			set
			{
				if (_SharedProps.ValidateTabIndex(value))
					base.TabIndex = value.Value;
			}
		}

		int IFormElement.TabIndex { get { return base.TabIndex; } set { base.TabIndex = value; } }

		[Browsable(false)]
		public bool HasChildren
		{
			get { return _SharedProps.HasChildren; }
		}

		[Browsable(false)]
		public new FormElementCollection Children
		{
			get { return _SharedProps.Children; }
		}

		[Browsable(false)]
		public new IFormElement Parent
		{
			get { return _SharedProps.Parent; }
			set
			{
				_SharedProps.Parent = value;
				if (_SharedProps.Parent != null)
					_SharedProps.ParentWalk(UpdateOwningPart);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override sealed DockStyle Dock
		{
			get { return base.Dock; }
			set { base.Dock = value; }
		}

		[SRDisplayName("IFormElement_CustomizedPrinting")]
		[TypeConverter(typeof(SRBooleanConverter))]
		[SRCategory("Category_Print")]
		[SRDescription("IFormElement_CustomizedPrinting_Description")]
		public bool CustomizedPrinting
		{
			get { return _SharedProps.CustomizedPrinting; }
			set { _SharedProps.CustomizedPrinting = value; }
		}

		[SRDisplayName("IFormElement_PrintSize")]
		[TypeConverter(typeof(SRSizeConverter))]
		[SRCategory("Category_Print")]
		[SRDescription("IFormElement_PrintSize_Description")]
		public System.Drawing.Size PrintSize
		{
			get { return _SharedProps.PrintSize; }
			set { _SharedProps.PrintSize = value; }
		}

		[SRCategory("Category_Print")]
		[SRDisplayName("IFormElement_PrintLocation")]
		[SRDescription("IFormElement_PrintLocation_Description")]
		public System.Drawing.Point PrintLocation
		{
			get { return _SharedProps.PrintLocation; }
			set { _SharedProps.PrintLocation = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AbstractPrintElement PrintElement
		{
			get { return new CheckedPrintElement(_SharedProps.TranslateToDisplay(), Checked, _CheckedLineWidth); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormSet Data
		{
			get { return _Data; }
			set
			{
				_Data = value;
				// The group's stored value checks the button whose Value it is.
				if (_Data != null && !string.IsNullOrEmpty(Group))
				{
					string data = FormElementShared.FindString(_Data.FormData, Group, out _RelatedRow);
					if (data != null && string.Compare(data, Value, false, CultureInfo.InvariantCulture) == 0)
						Checked = true;
				}
			}
		}

		public void ApplyDataChanges()
		{
			if (_RelatedRow != null && Checked)
				FormElementShared.UpdateRow(_RelatedRow, Value);
		}

		[SRCategory("Category_Appearance")]
		[TypeConverter(typeof(System.Drawing.FontConverter))]
		[XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
		[SRDescription("IFormElement_Font_Description")]
		[SRDisplayName("IFormElement_Font")]
		public new Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		[SRCategory("Category_Data")]
		[SRDescription("IFormElement_DataBinding_Description")]
		[Editor(typeof(BindingUiTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(BindingDisplayConverter))]
		[SRDisplayName("IFormElement_DataBinding")]
		public string BindingKey
		{
			get { return _SharedProps.BindingKey; }
			set { _SharedProps.BindingKey = value; }
		}

		public void Flush()
		{
			_SharedProps.Flush();
		}
		#endregion

		#region ShouldSerialize
		private bool ShouldSerializeChecked()
		{
			return _SharedProps.ShouldSerializeChecked();
		}

		private bool ShouldSerializeValue()
		{
			return _SharedProps.ShouldSerializeValue();
		}

		private bool ShouldSerializeGroup()
		{
			return _SharedProps.ShouldSerializeGroup();
		}

		private bool ShouldSerializePrintSize()
		{
			return _SharedProps.ShouldSerializePrintSize();
		}

		private bool ShouldSerializePrintLocation()
		{
			return _SharedProps.ShouldSerializeCustomizedPrinting();
		}

		private bool ShouldSerializeCustomizedPrinting()
		{
			return _SharedProps.ShouldSerializeCustomizedPrinting();
		}

		private bool ShouldSerializeBindingKey()
		{
			return _SharedProps.ShouldSerializeBindingKey();
		}
		#endregion

		#region Windows Handlers
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			if (Focused || DesignMode)
				g.DrawRectangle(Pens.Blue, r);

			if (Checked)
			{
				using (Pen checkedPen = new Pen(Color.Black, _CheckedLineWidth))
				{
					g.DrawLine(checkedPen, new Point(r.Left, r.Top), new Point(r.Right, r.Bottom));
					g.DrawLine(checkedPen, new Point(r.Left, r.Bottom), new Point(r.Right, r.Top));
				}
			}
			g.Flush();
		}

		protected override void InvalidateCurrent()
		{
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			// At run time a click checks the button; on a checked nullable button it clears it
			// and leaves the peers as they are.
			if (!DesignMode)
			{
				if (!Checked)
					Checked = true;
				else if (IsNullable)
					SetChecked(false);
				base.OnClick(e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			lock (_RadioDictionary)
			{
				_RadioDictionary.Remove(_Id);
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Private
		private void SetChecked(bool value)
		{
			_Checked = value;
			InvalidateParent();
			Invalidate();
		}

		private void UpdateOwningPart(IFormElement element)
		{
			IPart part = element as IPart;
			if (part != null)
				_OwningPart = part;
		}

		private void UpdateState()
		{
			if (_InUpdate || string.IsNullOrEmpty(_Group))
				return;
			_InUpdate = true;
			try
			{
				lock (_RadioDictionary)
				{
					foreach (KeyValuePair<Guid, TransparentXRadiobutton> pair in _RadioDictionary)
					{
						TransparentXRadiobutton peer = pair.Value;
						if (pair.Key != _Id && !string.IsNullOrEmpty(peer.Group)
							&& string.Compare(peer.Group, Group, false, CultureInfo.InvariantCulture) == 0
							&& Checked && ReferenceEquals(_OwningPart, peer.OwningPart))
						{
							peer.Checked = false;
						}
					}
				}
			}
			finally
			{
				_InUpdate = false;
			}
		}
		#endregion
	}
}
