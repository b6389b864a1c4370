// Stand-in for the Infragistics.Win assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The check box editor a grid column edits its cells with. The grid reports each change of a
    /// cell's check state through AfterCheckStateChanged, the cell being edited in ElementBeingEdited.
    /// </summary>
    /// <summary>An editor a grid column edits its cells with.</summary>
    public abstract class EmbeddableEditorBase { }

    /// <summary>The text box editor of a column.</summary>
    public class EditorWithText : EmbeddableEditorBase { }

    /// <summary>The editor of a column with a value list: a text box with a drop-down button.</summary>
    public class EditorWithCombo : EditorWithText
    {
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
    }

    public class CheckEditor : EmbeddableEditorBase
    {
        public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);
        public delegate void BeforeCheckStateChangedHandler(object sender, System.ComponentModel.CancelEventArgs e);

        public event AfterCheckStateChangedHandler AfterCheckStateChanged;
        public ContentAlignment CheckAlign { get; set; }
        /// <summary>The element of the cell being edited; its OwnerContext is the cell's element.</summary>
        public UIElement ElementBeingEdited { get; set; }
        /// <summary>The check state the editor shows for the cell being edited.</summary>
        public System.Windows.Forms.CheckState CheckState { get; set; }
    }

    public enum EditorWithComboValueSource { Default, SelectedItem, CheckedListItems }
}
