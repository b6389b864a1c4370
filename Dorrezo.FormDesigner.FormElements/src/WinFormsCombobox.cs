/*
 * A drop-down form element built on the WinForms ComboBox. Validation, print settings, binding
 * data, parent and children live in a CollectionBasedElementShared helper created with this
 * control, and most properties forward to it. Assigning Data restores the saved selection for this
 * control's Name and keeps the matching row. ApplyDataChanges later writes the selection back to
 * that row. PrintElement turns the selection into printable text, and the private ShouldSerialize
 * methods decide which properties the designer persists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.Drawing;
using System.Collections;
using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Binding.Design;
using Dorrezo.FormDesigner.FormElements.Binding;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Combobox implementation that wraps the .net 2.0 ComboBox control.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public sealed class WinFormsCombobox : ComboBox, ICombobox
    {
        #region Fields

        /// <summary>
        /// The form data set given through Data; it is held only so that the getter can return it.
        /// </summary>
        private FormSet _Data;
        /// <summary>
        /// The row located by Name when Data was assigned; ApplyDataChanges writes only while this
        /// row is non-null.
        /// </summary>
        private FormSet.FormDataRow _RelatedRow;

        private CollectionBasedElementShared _SharedProps;

        #endregion

        #region Constructors

        public WinFormsCombobox()
        {
            // The helper is bound to this control at construction, and the font starts as the
            // shared element font.
            _SharedProps = new CollectionBasedElementShared( this );
            Font = FormElementShared.Font;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Re-declared only to attach localized designer attributes; it returns the base collection
        /// unchanged.
        /// </summary>
        [SRDescription("ICombobox_Items_Description")]
        [SRDisplayName("ICombobox_Items")]
        [SRCategory("Category_Data")]
        public new ObjectCollection Items
        {
            get
            {
                return base.Items;
            }
        }

        /// <summary>
        /// Maps to SelectedItem, so the value is the item object itself, not a property read
        /// through ValueMember. It is hidden from the grid and not serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue { get { return SelectedItem; } set { SelectedItem = value; } }

        /// <summary>
        /// Kept in the helper and persisted only when ShouldSerializePreSelectedIndex allows it.
        /// </summary>
        [SRCategory("Category_Data")]
        [SRDescription("CollectionBaseElementShared_PreSelectedIndex_Description")]
        [SRDisplayName("CollectionBaseElementShared_PreSelectedIndex_DisplayName")]
        public int PreSelectedIndex { get { return _SharedProps.PreSelectedIndex; } set { _SharedProps.PreSelectedIndex = value; } }


        [Browsable(false)]
        public bool HasChildren { get { return _SharedProps.HasChildren; } }

        #endregion

        #region IFormElement Members

        [Browsable(true)]
        [SRDisplayName("IFormElement_Name")]
        [SRDescription("IFormElement_Name_Description")]
        [SRCategory("Category_Misc")]
        public new String Name
        {
            get
            {
                return base.Name; 
            }

            // Validation runs on every assignment, but the underlying control name is changed only
            // outside design mode.
            set 
            {
                _SharedProps.ValidateName(value);
                
                if (!DesignMode)
                    base.Name = value;
            }
        }

        [DefaultValue(typeof(Size), "0,0")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory("Category_Layout")]
        [SRDisplayName("IFormElement_Size")]
        public new Size Size
        {
            get { return base.Size; }
            // A value the helper rejects is dropped silently and the old size stays; Location and
            // BackColor below follow the same rule.
            set { if (_SharedProps.ValidateSize(value)) base.Size = value; }
        }

        [SRDisplayName("IFormElement_Location")]
        [SRCategory("Category_Layout")]
        public new System.Drawing.Point Location
        {
            get { return base.Location; }
            set { if (_SharedProps.ValidateLocation(value)) base.Location = value; }
        }

        [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_BackColor")]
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
        /// Exposed as nullable. The getter always has a value, and the setter applies value.Value
        /// only when ValidateTabIndex accepts it. The int-typed IFormElement member is implemented
        /// separately at the end of the class.
        /// </summary>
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
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value;
            }
        }


        /// <summary>
        /// Hidden from the grid and not serialized; it reads and writes the base text directly.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new String Text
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
        /// Children come from the helper, not from the WinForms control tree.
        /// </summary>
        [Browsable(false)]
        public FormElementCollection Children { get { return _SharedProps.Children; } }

        /// <summary>
        /// The form-element parent is kept in the helper and is separate from the WinForms
        /// Control.Parent.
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

        #endregion

        #region IPrintableFormElement members
        #region PrintProps

        /// <summary>
        /// Whether the print size and location are persisted depends on the helper's
        /// ShouldSerializeCustomizedPrinting; see the ShouldSerialize methods below.
        /// </summary>
        [SRDescription("IFormElement_CustomizedPrinting_Description")]
        [TypeConverter(typeof(SRBooleanConverter))]
        [SRDisplayName("IFormElement_CustomizedPrinting")]
        [SRCategory("Category_Print")]
        public bool CustomizedPrinting
        {
            get
            {
                return _SharedProps.CustomizedPrinting;
            }
            set
            {
                _SharedProps.CustomizedPrinting = value;
            }
        }

        [SRCategory("Category_Print")]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRDisplayName("IFormElement_PrintSize")]
        [SRDescription("IFormElement_PrintSize_Description")]
        public Size PrintSize
        {
            get
            {
                return _SharedProps.PrintSize;
            }
            set
            {
                _SharedProps.PrintSize = value;
            }
        }

        [SRCategory("Category_Print")]
        [SRDescription("IFormElement_PrintLocation_Description")]
        [SRDisplayName("IFormElement_PrintLocation")]
        public Point PrintLocation
        {
            get
            {
                return _SharedProps.PrintLocation;
            }
            set
            {
                _SharedProps.PrintLocation = value;
            }
        }
        #endregion

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get 
            {
                // No selection yields null. Otherwise the selected item's string goes into a text
                // element placed in the rectangle from TranslateToDisplay, with the control font
                // and the shared color; for example, a selected item "Yes" gives text "Yes".
                if (SelectedValue != null)
                {
                    RectangleF rect = _SharedProps.TranslateToDisplay();
                    return new TextPrintElement(this.SelectedValue.ToString(), this.Font, FormElementShared.Color, rect);
                }
                return null;
            }
        }
        #endregion

        #region IDataBoundFormElement Members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormSet Data
        {
            get
            {
                return _Data;
            }

            // Assigning a set looks up a saved string for this control's Name. A null or empty
            // result leaves the current selection as it is, and assigning a null set only clears
            // the field.
            set
            {
                _Data = value;
                if (_Data != null)
                {
                    string savedValue = FormElementShared.FindString(_Data.FormData, this.Name, out _RelatedRow);
                    if (!String.IsNullOrEmpty(savedValue))
                    {
                        // Since SelectedValue forwards to SelectedItem, this selects the item that
                        // equals the saved string.
                        this.SelectedValue = savedValue;
                        if (this.SelectedValue == null) // Not a valid value anymore
                            this.SelectedItem = savedValue;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selection's ToString into the row found when Data was set; without a row or a
        /// selection, nothing is written.
        /// </summary>
        public void ApplyDataChanges()
        {
            if (_RelatedRow != null)
            {
                object value = this.SelectedValue == null ? this.SelectedItem : this.SelectedValue;

                if (value != null)
                    FormElementShared.UpdateRow(_RelatedRow, value.ToString());
            }
        }
        #endregion

        #region IFontBasedElement
        /// <summary>
        /// Re-declared to add the XML and font converters and the localized designer attributes;
        /// storage stays in the base control.
        /// </summary>
        [SRDescription("IFormElement_Font_Description")]
        [SRCategory("Category_Appearance")]
        [SRDisplayName("IFormElement_Font")]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [TypeConverter(typeof(FontConverter))]
        public new Font Font { get { return base.Font; } set { base.Font = value; } }
        #endregion

        #region IBindableFormElement Members

        /// <summary>
        /// Stored in the helper. The editor and converter attributes supply its grid editing and
        /// display, and it is persisted according to ShouldSerializeBindingKey.
        /// </summary>
        [SRDescription("IFormElement_DataBinding_Description")]
        [SRDisplayName("IFormElement_DataBinding")]
        [Editor(typeof(BindingUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(BindingDisplayConverter))]
        [SRCategory("Category_Data")]
        public string BindingKey { get { return _SharedProps.BindingKey; } set { _SharedProps.BindingKey = value; } }

        public void Flush()
        {
            _SharedProps.Flush();

            // Base class caches the '_Text' field and use this one
            // instead of the '_Items'. So we need to flush the text also.
            this.Text = null;
        }
        #endregion

        #region ICollectionBasedElement Members
        /// <summary>
        /// Held in the helper, hidden from the grid and from designer serialization, and marked
        /// with BindingMember.
        /// </summary>
        [BindingMember]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CollectionBindingInfo BindingInfo
        {
            get
            {
                return _SharedProps.BindingInfo;
            } 
            set
            {
                _SharedProps.BindingInfo = value;
            }
        }
        #endregion

        #region ICollectionBasedElement

        /// <summary>
        /// DisplayMember, ValueMember and FormatString here are pass-throughs to the base control,
        /// re-declared only to hide them from the grid and serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new String DisplayMember
        {
            get
            {
                return base.DisplayMember;
            }
            set
            {
                base.DisplayMember = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new String ValueMember
        {
            get
            {
                return base.ValueMember;
            }
            set
            {
                base.ValueMember = value;
            }
        }

        /// <summary>
        /// Exposes the same Items collection as a non-generic IList.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IList ItemsCore
        {
            get
            {
                return this.Items;
            }
        }

        /// <summary>
        /// Only the first selected index is used, because a combo box holds one selection; for
        /// example, indices 2 and 5 select item 2. An empty list leaves the selection unchanged,
        /// and an index outside Items makes SelectedIndex throw.
        /// </summary>
        public void ApplySelection(CollectionBindingInfo info)
        {
            Common.Guard.ArgumentNotNull(info, "info");

            if (info.SelectedIndices.Count > 0)
            {
                int index = info.SelectedIndices[0];
                this.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Same rule as the overload above, taking the index list directly.
        /// </summary>
        public void ApplySelection(IList<int> selectedIndices)
        {
            Common.Guard.ArgumentNotNull(selectedIndices, "selectedIndices");
            if (selectedIndices.Count > 0)
                this.SelectedIndex = selectedIndices[0];
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new string FormatString
        {
            get
            {
                return base.FormatString;
            }
            set
            {
                base.FormatString = value;
            }
        }
        #endregion

        #region Overriden control functions

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Overwrite passing keypress events to avoid changes in selectedindex
            // on windows xp default styles.
            e.Handled = true;
            // Because Handled is already true when the base raises KeyPress, subscribers see the
            // key as handled.
            base.OnKeyPress(e);
        }

        #endregion

        #region Serializable Properties
        /// <summary>
        /// The designer finds these private ShouldSerialize methods by name; print size and
        /// location are persisted under the same condition as CustomizedPrinting.
        /// </summary>
        private bool ShouldSerializePrintSize()
        {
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

        private bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        /// <summary>
        /// Items are persisted according to the helper's binding-dependent rule.
        /// </summary>
        private bool ShouldSerializeItems()
        {
            return _SharedProps.ShouldSerializeBindingDependant();
        }

        private bool ShouldSerializeBindingKey()
        {
            return _SharedProps.ShouldSerializeBindingKey();
        }

        private bool ShouldSerializePreSelectedIndex()
        {
            return _SharedProps.ShouldSerializePreSelectedIndex();
        }

        /// <summary>
        /// The back color is always persisted, even when it equals the default.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return true;
        }
        #endregion

        #region IFormElement Members

        /// <summary>
        /// An explicit int implementation of the interface member, needed because the public
        /// TabIndex is int? and cannot satisfy it. It reads and writes the base value without
        /// validation.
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
