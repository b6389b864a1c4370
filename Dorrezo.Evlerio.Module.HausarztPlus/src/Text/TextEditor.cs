/*
 * Wraps a TX Text Control TextControl supplied by the caller, adding an A4 millimetre page, a
 * context menu, optional spell checking with a saved user dictionary, and field and marker
 * handling. SetValues loads content for a TextMode and replaces field descriptors with values from
 * a FieldCollection. Every text change or document load refills a regex match cache. Caret moves
 * and key presses inside a cached marker select options, jump marks or names, and show a list
 * control that inserts text blocks or chains. stopProcessingMatches switches that marker handling
 * off, and _ChangedByPrg keeps edits made by the code out of the DataChanged event.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Common;
using Dorrezo.Common.EventHelper;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using TXTextControl;
using TXTextControl.Proofing;
using TXTextControl.Proofing.TXSpell;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Not a control itself: every editing call goes to the TextControl passed to the constructor.
    /// It implements IDisposable because it attaches handlers to that control, the list control and
    /// the spell checker, and it disposes its own context menu and the spell checker.
    /// </summary>
    public class TextEditor : IDisposable
    {
        #region Events
        /// <summary>
        /// Raised by MyDataChanged with a flag: true after a user edit, and false or the result of
        /// field parsing after a load. Edits made while _ChangedByPrg is set do not raise it with
        /// true.
        /// </summary>
        public event GenericEventHandler<TextEditorTextChangedEventArgs> DataChanged;
        /// <summary>
        /// Raised by the TBProcessingActive setter on every assignment, including one that does not
        /// change the value.
        /// </summary>
        public event GenericEventHandler<EventArgs> TBProcessingChanged;
        #endregion Events

        #region Fields

        /// <summary>
        /// Receives the text given to the constructor and every value assigned through the Text
        /// setter.
        /// </summary>
        private string _originalText;

        /// <summary>
        /// Stays null until SetValues assigns it. Field parsing, menu building and the
        /// user-dictionary code all do nothing while it is null.
        /// </summary>
        private FieldCollection _FieldCollection = null;
        private HeaderFooterTemplate _HFTemplate;
        private System.Drawing.Printing.Margins _Margins;
        /// <summary>
        /// Set once in the constructor and cleared by Dispose. All editing, loading and saving in
        /// this class goes through it.
        /// </summary>
        private TextControl _TextEditor = null;
        private TXSpellChecker _TextSpellChecker = null;
        private ImageList _ImageList = null;
        private TextMode _TextMode;
        /// <summary>
        /// Holds the flag most recently passed to MyDataChanged.
        /// </summary>
        private bool _DataChanged = false;
        private bool _Enabled;
        /// <summary>
        /// While true, TextEditor_Changed skips MyDataChanged(true), so text replaced by the code
        /// is not reported as a user change. The regex cache is still refilled. Some methods set
        /// and reset it; the text-block insertion saves and restores it.
        /// </summary>
        private bool _ChangedByPrg;
        private System.Drawing.Color _FontForeColor;
        private ContextMenuStrip _ContextMenu;

        /// <summary>
        /// Both lists are filled in SetValues from the HausarztPlus service and handed to the list
        /// control. The Down key opens the list only when at least one of them is non-null.
        /// </summary>
        private List<TextData> _TextBlockList = null;
        private List<TextChain> _TextChainList = null;

        /// <summary>
        /// Created in the constructor and added to the editor's child controls, so it is drawn over
        /// the text. It starts hidden. SetLocationTextBlockCtrl and SetValues create a new one if
        /// the field is null.
        /// </summary>
        private ctrlTextList _TextListCtrl = null;

        /// <summary>
        /// Read once in the constructor. While false, IsCaretInsideMatch always returns null, and
        /// GotoTextmark, ProcessSelection, ProcessMatch and SelectJumpMark do nothing.
        /// SetEventHandling then also skips the list control events.
        /// </summary>
        private bool _TbIsLicensed;
        /// <summary>
        /// Set while this class adds words to the shared user dictionary itself. The word-added
        /// handler then neither writes the dictionary file nor adds the field names again.
        /// </summary>
        private bool _DoNotSave;

        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService _HaService;
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService;
        private Dorrezo.Evlerio.Client.Services.IUIService _UiService;

        /// <summary>
        /// Loaded only when a spell checker is passed in. While it is null, the word-added handler
        /// saves nothing.
        /// </summary>
        private IPropertyContainer _PropertyContainer;

        /// <summary>
        /// Matches from the last FillRegExCache, or null when the editor holds no characters. Their
        /// Index values are offsets into the character sequence of TextChars. Code assigns them
        /// directly to Selection.Start and InputPosition.
        /// </summary>
        private MatchCollection _matchesOptionCache;
        /// <summary>
        /// Three alternatives, each tested through Groups[1..3].Success. Group 1 is a bracketed run
        /// of word characters, semicolons, spaces and asterisks, such as "[a;b]" or "[*]". Group 2
        /// is the literal "{Sprungmarke}". Group 3 is '#' followed by two or more word characters
        /// up to a word boundary, such as "#abc".
        /// </summary>
        private Regex _RegExMarken = new Regex(@"(\[[\w; \*]*\])|(\{Sprungmarke\})|(\#\w{2,}\b)", RegexOptions.Compiled);

        /// <summary>
        /// true, das Verarbeiten der Textbausteine/Ersetzen der Stringvariablen auf true setzen.
        /// </summary>
        private bool stopProcessingMatches = true;

        /// <summary>
        /// Set together with stopProcessingMatches from templateMode in SetValues.
        /// stopProcessingMatches starts as true, so markers are ignored until SetValues or
        /// TBProcessingActive turns it off. ProcessSelection and GotoOption set
        /// stopProcessingMatches to true while they move the selection. Afterwards they set it back
        /// to false only when this flag is false, so template editing keeps marker handling off.
        /// </summary>
        private bool isInEditingMode = false;

        /// <summary>
        /// bool um den zu entsorgen internen status zu speichern
        /// </summary>
        private bool isDisposed = false;

        #endregion

        #region Constructor

        /// <summary>
        /// ufte must not be null. spellChecker is typed as object but is cast to TXSpellChecker, so
        /// any other non-null type throws. The list control, the context menu and the licence flag
        /// are set up before SetEventHandling, because that method subscribes to the list control's
        /// events only when the licence flag is true.
        /// </summary>
        public TextEditor(TextControl ufte, Object spellChecker, ImageList il, string text, bool enabled)
        {
            Guard.ArgumentNotNull(ufte, "Texteditor");
            _FieldCollection = null;
            _TextEditor = ufte;
            // Switching the unit to millimetres first makes the PageSize that follows 210 by 297
            // mm, the ISO A4 size.
            _TextEditor.PageUnit = TXTextControl.MeasuringUnit.Millimeter;
            _TextEditor.PageSize = new TXTextControl.PageSize(210, 297);
            
            if (spellChecker != null)
            {
                _TextSpellChecker = (TXTextControl.Proofing.TXSpellChecker)spellChecker;
                // The spell checker gets the shared user dictionary, so words stored there count
                // as correct in this editor too.
                _TextSpellChecker.Dictionaries.Add(SpellCheckerSingleton.UserDic);
                // The container is looked up by the current user's ID and a path built from the
                // workstation name. The word-added handler later reads the dictionary save path
                // from it.
                _PropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(String.Format("/System/UserManagement/{0}/", AppRuntime.GetWorkStationName())), false);
            }
            _ImageList = il;
            _TextMode = default(TextMode);
            // Created hidden. ProcessMatch shows it through OpenTBListIfNecessary when the caret
            // enters a marker.
            _TextListCtrl = new ctrlTextList();
            _TextEditor.Controls.Add(_TextListCtrl);
            _TextListCtrl.Hide();
            _Enabled = enabled;
            InitContextMenu();

            // Licence check for the marker feature. It must come before SetEventHandling, which
            // subscribes the list control events only when it is true.
            _TbIsLicensed = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Textbausteine);

            SetEventHandling();
            _originalText = text;
            // Handlers are already attached, so loading the text refills the regex cache. The
            // MyDataChanged(false) that follows marks the new editor as unchanged, whatever this
            // assignment raised.
            _TextEditor.Text = text;
            MyDataChanged(false);
        }

        #endregion

        #region Events und EventHandler

        /// <summary>
        /// Each caret move while marker processing is on looks the caret up in the cache. If the
        /// caret is inside a marker, ProcessMatch selects the relevant part of it and may show the
        /// list control.
        /// </summary>
        private void TextEditor_InputPositionChanged(object sender, EventArgs e)
        {
            if (stopProcessingMatches)
                return;

            int MatchIndex = -1;
            Match mTemp = IsCaretInsideMatch(out MatchIndex);
            if (mTemp != null)
            {
                ProcessMatch(mTemp);
            }
        }

        /// <summary>
        /// The cache is refilled before anything else, so match positions follow every edit,
        /// including those made by the code. Only edits made while _ChangedByPrg is false are
        /// reported as changes.
        /// </summary>
        private void TextEditor_Changed(object sender, EventArgs e)
        {
            FillRegExCache();
            
            if (!_ChangedByPrg)
                MyDataChanged(true);
        }
        /// <summary>
        /// Diese Methode sollte immer dann aufgerufen werden, wenn sich der Inhalt des Editors ändert,
        /// um die alten MatchCollection an Positionen zu ändern
        /// </summary>
        private void FillRegExCache()
        {
            //cache MatchCollection for Regex
            if (_TextEditor.TextChars != null && _TextEditor.TextChars.Count > 0)
            {
                //speicher alle Textzeichen in einer Char Liste
                char[] editorTextInChars = new char[_TextEditor.TextChars.Count];
                // Copies every TextChar into one string, so a match index equals the editor
                // position of the marker's first character. Example: "x [a;b]" gives one group-1
                // match at index 2 with length 5. An empty editor leaves the cache null, which
                // every reader treats as having no markers.
                TextCharCollection.TextCharEnumerator e = _TextEditor.TextChars.GetEnumerator();
                int i = 0;
                while (e.MoveNext())
                {
                    editorTextInChars[i] = e.Current.Char;
                    i++;
                }
                //wandle das Char Array zurück in einen lange String um
                string EditorText = new string(editorTextInChars);
                // The regex runs over the whole text on every call.
                _matchesOptionCache = _RegExMarken.Matches(EditorText);
            }
            else
            {
                _matchesOptionCache = null;
            }
        }

        private void TextEditor_GotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+Left/Right jump between markers. Plain Left/Right inside a marker step through its
        /// options. Down opens the list. Space and Return accept a list with one entry, and Escape
        /// closes the list or leaves the marker. The arrow cases do not look at
        /// stopProcessingMatches; only the licence flag checked inside the helpers limits them.
        /// </summary>
        private void TextEditor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    if (e.Control)
                    {
                        // Handled together with SuppressKeyPress stops the control from also
                        // moving the caret by a word.
                        GotoTextmark(true);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        // Used only to test whether the caret is inside a marker. GotoOption
                        // repeats the lookup itself.
                        int iMatchIndex = -1;
                        Match mTemp = IsCaretInsideMatch(out iMatchIndex);
                        if (mTemp != null)
                        {
                            GotoOption(true);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                case Keys.Right:
                    if (e.Control)
                    {
                        GotoTextmark(false);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        int iMatchIndex = -1;
                        Match mTemp = IsCaretInsideMatch(out iMatchIndex);
                        if (mTemp != null)
                        {
                            GotoOption(false);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                case Keys.Down:
                    // Moves focus into the list and drops it down only when the list is showing
                    // and some list data has been loaded.
                    if (_TextListCtrl != null && _TextListCtrl.Visible)
                    {
                        if (_TextBlockList != null || _TextChainList != null)
                        {
                            _TextListCtrl.Focus();
                            _TextListCtrl.DroppedDown = true;
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                case Keys.Space:
                    if (stopProcessingMatches)
                        break;
                    // With exactly one candidate, Space selects it. Unlike Return, the key is not
                    // marked handled here, so the control still receives it.
                    if (_TextListCtrl != null && _TextListCtrl.Visible && _TextListCtrl.ListCount == 1)
                    {
                        _TextListCtrl.SelectAndProcessSpecificItem(0);
                    }
                    break;
                case Keys.Return:
                    if (stopProcessingMatches)
                        break;
                    // A single candidate is taken and the key suppressed, so no paragraph break is
                    // typed. Otherwise Return inside a marker commits the current selection
                    // through ProcessSelection.
                    if (_TextListCtrl != null && _TextListCtrl.Visible && _TextListCtrl.ListCount == 1)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        _TextListCtrl.SelectAndProcessSpecificItem(0);
                    }
                    else
                    {
                        int iMatchIndex = -1;
                        Match mTemp = IsCaretInsideMatch(out iMatchIndex);
                        if (mTemp != null)
                        {
                            ProcessSelection(mTemp);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                case Keys.Escape:
                    if (_TextListCtrl != null && _TextListCtrl.Visible)
                    {
                        // Escape hides a visible list first. It only acts on a marker when no list
                        // is showing.
                        _TextListCtrl.Hide();
                        _TextEditor.Focus();
                    }
                    else
                    {
                        int iMatchIndex = -1;
                        Match mTemp = IsCaretInsideMatch(out iMatchIndex);
                        if (mTemp != null)
                        {
                            // The caret goes one position past the end of the marker. Example: a
                            // marker at 10 with length 5 puts the caret at 16.
                            _TextEditor.InputPosition = new TXTextControl.InputPosition(mTemp.Index + mTemp.Length + 1);
                        }
                    }
                    break;
                default:
                    // ProcessSelection setzt _TextEditor.Selection.Text auf einen bestimmten Wert
                    // DANACH wird diese Methode bei einer Texteingabe aufgerufen und der Selection.Text wird auf einen Char gesetzt!
                    if (!stopProcessingMatches)
                    {
                        int iMatchIndex = -1;
                        Match mTemp = IsCaretInsideMatch(out iMatchIndex);
                        if (mTemp != null)
                        {
                            // Applies only to '#' markers. ProcessMatch leaves the name after '#'
                            // selected, so a typed character would overwrite it. Collapsing the
                            // selection and moving to the marker end makes the key append instead.
                            // Example: "#ab" at 4 with length 3 puts the caret at 7.
                            if (mTemp.Groups[3].Success // Schreibweise entspricht einem Textbaustein
                            && _TextEditor.Selection != null && _TextEditor.Selection.Length > 0)
                            {
                                _TextEditor.Selection.Length = 0;
                                _TextEditor.InputPosition = new TXTextControl.InputPosition(mTemp.Index + mTemp.Length);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the user's choice into the marker under the caret. "[*]" and "{Sprungmarke}"
        /// delete the current selection, which ProcessMatch has set to the whole marker. Any other
        /// bracket marker is selected in full and replaced by TextforReplacement, or by the current
        /// selection when that is null or empty. Example: "[a;bc]" at 5 with "bc" selected replaces
        /// the six characters from 5 with "bc". '#' markers are left unchanged.
        /// </summary>
        private void ProcessSelection(Match matchForSelection, String TextforReplacement = null)
        {
            if (_TbIsLicensed)
            {
                if (((_TextEditor != null) && (matchForSelection != null)))
                {
                    // Stops marker handling while the selection moves, so the caret events raised
                    // by these edits do not process the marker again.
                    stopProcessingMatches = true;

                    if (matchForSelection.Groups[1].Success)
                    {
                        // war Option-Markierung: []
                        if (String.Compare(matchForSelection.Value, "[*]", true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            // löschen
                            _TextEditor.Selection.Text = string.Empty;
                            _TextEditor.Selection.Length = 0;
                        }
                        else
                        {
                            // The current selection is read before Start and Length move it. After
                            // the move it would be the whole marker.
                            String newSelecText = String.IsNullOrEmpty(TextforReplacement) ? _TextEditor.Selection.Text : TextforReplacement;
                            _TextEditor.Selection.Start = matchForSelection.Index;
                            _TextEditor.Selection.Length = matchForSelection.Length;
                            _TextEditor.Selection.Text = newSelecText;
                            _TextEditor.Selection.Length = 0;
                        }
                    }
                    else if (matchForSelection.Groups[2].Success)
                    {
                        // Sprungmarke  
                        _TextEditor.Selection.Text = string.Empty;
                        _TextEditor.Selection.Length = 0;
                    }
                    else if (matchForSelection.Groups[3].Success)
                    {
                        // alles weitere (Texbausteine)
                    }
                    //REGEX: je nachdem, wie die Ersetzung aussah, den Regex und seine internen Daten(MatchCollections) nochmal neu auffüllen.
                    FillRegExCache();
                    // Marker handling is turned back on only outside template editing.
                    if (!isInEditingMode)
                        stopProcessingMatches = false;
                }
            }
        }

        private void _TextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void _TextEditor_Click(object sender, EventArgs e)
        {

        }

        private void _TextEditor_TextFieldClicked(object sender, TextFieldEventArgs e)
        {
        }

        /// <summary>
        /// Applies an entry picked in the list control to the marker under the caret. For a bracket
        /// marker with no chain entry chosen, it stores a new chain entry and returns. The chain is
        /// the one in use, or a new Diagnose chain named after the selected text, which is saved
        /// before the dialog appears. The entry is saved only when the dialog ends with OK. A
        /// chosen chain entry goes to ProcessSelection instead. For a '#' marker, the RTF of the
        /// chosen block replaces the whole marker.
        /// </summary>
        private void _TextListCtrl_TextBlockSelected(TextBlockSelectedEventArgs t)
        {
            if (t != null)
            {
                if (t.SelectedText != null)
                {
                    bool savedByPrg;
                    int iMatchIndex = -1;
                    Match mSelected = IsCaretInsideMatch(out iMatchIndex);
                    if (mSelected != null)
                    {
                        if (mSelected.Groups[1].Success) // Markierung
                        {
                            if (t.SelectedTextChainEntry == null)
                            {
                                TextChainEntry chainEntry = new TextChainEntry();

                                TextEnterValue frm = new TextEnterValue(SR.TextChainEntry_Caption, SR.TextChainEntry_EnterDescription, String.Empty);

                                if (t.UsedTextChain != null)
                                {
                                    chainEntry.TextChain = t.UsedTextChain;
                                }
                                else
                                {
                                    chainEntry.TextChain = new TextChain();
                                    chainEntry.TextChain.Description = _TextEditor.Selection.Text;
                                    chainEntry.TextChain.TextType = TextType.Diagnose;
                                    // Needs the user management service and a selected cost
                                    // center. The new chain is written through the service at
                                    // once, so it stays stored even if the dialog below is
                                    // cancelled.
                                    chainEntry.TextChain.CostCenterId = UmService.GetSelectedCostCenter().ID;

                                    using (IHausarztPlusService f = ServiceManager.GetService<IHausarztPlusService>())
                                    {
                                        chainEntry.TextChain = f.TextChainToDB(chainEntry.TextChain);
                                    }
                                }
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    chainEntry.AdditionalText = frm.Value;

                                    using (IHausarztPlusService f = ServiceManager.GetService<IHausarztPlusService>())
                                    {
                                        chainEntry = f.TextChainEntryToDB(chainEntry);
                                    }
                                    _TextEditor.Focus();
                                }
                                // The dialog is disposed after either result.
                                frm.Dispose();
                            }
                            else
                            {
                                ProcessSelection(mSelected, t.SelectedText);
                            }
                        }
                        else if (mSelected.Groups[3].Success) // Textbaustein
                        {
                            // Keeps the RTF insertion out of DataChanged. The previous value is
                            // restored afterwards rather than cleared, so an outer caller that set
                            // the flag keeps it.
                            savedByPrg = _ChangedByPrg;
                            _ChangedByPrg = true;

                            string data = t.SelectedTextData.Data;
                            stopProcessingMatches = true;

                            _TextEditor.Selection.Start = mSelected.Index;
                            _TextEditor.Selection.Length = mSelected.Length;
                            // Loading RTF into the selection replaces the marker and keeps the
                            // block's formatting.
                            _TextEditor.Selection.Load(data, StringStreamType.RichTextFormat);
                            _TextEditor.Focus();

                            // Turned back on without checking isInEditingMode, unlike in
                            // ProcessSelection and GotoOption.
                            stopProcessingMatches = false;

                            // The inserted block can contain field descriptors, so templates and
                            // physician letters are parsed again to fill them.
                            if (_TextMode == TextMode.Template || _TextMode == TextMode.PhysicianLetter)
                            {
                                ParseFieldData();
                            }
                            _ChangedByPrg = savedByPrg;

                        }
                    }
                }
            }
        }

        private void _TextListCtrl_TextBlockEscape(TextBlockEscapeEventArgs t)
        {
            _TextEditor.Focus();
        }

        /// <summary>
        /// The item's Name is the key used by Items["…"] in the Opening handler and by the switch
        /// in ContextMenu_Click. The image is set only when the name is non-empty and found in the
        /// image list. Every item built here is wired to ContextMenu_Click.
        /// </summary>
        private ToolStripMenuItem getMenuItem(string name, string text, string image)
        {
            ToolStripMenuItem menueitem = new ToolStripMenuItem();
            menueitem.Name = name;
            menueitem.Text = text;
            if ((image.Length > 0) && (_ImageList != null) && (_ImageList.Images.ContainsKey(image) == true))
            {
                menueitem.Image = _ImageList.Images[image];
            }
            menueitem.Click += new EventHandler(ContextMenu_Click);

            return menueitem;
        }

        /// <summary>
        /// Separators are named too: the Opening handler shows and hides "Edit", "FontStyle" and
        /// "FontParagraph" by those names. The separator named "Undo" comes after the Undo item, so
        /// Items["Undo"] still returns the menu item, because a key lookup returns the first match.
        /// </summary>
        private ToolStripSeparator getMenuSeparator(string name)
        {
            ToolStripSeparator menuseparator = new ToolStripSeparator();

            menuseparator.Name = name;

            return menuseparator;
        }

        #region Context Menu
        /// <summary>
        /// Rebuilt on every opening. Formatting, header/footer and field entries show only for
        /// PhysicianLetter and FreeText. Bold, Italic and Underline also need a selection, and
        /// FontStyle needs a selection in every mode. Undo, Redo, Copy, Cut and Paste follow the
        /// control's state. With the spell-check licence, the spelling submenu is rebuilt for the
        /// word under the mouse, and the TBState check mark is refreshed.
        /// </summary>
        private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool wferValue = (_TextMode.Equals(TextMode.PhysicianLetter) || _TextMode.Equals(TextMode.FreeText));

            _ContextMenu.Items["Edit"].Visible = wferValue;
            _ContextMenu.Items["Bold"].Visible = wferValue;
            _ContextMenu.Items["Italic"].Visible = wferValue;
            _ContextMenu.Items["Underline"].Visible = wferValue;
            _ContextMenu.Items["FontStyle"].Visible = wferValue;
            _ContextMenu.Items["Tab"].Visible = wferValue;
            _ContextMenu.Items["Paragraph"].Visible = wferValue;
            _ContextMenu.Items["FontParagraph"].Visible = wferValue;
            _ContextMenu.Items["PageSetup"].Visible = wferValue;

            // Header and footer editing is offered only in Normal view and only when one already
            // exists.
            _ContextMenu.Items["HeaderEdit"].Visible = wferValue && _TextEditor.ViewMode == ViewMode.Normal && HeaderExists;
            _ContextMenu.Items["FooterEdit"].Visible = wferValue && _TextEditor.ViewMode == ViewMode.Normal && FooterExists;
            _ContextMenu.Items["Fields"].Visible = wferValue;
            _ContextMenu.Items["TBSeparator"].Visible = wferValue;

            _ContextMenu.Items["Undo"].Enabled = (_TextEditor != null) && CanUndo();
            _ContextMenu.Items["Redo"].Enabled = (_TextEditor != null) && CanRedo();
            _ContextMenu.Items["Copy"].Enabled = (_TextEditor != null) && hasSelectedText;
            _ContextMenu.Items["Cut"].Enabled = (_TextEditor != null) && hasSelectedText;
            _ContextMenu.Items["Paste"].Enabled = (_TextEditor != null) && hasTextToPaste;

            if (wferValue)
            {
                _ContextMenu.Items["Bold"].Visible = (_TextEditor != null && hasSelectedText);
                _ContextMenu.Items["Italic"].Visible = (_TextEditor != null && hasSelectedText);
                _ContextMenu.Items["Underline"].Visible = (_TextEditor != null && hasSelectedText);
                _ContextMenu.Items["FontStyle"].Visible = (_TextEditor != null && hasSelectedText);
            }
            // Assigned after the mode-specific block, so the FontStyle separator depends only on
            // the selection, whatever the mode.
            _ContextMenu.Items["FontStyle"].Visible = (_TextEditor != null && hasSelectedText);

            // spellchecker
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.SpellCheck))
            {
                // "SpellCheck" exists only when InitContextMenu found the same licence, so the
                // lookup sits inside that check.
                ToolStripMenuItem spellChecker = (ToolStripMenuItem)_ContextMenu.Items["SpellCheck"];
                spellChecker.DropDownItems.Clear();

                // The screen cursor is converted to client coordinates. The origin of the text
                // part under it is then subtracted, giving the point relative to that part that
                // MisspelledWords.GetItem expects.
                Point p = _TextEditor.PointToClient(Cursor.Position);
                Point ptRelative;
                IFormattedText formattedObject = (IFormattedText)_TextEditor.TextParts.GetItem(out ptRelative);
                Point ptText = new Point(p.X - ptRelative.X, p.Y - ptRelative.Y);
                MisspelledWord mWord = formattedObject.MisspelledWords.GetItem(ptText);

                if ((mWord != null) && (mWord.IsIgnored == false))
                {
                    spellChecker.Visible = true;

                    // create a spell checker context menu
                    ToolStripMenuItem menuItem;
                    // Duplicate words get only their change items and the dialog item. Other words
                    // skip change items, get a separator before the dialog item, and have info
                    // items disabled. User-dictionary items are enabled only when an editable user
                    // dictionary exists.
                    foreach (TXTextControl.Proofing.MenuItem item in _TextSpellChecker.GetMenuItems(mWord, _TextEditor, 5))
                    {
                        // if it is a duplicate, the change items and the spell dialog item are added directly
                        if ((mWord.IsDuplicate) && ((item.Type == MenuItemType.Change) || (item.Type == MenuItemType.SpellDialog)))
                        {
                            spellChecker.DropDownItems.Add(item);
                            continue;
                        }

                        // don't add the change items
                        if (item.Type == MenuItemType.Change)
                            continue;

                        // add separator
                        if (item.Type == MenuItemType.SpellDialog)
                            spellChecker.DropDownItems.Add(new ToolStripSeparator());

                        // don't add the item if the word is a duplicate
                        if (mWord.IsDuplicate == false)
                            spellChecker.DropDownItems.Add(item);

                        if (item.Type == MenuItemType.Info)
                            ((ToolStripItem)(item)).Enabled = false;

                        if (item.Type == MenuItemType.UserDictionaryItem)
                            ((ToolStripItem)(item)).Enabled = ((_TextSpellChecker != null) && (_TextSpellChecker.Dictionaries.HasEditableUserDictionaries));
                    }


                    // add a separator
                    spellChecker.DropDownItems.Add(new ToolStripSeparator());


                    // add the spell check item
                    menuItem = new ToolStripMenuItem(SR.TextEditor_Options);
                    // These two entries follow the library's items and open the spell check dialog
                    // and the options dialog.
                    menuItem.Click += new EventHandler(spellCheckDialog_Click);
                    spellChecker.DropDownItems.Add(menuItem);

                    // add the options dialog item
                    menuItem = new ToolStripMenuItem(SR.TextEditor_MoreOptions);
                    menuItem.Click += new EventHandler(optionsDialog_Click);
                    spellChecker.DropDownItems.Add(menuItem);
                }
                else
                {
                    spellChecker.Visible = false;
                }
                ((ToolStripMenuItem)_ContextMenu.Items["TBState"]).Checked = !stopProcessingMatches;
            }
        }

        /// <summary>
        /// Dispatches on the item's Name. Field entries built in SetValues and SetMenu reach the
        /// default branch and insert their Tag at the selection. Items with no Tag, such as "Add"
        /// and "Fields", do nothing.
        /// </summary>
        private void ContextMenu_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem mi = sender as ToolStripMenuItem;
                if (mi != null)
                {
                    switch (mi.Name)
                    {
                        case "Undo":
                            Undo();
                            break;
                        case "Redo":
                            Redo();
                            break;
                        case "Cut":
                            Cut();
                            break;
                        case "Copy":
                            Copy();
                            break;
                        case "Paste":
                            Paste();
                            break;
                        case "Bold":
                            ToolClick("ribbon.button.text.format.bold");
                            break;
                        case "Italic":
                            ToolClick("ribbon.button.text.format.italic");
                            break;
                        case "Underline":
                            ToolClick("ribbon.button.text.format.underline");
                            break;
                        case "Font":
                            ShowFontDialog();
                            break;
                        case "Paragraph":
                            ShowParagraphDialog();
                            break;
                        case "PageSetup":
                            ShowPageSetupDialog();
                            break;
                        case "Tab":
                            ShowTabDialog();
                            break;
                        case "HeaderEdit":
                            try
                            {
                                // Prefers the first-page header, then the regular header. If
                                // neither exists, a regular header is created and the activation
                                // style set before it is activated. Any exception is shown to the
                                // user instead of being thrown.
                                Section sec = _TextEditor.Sections.GetItem();
                                HeaderFooter hf = null;
                                if (sec.HeadersAndFooters.GetItem(HeaderFooterType.FirstHeader) != null)
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.FirstHeader);
                                else if (sec.HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.Header);
                                else
                                {
                                    sec.HeadersAndFooters.Add(HeaderFooterType.Header);
                                    _TextEditor.HeaderFooterActivationStyle = HeaderFooterActivationStyle.Activate;
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.Header);
                                }
                                hf.Activate();
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message, "Fehler");
                            }
                            break;
                        case "FooterEdit":
                            try
                            {
                                // Same order as for headers: first-page footer, then regular
                                // footer, otherwise a new regular footer.
                                Section sec = _TextEditor.Sections.GetItem();
                                HeaderFooter hf = null;
                                if (sec.HeadersAndFooters.GetItem(HeaderFooterType.FirstFooter) != null)
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.FirstFooter);
                                else if (sec.HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                                else
                                {
                                    sec.HeadersAndFooters.Add(HeaderFooterType.Footer);
                                    _TextEditor.HeaderFooterActivationStyle = HeaderFooterActivationStyle.Activate;
                                    hf = sec.HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                                }
                                hf.Activate();
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message, "Fehler");
                            }
                            break;
                        case "AddImage":
                            {
                                // The new image object is added with embedded image data. Any
                                // exception from Add is shown in an error message box.
                                TXTextControl.Image image = new TXTextControl.Image();
                                try
                                {
                                    _TextEditor.Images.Add(image, TXTextControl.HorizontalAlignment.Left, -1, ImageInsertionMode.ImageDataEmbedded);
                                }
                                catch (Exception ei)
                                {
                                    MessageBox.Show(ei.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                break;
                            }
                        case "AddPageNumberFooter":
                            {
                                // Only a regular footer is checked, not a first-page footer. The
                                // field is added only when the footer exists and reports CanAdd.
                                HeaderFooter helper = _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                                if (helper != null)
                                {
                                    if (helper.PageNumberFields.CanAdd)
                                    {
                                        helper.PageNumberFields.Add(new PageNumberField(1, NumberFormat.ArabicNumbers));
                                    }
                                }
                                break;
                            }
                        case "AddPageNumberHeader":
                            {
                                HeaderFooter helper = _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header);
                                if (helper != null)
                                {
                                    if (helper.PageNumberFields.CanAdd)
                                    {
                                        helper.PageNumberFields.Add(new PageNumberField(1, NumberFormat.ArabicNumbers));
                                    }
                                }
                                break;
                            }
                        case "TBState":
                            // Toggled through the property, so the cache refill, the menu label
                            // and TBProcessingChanged all happen too.
                            TBProcessingActive = !TBProcessingActive;
                            break;
                        default:
                            if (mi.Tag != null)
                            {
                                // Field entries carry either a descriptor or a resolved value in
                                // Tag, and either is inserted as plain text at the selection.
                                Insert(mi.Tag.ToString());
                            }
                            break;
                    }
                }
            }
        }

        private void spellCheckDialog_Click(object sender, EventArgs e)
        {
            TXTextControl.Proofing.TXSpellChecker spellChecker = _TextSpellChecker;
            // Opens the library's spell check dialog for this editor.
            spellChecker.SpellCheckDialog.Show(_TextEditor);
        }

        private void optionsDialog_Click(object sender, EventArgs e)
        {
            // Opens the spell checker's options dialog.
            _TextSpellChecker.OptionsDialog();
        }

        /// <summary>
        /// Runs whenever a word enters a user dictionary. It is skipped while _DoNotSave is set or
        /// no property container was loaded. The file is saved in the configured folder, or in the
        /// local application data folder when none is set. Before writing, every word whose braced
        /// form equals a field descriptor is removed from the dictionary. After writing, the field
        /// names are added back to the shared dictionary. The file therefore never holds field
        /// names, but the spell checker still accepts them.
        /// </summary>
        private void TextSpellChecker_UserDictionaryWordAdded(object sender, UserDictionaryWordAddedEventArgs e)
        {
            if (e.UserDictionary != null && _DoNotSave == false && this._PropertyContainer != null)
            {
                string savePathSpellChecker = this._PropertyContainer.GetString(SR.TextEditor_SpellUserDicPath, string.Empty);
                if (string.IsNullOrEmpty(savePathSpellChecker) == true)
                    savePathSpellChecker = Application.LocalUserAppDataPath;
                if (string.IsNullOrEmpty(savePathSpellChecker) == false)
                {
                    string[] docWords;
                    List<string> d = new List<string>();
                    e.UserDictionary.Save(out docWords);
                    //
                    // only save the added word if it is not already saved in the user dictionary.
                    // if the word is found in the field collection, remove it from the user dictionary.
                    //
                    if ((docWords != null) && (docWords.Length != 0))
                    {
                        // Words are sorted only when fields exist. Otherwise d stays empty and no
                        // word is removed before saving.
                        if ((_FieldCollection != null) && (_FieldCollection.Fields.Count > 0))
                        {
                            for (int i = 0; i < docWords.Length; i++)
                            {
                                if (_FieldCollection.Fields.Exists(p => (p.Descriptor.Equals("{" + docWords[i] + "}"))) == true)
                                    e.UserDictionary.RemoveWord(docWords[i]);
                                else
                                    d.Add(docWords[i]);
                            }
                        }
                    }
                    //
                    // save the user dictionary
                    //
                    try
                    {
                        // Errors while writing the file are ignored. The words stay in the
                        // in-memory dictionary either way.
                        e.UserDictionary.Save(System.IO.Path.Combine(savePathSpellChecker, SR.TextEditor_SpellUserDicName));
                    }
                    catch { }
                    //
                    // "normalize" the user dictionary
                    //
                    _DoNotSave = true;
                    if (_FieldCollection != null)
                    {
                        foreach (Field f in _FieldCollection.Fields)
                        {
                            if (d.Contains(f.Descriptor.Replace("{", string.Empty).Replace("}", string.Empty)) == false)
                                SpellCheckerSingleton.UserDic.AddWord(f.Descriptor.Replace("{", string.Empty).Replace("}", string.Empty));
                        }
                    }
                    _DoNotSave = false;
                }
            }
        }
        #endregion

        #endregion

        #region Methods

        internal void HideUI()
        {

        }

        /// <summary>
        /// Refills the cache only when the editor is enabled and marker handling is on. Markers
        /// changed while hidden are picked up then.
        /// </summary>
        internal void ShowUI()
        {
            if (_Enabled)
            {
                if (!stopProcessingMatches)
                    FillRegExCache();
            }
        }

        /// <summary>
        /// Assigns the name only when it differs from the selection's font, then returns focus to
        /// the editor.
        /// </summary>
        internal void ApplyFont(String fontName)
        {
            if (_TextEditor != null)
            {
                if (_TextEditor.Selection != null)
                {
                    if (_TextEditor.Selection.FontName != fontName)
                    {
                        _TextEditor.Selection.FontName = fontName;
                    }
                }
            }
            _TextEditor.Focus();
        }

        /// <summary>
        /// The control measures FontSize in twips, twentieths of a point, so a size of 10 is stored
        /// as 200.
        /// </summary>
        internal void ApplyFontSize(int fontSize)
        {
            if (_TextEditor != null)
            {
                if (_TextEditor.Selection != null)
                {
                    _TextEditor.Selection.FontSize = fontSize * 20;
                }
            }
            _TextEditor.Focus();
        }


        /// <summary>
        /// Adds all words to user directory
        /// </summary>
        private void AddWordsToUserDic()
        {
            // Runs only with a field collection and a spell checker that has dictionaries. It
            // reads every word of the shared dictionary, then adds each field name (the descriptor
            // with its braces removed, so "{Name}" becomes "Name") that is not already there.
            // _DoNotSave is set meanwhile, so the word-added handler does not write the file for
            // each add.
            if ((_FieldCollection != null) && (_TextSpellChecker != null) && (_TextSpellChecker.Dictionaries.Count > 0))
            {
                _DoNotSave = true;
                string[] docWords = null;
                List<string> words = new List<string>();

                SpellCheckerSingleton.UserDic.Save(out docWords);
                if ((docWords != null) && (docWords.Length > 0))
                {
                    foreach (string dw in docWords)
                    {
                        if (words.Contains(dw) == false)
                            words.Add(dw);
                    }
                }
                foreach (Field f in _FieldCollection.Fields)
                {
                    if (words.Contains(f.Descriptor.Replace("{", string.Empty).Replace("}", string.Empty)) == false)
                        SpellCheckerSingleton.UserDic.AddWord(f.Descriptor.Replace("{", string.Empty).Replace("}", string.Empty));
                }
                _DoNotSave = false;
            }
        }

        private int getStartTextPositionOfLine()
        {
            _ChangedByPrg = true;
            TXTextControl.Line line = _TextEditor.Lines.GetItem(_TextEditor.InputPosition.TextPosition);
            while (line.Number > 1)
            {
                string previousText = _TextEditor.Lines[line.Number - 1].Text;
                if (previousText.Length > 0 && previousText.Substring(previousText.Length - 1) == "\n")
                {
                    break;
                }
                line = _TextEditor.Lines[line.Number - 1];
            }
            int startPosition = line.Start;
            _ChangedByPrg = false;
            return startPosition;
        }

        private string getTextOfLine()
        {
            int pos;
            return getTextOfLine(out pos);
        }

        /// <summary>
        /// Joins the layout lines from the paragraph start until one ends with "\n" or the last
        /// line is reached. pos receives the paragraph's start position.
        /// </summary>
        private string getTextOfLine(out int pos)
        {
            string lineText = string.Empty;
            pos = getStartTextPositionOfLine();
            TXTextControl.Line line = _TextEditor.Lines.GetItem(pos);
            lineText = line.Text;
            while (line.Number < _TextEditor.Lines.Count && !lineText.EndsWith("\n", StringComparison.InvariantCultureIgnoreCase))
            {
                line = _TextEditor.Lines[line.Number + 1];
                lineText += line.Text;
            }
            return lineText;
        }

        internal bool CanRedo()
        {
            return _TextEditor.CanRedo;
        }

        internal bool CanUndo()
        {
            return _TextEditor.CanUndo;
        }



        /// <summary>
        /// Fills the drop-down with the fields of one region, sorted by DataText plus entry type.
        /// The SortedList throws on a duplicate key, and the catch drops that field. Tag is the
        /// descriptor in FreeText. In PhysicianLetter it is the resolved static value, except for
        /// General fields, which keep the descriptor. Other modes set no Tag, so clicking inserts
        /// nothing. The button is hidden when empty.
        /// </summary>
        public void SetMenu(ToolStripDropDownButton tsdd, FieldRegion fr)
        {
            if (tsdd != null)
            {
                tsdd.DropDownItems.Clear();
            }

            if (_FieldCollection != null)
            {
                SortedList<string, Field> fields = new SortedList<string, Field>();
                foreach (Field f in _FieldCollection.Fields)
                {
                    if (f.Region.Equals(fr) == true)
                    {
                        try
                        {
                            fields.Add(f.DataText + "|" + (f.EntryType != null ? f.EntryType.TypeShort : string.Empty), f);
                        }
                        catch (Exception) { }
                    }
                }
                foreach (Field f in fields.Values)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    mi.Text = f.DataText;
                    switch (_TextMode)
                    {
                        case TextMode.FreeText:     //insert text variable
                            mi.Tag = f.Descriptor;
                            break;
                        case TextMode.PhysicianLetter:
                            if (f.Region != FieldRegion.General)
                            {
                                mi.Tag = _FieldCollection.getStaticFieldData(f, false);
                            }
                            else
                            {
                                mi.Tag = f.Descriptor;
                            }
                            break;
                    }
                    mi.Click += new EventHandler(ContextMenu_Click);
                    tsdd.DropDownItems.Add(mi);
                }
            }
            if (tsdd != null)
                tsdd.Visible = (tsdd.DropDownItems.Count > 0);
        }
        /// <summary>
        /// Moves the caret to the start of the previous marker ending before the caret, or of the
        /// next marker starting after it, wrapping round. Example: markers at 3 (length 4) and 20,
        /// caret 10: previous gives 3, next gives 20. From caret 25, next wraps to 3. The caret
        /// move raises InputPositionChanged, which processes the new marker when handling is on.
        /// </summary>
        private void GotoTextmark(bool previous)
        {
            if (_TbIsLicensed)
            {
                if (_TextEditor != null && _matchesOptionCache != null)
                {
                    if (_matchesOptionCache.Count > 0)
                    {
                        int inputPos = _TextEditor.InputPosition.TextPosition;
                        int iMatchIndex = -1;
                        if (previous)
                        {
                            for (int i = _matchesOptionCache.Count - 1; i >= 0; i--)
                            {
                                Match m = _matchesOptionCache[i];
                                if (((m.Index + m.Length) < inputPos))
                                {
                                    iMatchIndex = i;
                                    break;
                                }
                            }
                            if (iMatchIndex < 0)
                            {
                                iMatchIndex = _matchesOptionCache.Count - 1;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < _matchesOptionCache.Count; i++)
                            {
                                Match m = _matchesOptionCache[i];
                                if (m.Index > inputPos)
                                {
                                    iMatchIndex = i;
                                    break;

                                }
                            }
                            if (iMatchIndex < 0)
                            {
                                iMatchIndex = 0;
                            }
                        }
                        if (iMatchIndex >= 0)
                        {
                            _TextEditor.InputPosition = new TXTextControl.InputPosition(_matchesOptionCache[iMatchIndex].Index);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cycles the selection through the options of the bracket marker under the caret. Options
        /// are the inner text split on ';'. The current selection is matched to an option without
        /// regard to case. A selection matching no option goes to the last option for previous and
        /// the first for next. Example: "[ab;cd;ef]" at 10 with "cd" selected; next picks "ef" at
        /// offset 6, giving Start 17 and Length 2. A marker with one option is left as it is.
        /// </summary>
        internal void GotoOption(bool previous)
        {
            int iMatchIndex = -1;
            Match mTemp = IsCaretInsideMatch(out iMatchIndex);
            if (mTemp != null)
            {
                string strOptions = mTemp.Value.Substring(1, mTemp.Value.Length - 2);
                string[] a_strOptions = strOptions.Split(new char[] { ';' });
                if (a_strOptions.Length == 1)
                {
                    return;
                }

                string currentSel = _TextEditor.Selection.Text;
                int currentIndexOption = -1;
                for (int i = 0; i < a_strOptions.Length; i++)
                {
                    string strSingleOption = a_strOptions[i];
                    if (String.Compare(currentSel, strSingleOption, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        currentIndexOption = i;
                        break;
                    }
                }

                if (previous)
                {
                    if (currentIndexOption == 0)
                    {
                        currentIndexOption = a_strOptions.Length - 1;
                    }
                    else if (currentIndexOption > 0)
                    {
                        currentIndexOption--;
                    }
                    else
                    {
                        currentIndexOption = a_strOptions.Length - 1;
                    }
                }
                else
                {
                    if (currentIndexOption == a_strOptions.Length - 1)
                    {
                        currentIndexOption = 0;
                    }
                    else if (currentIndexOption < a_strOptions.Length - 1)
                    {
                        currentIndexOption++;
                    }
                    else
                    {
                        currentIndexOption = 0;
                    }
                }

                // IndexOf returns the first occurrence of the option text in the inner string. The
                // +1 below skips the '['.
                int iNewSelStartOffset = strOptions.IndexOf(a_strOptions[currentIndexOption], StringComparison.InvariantCulture);

                stopProcessingMatches = true;

                _TextEditor.Selection.Start = mTemp.Index + iNewSelStartOffset + 1;
                _TextEditor.Selection.Length = a_strOptions[currentIndexOption].Length;

                if (!isInEditingMode)
                    stopProcessingMatches = false;
            }
        }

        /// <summary>
        /// The caret counts as inside when Index &lt;= position &lt;= Index + Length, so the
        /// position just after a marker still matches. Example: "[a;b]" at 4 matches caret
        /// positions 4 to 9. Position 0 never matches, and the first cached match that fits is
        /// returned.
        /// </summary>
        private Match IsCaretInsideMatch(out int MatchIndex)
        {
            /*73878 beim Setzen der inputPosition in den entsprechenden Match, wird vom Index des Matches ausgegangen
             und nicht von der CaretPosition (aktueller InputPosition). Bei jeder neuen Zeile hat man eine Verschiebung
             in der Zuordnung*/

            MatchIndex = -1; //-1 ... keiner gefunden
            if (_TbIsLicensed)
            {
                if (_TextEditor != null)
                {
                    int inputPos = _TextEditor.InputPosition.TextPosition;

                    if (inputPos <= 0)
                        return null;
                    if ((_matchesOptionCache != null) && (_matchesOptionCache.Count > 0))
                    {
                        for (int i = 0; i < _matchesOptionCache.Count; i++)
                        {
                            Match testMatch = _matchesOptionCache[i];
                            if ((testMatch.Index <= inputPos) && (inputPos <= (testMatch.Index + testMatch.Length)))
                            {
                                MatchIndex = i;
                                return testMatch;
                            }
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Selects the part of a marker the user works on. For "[*]" and "{Sprungmarke}", the whole
        /// marker. For other bracket markers, the first option, and when there is only one option
        /// the list opens in TextChain mode. For '#' markers, the name after '#', with the list
        /// opening in TextBlock mode. Example: "[abc]" at 0 selects 1 to 3 and opens the list.
        /// </summary>
        private void ProcessMatch(Match matchToSelect)
        {
            if (_TbIsLicensed)
            {
                if (_TextEditor != null && matchToSelect != null)
                {
                    if (matchToSelect.Groups[1].Success)
                    {
                        // Option im []
                        string match = matchToSelect.Value.Substring(1, matchToSelect.Length - 2);
                        if (String.Compare(match, "*", true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            SelectJumpMark(matchToSelect);
                            return;
                        }
                        else
                        {
                            string[] matchParts = match.Split(new char[] { ';' });

                            _TextEditor.Selection.Start = matchToSelect.Index + 1;
                            _TextEditor.Selection.Length = matchParts[0].Length;

                            if (matchParts.Length == 1)
                            {
                                OpenTBListIfNecessary(ctrlTextList.TextListMode.TextChain, matchToSelect.Index);
                            }
                        }
                    }
                    else
                    {
                        // Sprungmarke {Sprungmarke}
                        if (matchToSelect.Groups[2].Success)
                        {
                            SelectJumpMark(matchToSelect);
                            return;
                        }
                        else if (matchToSelect.Groups[3].Success)
                        {
                            //textbaustein
                            _TextEditor.Selection.Start = matchToSelect.Index + 1;
                            // Starts after '#' and runs to the marker end. The name is what
                            // ShowControl receives from the selection.
                            _TextEditor.Selection.Length = matchToSelect.Length - 1;
                            OpenTBListIfNecessary(ctrlTextList.TextListMode.TextBlock, matchToSelect.Index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the list under the marker, then hands it the selected text and mode. If it is
        /// still not visible after ShowControl, it is hidden again.
        /// </summary>
        private void OpenTBListIfNecessary(Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls.ctrlTextList.TextListMode modus, int startingIndexOfMatch)
        {
            this.SetLocationTextBlockCtrl(startingIndexOfMatch);

            _TextListCtrl.ShowControl(_TextEditor.Selection.Text, modus);

            if ((!_TextListCtrl.Visible) && (this._TextListCtrl != null))
            {
                this._TextListCtrl.Hide();
            }
        }

        /// <summary>
        /// Selects the full marker, so ProcessSelection can delete it as the current selection.
        /// </summary>
        private void SelectJumpMark(Match matchToSelect)
        {
            if (_TbIsLicensed)
            {
                if (_TextEditor != null && matchToSelect != null)
                {
                    _TextEditor.Selection.Start = matchToSelect.Index;
                    _TextEditor.Selection.Length = matchToSelect.Length;
                }
            }
        }

        /// <summary>
        /// Erstellt das Kontextmenü des Editors.
        /// </summary>
        private void InitContextMenu()
        {
            // Item names are the keys that the Opening and Click handlers use, so they must stay
            // in step with those switches. "SpellCheck" is added only with the spell-check
            // licence. The menu becomes the editor's context menu, and Opening adjusts it each
            // time it is shown.
            _ContextMenu = new ContextMenuStrip();

            _ContextMenu.Items.Add(getMenuItem("Undo", "Rückgängig", "arrow_undo.png"));
            _ContextMenu.Items.Add(getMenuItem("Redo", "Wiederherstellen", "arrow_redo.png"));

            _ContextMenu.Items.Add(getMenuSeparator("Undo"));

            _ContextMenu.Items.Add(getMenuItem("Cut", "Ausschneiden", "cut.png"));
            _ContextMenu.Items.Add(getMenuItem("Copy", "Kopieren", "page_copy.png"));
            _ContextMenu.Items.Add(getMenuItem("Paste", "Einfügen", "page_paste.png"));

            _ContextMenu.Items.Add(getMenuSeparator("Edit"));

            _ContextMenu.Items.Add(getMenuItem("Bold", "Fett", "new_text_bold.png"));
            _ContextMenu.Items.Add(getMenuItem("Italic", "Kursiv", "new_text_italic.png"));
            _ContextMenu.Items.Add(getMenuItem("Underline", "Unterstrichen", "new_text_underline.png"));

            _ContextMenu.Items.Add(getMenuSeparator("FontStyle"));

            _ContextMenu.Items.Add(getMenuItem("Tab", "Tabulatoren ...", String.Empty));
            _ContextMenu.Items.Add(getMenuItem("Paragraph", "Absatz ...", "new_text_font.png"));
            _ContextMenu.Items.Add(getMenuItem("PageSetup", "Seite ...", String.Empty));

            _ContextMenu.Items.Add(getMenuItem("HeaderEdit", "Kopfzeile bearbeiten", String.Empty));
            _ContextMenu.Items.Add(getMenuItem("FooterEdit", "Fußzeile bearbeiten", String.Empty));

            _ContextMenu.Items.Add(getMenuSeparator("FontParagraph"));

            _ContextMenu.Items.Add(getMenuItem("Add", "Hinzufügen", String.Empty));
            ToolStripMenuItem addMenuItem = (ToolStripMenuItem)_ContextMenu.Items["Add"];
            if (addMenuItem != null)
            {
                addMenuItem.DropDownItems.Clear();
            }

            addMenuItem.DropDownItems.Add(getMenuItem("AddImage", "Bilder", String.Empty));
            addMenuItem.DropDownItems.Add(getMenuItem("AddPageNumberFooter", "Seitenzahlen Fußzeile", String.Empty));

            _ContextMenu.Items.Add(getMenuSeparator("AddData"));

            _ContextMenu.Items.Add(getMenuItem("Fields", "Felder", String.Empty));

            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.SpellCheck))
            {
                _ContextMenu.Items.Add(getMenuItem("SpellCheck", "Rechtschreibung", String.Empty));
            }

            _ContextMenu.Items.Add(getMenuSeparator("TBSeparator"));
            _ContextMenu.Items.Add(getMenuItem("TBState", "Textbausteine aktiv", String.Empty));

            if (_TextEditor != null)
            {
                _TextEditor.ContextMenuStrip = _ContextMenu;
            }

            _ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(ContextMenu_Opening);
        }

        /// <summary>
        /// True only for a selection of at least one character.
        /// </summary>
        internal bool hasSelectedText
        {
            get
            {
                return _TextEditor.Selection.Start >= 0 && _TextEditor.Selection.Length > 0;
            }
        }
        /// <summary>
        /// Needs Unicode text on the clipboard as well as the control's CanPaste.
        /// </summary>
        internal bool hasTextToPaste
        {
            get
            {
                return _TextEditor.CanPaste && Clipboard.ContainsText(TextDataFormat.UnicodeText);
            }
        }

        /// <summary>
        /// Resets the editor to empty text, no bold, italic or underline, left alignment and Arial
        /// 10. SetValues calls this before loading new content.
        /// </summary>
        internal void Clear()
        {
            _TextEditor.Clear();
            if (_TextEditor.Selection != null)
            {
                _TextEditor.Selection.Bold = false;
                _TextEditor.Selection.Italic = false;
                _TextEditor.Selection.Underline = FontUnderlineStyle.None;
                _TextEditor.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
            }
            ApplyFont("Arial");
            ApplyFontSize(10);
        }

        internal void Copy()
        {
            if (_TextEditor != null && hasSelectedText && _TextEditor.CanCopy)
            {
                _TextEditor.Copy();
            }
        }

        internal void Cut()
        {
            if (_TextEditor != null && hasSelectedText && _TextEditor.CanCopy)
            {
                _TextEditor.Cut();
            }
        }

        /// <summary>
        /// Replaces the current selection with the text, which also inserts at the caret when the
        /// selection is empty. A null text is ignored.
        /// </summary>
        internal void Insert(string text)
        {
            if (text != null)
            {
                if (_TextEditor.Selection != null)
                {
                    _TextEditor.Selection.Text = text;
                }
                else
                    _TextEditor.Focus();
            }
        }

        /// <summary>
        /// Places the list below the marker. It takes the bounds of the marker's first character,
        /// or the caret location when no character is found, in twips. These are converted to
        /// pixels, and the caret height is added so the list starts under the line.
        /// </summary>
        internal void SetLocationTextBlockCtrl(int startingIndex)
        {
            //x-Wert festlegen:
            int x_Position = 0;
            int y_Position = 0;

            if (_TextEditor.TextChars[startingIndex] != null)
            {
                //vorhandenes zeichen ? position des bausteins : caretposition von TextEditor
                x_Position = _TextEditor.TextChars[startingIndex].Bounds.X;
                y_Position = _TextEditor.TextChars[startingIndex].Bounds.Bottom;
            }
            else
            {
                x_Position = _TextEditor.InputPosition.Location.X;
                y_Position = _TextEditor.InputPosition.Location.Y;
            }

            int xPixel = ScreenSettings.ConvertTwipsToPixels(x_Position, MeasureDirection.Horizontal);
            int yPixel = ScreenSettings.ConvertTwipsToPixels(y_Position, MeasureDirection.Vertical) + _TextEditor.InputPosition.CaretSize.Height;

            Point pTemp = new Point(xPixel, yPixel);

            //Instanzierung prüfen, sonst NullRefException-----
            if (this._TextListCtrl == null)
            {
                this._TextListCtrl = new Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls.ctrlTextList();
            }
            this._TextListCtrl.Location = pTemp;
        }
 
        /// <summary>
        /// Stores the flag and raises DataChanged with it. Subscribers receive every call,
        /// including repeats of the same value.
        /// </summary>
        private void MyDataChanged(bool changed)
        {
            _DataChanged = changed;
            TextEditorTextChangedEventArgs e = new TextEditorTextChangedEventArgs(changed);
            
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        /// <summary>
        /// Liest die Felder aus dem Text heraus und ersetzt sie durch ihre Inhaltswerte.
        /// </summary>
        /// <returns></returns>
        internal bool ParseFieldData()
        {
            // Returns true when any pass did work. ParseFieldsIndividual always returns true, so
            // the result is true whenever the collection has fields.
            bool dataChanged = false;

            //do field parsing
            if (_FieldCollection != null && _FieldCollection.Fields.Count > 0)
            {
                //static fields
                dataChanged = ParseFields(_FieldCollection.StaticFields, FieldType.TextStatic);
                //individual static field between dynamic (Diagnose) and static (Kontaktperson) #31365
                if (ParseFieldsIndividual(_FieldCollection.DynamicFields)) dataChanged = true;
                //dynamic fields
                if (ParseFields(_FieldCollection.DynamicFields, FieldType.TextDynamic)) dataChanged = true;
            }
            return dataChanged;
        }

        /// <summary>
        /// When the descriptor of the DiagnoseAusgewahlte field appears, it is replaced by one
        /// block for each entry type in EntryTypeOrder that has a matching field and patient record
        /// entries. A matching field has Data equal to 10000 plus the type's SystemEntryType. Each
        /// TypeShort is used once. A block is the TypeLong wrapped in "@#@#@#", a colon, an
        /// optional line break, the TypeShort in braces and two line breaks. The wrapped headlines
        /// are then found again, formatted as the collection says, and unwrapped. It always returns
        /// true.
        /// </summary>
        internal bool ParseFieldsIndividual(List<Field> fields)
        {
            bool recalced = true;

            Field diag = fields.Find(d => d.Data == FieldData.DiagnoseAusgewahlte);
            if (diag != null)
            {
                // Find leaves the found text selected, and the Selection.Text assignments below
                // replace exactly that.
                int pos = _TextEditor.Find(diag.Descriptor, 0, FindOptions.None);
                if (pos != -1)
                {
                    string strTemp = string.Empty;
                    List<string> searched = new List<string>();
                    List<string> targets = new List<string>();

                    foreach (EntryType et in _FieldCollection.EntryTypeOrder)
                    {
                        if (_FieldCollection.Fields.Find(p => ((int)p.Data).Equals(10000 + (int)et.SystemEntryType)) != null)
                        {
                            foreach (PatientRecordEntry pre in _FieldCollection.PatientRecordEntries.FindAll(p => p.EntryType.IdEntryType.Equals(et.IdEntryType)))
                            {
                                if (!searched.Contains(pre.EntryType.TypeShort))
                                {
                                    searched.Add(pre.EntryType.TypeShort);
                                    targets.Add(String.Format("@#@#@#{0}@#@#@#", pre.EntryType.TypeLong));
                                    strTemp += string.Format("@#@#@#{0}@#@#@#:{1}{{{2}}}{3}{4}", pre.EntryType.TypeLong, _FieldCollection.EntryDirectlyAfterHeadline ? string.Empty : Environment.NewLine, pre.EntryType.TypeShort, Environment.NewLine, Environment.NewLine);
                                }
                            }
                        }
                    }

                    // The first pass writes into the selection left by the Find above. Each later
                    // Find selects the next descriptor, starting after the last hit.
                    pos = 0;
                    while (pos != -1)
                    {
                        _TextEditor.Selection.Text = strTemp;
                        pos = _TextEditor.Find(diag.Descriptor, pos + 1, FindOptions.None);
                    }
                    foreach (string str in targets)
                    {
                        pos = _TextEditor.Find(str, 0, FindOptions.None);
                        while (pos != -1)
                        {
                            // Formatting is set on the selected wrapped headline before its text
                            // is replaced, so the plain headline keeps the style.
                            if (_FieldCollection.ETBold)
                            {
                                _TextEditor.Selection.Bold = true;
                            }
                            if (_FieldCollection.ETItalic)
                            {
                                _TextEditor.Selection.Italic = true;
                            }
                            if (_FieldCollection.ETUnderline)
                            {
                                _TextEditor.Selection.Underline = FontUnderlineStyle.Dash;
                            }

                            _TextEditor.Selection.Text = str.Replace(@"@#@#@#", string.Empty);
                            pos = _TextEditor.Find(str, pos + 1, FindOptions.None);
                        }
                    }
                }
            }

            return recalced;
        }

        /// <summary>
        /// Replaces every occurrence of each field's descriptor in any header or footer and in the
        /// body. Static fields take data resolved for a Contact or Patient addressee when one is
        /// given. Dynamic fields take dynamic data. Any other type only deletes, and only when
        /// remove is set. remove makes every type write an empty string. It returns true once any
        /// descriptor has been found in the body, even if nothing was replaced.
        /// </summary>
        internal bool ParseFields(List<Field> fields, FieldType fieldType, bool remove = false, object addressee = null, List<string> contacts = null, string informationTo = null)
        {
            bool recalced = false;

            foreach (Field f in fields)
            {
                // Headers and footers are handled per field before the body. Their hits do not
                // count towards the return value.
                if (HeaderExists || FooterExists)
                {
                    ParseFieldsInHeaderFooter(f, fieldType, remove, addressee, contacts, informationTo);
                }

                // Only this first search uses WholeWord. The follow-up searches from pos + 1 use
                // FindOptions.None.
                int pos = _TextEditor.Find(f.Descriptor, 0, FindOptions.WholeWord);
                while (pos != -1)
                {
                    switch (fieldType)
                    {
                        case FieldType.TextStatic:
                            if (addressee != null)
                            {
                                if (addressee is Contact)
                                {
                                    _TextEditor.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false, addressee as Contact, contacts, informationTo);
                                }
                                else if (addressee is Patient)
                                {
                                    _TextEditor.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false, addressee as Patient, contacts, informationTo);
                                }
                            }
                            else
                            {
                                _TextEditor.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false);
                            }
                            break;
                        case FieldType.TextDynamic:
                            _TextEditor.Selection.Text = remove ? string.Empty : _FieldCollection.getDynamicFieldData(f, false);
                            break;
                        default:
                            if (remove)
                            {
                                _TextEditor.Selection.Text = string.Empty;
                            }
                            break;
                    }
                    if (!recalced) recalced = true;
                    pos = _TextEditor.Find(f.Descriptor, pos + 1, FindOptions.None);
                }
            }

            return recalced;
        }

        /// <summary>
        /// Repeats the body replacement in every header and footer kind that exists in the current
        /// section, using that header's or footer's own Find and Selection.
        /// </summary>
        private void ParseFieldsInHeaderFooter(Field f, FieldType fieldType, bool remove = false, object addressee = null, List<string> contacts = null, string informationTo = null)
        { 
            HeaderFooter hf = null;

            foreach (HeaderFooterType hft in Enum.GetValues(typeof(HeaderFooterType)))
            {
                if (_TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(hft) != null)
                {
                    hf = _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(hft);
                    int pos = hf.Find(f.Descriptor, 0, FindOptions.WholeWord);
                    while (pos != -1)
                    {
                        switch (fieldType)
                        {
                            case FieldType.TextStatic:
                                if (addressee != null)
                                {
                                    if (addressee is Contact)
                                    {
                                        hf.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false, addressee as Contact, contacts, informationTo);
                                    }
                                    else if (addressee is Patient)
                                    {
                                        hf.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false, addressee as Patient, contacts, informationTo);
                                    }
                                }
                                else
                                {
                                    hf.Selection.Text = remove ? string.Empty : _FieldCollection.getStaticFieldData(f, false);
                                }
                                break;
                            case FieldType.TextDynamic:
                                hf.Selection.Text = remove ? string.Empty : _FieldCollection.getDynamicFieldData(f, false);
                                break;
                            default:
                                if (remove)
                                {
                                    hf.Selection.Text = string.Empty;
                                }
                                break;
                        }
                        pos = hf.Find(f.Descriptor, pos + 1, FindOptions.None);
                    }
                }
            }
        }

        internal void Paste()
        {
            if (_TextEditor != null && hasTextToPaste && _TextEditor.CanPaste)
            {
                _TextEditor.Paste();
            }
        }

        internal void Redo()
        {
            if (_TextEditor.CanRedo)
            {
                _TextEditor.Redo();
            }
        }

        internal void Reset()
        {

        }

        /// <summary>
        /// Deletes static descriptors, addressee descriptors, and then every remaining field
        /// descriptor. DataChanged reports whether any was found.
        /// </summary>
        internal void RemoveFieldDescriptors()
        {
            //remove field descriptors form text
            if (_FieldCollection != null)
            {
                bool recalced = false;

                recalced = ParseFields(_FieldCollection.StaticFields, FieldType.TextStatic, true);
                if (ParseFields(_FieldCollection.StaticFieldsAddressee, FieldType.TextStatic, true))
                {
                    recalced = true;
                }
                if (ParseFields(_FieldCollection.Fields, FieldType.None, true))
                {
                    recalced = true;
                }
                MyDataChanged(recalced);
            }
        }

        /// <summary>
        /// Despite the name, static fields and addressee fields are filled, the latter with data
        /// for the given Contact or Patient. Only the descriptors left after that are deleted.
        /// DataChanged reports whether anything was found.
        /// </summary>
        internal void RemoveFieldDescriptors(object addressee, List<string> contacts = null, string informationTo = null)
        {
            //remove field descriptors form text
            if (_FieldCollection != null)
            {
                bool recalced = false;

                recalced = ParseFields(_FieldCollection.StaticFields, FieldType.TextStatic, false);
                if (ParseFields(_FieldCollection.StaticFieldsAddressee, FieldType.TextStatic, false, addressee, contacts, informationTo))
                {
                    recalced = true;
                }
                if (ParseFields(_FieldCollection.Fields, FieldType.None, true))
                {
                    recalced = true;
                }
                MyDataChanged(recalced);
            }
        }
        /// <summary>
        /// The order matters. Clear resets the editor, the mode and flags are stored, lists are
        /// loaded from the service and the Fields submenu is rebuilt. Then field names go into the
        /// user dictionary, content is loaded for the mode, and new documents get page layout and
        /// German culture. The chain list reads _HaService directly, which is only filled by the
        /// HaService call just before it.
        /// </summary>
        internal void SetValues(FieldCollection fc, TextMode tm, TextRegion tr, string text, byte[] data, bool templateMode = false)
        {
            Clear();
            _FieldCollection = fc;
            _TextMode = tm;
            // templateMode switches marker handling off and keeps it off after option and
            // selection edits.
            stopProcessingMatches = templateMode;
            isInEditingMode = templateMode;

            //cache MatchCollection for Regex
            if (!stopProcessingMatches)
                FillRegExCache();


            _TextBlockList = this.HaService.GetTextBlocks(string.Empty, tr);

            //Instanzierung prüfen, sonst NullRefException-----
            if (this._TextListCtrl == null)
            {
                this._TextListCtrl = new Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls.ctrlTextList();
            }

            _TextChainList = _HaService.GetTextChains(string.Empty);

            this._TextListCtrl.TextBlockList = this._TextBlockList;
            this._TextListCtrl.TextChainList = this._TextChainList;
            this._TextListCtrl.TextRegion = tr;
            this._TextListCtrl.Hide();

            Dictionary<FieldRegion, ToolStripMenuItem> viewtypes = new Dictionary<FieldRegion, ToolStripMenuItem>();

            // The Fields submenu is cleared and rebuilt, with one submenu per FieldRegion in the
            // order the regions first appear.
            ToolStripMenuItem addMenuItem = (ToolStripMenuItem)_ContextMenu.Items["Fields"];
            if (addMenuItem != null)
            {
                addMenuItem.DropDownItems.Clear();
            }

            if (_FieldCollection != null)
            {
                foreach (Field f in _FieldCollection.Fields)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    mi.Text = f.DataText;
                    // FreeText inserts the descriptor. PhysicianLetter inserts the resolved static
                    // value for every region. Other modes leave Tag null, so the entry inserts
                    // nothing.
                    switch (_TextMode)
                    {
                        case TextMode.FreeText:     //insert text variable
                            mi.Tag = f.Descriptor;
                            break;
                        case TextMode.PhysicianLetter:
                            mi.Tag = _FieldCollection.getStaticFieldData(f, false);
                            break;
                    }

                    mi.Click += new EventHandler(ContextMenu_Click);
                    if (!viewtypes.ContainsKey(f.Region))
                    {
                        ToolStripMenuItem mii = new ToolStripMenuItem();
                        mii.Text = f.RegionText;
                        mii.Tag = f.Region;
                        addMenuItem.DropDownItems.Add(mii);
                        viewtypes.Add(f.Region, mii);
                    }
                    viewtypes[f.Region].DropDownItems.Add(mi);
                }
            }

            if (_FieldCollection != null)
            {
                AddWordsToUserDic();
            }



            // FreeText and Template swallow load errors and report unchanged. Letters and patient
            // writings load only with a field collection, and then report whether field parsing
            // changed anything. A non-empty byte array is preferred to the string in every mode.
            // Template loads the string as plain text; the others load it as RTF.
            switch (_TextMode)
            {
                case TextMode.FreeText:
                    try
                    {
                        if (data != null && data.Length != 0)
                        {
                            _TextEditor.Load(data, BinaryStreamType.InternalUnicodeFormat);
                        }
                        else
                        {
                            _TextEditor.Load(text, StringStreamType.RichTextFormat);
                        }
                        MyDataChanged(false);
                    }
                    catch (Exception excfill)
                    {
                        string strError = excfill.Message;
                    }
                    break;
                case TextMode.PatientWriting:
                case TextMode.PhysicianLetter:
                    if (_FieldCollection != null)
                    {
                        if (data != null && data.Length != 0)
                        {
                            _TextEditor.Load(data, BinaryStreamType.InternalUnicodeFormat);
                        }
                        else
                        {
                            _TextEditor.Load(text, StringStreamType.RichTextFormat);
                        }

                        MyDataChanged(ParseFieldData());
                    }
                    break;
                case TextMode.Template:
                    //load text
                    try
                    {
                        if (data != null && data.Length != 0)
                        {
                            _TextEditor.Load(data, BinaryStreamType.InternalUnicodeFormat);
                        }
                        else
                        {
                            _TextEditor.Load(text, StringStreamType.PlainText);
                        }
                    }
                    catch (Exception) { }
                    MyDataChanged(false);
                    break;
            }

            // Runs only when data is null. An empty array loads from the text string above but
            // skips this layout and culture setup.
            if (data == null)
            {
                // Page layout is applied only when Margins has been set. A header/footer template
                // is preferred. Without one, the margins and an A4 page go to the current section.
                if (_TextEditor.Sections != null && _TextEditor.Sections.Count > 0 && _Margins != null)
                {
                    if (_HFTemplate != null && _HFTemplate.HeaderFooter != null)
                    {
                        _TextEditor.Load(_HFTemplate.HeaderFooter, BinaryStreamType.InternalUnicodeFormat);
                    }
                    else
                    {
                        Section sec = _TextEditor.Sections.GetItem();

                        sec.Format.PageMargins = new TXTextControl.PageMargins(_Margins.Left, _Margins.Top, _Margins.Right, _Margins.Bottom);
                        sec.Format.PageSize = new TXTextControl.PageSize(210, 297);
                    }
                }
                // Selecting everything applies the German culture to all text. Selecting 0,0 then
                // leaves the caret at the start with nothing selected.
                _TextEditor.SelectAll();
                if (_TextEditor.Selection != null)
                {
                    _TextEditor.Selection.Culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                }

                _TextEditor.Select(0, 0);
            }
        }
        /// <summary>
        /// Derives the TextRegion from the collection's runtime type: Attestation, PhysicianLetter,
        /// or General for any other type or null. It then delegates to the main overload, which
        /// clears and assigns again.
        /// </summary>
        internal void SetValues(FieldCollection fc, TextMode tm, string text, byte[] data, bool templateMode = false)
        {
            Clear();
            _FieldCollection = fc;
            _TextMode = tm;

            TextRegion TxReg = TextRegion.General;

            if (fc is FieldCollectionAttestation)
            {
                TxReg = TextRegion.Attestation;
            }
            else if(fc is FieldCollectionPhysicianLetter)
            {
                TxReg = TextRegion.PhysicianLetter;
            }

            SetValues(fc, tm, TxReg, text, data, templateMode);
        }

        internal void ShowFontDialog()
        {
            _TextEditor.FontDialog();
        }

        internal void ShowParagraphDialog()
        {
            _TextEditor.ParagraphFormatDialog();
        }

        internal void ShowPageSetupDialog()
        {
            _TextEditor.SectionFormatDialog(0);
        }

        internal void ShowTabDialog()
        {
            _TextEditor.TabDialog();
        }

        internal void ToolClick(string toolName)
        {
            ToolClick(toolName, string.Empty);
        }

        /// <summary>
        /// Bold and italic toggle. Underline switches between Dash and None, so any other underline
        /// style becomes Dash. The two field cases search Text for additionalValue without regard
        /// to case, wrapping round, and select the hit.
        /// </summary>
        internal void ToolClick(string toolName, string additionalValue)
        {
            if (_TextEditor != null)
            {
                switch (toolName)
                {
                    case "ribbon.button.text.format.bold":
                        {
                            _TextEditor.Selection.Bold = !_TextEditor.Selection.Bold;
                            break;
                        }
                    case "ribbon.button.text.format.italic":
                        {
                            _TextEditor.Selection.Italic = !_TextEditor.Selection.Italic;
                            break;
                        }
                    case "ribbon.button.text.format.underline":
                        {
                            if (_TextEditor.Selection.Underline == FontUnderlineStyle.Dash)
                            {
                                _TextEditor.Selection.Underline = FontUnderlineStyle.None;
                            }
                            else
                            {
                                _TextEditor.Selection.Underline = FontUnderlineStyle.Dash;
                            }
                            break;
                        }
                    case "ribbon.button.text.format.justifyl":
                        {
                            _TextEditor.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                            break;
                        }
                    case "ribbon.button.text.format.justifyc":
                        {
                            _TextEditor.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                            break;
                        }
                    case "ribbon.button.text.format.justifyr":
                        {
                            _TextEditor.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                            break;
                        }
                    case "ribbon.button.text.format.justifyb":
                        {
                            _TextEditor.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
                            break;
                        }
                    case "ribbon.button.text.field.left":
                        {
                            int iSelStart = _TextEditor.Selection.Start;
                            int iSelLength = _TextEditor.Selection.Length;
                            int countLines = _TextEditor.Text.Substring(0, iSelStart).Split(new string[] { "\r\n" }, StringSplitOptions.None).Length;
                            int iSearch = _TextEditor.Text.LastIndexOf(additionalValue, iSelStart, StringComparison.InvariantCultureIgnoreCase);

                            if (iSearch < 0)
                            {
                                iSearch = _TextEditor.Text.LastIndexOf(additionalValue, _TextEditor.Text.Length, StringComparison.InvariantCultureIgnoreCase);
                            }

                            if (iSearch >= 0)
                            {
                                _TextEditor.InputPosition = new TXTextControl.InputPosition(iSearch);
                                // Text counts each "\r\n" as two characters, while the editor
                                // counts a break as one. Subtracting the number of lines before
                                // the hit and adding one converts the index. Example: "ab\r\ncd"
                                // finds "cd" at 4; two lines gives Start 3.
                                _TextEditor.Selection.Start = iSearch - (_TextEditor.Text.Substring(0, iSearch)).Split(new string[] { "\r\n" }, StringSplitOptions.None).Length + 1;
                                _TextEditor.Selection.Length = additionalValue.Length;
                            }

                            break;
                        }
                    case "ribbon.button.text.field.right":
                        {
                            int iSelStart = _TextEditor.Selection.Start;
                            int iSelLength = _TextEditor.Selection.Length;
                            int countLines = _TextEditor.Text.Substring(0, iSelStart).Split(new string[] { "\r\n" }, StringSplitOptions.None).Length + 1;
                            // The selection end is shifted by the line count, capped at the text
                            // length, to start searching past the current selection in Text's
                            // character counting.
                            int iSearchStart = iSelStart + iSelLength + countLines;
                            if (iSearchStart > _TextEditor.Text.Length)
                            {
                                iSearchStart = _TextEditor.Text.Length;
                            }
                            int iSearch = _TextEditor.Text.IndexOf(additionalValue, iSearchStart, StringComparison.InvariantCultureIgnoreCase);

                            if (iSearch == -1)
                            {
                                iSearch = _TextEditor.Text.IndexOf(additionalValue, 0, StringComparison.InvariantCultureIgnoreCase);
                            }

                            if (iSearch >= 0)
                            {
                                _TextEditor.InputPosition = new TXTextControl.InputPosition(iSearch);
                                _TextEditor.Selection.Start = iSearch - (_TextEditor.Text.Substring(0, iSearch)).Split(new string[] { "\r\n" }, StringSplitOptions.None).Length + 1;
                                _TextEditor.Selection.Length = additionalValue.Length;
                            }

                            break;
                        }
                }
            }
        }

        internal void Undo()
        {
            if (_TextEditor.CanUndo)
            {
                _TextEditor.Undo();
            }
        }
          
        /// <summary>
        /// Each handler is removed before it is added, so calling this again does not attach
        /// duplicates. Removing a delegate that is not attached does nothing. List control events
        /// are attached only with the marker licence, matching the licence check when detaching.
        /// </summary>
        internal void SetEventHandling()
        {
            _TextEditor.InputPositionChanged -= new EventHandler(TextEditor_InputPositionChanged);
            _TextEditor.InputPositionChanged += new EventHandler(TextEditor_InputPositionChanged);
            
            _TextEditor.Changed -= new EventHandler(TextEditor_Changed);
            _TextEditor.Changed += new EventHandler(TextEditor_Changed);

            _TextEditor.DocumentLoaded -= new EventHandler(_TextEditor_DocumentLoaded);
            _TextEditor.DocumentLoaded += new EventHandler(_TextEditor_DocumentLoaded);   
            
            _TextEditor.GotFocus -= new EventHandler(TextEditor_GotFocus);
            _TextEditor.GotFocus += new EventHandler(TextEditor_GotFocus);
            _TextEditor.KeyPress -= new KeyPressEventHandler(_TextEditor_KeyPress);
            _TextEditor.KeyPress += new KeyPressEventHandler(_TextEditor_KeyPress);
            _TextEditor.KeyDown -= new KeyEventHandler(TextEditor_KeyDown);
            _TextEditor.KeyDown += new KeyEventHandler(TextEditor_KeyDown);

            _TextEditor.Click -= new EventHandler(_TextEditor_Click);
            _TextEditor.Click += new EventHandler(_TextEditor_Click);
            _TextEditor.TextFieldClicked -= new TextFieldEventHandler(_TextEditor_TextFieldClicked);
            _TextEditor.TextFieldClicked += new TextFieldEventHandler(_TextEditor_TextFieldClicked);

            if (_TbIsLicensed)
            {
                _TextListCtrl.TextBlockSelected -= new GenericEventHandler<TextBlockSelectedEventArgs>(_TextListCtrl_TextBlockSelected);
                _TextListCtrl.TextBlockSelected += new GenericEventHandler<TextBlockSelectedEventArgs>(_TextListCtrl_TextBlockSelected);
                
                _TextListCtrl.TextBlockEscape -= new GenericEventHandler<TextBlockEscapeEventArgs>(_TextListCtrl_TextBlockEscape);
                _TextListCtrl.TextBlockEscape += new GenericEventHandler<TextBlockEscapeEventArgs>(_TextListCtrl_TextBlockEscape);
            }

            if (_TextSpellChecker != null)
            {
                this._TextSpellChecker.UserDictionaryWordAdded += new UserDictionaryWordAddedHandler(TextSpellChecker_UserDictionaryWordAdded);
            }
        }

        /// <summary>
        /// A load replaces the whole text, so the cached match positions are rebuilt.
        /// </summary>
        private void _TextEditor_DocumentLoaded(object sender, EventArgs e)
        {
            FillRegExCache();
        }

        /// <summary>
        /// Detaches what SetEventHandling attached. In letter mode it also
        /// shows the patient ribbon tab again.
        /// </summary>
        internal void UnsetEventHandling()
        {
            // Uses _TextEditor and _TextListCtrl, so Dispose calls it before clearing those
            // fields.
            _TextEditor.InputPositionChanged -= new EventHandler(TextEditor_InputPositionChanged);
            _TextEditor.Changed -= new EventHandler(TextEditor_Changed);
            _TextEditor.DocumentLoaded -= new EventHandler(_TextEditor_DocumentLoaded);
            _TextEditor.GotFocus -= new EventHandler(TextEditor_GotFocus);
            _TextEditor.KeyPress -= new KeyPressEventHandler(_TextEditor_KeyPress);
            _TextEditor.KeyDown -= new KeyEventHandler(TextEditor_KeyDown);

            _TextEditor.Click -= new EventHandler(_TextEditor_Click);
            _TextEditor.TextFieldClicked -= new TextFieldEventHandler(_TextEditor_TextFieldClicked);

            if (_TbIsLicensed)
            {
                _TextListCtrl.TextBlockSelected -= new GenericEventHandler<TextBlockSelectedEventArgs>(_TextListCtrl_TextBlockSelected);
                _TextListCtrl.TextBlockEscape -= new GenericEventHandler<TextBlockEscapeEventArgs>(_TextListCtrl_TextBlockEscape);
            }

            if (_TextSpellChecker != null)
            {
                this._TextSpellChecker.UserDictionaryWordAdded -= new UserDictionaryWordAddedHandler(TextSpellChecker_UserDictionaryWordAdded);
            }

            if (_TextMode.Equals(TextMode.PhysicianLetter))
            { 
                // The UI service is fetched lazily and throws if it cannot be found.
                UiService.SetContextualTabVisible("context.patient", true);
            }
        }

        #endregion

        #region Properties
        internal System.Drawing.Color FontForeColor
        {
            get { return _FontForeColor; }  
            set {_FontForeColor = value;}
        }
        #region Save/Convert & MISC

        /// <summary>
        /// A new object on each read, with today's date, all permissions, JPEG image compression
        /// and empty author, subject and title. PDF and PDFA pass it to Save.
        /// </summary>
        private SaveSettings GetSaveSettings
        {
            get
            {
                SaveSettings saveSettings = new SaveSettings();

                saveSettings.Author = "";
                saveSettings.CreationDate = DateTime.Today;
                saveSettings.DocumentAccessPermissions = DocumentAccessPermissions.All;
                saveSettings.DocumentSubject = "";
                saveSettings.DocumentTitle = "";
                saveSettings.ImageSaveMode = ImageSaveMode.JpegCompression;

                return saveSettings;
            }
        }

        /// <summary>
        /// Returns RTF despite the name. It saves the current document as RTF and loads the plain
        /// text. It then selects all and applies the control's default font family and size,
        /// truncating the size to whole points. Finally it saves that as RTF and reloads the saved
        /// document. _ChangedByPrg keeps these loads out of DataChanged.
        /// </summary>
        internal string ConvertPlainToHTML(string text)
        {
            _ChangedByPrg = true;
            string data = string.Empty;
            _TextEditor.Save(out data, StringStreamType.RichTextFormat);
            string htmlData = string.Empty;
            _TextEditor.Load(text, StringStreamType.PlainText);
            _TextEditor.Selection.Start = 0;
            _TextEditor.Selection.Length = _TextEditor.TextChars.Count;

            this.ApplyFont(_TextEditor.Font.FontFamily.Name);
            this.ApplyFontSize((int)_TextEditor.Font.Size);

            _TextEditor.Save(out htmlData, StringStreamType.RichTextFormat);
            _TextEditor.Load(data, StringStreamType.RichTextFormat);

            _ChangedByPrg = false;

            return htmlData;
        }

        /// <summary>
        /// Loads the string as RTF, saves it as plain text, then reloads the saved document.
        /// _ChangedByPrg is set meanwhile.
        /// </summary>
        internal string ConvertHTMLToPlain(string html)
        {
            _ChangedByPrg = true;
            string data = string.Empty;
            _TextEditor.Save(out data, StringStreamType.RichTextFormat);
            string text = string.Empty;
            _TextEditor.Load(html, StringStreamType.RichTextFormat);
            _TextEditor.Save(out text, StringStreamType.PlainText);
            _TextEditor.Load(data, StringStreamType.RichTextFormat);
            _ChangedByPrg = false;

            return text;
        }

        /// <summary>
        /// Read by SetValues for new documents only when Margins is also set.
        /// </summary>
        internal HeaderFooterTemplate HFTemplate
        {
            get
            {
                return _HFTemplate;
            }
            set
            {
                _HFTemplate = value;
            }
        }

        /// <summary>
        /// Setting non-null margins applies them and an A4 page to the control at once. SetValues
        /// also uses them for new documents. Null is stored without touching the control.
        /// </summary>
        internal System.Drawing.Printing.Margins Margins
        {
            get
            {
                return _Margins;
            }
            set
            {
                _Margins = value;

                if (_Margins != null)
                {
                    _TextEditor.PageMargins = new TXTextControl.PageMargins(_Margins.Left, _Margins.Top, _Margins.Right, _Margins.Bottom);
                    _TextEditor.PageSize = new TXTextControl.PageSize(210, 297);
                }
            }
        }
        #endregion

        #region Headers/Footers
        /// <summary>
        /// A regular or first-page header counts. Any exception from the section lookup yields
        /// false.
        /// </summary>
        internal bool HeaderExists
        {
            get
            {
                if (_TextEditor == null)
                {
                    return false;
                }

                try
                {
                    return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null || _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstHeader) != null;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A regular or first-page footer counts. Any exception yields false.
        /// </summary>
        internal bool FooterExists
        {
            get
            {
                if (_TextEditor == null)
                {
                    return false;
                }
                try
                {
                    return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null || _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstFooter) != null;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Prefers the first-page header over the regular one, as HeaderEdit does. It returns null
        /// when neither exists or a lookup throws.
        /// </summary>
        internal HeaderFooter GetHeader
        {
            get
            {
                if (_TextEditor == null)
                {
                    return null;
                }
                try
                {
                    if (_TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstHeader) != null)
                        return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstHeader);
                    else if (_TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                        return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header);
                }
                catch
                {
                }

                return null;
            }
        }

        /// <summary>
        /// Prefers the first-page footer over the regular one. It returns null when neither exists
        /// or a lookup throws.
        /// </summary>
        internal HeaderFooter GetFooter
        {
            get
            {
                if (_TextEditor == null)
                {
                    return null;
                }
                try
                {
                    if (_TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstFooter) != null)
                        return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstFooter);
                    else if (_TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                        return _TextEditor.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer);
                }
                catch
                {
                }

                return null;
            }
        }

        #endregion

        #region File Content
        /// <summary>
        /// Each read renders the whole document to PDF again.
        /// </summary>
        internal byte[] PDF
        {
            get
            {
                byte[] data = null;
                _TextEditor.Save(out data, BinaryStreamType.AdobePDF, this.GetSaveSettings);

                return data;
            }
        }

        /// <summary>
        /// As PDF, but in the PDF/A format.
        /// </summary>
        internal byte[] PDFA
        {
            get
            {
                byte[] data = null;
                _TextEditor.Save(out data, BinaryStreamType.AdobePDFA, this.GetSaveSettings);

                return data;
            }
        }
        /// <summary>
        /// Reading saves the current document as RTF. Setting stores the value in _originalText and
        /// loads it as RTF.
        /// </summary>
        internal string Text
        {
            get
            {
                string data = string.Empty;
                _TextEditor.Save(out data, StringStreamType.RichTextFormat);

                return data;
            }
            set
            {
                _originalText = value;
                _TextEditor.Load(value, StringStreamType.RichTextFormat);
            }
        }

        /// <summary>
        /// Saves the document as plain text on every read, dropping formatting.
        /// </summary>
        internal string TextPlain
        {
            get
            {
                string data = string.Empty;
                _TextEditor.Save(out data, StringStreamType.PlainText);

                return data;
            }
        }

        /// <summary>
        /// Reading has a side effect: every text field in the live document is made editable and
        /// deletable before the save. Setting null or an empty array clears the document by loading
        /// an empty plain string.
        /// </summary>
        internal byte[] TextInternal
        {
            get
            {
                foreach (TXTextControl.TextField tf in _TextEditor.TextFields)
                {
                    if (!tf.Editable)
                    {
                        tf.Editable = true;
                    }
                    if (!tf.Deleteable)
                    {
                        tf.Deleteable = true;
                    }
                }

                byte[] data = null;
                _TextEditor.Save(out data, BinaryStreamType.InternalUnicodeFormat);

                return data;
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    _TextEditor.Load(value, BinaryStreamType.InternalUnicodeFormat);
                }
                else
                {
                    _TextEditor.Load(string.Empty, StringStreamType.PlainText);
                }
            }
        }
        #endregion

        #region Services
        /// <summary>
        /// Fetched on first use and cached. It throws if no service is registered.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>() as Dorrezo.Evlerio.Client.Services.IHausarztPlusService;
                    if (_HaService == null)
                    {
                        throw new Exception("ha service not found.");
                    }
                }
                return _HaService;
            }
        }
        /// <summary>
        /// Fetched on first use and cached. It throws if no service is registered.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUIService UiService
        {
            get
            {
                if (_UiService == null)
                {
                    _UiService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>() as Dorrezo.Evlerio.Client.Services.IUIService;

                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }
        /// <summary>
        /// Fetched on first use. Unlike the other two, it does not check for null.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                }
                return _UmService;
            }
        }
        #endregion

        /// <summary>
        /// The inverse of stopProcessingMatches. Switching on refills the cache, so markers typed
        /// while it was off are found. Every assignment updates the TBState label and raises
        /// TBProcessingChanged.
        /// </summary>
        public bool TBProcessingActive
        {
            get { return !stopProcessingMatches; }
            set 
            {
                stopProcessingMatches = !value;

                if (!stopProcessingMatches)
                    FillRegExCache();

                if (_ContextMenu != null)
                {
                    if (_ContextMenu.Items["TBState"] != null)
                    {
                        _ContextMenu.Items["TBState"].Text = stopProcessingMatches ? "Textbausteine nicht aktiv" : "Textbausteine aktiv";
                    }
                }
                if (TBProcessingChanged != null)
                {
                    TBProcessingChanged(new EventArgs());
                } 
            }
        }
        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handlers are detached before the fields are cleared, because UnsetEventHandling still
        /// needs the control. The context menu and spell checker are disposed. The TextControl and
        /// the list control are only dropped, not disposed. isDisposed is set in finally, so an
        /// exception still marks the object disposed and later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposeManaged)
        {
            try
            {
                if (!isDisposed)
                {
                    if (disposeManaged)
                    {
                        //EventHandler abmelden
                        this.UnsetEventHandling();

                        //ContextMenu entsorgen
                        if (this._ContextMenu != null)
                        {
                            // Detached before Dispose so the disposed menu keeps no reference to
                            // this object's handler.
                            this._ContextMenu.Opening -= ContextMenu_Opening;
                            this._ContextMenu.Dispose();
                            this._ContextMenu = null;
                        }

                        //alle Objektinstanzen auf null setzen, so dass die GarbageCollection-Manager-Objektinstanzen automatisch entfernt wird, ohne daß explizit GC. aufgerufen wird

                        _FieldCollection = null;
                        _HFTemplate = null;
                        _ImageList = null;
                        _Margins = null;
                        _PropertyContainer = null;
                        _RegExMarken = null;
                        _TextBlockList = null;
                        _TextChainList = null;
                        _TextListCtrl = null;
                        _TextEditor = null;

                        //falls objekt nicht null wird der _TextSpellChecker entsorgt (component disposen)
                        if (_TextSpellChecker != null)
                        {
                            // The spell checker was handed in by the caller but is disposed here.
                            _TextSpellChecker.Dispose();
                            _TextSpellChecker = null;
                        }
                        _UiService = null;
                        _UmService = null;
                    }
                }
            }
            finally
            {
                isDisposed = true;
            }
        }

        #endregion
    }
}
