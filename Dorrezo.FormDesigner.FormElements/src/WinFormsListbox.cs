/*
 * Wraps the Windows Forms list box as a single-selection designer form element. It delegates
 * validation, tree position, print layout, binding key, preselection and flushing to a
 * CollectionBasedElementShared helper. Data looks up a saved string by the element's Name, tries
 * to select it first as a value and then as an item, and remembers the matching row.
 * ApplyDataChanges writes the selected value, or else the selected item, back to that row as text.
 * Collection bindings reach the helper through the BindingInfo setter, and ApplySelection restores
 * a selection from indices.
 */
#region Using Directives

#region System Namespaces

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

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
  #region WinFormsListbox Class

  /// <summary>
  /// A WinFormsListbox form element (instance).
  /// </summary>
  /// <remarks>This is built upon the <see cref="System.Windows.Forms.ListBox"/> component.</remarks>
  [ToolboxBitmap(typeof(ListBox))]
  public sealed class WinFormsListbox : ListBox, IListbox
  {
    #region Constructors...

    /// <summary>
    /// Constructor.
    /// </summary>
    public WinFormsListbox()
      : base()
    {
      // Every validating setter dereferences _SharedProps, so the helper has to exist before any
      // of them runs.
      _SharedProps = new CollectionBasedElementShared(this);
      // Default to only allowing single selection mode in the list box.
      // Do it explicitly here (i.e. do not bind it into the underlying CollectionBasedElementShared class)
      // because if a multiple-selection version of the list box is required, then it would seem 
      // more natural to create a different instance instead of over-writing this one (i.e. heavy-handedness).
      SelectionMode = SelectionMode.One;

      // This element has an extender provider to auto-apply default values on controls
      // Apply one manually for the extended properties on this class (i.e. not the inherits ones which already exist, such as the base's Font)
      Font = FormElementShared.Font;

      // Lets items wider than the box be scrolled into view instead of being cut off.
      HorizontalScrollbar = true;
    }

    #endregion

    #region IListbox Implementation...

    /// <summary>
    /// Exposes the base item collection under the data category so the designer can edit it;
    /// ShouldSerializeItems decides when it is persisted.
    /// </summary>
    [Localization.SRCategory("Category_Data")]
    [Localization.SRDisplayName("IListbox_Items")]
    public ListBox.ObjectCollection Items
    {
      get { return base.Items; }
    }

    /// <summary>
    /// Hidden from the property grid; reads and writes go straight to the base selection.
    /// </summary>
    [Browsable(false)]
    public new object SelectedItem
    {
      get { return base.SelectedItem; }
      set { base.SelectedItem = value; }
    }

    [Browsable(false)]
    public bool HasChildren
    {
      get { return _SharedProps.HasChildren; }
    }

    [Browsable(true)]
    [Localization.SRDisplayName("IFormElement_Name")]
    [Localization.SRCategory("Category_Misc")]
    public new string Name
    {
      get { return base.Name; }
      // Do not allow name modifications at runtime - you'll get all sorts of errors allowing this,
      // because of controls overwriting your change (e.g. bindings and host forms).
      set
      {
        // Any return value of ValidateName is unused, so only an exception from it stops the
        // change; the base name changes only outside design mode.
        _SharedProps.ValidateName(value);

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
        // Size, Location, BackColor and TabIndex keep the current value when validation rejects
        // the new one, without raising an exception here.
        if (_SharedProps.ValidateSize(value))
        {
          base.Size = value;
        }
      }
    }

    [Localization.SRDisplayName("IFormElement_Location")]
    [Localization.SRCategory("Category_Layout")]
    public new Point Location
    {
      get { return base.Location; }
      set
      {
        if (_SharedProps.ValidateLocation(value))
        {
          base.Location = value;
        }
      }
    }

    [Localization.SRDisplayName("IFormElement_BackColor")]
    [XmlPropertyConverter(typeof(XmlColorPropertyConverter))]
    [Localization.SRCategory("Category_Appearance")]
    public sealed override Color BackColor
    {
      get { return base.BackColor; }
      set
      {
        if (_SharedProps.ValidateColor(value))
        {
          base.BackColor = value;
        }
      }
    }

    [Localization.SRDisplayName("IFormElement_TabIndex")]
    [Localization.SRCategory("Category_Behavior")]
    public int? TabIndex
    {
      get { return base.TabIndex; }
      set
      {
        // A null value is passed to ValidateTabIndex; value.Value is read only after validation
        // passes.
        if (_SharedProps.ValidateTabIndex(value))
        {
          base.TabIndex = value.Value;
        }
      }
    }

    /// <summary>
    /// Text is neither shown in the grid nor written by designer serialization.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string Text
    {
      get { return base.Text; }
      set { base.Text = value; }
    }

    [Browsable(false)]
    public FormElementCollection Children
    {
      // Children and Parent live in the shared helper, not in the WinForms control hierarchy.
      get { return _SharedProps.Children; }
    }

    [Browsable(false)]
    public IFormElement Parent
    {
      get { return _SharedProps.Parent; }
      set { _SharedProps.Parent = value; }
    }

    [Localization.SRDisplayName("IFormElement_CustomizedPrinting")]
    [Localization.SRDescription("IFormElement_CustomizedPrinting_Description")]
    [TypeConverter(typeof(Localization.SRBooleanConverter))]
    [Localization.SRCategory("Category_Print")]
    public bool CustomizedPrinting
    {
      get { return _SharedProps.CustomizedPrinting; }
      set { _SharedProps.CustomizedPrinting = value; }
    }

    [Localization.SRCategory("Category_Print")]
    [Localization.SRDisplayName("IFormElement_PrintSize")]
    [Localization.SRDescription("IFormElement_PrintSize_Description")]
    [TypeConverter(typeof(Localization.SRSizeConverter))]
    public Size PrintSize
    {
      get { return _SharedProps.PrintSize; }
      set { _SharedProps.PrintSize = value; }
    }

    [Localization.SRDisplayName("IFormElement_PrintLocation")]
    [Localization.SRDescription("IFormElement_PrintLocation_Description")]
    [Localization.SRCategory("Category_Print")]
    public Point PrintLocation
    {
      get { return _SharedProps.PrintLocation; }
      set { _SharedProps.PrintLocation = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AbstractPrintElement PrintElement
    {
      get
      {
        // Print selected value to form
        if (SelectedValue != null)
        {
          RectangleF location = _SharedProps.TranslateToDisplay();

          return
            new TextPrintElement(SelectedValue.ToString(), this.Font, FormElementShared.Color, location);
        }
        else
        {
          return null;
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FormSet Data
    {
      get { return _Data; }
      set
      {
        _Data = value;

        // Load value from data
        if (_Data != null)
        {
          // The lookup is keyed by Name and fills _RelatedRow through its out parameter. Assigning
          // null to Data skips it and keeps any row found before.
          string text = FormElementShared.FindString(_Data.FormData, this.Name, out _RelatedRow);

          // A null or empty saved string leaves the current selection untouched.
          if (!String.IsNullOrEmpty(text))
          {
            // Attempt selecting with value member
            SelectedValue = (object)text;

            // Attempt selecting as an item
            if (SelectedValue == null)
            {
              // Reached when setting the text as a value left SelectedValue null; the text is then
              // offered as a plain item.
              SelectedItem = text;
            }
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
      if (_RelatedRow != null)
      {
        // SelectedValue wins over SelectedItem. When both are null nothing is written, so the row
        // keeps its earlier text.
        object value = this.SelectedValue ?? SelectedItem;
        if (value != null)
        {
          FormElementShared.UpdateRow(_RelatedRow, value.ToString());
        }
      }
    }

    #region Shared Implementations...

    [Localization.SRDisplayName("IFormElement_Font")]
    [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
    [TypeConverter(typeof(FontConverter))]
    [Localization.SRCategory("Category_Appearance")]
    [Localization.SRDescription("IFormElement_Font_Description")]
    public new Font Font
    {
      get { return base.Font; }
      set { base.Font = value; }
    }

    [Localization.SRDisplayName("IFormElement_DataBinding")]
    [Localization.SRDescription("IFormElement_DataBinding_Description")]
    [Editor(typeof(BindingUiTypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(BindingDisplayConverter))]
    [Localization.SRCategory("Category_Data")]
    public string BindingKey
    {
      get{ return _SharedProps.BindingKey;}
      set{ _SharedProps.BindingKey = value;}
    }

    #endregion

    #region Methods...

    public void Flush()
    {
      // Clearing is entirely the helper's job.
      _SharedProps.Flush();
    }

    #endregion

    #region Hidden Base Properties...

    /// <summary>
    /// Returns the same item collection as Items, typed as a plain IList.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IList ItemsCore
    {
      get
      {
        return Items;
      }
    }

    /// <summary>
    /// DisplayMember and ValueMember are hidden from the grid and from designer serialization, but
    /// remain settable in code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new string DisplayMember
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
    public new string ValueMember
    {
      get { return base.ValueMember; }
      set { base.ValueMember = value; }
    }

    #endregion

    #region IBindingCollectionControl Implementation...

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [BindingMember]
    public CollectionBindingInfo BindingInfo
    {
      // Reading always gives null, even right after a value was set; the value set here goes only
      // to the helper.
      get { return null; }// Force so column doesnt use it
      set { _SharedProps.BindingInfo = value; }
    }

    public void ApplySelection(CollectionBindingInfo info)
    {
      Guard.ArgumentNotNull(info, "info");
      // Requires a non-null info, and an empty index list selects nothing. Each index is looked up
      // in info.Items, not in this list's Items. Because the constructor sets single selection,
      // normally only the first index is applied. For example, indices {2, 5} add just
      // info.Items[2].
      if (info.SelectedIndices.Count > 0)
      {
        SelectedObjectCollection selectedItems = this.SelectedItems;

        foreach (int index in info.SelectedIndices)
        {
          selectedItems.Add(info.Items[index]);
          if (this.SelectionMode == SelectionMode.One)
          {
            break;
          }
        }
      }
    }

    public void ApplySelection(System.Collections.Generic.IList<int> selectedIndices)
    {
      Guard.ArgumentNotNull(selectedIndices, "selectedIndices");
      if (selectedIndices.Count > 0)
      {
        // Only the first index is used, applied through SelectedIndex; any further indices are
        // ignored.
        this.SelectedIndex = selectedIndices[0];
      }
    }

    #endregion

    #region Dependant Properties...

    [Localization.SRDisplayName("CollectionBaseElementShared_PreSelectedIndex_DisplayName")]
    [PropertyDependency("Items")]
    [Localization.SRCategory("Category_Data")]
    [Localization.SRDescription("CollectionBaseElementShared_PreSelectedIndex_Description")]
    public int PreSelectedIndex
    {
      // Stored and persisted by the helper rather than applied to the base control here.
      get{ return _SharedProps.PreSelectedIndex; }
      set{ _SharedProps.PreSelectedIndex = value;}
    }

    #endregion

    #region Serialization Queries...

    /// <summary>
    /// BackColor is always persisted, even when it equals the default.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return true;
    }

    /// <summary>
    /// Designer serialization finds these private ShouldSerialize methods by name. Unlike the check
    /// box, print size and print location each use their own helper query.
    /// </summary>
    private bool ShouldSerializePrintSize()
    {
      return _SharedProps.ShouldSerializePrintSize();
    }

    private bool ShouldSerializePrintLocation()
    {
      return _SharedProps.ShouldSerializePrintLocation();
    }

    private bool ShouldSerializeCustomizedPrinting()
    {
      return _SharedProps.ShouldSerializeCustomizedPrinting();
    }

    private bool ShouldSerializeItems()
    {
      // Items are persisted according to the helper's ShouldSerializeBindingDependant result, not
      // its item count.
      return _SharedProps.ShouldSerializeBindingDependant();
    }

    private bool ShouldSerializeFont()
    {
      return _SharedProps.ShouldSerializeFont();
    }

    private bool ShouldSerializeBindingKey()
    {
      return _SharedProps.ShouldSerializeBindingKey();
    }

    private bool ShouldSerializePreSelectedIndex()
    {
      return _SharedProps.ShouldSerializePreSelectedIndex();
    }
    #endregion

    #endregion

    #region IFormElement Implementation

      /// <summary>
      /// Access through the IFormElement interface uses the plain int base.TabIndex and bypasses
      /// ValidateTabIndex.
      /// </summary>
      int IFormElement.TabIndex
      {
          get => base.TabIndex;
          set => base.TabIndex = value;
      }

    #endregion

    #region Private Members...

    private FormSet _Data;
    /// <summary>
    /// The data row found by the Data setter; ApplyDataChanges writes to it and does nothing while
    /// it is null.
    /// </summary>
    private FormSet.FormDataRow _RelatedRow;
    private CollectionBasedElementShared _SharedProps;

    #endregion

  }
  #endregion
}
