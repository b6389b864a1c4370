// Stand-in for the Infragistics.Win.UltraWinToolbars assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, System, Office2010 }
    public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    public enum FormDisplayStyle { Default, Standard, RoundedSizable, RoundedFixed }
    [Flags] public enum RuntimeCustomizationOptions { None = 0, AllowCustomizeDialog = 1, AllowAltClickToolDragging = 2, All = 3 }

    /// <summary>Small or large appearance of a tool.</summary>
    public class ToolAppearances
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
    }

    /// <summary>Properties that every instance of one tool shares.</summary>
    public class SharedProps : SubObjectBase
    {
        private string caption;
        private bool enabled = true, visible = true;
        internal readonly List<ToolBase> instances = new List<ToolBase>();

        public string Caption { get { return caption; } set { caption = value; NotifyPropChange("Caption"); } }
        /// <summary>The caption in the toolbar customizer (no customizer is shown).</summary>
        public string CustomizerCaption { get; set; }
        // Setting the value a tool already has changes nothing on screen (the ribbon is not rebuilt).
        public bool Enabled { get { return enabled; } set { if (enabled == value) return; enabled = value; NotifyPropChange("Enabled"); } }
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; NotifyPropChange("Visible"); } }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public string KeyTip { get; set; }
        public string Category { get; set; }
        public bool ShowInCustomizer { get; set; } = true;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolBase[] ToolInstances { get { return instances.ToArray(); } }

        internal void Changed() { NotifyPropChange(null); }
    }

    /// <summary>Properties of one instance of a tool (on a toolbar, group or menu).</summary>
    public class InstanceProps : SubObjectBase
    {
        public bool IsFirstInGroup { get; set; }
        public DefaultableBoolean Visible { get; set; }
        public string Caption { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public RibbonToolSize MaximumSizeOnRibbon { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        /// <summary>How this placement shows the tool (image, text or both); Default takes the tool's.</summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
    }

    /// <summary>A command of the toolbars manager: one root tool, and instances of it on toolbars and groups.</summary>
    public abstract class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps ownSharedProps = new SharedProps();
        private UltraToolbarsManager manager;
        private Func<UltraToolbarsManager> placedIn;

        protected ToolBase(string key) { Key = key; }

        /// <summary>
        /// A tool placed in a group, toolbar or menu shares the properties of the manager's tool of
        /// its key, once there is one; the manager's tool and a tool not placed keep their own.
        /// </summary>
        public SharedProps SharedProps { get { ToolBase root = Root; return root != null ? root.SharedProps : ownSharedProps; } }
        public SharedProps SharedPropsInternal { get { return SharedProps; } }
        public string ForceApplyResources { get; set; }
        public DefaultableBoolean CustomizedVisible { get; set; }
        public event ToolClickEventHandler ToolClick;
        /// <summary>
        /// The properties of this placement of the tool, made on first use: the designers set them
        /// on a tool before they place it.
        /// </summary>
        public InstanceProps InstanceProps { get { return instanceProps ?? (instanceProps = new InstanceProps()); } private set { instanceProps = value; } }
        private InstanceProps instanceProps;
        public UltraToolbarsManager ToolbarsManager { get { return manager ?? placedIn?.Invoke(); } internal set { manager = value; } }
        /// <summary>The menu this instance of the tool stands in (null: a toolbar, group or the manager's tools).</summary>
        public PopupMenuTool OwningMenu { get; internal set; }

        /// <summary>The manager's tool of this key, for a tool placed in a group, toolbar or menu.</summary>
        internal ToolBase Root
        {
            get
            {
                ToolBase root = placedIn?.Invoke()?.Tools[Key];
                return root == this ? null : root;
            }
        }

        /// <summary>Makes this tool an instance placed in a collection of <paramref name="owner"/>'s tools.</summary>
        internal void PlaceIn(Func<UltraToolbarsManager> owner)
        {
            placedIn = owner;
            if (InstanceProps == null) InstanceProps = new InstanceProps();
        }
        public bool EnabledResolved { get { return SharedProps.Enabled; } }
        public bool VisibleResolved { get { return SharedProps.Visible && (InstanceProps == null || InstanceProps.Visible != DefaultableBoolean.False); } }
        public string CaptionResolved { get { return InstanceProps != null && InstanceProps.Caption != null ? InstanceProps.Caption : SharedProps.Caption ?? Key; } }

        /// <summary>A new instance of this tool sharing its SharedProps.</summary>
        internal ToolBase CreateInstance()
        {
            ToolBase copy = (ToolBase)MemberwiseClone();
            copy.InstanceProps = new InstanceProps();
            copy.CopyInstanceState(this);
            SharedProps.instances.Add(copy);
            return copy;
        }

        /// <summary>Gives an instance its own copies of the state that is not shared.</summary>
        protected virtual void CopyInstanceState(ToolBase source) { }

        /// <summary>Raises the manager's ToolClick for this tool, as a click on it does.</summary>
        public void PerformClick()
        {
            if (!SharedProps.Enabled) return;
            ToolBase root = ToolbarsManager?.Tools[Key] ?? this;
            root.ToolClick?.Invoke(root, new ToolClickEventArgs(this, null));
            if (ToolbarsManager != null) ToolbarsManager.RaiseToolClick(this);
        }

        /// <summary>The text the tool shows, with its image where it has one.</summary>
        internal Image SmallImage { get { return SharedProps.AppearancesSmall.Appearance.GetImage(); } }
        internal Image LargeImage { get { return SharedProps.AppearancesLarge.Appearance.GetImage() ?? SmallImage; } }
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }
    public class LabelTool : ToolBase { public LabelTool(string key) : base(key) { } }

    public class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        private bool isChecked;
        /// <summary>Whether the tool is pressed; every instance of the tool shares the manager's tool's state.</summary>
        public bool Checked
        {
            get { StateButtonTool root = Root as StateButtonTool; return root != null ? root.Checked : isChecked; }
            set { StateButtonTool root = Root as StateButtonTool; if (root != null) root.Checked = value; else if (isChecked != value) { isChecked = value; CheckedChanged?.Invoke(); } }
        }
        /// <summary>Tells the buttons that show the tool that its state changed.</summary>
        internal event Action CheckedChanged;
        public string OptionSetKey { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

    /// <summary>A tool holding an editor: whether it has the input focus and is editing.</summary>
    public abstract class EditorToolBase : ToolBase
    {
        protected EditorToolBase(string key) : base(key) { }
        public bool IsActiveTool { get; set; }
        public bool IsInEditMode { get; set; }
    }

    public class TextBoxTool : EditorToolBase
    {
        public TextBoxTool(string key) : base(key) { }
        private string text;
        /// <summary>The text typed into the tool; every instance of the tool shares the manager's tool's text.</summary>
        public string Text
        {
            get { TextBoxTool root = Root as TextBoxTool; return root != null ? root.Text : text; }
            set { TextBoxTool root = Root as TextBoxTool; if (root != null) root.Text = value; else if (text != value) { text = value; TextChanged?.Invoke(); } }
        }
        /// <summary>Tells the text boxes that show the tool that its text changed.</summary>
        internal event Action TextChanged;
        public int MaxLength { get; set; }
        public Appearance EditAppearance { get; } = new Appearance();
        public event ToolKeyEventHandler ToolKeyDown;
        /// <summary>A key pressed in a text box of the tool: raised on the manager's tool, where the handlers are.</summary>
        internal void OnToolKeyDown(System.Windows.Forms.Keys keys) { TextBoxTool root = Root as TextBoxTool ?? this; root.ToolKeyDown?.Invoke(root, new ToolKeyEventArgs(this, keys)); }
    }

    public class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }
        public ValueList ValueList { get; private set; } = new ValueList();
        private object value;
        /// <summary>The chosen item's data value; every instance of the tool shares the manager's tool's value.</summary>
        public object Value
        {
            get { ComboBoxTool root = Root as ComboBoxTool; return root != null ? root.Value : value; }
            set
            {
                ComboBoxTool root = Root as ComboBoxTool;
                if (root != null) { root.Value = value; return; }
                if (Equals(this.value, value)) return;
                this.value = value;
                ToolValueChanged?.Invoke(this, new ToolEventArgs(this));
                ValueShown?.Invoke();
            }
        }
        /// <summary>Tells the lists that show the tool that its value changed.</summary>
        internal event Action ValueShown;
        public Appearance EditAppearance { get; } = new Appearance();
        public int WidthResolved { get { return SharedProps.Width > 0 ? SharedProps.Width : 100; } }
        public event ToolEventHandler ToolValueChanged;
        public string Text { get; set; }
        public int SelectedIndex
        {
            get { return ValueList.ValueListItems.FindIndex(i => Equals(i.DataValue, Value)); }
            set { Value = value < 0 ? null : ValueList.ValueListItems[value].DataValue; }
        }
        public ValueListItem SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : ValueList.ValueListItems[i]; }
            set { Value = value == null ? null : value.DataValue; }
        }
        protected override void CopyInstanceState(ToolBase source) { }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        public Control Control { get; set; }
    }

    /// <summary>A tool that opens a list of further tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        private ToolsCollection tools;
        /// <summary>
        /// The menu's tools; a menu placed in a group, toolbar or menu shows those of the manager's
        /// tool. The designers fill a menu before they add it to the manager.
        /// </summary>
        public ToolsCollection Tools { get { PopupMenuTool root = Root as PopupMenuTool; if (root != null) return root.Tools; EnsureTools(); return tools; } }
        private DropDownArrowStyle dropDownArrowStyle;
        /// <summary>The arrow style, shared as the tools are: a menu placed in a group or the quick access toolbar has its manager's tool's.</summary>
        public DropDownArrowStyle DropDownArrowStyle { get { PopupMenuTool root = Root as PopupMenuTool; return root != null ? root.DropDownArrowStyle : dropDownArrowStyle; } set { PopupMenuTool root = Root as PopupMenuTool; if (root != null) root.DropDownArrowStyle = value; else dropDownArrowStyle = value; } }
        public UltraToolbarSettings Settings { get; } = new UltraToolbarSettings();
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        internal void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e) { (ToolbarsManager?.Tools[Key] as PopupMenuTool ?? this).BeforeToolDropdown?.Invoke(this, e); }
        protected override void CopyInstanceState(ToolBase source) { }
        internal void EnsureTools() { if (tools == null) tools = new ToolsCollection(() => ToolbarsManager) { Menu = this }; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, object listToolItem) { Tool = tool; ListToolItem = listToolItem; }
        public ToolBase Tool { get; private set; }
        public object ListToolItem { get; private set; }
    }

    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
    public class BeforeToolDropdownEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    /// <summary>Tool instances on a toolbar, group or menu; AddTool makes an instance of a root tool.</summary>
    public class ToolsCollection : KeyedList<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        internal ToolsCollection(Func<UltraToolbarsManager> manager) : base(t => t.Key) { this.manager = manager; }

        public ToolBase AddTool(string key) { return AddTool(key, false); }
        public ToolBase AddTool(string key, bool beginGroup)
        {
            UltraToolbarsManager m = manager();
            ToolBase root = m == null ? null : m.Tools[key];
            if (root == null)
                throw new ArgumentException("No tool of key '" + key + "' in the manager's Tools.");
            ToolBase instance = root.CreateInstance();
            instance.InstanceProps.IsFirstInGroup = beginGroup;
            Add(instance);
            return instance;
        }
        public void AddTools(string[] keys) { foreach (string key in keys) AddTool(key); }
        /// <summary>The menu whose tools these are (null for a toolbar's or group's).</summary>
        internal PopupMenuTool Menu { get; set; }
        public override int Add(ToolBase tool) { tool.PlaceIn(manager); tool.OwningMenu = Menu; return base.Add(tool); }
        public override void Insert(int index, ToolBase tool) { tool.PlaceIn(manager); tool.OwningMenu = Menu; base.Insert(index, tool); }
        public void InsertTool(int index, string key) { ToolBase t = AddTool(key); items.Remove(t); Insert(index, t); }

        protected override void OnChanged() { UltraToolbarsManager m = manager(); if (m != null) { m.Refresh(); m.Toolbars.OnToolsChanged(); } }
    }

    /// <summary>The manager's root tools: each tool is added here once.</summary>
    public class RootToolsCollection : KeyedList<ToolBase>
    {
        private readonly UltraToolbarsManager manager;
        internal RootToolsCollection(UltraToolbarsManager manager) : base(t => t.Key) { this.manager = manager; }

        public override int Add(ToolBase tool)
        {
            if (Exists(tool.Key))
                throw new ArgumentException("A tool of key '" + tool.Key + "' exists already.");
            tool.ToolbarsManager = manager;
            (tool as PopupMenuTool)?.EnsureTools();
            tool.SharedProps.SubObjectPropChanged += p => manager.Refresh();
            return base.Add(tool);
        }
        /// <summary>Removes the root tool of the given tool's key: an instance taken from a menu removes its root (025's move targets).</summary>
        public override void Remove(ToolBase tool)
        {
            ToolBase root = tool == null ? null : this[tool.Key];
            if (root != null)
                base.Remove(root);
        }
        protected override void OnChanged() { manager.Refresh(); }
    }
}
