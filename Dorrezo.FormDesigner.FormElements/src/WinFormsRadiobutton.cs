#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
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
    /// Represents a radio button element on a form.
    /// </summary>
    [ToolboxBitmap(typeof (RadioButton))]
    public sealed class WinFormsRadiobutton : RadioButton, IRadiobutton
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="WinFormsRadiobutton"/> class.
        /// </summary>
        public WinFormsRadiobutton()
        {
            // Set initail values and register.
            _SharedProps = new RadioButtonShared(this);
            // The id keys this instance in the static registry that every radio button scans for
            // group peers; Dispose removes it again.
            _Id = Guid.NewGuid();
            _RadioDictionary.Add(_Id, this);

            // With AutoCheck off, WinForms no longer checks the button on click or unchecks
            // siblings by container; OnClick and UpdateState enforce the group rule instead,
            // across any container on the same part.
            AutoCheck = false;
            Font = FormElementShared.Font;
        }

        #endregion

        #region Properties

        [TypeConverter(typeof (SRBooleanConverter))]
        [SRDisplayName("ICheckbox_Checked")]
        [SRCategory("Category_Appearance")]
        [SRDescription("IRadiobutton_Checked_Description")]
        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                // Base is set before UpdateState so peers are set against the new state:
                // checking this one clears the others, and unchecking it leaves them as they are.
                base.Checked = value;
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
                // A rejected name is dropped silently; once binding info is present, only a
                // non-empty name equal to the bound group is kept.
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
                // Same rule as Group: with binding info set, only a non-empty value equal to the
                // bound value is accepted.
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
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }

        [SRDescription("IFormElement_Name_Description")]
        [Browsable(true)]
        [SRCategory("Category_Misc")]
        [SRDisplayName("IFormElement_Name")]
        public new string Name
        {
            get { return base.Name; }
            set
            {
                // In design mode the name is validated but base.Name is left unchanged, so the
                // name there stays as the designer assigned it.
                _SharedProps.ValidateName(value);

                if (!DesignMode)
                {
                    base.Name = value;
                }
            }
        }

        [SRCategory("Category_Layout")]
        [TypeConverter(typeof (SRSizeConverter))]
        [DefaultValue(typeof (Size), "0,0")]
        [SRDisplayName("IFormElement_Size")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                if (_SharedProps.ValidateSize(value))
                    base.Size = value;
            }
        }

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

        [SRDisplayName("IFormElement_BackColor")]
        [XmlPropertyConverter(typeof (XmlColorPropertyConverter))]
		[SRCategory("Category_Appearance")]
        public override sealed Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (_SharedProps.ValidateColor(value))
                    base.BackColor = value;
            }
        }

        [SRCategory("Category_Behavior")]
        [SRDisplayName("IFormElement_TabIndex")]
        [SRDescription("IFormElement_TabIndex_Description")]
        public new int? TabIndex
        {
            get { return base.TabIndex; }
            set
            {
                // TabIndex is nullable only for the property grid; value.Value throws if null ever
                // passes validation.
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value;
            }
        }

        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Text")]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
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
            set
            {
                _SharedProps.Parent = value;
                // Walking the parents records the nearest IPart, which UpdateState compares by
                // reference, so buttons on different parts never affect each other even with the
                // same group name.
                if (_SharedProps.Parent != null)
                    _SharedProps.ParentWalk(UpdateOwningPart);
            }
        }

        [SRCategory("Category_Print")]
        [TypeConverter(typeof (SRBooleanConverter))]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        public bool CustomizedPrinting
        {
            get { return _SharedProps.CustomizedPrinting; }
            set { _SharedProps.CustomizedPrinting = value; }
        }

        [TypeConverter(typeof (SRSizeConverter))]
        [SRCategory("Category_Print")]
        [SRDisplayName("IFormElement_PrintSize")]
        [SRDescription("IFormElement_PrintSize_Description")]
        public Size PrintSize
        {
            get { return _SharedProps.PrintSize; }
            set { _SharedProps.PrintSize = value; }
        }

        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        [SRDisplayName("IFormElement_PrintLocation")]
        public Point PrintLocation
        {
            get { return _SharedProps.PrintLocation; }
            set { _SharedProps.PrintLocation = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                RectangleF displayBox = _SharedProps.TranslateToDisplay();
                // Prints an "X" when checked and nothing otherwise, in the shared form font and
                // colour inside the translated display box.
                return new TextPrintElement(Checked ? "X" : string.Empty, FormElementShared.Font, FormElementShared.Color, displayBox);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormSet Data
        {
            get { return _Data; }
            set
            {
                _Data = value;
                // Set the focused item the first time data is seen. This is not supported in the UI so 
                // we don't allow modification through the designer. If we always did this form would load with the first element 
                // checked assuming a group was assigned.
                if (_Data != null && !string.IsNullOrEmpty(Group))
                {
                    // The row found here is kept so ApplyDataChanges can write back to it; with no
                    // group set, the row from any earlier data is kept as it was.
                    string data = FormElementShared.FindString(_Data.FormData, Group, out _RelatedRow);
                    // Ordinal, case-sensitive match; only a matching value checks the button, and
                    // a mismatch never unchecks it.
                    if (data != null && string.Compare(data, Value, false, CultureInfo.InvariantCulture) == 0)
                        Checked = true;
                }
            }
        }

		public void ApplyDataChanges()
		{
			// Only the checked button writes, so a group stores the value of its selected member,
			// and nothing is written without a bound row.
			if( _RelatedRow != null && Checked ) FormElementShared.UpdateRow( _RelatedRow, Value );
		}

		[SRCategory("Category_Appearance")]
        [XmlPropertyConverter(typeof (XmlFontPropertyConverter))]
        [SRDescription("IFormElement_Font_Description")]
        [SRDisplayName("IFormElement_Font")]
        [TypeConverter(typeof (FontConverter))]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [TypeConverter(typeof (BindingDisplayConverter))]
        [SRCategory("Category_Data")]
        [SRDescription("IFormElement_DataBinding_Description")]
        [SRDisplayName("IFormElement_DataBinding")]
        [Editor(typeof (BindingUiTypeEditor), typeof (UITypeEditor))]
        public string BindingKey
        {
            get { return _SharedProps.BindingKey; }
            set { _SharedProps.BindingKey = value; }
        }

        #endregion

        #region Methods

        public void Flush()
        {
            _SharedProps.Flush();
        }

        public void Validate(ValidationResult resultContainer)
        {
            _SharedProps.Validate(resultContainer);
        }

        private bool ShouldSerializeBackColor()
        {
            return true;
        }

        private bool ShouldSerializePrintSize()
        {
            return _SharedProps.ShouldSerializePrintSize();
        }

        private bool ShouldSerializePrintLocation()
        {
            // Location follows the PrintSize rule, so both print properties are saved or skipped
            // together.
            return _SharedProps.ShouldSerializePrintSize();
        }

        private bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        private bool ShouldSerializeValue()
        {
            return _SharedProps.ShouldSerializeValue();
        }

        private bool ShouldSerializeGroup()
        {
            return _SharedProps.ShouldSerializeGroup();
        }

        private bool ShouldSerializeBindingKey()
        {
            return _SharedProps.ShouldSerializeBindingKey();
        }

        private bool ShouldSerializeChecked()
        {
            return _SharedProps.ShouldSerializeChecked();
        }

        private bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        /// <summary>
        /// This is a callback method used to find the parent IPart.
        /// It mutates class state.
        /// </summary>
        /// <param name="element">
        /// The element being walked.
        /// </param>
        private void UpdateOwningPart(IFormElement element)
        {
            var part = element as IPart;
            if (part != null)
            {
                _OwningPart = part;
            }
        }

        private void UpdateState()
        {
            // The guard is static, so while one button updates its group, Checked setters called
            // on peers skip their own update and cannot recurse back.
            if (_InUpdate)
                return;
            _InUpdate = true;

            // change all other elements from _Element's group to (not _Element.Checked)
            //      same as click behavior.
            if(string.IsNullOrEmpty(_Group))
            {
                _InUpdate = false;
                return;
            }

		    // The lock guards the registry against Dispose removing entries on another thread
		    // during the scan.
		    lock(_RadioDictionary)
		    {
		        foreach (var pair in _RadioDictionary)
		        {
                    if(string.IsNullOrEmpty(pair.Value.Group))
                        continue;
                    if(string.Compare(pair.Value.Group, Group, false, CultureInfo.InvariantCulture) == 0)
                        if(pair.Key != _Id)
                            if(Checked && ReferenceEquals(_OwningPart, pair.Value.OwningPart))
                            {
                                // Peers in the same group on the same part are cleared when this
                                // button is checked, plain case-sensitive group match.
                                pair.Value.Checked = false; // The property setter updates the internal shared structure.
                            }
		        }
		    }

		    _InUpdate = false;
        }

        #endregion

        #region Data Members

        static private Dictionary<Guid, IRadiobutton> _RadioDictionary = new Dictionary<Guid, IRadiobutton>();

        private IPart _OwningPart;
        private string _Group;
        private Guid _Id;
        private static volatile bool _InUpdate;
        private string _Value;
        private FormSet _Data;
        private FormSet.FormDataRow _RelatedRow;

        #endregion

        /// <summary>
        /// Release resources.
        /// </summary>
        /// 
        /// <param name="disposing">
        /// Specifies whether to release unmanaged and managed resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Otherwise we leak.
	        lock(_RadioDictionary)
	        {
	            // Removing the entry lets the control be collected and drop out of group scans;
	            // without it the static dictionary keeps it alive.
	            if(_RadioDictionary.ContainsKey(_Id))
	                _RadioDictionary.Remove(_Id);
	        }

            base.Dispose(disposing);
        }

        protected sealed override void OnClick(EventArgs e)
        {
            // (Yes we did this in the constructor)
            // This control will always change checked to true when it is clicked, because of this
            // it must have the AutoCheck property set to false.  This means that we will have to
            // enforce mutual exclusion in the radio button group or things get really confusing.
            if (Checked)
                return;

            // Setting Checked already calls UpdateState; the second call repeats the peer update
            // and leaves the same state.
            Checked = !Checked;
            // Implementing it this way will raise all events as appropriate.
            UpdateState();
        }

        // Since many shared methods would need an IFormElement to operate on,
        // We are letting WinFormsRadioButton be more monolithic.
        private RadioButtonShared _SharedProps;

		[Browsable(false)]
		[BindingMember]
		public RadioBindingInfo BindingInfo
		{
			get { return _SharedProps.BindingInfo; }
			set { _SharedProps.BindingInfo = value; }
		}

		int IFormElement.TabIndex
		{
			get
			{
				// The non-nullable interface view goes straight to the base value, with no
				// validation.
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}
    }
}
