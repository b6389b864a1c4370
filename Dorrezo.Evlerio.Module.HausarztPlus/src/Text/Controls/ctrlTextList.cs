using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Common.EventHelper;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Text;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Controls
{
    /// <summary>
    /// The pick list the text editor opens at the caret: the text blocks (or text chains) whose
    /// short name starts with the typed text. Choosing an entry (double click, Enter or
    /// SelectAndProcessSpecificItem) raises TextBlockSelected with the block's text; Escape raises
    /// TextBlockEscape. Both hide the list.
    /// </summary>
    [ToolboxItem(false)]
    public class ctrlTextList : UserControl
    {
        public enum TextListMode
        {
            TextBlock,
            TextChain
        }

        private readonly ListBox _List;
        private TextListMode _Mode;

        public ctrlTextList()
        {
            _List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            _List.DoubleClick += (s, e) => ProcessSelectedItem();
            _List.KeyDown += List_KeyDown;
            Controls.Add(_List);
            Width = 260;
            Height = 120;
        }

        public event GenericEventHandler<TextBlockSelectedEventArgs> TextBlockSelected;
        public event GenericEventHandler<TextBlockEscapeEventArgs> TextBlockEscape;

        public List<TextData> TextBlockList { get; set; }
        public List<TextChain> TextChainList { get; set; }
        public TextRegion TextRegion { get; set; }

        /// <summary>The number of entries the list offers.</summary>
        public int ListCount
        {
            get { return _List.Items.Count; }
        }

        /// <summary>Whether the list has the focus with its first entry chosen, ready for the keys.</summary>
        public bool DroppedDown
        {
            get { return _List.Focused; }
            set
            {
                if (value)
                {
                    _List.Focus();
                    if (_List.SelectedIndex < 0 && _List.Items.Count > 0)
                        _List.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills the list with the entries of the mode whose short name starts with text (all
        /// for an empty text) and shows it when there is at least one.
        /// </summary>
        public void ShowControl(string text, TextListMode mode)
        {
            _Mode = mode;
            string filter = (text ?? string.Empty).Trim();
            _List.BeginUpdate();
            _List.Items.Clear();
            if (mode == TextListMode.TextBlock && TextBlockList != null)
            {
                foreach (TextData block in TextBlockList)
                    if (!block.Deleted && Matches(block.Short, filter))
                        _List.Items.Add(new Entry(block.Short + " - " + block.Description, block));
            }
            else if (mode == TextListMode.TextChain && TextChainList != null)
            {
                foreach (TextChain chain in TextChainList)
                    if (!chain.Deleted && Matches(chain.Short, filter))
                        _List.Items.Add(new Entry(chain.Short + " - " + chain.Description, chain));
            }
            _List.EndUpdate();
            if (_List.Items.Count > 0)
            {
                _List.SelectedIndex = 0;
                Show();
                BringToFront();
            }
            else
            {
                Hide();
            }
        }

        /// <summary>Chooses entry index and hands it on as if the user had picked it.</summary>
        public void SelectAndProcessSpecificItem(int index)
        {
            if (index < 0 || index >= _List.Items.Count)
                return;
            _List.SelectedIndex = index;
            ProcessSelectedItem();
        }

        private static bool Matches(string shortName, string filter)
        {
            return filter.Length == 0 || (shortName != null && shortName.StartsWith(filter, StringComparison.CurrentCultureIgnoreCase));
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                ProcessSelectedItem();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Hide();
                TextBlockEscape?.Invoke(new TextBlockEscapeEventArgs());
            }
        }

        private void ProcessSelectedItem()
        {
            Entry entry = _List.SelectedItem as Entry;
            if (entry == null)
                return;
            TextBlockSelectedEventArgs args = new TextBlockSelectedEventArgs();
            TextData block = entry.Value as TextData;
            if (block != null)
            {
                args.SelectedText = block.Data;
                args.SelectedTextData = block;
            }
            else
            {
                TextChain chain = (TextChain)entry.Value;
                args.SelectedText = chain.Description;
                args.UsedTextChain = chain;
            }
            Hide();
            TextBlockSelected?.Invoke(args);
        }

        private sealed class Entry
        {
            public Entry(string text, object value) { Text = text; Value = value; }
            public string Text { get; private set; }
            public object Value { get; private set; }
            public override string ToString() { return Text; }
        }
    }
}
