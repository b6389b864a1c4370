/*
 * Provides a WinForms control for editing a short code, a description and a rich-text body, and
 * inserts placeholders in braces into the body from three drop-down menus. The constructor
 * resolves three services, registers the text editor with one of them and fills the
 * "FormularTemplate", "CypherChain" and "EntryType" menus from service data. Property setters,
 * ClearValues and the constructor raise _Initializing around their own assignments, so
 * LocalControlChanged reports only other edits, by setting _Changed and raising DataChanged.
 * ultraToolbarsManager1_ToolClick looks at the Tag of the clicked tool to decide which placeholder
 * to build. The editor registration made in the constructor is released only by DisposeValues.
 */
using System;
using TXTextControl.Proofing;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Common.EventHelper;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;


using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PD;
using Dorrezo.Evlerio.Beo.Text;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Module.Patient.PD.Controls
{
  /// <summary>
  /// ToolboxItem(false) keeps the control out of the designer toolbox. It is placed by code.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  internal class ctlPD : UserControl
  {
    /// <summary>
    /// While true, LocalControlChanged neither sets _Changed nor raises DataChanged. Code that
    /// fills the fields sets it around the assignment.
    /// </summary>
    private bool                          _Initializing = false;
    /// <summary>
    /// Set only by LocalControlChanged. It is read and cleared through the Changed property.
    /// </summary>
    private bool                          _Changed      = false;
    /// <summary>
    /// Holds the opaque handle from RegisterTextEditor. It is null when a service was missing at
    /// construction or after DisposeValues has run.
    /// </summary>
    private object                        _TextEditor   = null;
    /// <summary>
    /// Filled once in the constructor from the values of GetAllEntryTypes, and searched by
    /// ultraToolbarsManager1_ToolClick to resolve chains and form templates to an entry type.
    /// </summary>
    private List<EntryType>               _EntryTypes   = null;

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tbShort;
    private System.Windows.Forms.TextBox tbDescription;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private TXTextControl.TextControl txText;
    private Infragistics.Win.Misc.UltraDropDownButton uddbEntryType;
    private Infragistics.Win.Misc.UltraDropDownButton uddbFormularVorlage;
    private Infragistics.Win.Misc.UltraDropDownButton uddbCypherChain;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlPD_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlPD_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlPD_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlPD_Toolbars_Dock_Area_Bottom;
    private TXTextControl.Proofing.TXSpellChecker txSpellChecker;

    /// <summary>
    /// Raised with a new EventArgs only when an edit happens outside _Initializing. It is not
    /// raised for values set through the properties.
    /// </summary>
    public event GenericEventHandler<EventArgs> DataChanged;

    /// <summary>
    /// This is set on the first reported edit and never reset here. The host clears it.
    /// </summary>
    public bool                                Changed
    {
      get { return _Changed; }
      set { _Changed = value; }
    }

    public string                              Short
    {
      get
      {
        return tbShort.Text;
      }
      set
      {
        _Initializing = true;
        tbShort.Text = value;
        _Initializing = false;
      }
    }

    public string                              Description
    {
      get
      {
        return tbDescription.Text;
      }
      set
      {
        _Initializing = true;
        tbDescription.Text = value;
        _Initializing = false;
      }
    }

    /// <summary>
    /// The getter trims the saved string, so leading and trailing whitespace does not survive a
    /// round trip through this property.
    /// </summary>
    public string                              FreeText
    {
      get
      {
        string s = string.Empty;
        // Save and Load use the same stream type, so text read here can be written back through
        // the setter.
        txText.Save(out s, (TXTextControl.StringStreamType)16);

        // For example, a saved string of "  abc\r\n" is returned as "abc".
        return s.Trim();
      }
      set
      {
        _Initializing = true;
        txText.Load(value, (TXTextControl.StringStreamType)16);
        _Initializing = false;
      }
    }

    public ctlPD()
    {
      InitializeComponent();

      // Registering the editor and filling menus must not count as user edits.
      _Initializing = true;

      // ServiceManager can return null for each of these. The check below needs all three to be
      // present.
      IHausarztPlusService hausarztPlusService      = ServiceManager.GetService<IHausarztPlusService>();
      IUserManagementService userManagementService  = ServiceManager.GetService<IUserManagementService>();
      IPatientRecordService patientRecordService    = ServiceManager.GetService<IPatientRecordService>();

      // If any service is missing, no editor is registered, _EntryTypes stays null and all three
      // menus stay empty.
      if (hausarztPlusService != null &&
          userManagementService != null &&
          patientRecordService != null)
      {
        // The returned handle is needed by DeRegisterTextEditor in DisposeValues. Editor changes
        // arrive through _TextEditor_DataChanged.
        _TextEditor = hausarztPlusService.RegisterTextEditor(txText, txSpellChecker, TextRegion.DataVisualization,
                                                             _TextEditor_DataChanged, true);

        // Only the dictionary values are kept. The keys are dropped, and the list keeps the order
        // in which the values are enumerated.
        _EntryTypes = new List<EntryType>(patientRecordService.GetAllEntryTypes().Values);

        // The FormularTemplate menu is filled from TextData of type CypherChain. The CypherChain
        // menu is filled from TextChains of type TXTextControl.
        TextDataRequest textDataRequest     = new TextDataRequest(userManagementService.GetSelectedCostCenter().ID);
        textDataRequest.TextRegion          = TextRegion.DataVisualization;
        textDataRequest.TextType            = TextType.CypherChain;

        // When the list is null or empty, BuildPopupMenu is not called and the menu keeps only
        // what InitializeComponent gave it, which is no items.
        List<TextData> valuesTextDataList   = hausarztPlusService.GetTextDataList(textDataRequest);
        if (valuesTextDataList != null && valuesTextDataList.Count > 0)
          BuildPopupMenu("FormularTemplate", valuesTextDataList);

        // The selected cost center is read again here, so both requests use the same ID only if
        // the selection does not change in between.
        TextChainRequest textChainRequest   = new TextChainRequest(userManagementService.GetSelectedCostCenter().ID);
        textChainRequest.TextType           = TextType.TXTextControl;

        List<TextChain> valuesTextChainList = hausarztPlusService.GetTextChains(textChainRequest);
        if (valuesTextChainList != null && valuesTextChainList.Count > 0)
          BuildPopupMenu("CypherChain", valuesTextChainList);

        // _EntryTypes cannot be null at this point because it was just constructed. Only the count
        // check can skip the menu.
        if (_EntryTypes != null && _EntryTypes.Count > 0)
          BuildPopupMenu(_EntryTypes);
      }

      _Initializing = false;
    }

    /// <summary>
    /// Fills the "EntryType" menu with one button per entry type that can be created, each tagged
    /// with its EntryType.
    /// </summary>
    private void BuildPopupMenu(List<EntryType> list)
    {
      // The menu keys must match the PopupMenuTool keys created in InitializeComponent.
      PopupMenuTool menu = ultraToolbarsManager1.Tools["EntryType"] as PopupMenuTool;
      if (menu != null)
      {
        menu.Tools.Clear();

        // Entry types rejected by PDHelper.IsCreatableEntryType with both flags false get no menu
        // item. They stay in _EntryTypes and can still be matched by ToolClick.
        foreach (EntryType entryType in list)
          if (PDHelper.IsCreatableEntryType(entryType.SystemEntryType, false, false))
          {
            // The tool key is the prefix, TypeShort and TypeLong joined, e.g. "ET_AB_Abc". Two
            // entry types with the same short and long text yield the same key in the manager's
            // Tools collection.
            ButtonTool buttonTool = new ButtonTool(string.Concat("ET_", entryType.TypeShort, "_", entryType.TypeLong));
            buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            buttonTool.InstanceProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            // ToolClick checks the runtime type of this Tag to choose the EntryType branch.
            buttonTool.SharedProps.Tag = entryType;
            buttonTool.SharedProps.Caption = entryType.TypeLong;
            buttonTool.SharedProps.ToolTipText = string.Concat(entryType.TypeShort, " - ", entryType.TypeLong);
            // EntryColorWrapper is read as a packed ARGB value.
            buttonTool.SharedProps.AppearancesSmall.Appearance.BackColor = Color.FromArgb(entryType.EntryColorWrapper);

            // The button is added to the manager's Tools collection first. AddTool then places an
            // instance of it in the menu by key, so the two calls must run in this order.
            ultraToolbarsManager1.Tools.Add(buttonTool);
            menu.Tools.AddTool(buttonTool.Key);
          }
      }
      else
        MessageDialog.ShowError("PopUp Menu not defined!");
    }

    /// <summary>
    /// Fills the named menu with one button per TextChain. The caption is the chain's Description,
    /// and the Tag holds the TextChain itself, which ToolClick later reads back.
    /// </summary>
    private void BuildPopupMenu(string menu, List<TextChain> list)
    {
      PopupMenuTool popupMenuTool = ultraToolbarsManager1.Tools[menu] as PopupMenuTool;
      if (popupMenuTool != null)
      {
        popupMenuTool.Tools.Clear();

        foreach (TextChain textChain in list)
        {
          // The prefix is the first two letters of the menu key in upper case: "CypherChain" gives
          // "CY" and "FormularTemplate" gives "FO". The menu key needs at least two characters.
          ButtonTool buttonTool = new ButtonTool(string.Concat(menu.Substring(0, 2).ToUpper(), "_", textChain.Short, "_", textChain.Description));
          buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
          buttonTool.InstanceProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
          buttonTool.SharedProps.Tag = textChain;
          buttonTool.SharedProps.Caption = textChain.Description;
          buttonTool.SharedProps.ToolTipText = string.Concat(textChain.Short, " - ", textChain.Description);

          ultraToolbarsManager1.Tools.Add(buttonTool);
          popupMenuTool.Tools.AddTool(buttonTool.Key);
        }
      }
      else
        MessageDialog.ShowError("PopUp Menu not defined!");
    }

    /// <summary>
    /// Same pattern as the TextChain overload, but the Tag holds the TextData. ToolClick later
    /// reloads it with its data before using it.
    /// </summary>
    private void BuildPopupMenu(string menu, List<TextData> list)
    {
      PopupMenuTool popupMenuTool = ultraToolbarsManager1.Tools[menu] as PopupMenuTool;
      if (popupMenuTool != null)
      {
        popupMenuTool.Tools.Clear();

        foreach (TextData textData in list)
        {
          ButtonTool buttonTool = new ButtonTool(string.Concat(menu.Substring(0, 2).ToUpper(), "_", textData.Short, "_", textData.Description));
          buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
          buttonTool.InstanceProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
          buttonTool.SharedProps.Tag = textData;
          buttonTool.SharedProps.Caption = textData.Description;
          buttonTool.SharedProps.ToolTipText = string.Concat(textData.Short, " - ", textData.Description);

          ultraToolbarsManager1.Tools.Add(buttonTool);
          popupMenuTool.Tools.AddTool(buttonTool.Key);
        }
      }
      else
        MessageDialog.ShowError("PopUp Menu not defined!");
    }

    /// <summary>
    /// Here the Tag is the string key and not a typed object, so a click on such a button matches
    /// no branch in ToolClick and inserts nothing.
    /// </summary>
    private void BuildPopupMenu(string menu, Dictionary<string, string> menues)
    {
      PopupMenuTool popupMenuTool = ultraToolbarsManager1.Tools[menu] as PopupMenuTool;
      if (popupMenuTool != null)
      {
        popupMenuTool.Tools.Clear();

        foreach (KeyValuePair<string, string> kvp in menues)
        {
          ButtonTool buttonTool = new ButtonTool(string.Concat(menu.Substring(0, 2).ToUpper(), "_", kvp.Key, "_", kvp.Value));
          buttonTool.SharedProps.Caption = kvp.Value;
          buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
          buttonTool.SharedProps.Tag = kvp.Key;
          buttonTool.SharedProps.ToolTipText = string.Concat(kvp.Key, " + ", kvp.Value);

          ultraToolbarsManager1.Tools.Add(buttonTool);
          popupMenuTool.Tools.AddTool(buttonTool.Key);
        }
      }
      else
        MessageDialog.ShowError("PopUp Menu not defined!");
    }

    /// <summary>
    /// Sets txText.Text directly instead of going through FreeText. Changed is not reset, and focus
    /// moves to tbShort.
    /// </summary>
    public void ClearValues()
    {
      // Clearing the fields is not reported as a change.
      _Initializing = true;

      tbShort.Text = string.Empty;
      tbDescription.Text = string.Empty;
      txText.Text = string.Empty;
      tbShort.Select();

      _Initializing = false;
    }

    /// <summary>
    /// Only the editor and its label are shown or hidden. The three drop-down buttons keep their
    /// visibility.
    /// </summary>
    public void ShowHideTextControl(bool show)
    {
      label3.Visible = show;
      txText.Visible = show;
    }

    /// <summary>
    /// Dispose does not call this, so the owner must. _TextEditor is cleared, which makes a second
    /// call do nothing.
    /// </summary>
    public void DisposeValues()
    {
      if (_TextEditor != null)
      {
        IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
        if (hausarztPlusService != null)
        {
          // The same handler that was passed to RegisterTextEditor in the constructor is passed
          // back here.
          hausarztPlusService.DeRegisterTextEditor(_TextEditor, 
                                                   _TextEditor_DataChanged);
        }

        _TextEditor = null;
      }
    }

    /// <summary>
    /// Shared by the text boxes, label2 and the editor callback, so every change path respects
    /// _Initializing.
    /// </summary>
    private void LocalControlChanged(object sender, EventArgs e)
    {
      // sender and e are not read, so the editor callback can pass nulls.
      if (!_Initializing)
      {
        _Changed = true;

        EventArgs eventArgs = new EventArgs();
        // The null check covers the case where no one has subscribed to DataChanged.
        if (DataChanged != null)
          DataChanged(eventArgs);
      }
    }

    /// <summary>
    /// The editor's event arguments are dropped. Every editor change is reported the same way as a
    /// text box change.
    /// </summary>
    void _TextEditor_DataChanged(TextEditorTextChangedEventArgs t)
    {
      LocalControlChanged(null, null);
    }

    /// <summary>
    /// Clicks on the three PopupMenuTool entries also arrive here. They carry no Tag, so text stays
    /// empty and nothing is inserted.
    /// </summary>
    private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
    {
      if (e.Tool != null)
      {
        // Any exception while resolving or inserting is swallowed. The text stays as it was and no
        // error is shown.
        try
        {
          string text = string.Empty;

          // The Tag set in BuildPopupMenu decides the branch. TextChain, TextData and EntryType
          // each produce a different placeholder.
          if (e.Tool.SharedProps.Tag is TextChain)
          {
            TextChain tc = e.Tool.SharedProps.Tag as TextChain;

            // A chain is inserted under the entry type whose SystemEntryType is CypherChain. With
            // TypeShort "X" and chain Short "12", the result is "{X <12}". If no such entry type
            // exists, nothing is inserted.
            EntryType et = _EntryTypes.Find(p => p.SystemEntryType.Equals(SystemEntryType.CypherChain));

            // tc is never null after the is-check. et is null when no entry type has
            // SystemEntryType CypherChain.
            if (tc != null && et != null)
              text = et.TypeShort + " <" + tc.Short;
          }
          else if (e.Tool.SharedProps.Tag is TextData)
          {
            // The menu items were loaded without WithData. This request reloads the selected
            // template with its data. If the reload returns an empty list, the menu item's own
            // TextData is used.
            IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();

            TextData td = e.Tool.SharedProps.Tag as TextData;

            // Without IFormInfoService the template cannot be resolved to a form, and nothing is
            // inserted.
            if (formInfoService != null && td != null)
            {
              IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();

              if (hausarztPlusService != null)
              {
                // The request uses the template's own cost center and ID, not the currently
                // selected cost center.
                TextDataRequest textDataRequest = new TextDataRequest(td.CostCenterId);
                textDataRequest.TextDataId = td.TextDataId;
                textDataRequest.TextRegion = TextRegion.DataVisualization;
                textDataRequest.TextType = TextType.CypherChain;
                textDataRequest.WithData = true;

                List<TextData> valuesTextDataList = hausarztPlusService.GetTextDataList(textDataRequest);
                if (valuesTextDataList != null && valuesTextDataList.Count > 0)
                {
                  // Only the first returned entry is used. It replaces the menu item's TextData
                  // for everything that follows, including td.Short.
                  td = valuesTextDataList[0];
                }
              }

              // Only the first non-empty line of the template data is read. It must split on
              // "#####" into exactly two non-empty parts, and the first part names the form. For
              // example, "ABC#####x" gives "ABC", which is looked up as a form valid today. Any
              // other shape inserts nothing.
              List<string> lines = new List<string>(td.Data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

              // Blank lines were removed by RemoveEmptyEntries, so lines[0] is the first non-empty
              // line.
              if (lines.Count > 0)
              {
                string[] split = lines[0].Split(new string[] { "#####" }, StringSplitOptions.RemoveEmptyEntries);

                if (split != null && split.Length == 2)
                {
                  // DateTime.Today is passed, so the lookup depends on the current date and not on
                  // any date of the patient record.
                  FormInfo formInfo = formInfoService.GetValidFormInfo(split[0], DateTime.Today);
                  if (formInfo != null)
                  {
                    // The entry type is matched by comparing its TypeShort to the form's
                    // DisplayName, ignoring case. The inserted text becomes "{TypeShort Short}".
                    EntryType et = _EntryTypes.Find(p => p.TypeShort.Equals(formInfo.DisplayName, StringComparison.InvariantCultureIgnoreCase));
                    if (et != null)
                      text = et.TypeShort + " " + td.Short;
                  }
                }
              }
            }
          }
          else if (e.Tool.SharedProps.Tag is EntryType)
          {
            EntryType et = e.Tool.SharedProps.Tag as EntryType;
            if (et != null)
            {
              // With TypeShort "AB", the text "{AB}" followed by a line break is inserted.
              text = et.TypeShort;
            }
          }

          // An empty text from any branch, such as no match or a string Tag, leaves the editor and
          // the selection unchanged.
          if (!string.IsNullOrEmpty(text))
          {
            // The placeholder replaces the current selection and ends with a line break. Focus
            // then returns to the editor.
            txText.Selection.Text = "{" + text + "}" + Environment.NewLine;
            txText.Select();
          }

        }
        catch (ArgumentException)
        {
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// This releases designer components only. The text editor registration is released by
    /// DisposeValues.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds ultraToolbarsManager1, so disposing it also disposes the toolbar manager
      // and the tools added to it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the three PopupMenuTool keys that the BuildPopupMenu overloads look up, and links
    /// each drop-down button to one of them through PopupItemKey. It also wires the TextChanged and
    /// ToolClick handlers. The current thread culture is saved before the TextControl is
    /// constructed and restored right after.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EntryType");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FormularTemplate");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("CypherChain");
      this.label1 = new System.Windows.Forms.Label();
      this.tbShort = new System.Windows.Forms.TextBox();
      this.tbDescription = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      this.txText = new TXTextControl.TextControl();
      System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
      this.txSpellChecker = new TXTextControl.Proofing.TXSpellChecker();
      this.uddbEntryType = new Infragistics.Win.Misc.UltraDropDownButton();
      this.uddbFormularVorlage = new Infragistics.Win.Misc.UltraDropDownButton();
      this.uddbCypherChain = new Infragistics.Win.Misc.UltraDropDownButton();
      this._ctlPD_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ctlPD_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ctlPD_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ctlPD_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(5, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(39, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "&Kürzel:";
      // 
      // tbShort
      // 
      this.tbShort.Location = new System.Drawing.Point(131, 4);
      this.tbShort.MaxLength = 50;
      this.tbShort.Name = "tbShort";
      this.tbShort.Size = new System.Drawing.Size(154, 20);
      this.tbShort.TabIndex = 1;
      this.tbShort.TextChanged += new System.EventHandler(this.LocalControlChanged);
      // 
      // tbDescription
      // 
      this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbDescription.Location = new System.Drawing.Point(131, 30);
      this.tbDescription.MaxLength = 50;
      this.tbDescription.Name = "tbDescription";
      this.tbDescription.Size = new System.Drawing.Size(382, 20);
      this.tbDescription.TabIndex = 3;
      this.tbDescription.TextChanged += new System.EventHandler(this.LocalControlChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(5, 33);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(75, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "&Beschreibung:";
      this.label2.TextChanged += new System.EventHandler(this.LocalControlChanged);
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(5, 61);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(94, 28);
      this.label3.TabIndex = 4;
      this.label3.Text = "Programmierbare Dokumentation:";
      // 
      // txText
      // 
      this.txText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txText.Font = new System.Drawing.Font("Arial", 10F);
      this.txText.IsLanguageDetectionEnabled = true;
      this.txText.IsSpellCheckingEnabled = true;
      this.txText.Location = new System.Drawing.Point(131, 61);
      this.txText.Name = "txText";
      this.txText.Size = new System.Drawing.Size(382, 127);
      this.txText.SpellChecker = this.txSpellChecker;
      this.txText.TabIndex = 5;
      this.txText.ViewMode = (TXTextControl.ViewMode)512;
      // 
      // txSpellChecker
      // 
      this.txSpellChecker.DetectableLanguageScopes = new System.Globalization.CultureInfo[] {
        new System.Globalization.CultureInfo("ar"),
        new System.Globalization.CultureInfo("de"),
        new System.Globalization.CultureInfo("en"),
        new System.Globalization.CultureInfo("es"),
        new System.Globalization.CultureInfo("fr"),
        new System.Globalization.CultureInfo("pt"),
        new System.Globalization.CultureInfo("ru")};
      // 
      // uddbEntryType
      // 
      appearance1.TextHAlignAsString = "Left";
      this.uddbEntryType.Appearance = appearance1;
      this.uddbEntryType.Location = new System.Drawing.Point(8, 92);
      this.uddbEntryType.Name = "uddbEntryType";
      this.uddbEntryType.PopupItemKey = "EntryType";
      this.uddbEntryType.PopupItemProvider = this.ultraToolbarsManager1;
      this.uddbEntryType.Size = new System.Drawing.Size(117, 28);
      this.uddbEntryType.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
      this.uddbEntryType.TabIndex = 6;
      this.uddbEntryType.Text = "Eintragstyp";
      // 
      // uddbFormularVorlage
      // 
      appearance2.TextHAlignAsString = "Left";
      this.uddbFormularVorlage.Appearance = appearance2;
      this.uddbFormularVorlage.Location = new System.Drawing.Point(8, 160);
      this.uddbFormularVorlage.Name = "uddbFormularVorlage";
      this.uddbFormularVorlage.PopupItemKey = "FormularTemplate";
      this.uddbFormularVorlage.PopupItemProvider = this.ultraToolbarsManager1;
      this.uddbFormularVorlage.Size = new System.Drawing.Size(117, 28);
      this.uddbFormularVorlage.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
      this.uddbFormularVorlage.TabIndex = 8;
      this.uddbFormularVorlage.Text = "Formularvorlage";
      // 
      // uddbCypherChain
      // 
      appearance3.TextHAlignAsString = "Left";
      this.uddbCypherChain.Appearance = appearance3;
      this.uddbCypherChain.Location = new System.Drawing.Point(8, 126);
      this.uddbCypherChain.Name = "uddbCypherChain";
      this.uddbCypherChain.PopupItemKey = "CypherChain";
      this.uddbCypherChain.PopupItemProvider = this.ultraToolbarsManager1;
      this.uddbCypherChain.Size = new System.Drawing.Size(117, 28);
      this.uddbCypherChain.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
      this.uddbCypherChain.TabIndex = 7;
      this.uddbCypherChain.Text = "Ziffernkette";
      // 
      // _ctlPD_Toolbars_Dock_Area_Left
      // 
      this._ctlPD_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ctlPD_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._ctlPD_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._ctlPD_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ctlPD_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
      this._ctlPD_Toolbars_Dock_Area_Left.Name = "_ctlPD_Toolbars_Dock_Area_Left";
      this._ctlPD_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 191);
      this._ctlPD_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ctlPD_Toolbars_Dock_Area_Right
      // 
      this._ctlPD_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ctlPD_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._ctlPD_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._ctlPD_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ctlPD_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(516, 0);
      this._ctlPD_Toolbars_Dock_Area_Right.Name = "_ctlPD_Toolbars_Dock_Area_Right";
      this._ctlPD_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 191);
      this._ctlPD_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ctlPD_Toolbars_Dock_Area_Top
      // 
      this._ctlPD_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ctlPD_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._ctlPD_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._ctlPD_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ctlPD_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._ctlPD_Toolbars_Dock_Area_Top.Name = "_ctlPD_Toolbars_Dock_Area_Top";
      this._ctlPD_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(516, 0);
      this._ctlPD_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _ctlPD_Toolbars_Dock_Area_Bottom
      // 
      this._ctlPD_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ctlPD_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._ctlPD_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._ctlPD_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._ctlPD_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 191);
      this._ctlPD_Toolbars_Dock_Area_Bottom.Name = "_ctlPD_Toolbars_Dock_Area_Bottom";
      this._ctlPD_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(516, 0);
      this._ctlPD_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // ultraToolbarsManager1
      // 
      this.ultraToolbarsManager1.DesignerFlags = 1;
      this.ultraToolbarsManager1.DockWithinContainer = this;
      this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
      popupMenuTool1.SharedPropsInternal.Caption = "EntryType";
      popupMenuTool2.SharedPropsInternal.Caption = "FormularTemplate";
      popupMenuTool3.SharedPropsInternal.Caption = "CypherChain";
      this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3});
      this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
      // 
      // ctlPD
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uddbCypherChain);
      this.Controls.Add(this.uddbFormularVorlage);
      this.Controls.Add(this.uddbEntryType);
      this.Controls.Add(this.txText);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.tbDescription);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbShort);
      this.Controls.Add(this.label1);
      this.Controls.Add(this._ctlPD_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._ctlPD_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._ctlPD_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._ctlPD_Toolbars_Dock_Area_Bottom);
      this.Name = "ctlPD";
      this.Size = new System.Drawing.Size(516, 191);
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
