/*
 * A combo box that acts as a form element in the designer, handing validation, parenting, print
 * geometry and serialization decisions to a FormElementShared helper created in the constructor.
 * Property setters first pass new values through the helper's Validate methods and silently drop
 * any value it rejects. The diagnosis and collection members return null, zero or nothing and
 * ignore assignments, so the control keeps only its layout, font, print settings, data set and
 * selector mode. For printing it yields a text element placed at the rectangle from the helper's
 * TranslateToDisplay. Its ShouldSerialize methods keep defaults, such as the standard selector
 * mode and the shared font, out of the saved form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Dorrezo.FormDesigner.FormElements.Printing;
using System.ComponentModel.Design;
using Dorrezo.FormDesigner.FormElements.Localization;
using Dorrezo.FormDesigner.FormElements.Binding;
using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    /// <summary>
    /// Represents a selector element, used as a runtime gui container
    /// for status and plan items.
    /// </summary>
    public sealed class DesignTimeDiagnosesSelector : ComboBox, IDiagnosesSelector
    {
        #region Constructors
        public DesignTimeDiagnosesSelector()
        {
            // The helper must exist before any property below runs, because nearly every getter
            // and setter goes through _SharedProps.
            _SharedProps = new FormElementShared(this);
            // The control starts with the shared static font (Courier New 12), so
            // ShouldSerializeFont reports false until another font is chosen.
            this.Font = FormElementShared.Font;
        }
        #endregion

        #region IDiagnosesSelector Implementation
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormDiagnosis SelectedDiagnosis
        {
            // Returns null and discards assigned values, as Diagnoses and Manager below also do,
            // so this element holds no diagnoses of its own.
            get { return null; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList Diagnoses
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagnosesManager Manager
        {
            get { return null; }
        }

        [SRDisplayName("IDiagnosesSelector_SelectorMode")]
        [TypeConverter(typeof(SREnumConverter))]
        [SRCategory("Category_Behavior")]
        [SRDescription("IDiagnosesSelector_SelectorMode_Description")]
        public SelectorMode SelectorType
        {
            get { return _SelectorMode; }
            set 
            {
                // Enum.IsDefined catches integers cast to SelectorMode that match no member, for
                // example (SelectorMode)99, and an ArgumentException is thrown instead of storing
                // them.
                if (!Enum.IsDefined(typeof(SelectorMode), value))
                {
                    throw new ArgumentException(SR.Enum_InvalidEnumValue);
                }
                _SelectorMode = value; 
            }
        }

        #endregion

        #region IFormElement Implementation
        [Browsable(false)]
        public bool HasChildren
        {
            get { return _SharedProps.HasChildren; }
        }

        [SRCategory("Category_Misc")]
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        [Browsable(true)]
        public new string Name
        {
            get { return base.Name; }
            set
            {
                // ValidateName throws on a null or empty name; when the control is sited in design
                // mode, it also checks the name with INameValidationService and renames the site
                // itself.
                _SharedProps.ValidateName(value);
                // In design mode the helper has already renamed the site, so base.Name is written
                // only when no designer owns the control.
                if (!DesignMode)
                {
                    base.Name = value;
                }
            }
        }

        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Layout")]
        [SRDisplayName("IFormElement_Size")]
        [DefaultValue(typeof(Size), "0,0")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                // ValidateSize rejects Size.Empty, so assigning 0,0 leaves the current size
                // unchanged.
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
                // A location of Point.Empty (0,0) fails validation and is ignored, so this setter
                // cannot move the element to the origin and the previous location stays.
                if (_SharedProps.ValidateLocation(value)) base.Location = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public sealed override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Color.Empty is dropped, and the last accepted back color is kept.
                if (_SharedProps.ValidateColor(value)) base.BackColor = value;
            }
        }

        [SRDescription("IFormElement_TabIndex_Description")]
        [SRDisplayName("IFormElement_TabIndex")]
        [SRCategory("Category_Behavior")]
        public new int? TabIndex
        {
            get { return base.TabIndex; }
            set
            {
                // Only a value that HasValue and is greater than zero passes; null, 0 and
                // negatives are ignored, so value.Value below never sees a null.
                if (_SharedProps.ValidateTabIndex(value))
                {
                    base.TabIndex = value.Value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
            // The helper also sets Control.Parent to the new parent when that parent is a Control,
            // and to null when it is not, keeping the WinForms control tree in step.
            set { _SharedProps.Parent = value; }
        }

        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                // Without customized printing this is the on-screen Location and Size. With it,
                // PrintLocation and PrintSize are multiplied by 10 into tenths of a millimetre and
                // then converted to display units, so a print X of 10 becomes 100 and then about
                // 39.
                RectangleF displayRect = _SharedProps.TranslateToDisplay();
                // The printed text is this fixed literal string rather than a list entry, drawn in
                // the control's font and the shared color, which is black.
                return new TextPrintElement("E32.8 V L", Font, FormElementShared.Color, displayRect);
            }
        }
        #endregion

        #region IFormDataElement Implementation
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormSet Data
        {
            get { return _Data; }
            // The data set is stored as given; ApplyDataChanges below writes nothing back to it.
            set { _Data = value; }
        }

        public void ApplyDataChanges()
        {
        }
        #endregion

        #region IBindableElement Implementation

        [TypeConverter(typeof(FontConverter))]
        [SRDescription("IFormElement_Font_Description")]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [SRDisplayName("IFormElement_Font")]
        [SRCategory("Category_Appearance")]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string BindingKey
        {
            // The getter reads the shared key, which starts empty, and the setter discards values,
            // so the helper's flush and example-value logic never runs for this element.
            get { return _SharedProps.BindingKey; }
            set {  }
        }

        public void Flush()
        {
        }

        #endregion

        #region ICollectionBasedElement Implementation
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string DisplayMember
        {
            // The value passes straight to ComboBox, but the property is hidden from the property
            // grid and from designer serialization.
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CollectionBindingInfo BindingInfo
        {
            // This member, ItemsCore, ApplySelection and PreSelectedIndex return a fixed null or
            // zero and ignore input, so list binding information does not reach the combo box.
            get { return null; }
            set {  }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList ItemsCore
        {
            get { return null; }
        }

        #endregion

        #region Helper Methods
        private FormSet _Data;
        private FormElementShared _SharedProps;

        public void ApplySelection(CollectionBindingInfo info)
        {
        }

        public void ApplySelection(IList<int> selectedIndices)
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PreSelectedIndex
        {
            get { return 0; }
            set {}
        }

        private bool ShouldSerializePrintSize()
        {
            // All three print-related checks return the CustomizedPrinting flag, so PrintSize and
            // PrintLocation are saved only while customized printing is on.
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        private bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        private bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        private bool ShouldSerializeSelectorMode()
        {
            // Standard is the field's initial value, so only a mode other than Standard is written
            // out.
            return _SelectorMode != SelectorMode.Standard;
        }

        private bool ShouldSerializeSelectorType()
        {
            // The designer matches ShouldSerialize methods to properties by name, so this method
            // governs SelectorType and reuses the mode check.
            return ShouldSerializeSelectorMode();
        }

        private bool ShouldSerializeFont()
        {
            // Returns true only when the current font differs from the shared default font.
            return _SharedProps.ShouldSerializeFont();
        }

        #endregion
        
        #region Explicit Implentation
        /// <summary>
        /// A call made through IFormElement writes any integer to base.TabIndex without
        /// ValidateTabIndex, so 0 is accepted here, while negatives reach Control.TabIndex, which
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        int IFormElement.TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }
        #endregion
        
        private SelectorMode _SelectorMode = SelectorMode.Standard;
    }
}
