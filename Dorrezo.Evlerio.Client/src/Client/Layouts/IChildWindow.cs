/*
 * Contract for a child window that holds one fixed view, a task pane and any number of tabbed sub
 * views, and is bound to a document and a context group. Sub views are found by string key or by
 * index. The key given when a sub view is added is the one later used to replace, remove, rename
 * or activate it, and to look it up in Views.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
    /// <summary>
    /// Base Interface for Client Dialoge Windows.
    /// <seealso cref="ChildWindow.cs" />
    /// <see cref="Document.cs" />
    /// <seealso cref="ViewElement.cs" />
    /// </summary>
    public interface IChildWindow : IWin32Window
    {
        void AddFixedView(FixedView fixedView);
        /// <summary>
        /// Marked obsolete; it takes the view before the key, which is the reverse of the overloads
        /// below.
        /// </summary>
        [Obsolete("use: void AddSubView(string key, SubView view, string captionText)")]
        void AddSubView(SubView view, string key, string captionText);
        void AddSubView(string key, SubView view, string captionText);
        void AddSubView(string key, string captionText);
        void AddSubView(string key, SubView view, string captionText, string followerKey);
        /// <summary>
        /// Both replace overloads return a bool, which callers should check rather than assume the
        /// swap happened.
        /// </summary>
        bool ReplaceSubView(SubView view, string newKey, SubView newView, string newCaptionText);
        bool ReplaceSubView(string key, string newKey, SubView newView, string newCaptionText);
        bool RemoveSubView(string key);
        void ActivateSubView(int index);
        void ActivateSubView(string key);
        event EventHandler SubViewLoaded;
        string ChangeSubViewCaption(string key, string captionText);
        void AddTaskPaneView(TaskPaneView taskPaneView, string captionText);

        // instance methods
        void BringToFront();
        void Close();

        int SubViewCount { get; }


        IDictionary<string, SubView> Views { get; }
        FixedView FixedView { get; }
        TaskPaneView TaskPaneView { get; }
        
        Document Document { get; set; }

        SubView ActiveSubView { get; }
        System.String ContextGroup { get; set; }

        SubViewTabStyle TabStyleSingle { get; set; }
        void FocusSubViewTab();

        int Width { get; }

        void ChangeSubViewKeyInternal(string oldKey, string newKey);
    }
}
