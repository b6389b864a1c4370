/*
 * Implements the tabbed layout: the main form is a TabbedMainForm and each document gets a
 * TabbedChildForm that becomes one of its MDI children. CreateChildWindow first checks the
 * open-tab limit, read once from the MaxOpenTabs app setting, then wires the child to its
 * document, initializes the document and shows the child. The document's title changes update the
 * main caption until its child closes. Lookups and forced closes walk the MDI children through
 * ChildWindows, which is empty before the main form exists. Most members cast _MainWindow to
 * TabbedMainForm and so require CreateMainWindow to have run.
 */
namespace Dorrezo.Evlerio.Client.Layouts
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Common;
    using Infragistics;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;
    using SR = Dorrezo.Evlerio.Client.SR;

    internal class TabbedLayoutManager : LayoutManagerBase
    {
        /// <summary>
        /// Created once in the constructor; CreateChildWindow runs child.Show inside it.
        /// </summary>
        internal Latch _NewChildWindowLatch;

        #region Constructor/Destructor

        public TabbedLayoutManager()
        {
            _NewChildWindowLatch = new Latch();
        }

        #endregion

        #region Public/Internal Members

        public override Form CreateMainWindow()
        {
            // Called only for its guard, which throws if a main form already exists; its null
            // result is ignored.
            base.CreateMainWindow();

            _MainWindow = new TabbedMainForm();

            // Main form is created - take care of tab commands
            RegisterTabCommands();

            return _MainWindow;
        }

        #region RegisterTabCommands

        /// <summary>
        /// Register the tab commands such as close
        /// </summary>
        private void RegisterTabCommands()
        {
            // Close tab command
            Dorrezo.Evlerio.Client.UI.ApplicationCommand CmdTabClose = new Dorrezo.Evlerio.Client.UI.ApplicationCommand("cmd.tab.close", delegate(object sender, CommandEventArgs e)
            {
                // Closes whichever MDI child is active when the command runs, found through the
                // overridden ActiveChildWindow.
                if (ActiveChildWindow != null)
                {
                    ActiveChildWindow.Close();
                }
            });
        }

        #endregion

        /// <summary>
        /// Restores the main form before activating it; does nothing when no main form exists.
        /// </summary>
        public override void BringMainWindowToFront()
        {
            if (_MainWindow != null)
            {
                (_MainWindow as TabbedMainForm).RestoreAndBringToFront();
                _MainWindow.Activate();
            }
        }

        public override TaskPaneView GlobalTaskPaneView
        {
            get
            {
                return (_MainWindow as TabbedMainForm).GlobalTaskPaneView;
            }
        }

        public override void ShowTaskPaneInToolbarList(bool show)
        {
            (_MainWindow as TabbedMainForm).ShowTaskPaneInToolbarList(show);
        }

        public override void CreateChildWindow(Document document, string captionText)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            // At the limit, CheckMaxOpenTabs has already raised ChildWindowMaxCountExceeded, so
            // the call returns without creating a window or throwing.
            if (!CheckMaxOpenTabs())
            {
                return;
            }

            // When the main form's NewChildWindowFake returns true, no child is created and no
            // events are raised.
            if ((_MainWindow as TabbedMainForm).NewChildWindowFake())
                return;

            TabbedChildForm child = new TabbedChildForm();
            // Closed is hooked first so the TitleChanged subscription below is removed when
            // the tab closes (before Mono disposes the MDI child, which it does in Closed).
            child.Closed += new EventHandler(TabbedChildForm_FormClosed);

            // connect document to form first
            ((IChildWindow)child).Document = document;

            // Subscribed before Initialize so that title changes made during initialization
            // already reach the caption; the catch below removes it again if initialization fails.
            document.TitleChanged += new EventHandler(DocumentTitleChanged);

            // Making the child an MDI child of the main form is what lets ChildWindows and
            // ActiveChildWindow find it.
            child.MdiParent = MainWindow;

            child.SetStockImageListSmall(StockImageList.SmallToolbarImageList);
            child.SetStockImageListLarge(StockImageList.LargeToolbarImageList);

            if (document != null)
            {
                if (captionText != null)
                {
                    child.Text = captionText;
                }
                else
                {
                    child.Text = document.Title;
                }
                // If Initialize throws, the title subscription is removed and the child is
                // disposed before rethrowing, so the failed child is never shown.
                try
                {
                    document.Initialize(child);
                }
                catch
                {
                    document.TitleChanged -= DocumentTitleChanged;
                    child.Dispose();
                    throw;
                }
            }
            else
            {
                child.Text = captionText ?? SR.UndefinedChildWindowCaption;
            }

            // The child is shown only after initialization has succeeded, and ChildWindowCreated
            // is raised only once it is shown.
            _NewChildWindowLatch.RunInsideLatch(child.Show);
            OnChildWindowCreated(new ChildWindowNotifyEventArgs(child));

            // Calls the child's tab-change handler directly, with no previous tab and a new
            // UltraTab, after the child is shown and announced.
            child.ChildTabControl_SelectedTabChanged(this, new SelectedTabChangedEventArgs(null,new UltraTab()));
        }

        public override IChildWindow ActiveChildWindow
        {
            get
            {
                // Requires the main form to exist; returns null when no MDI child is active or the
                // active one does not implement IChildWindow.
                return _MainWindow.ActiveMdiChild as IChildWindow;
            }
        }

        public override IList<IChildWindow> ChildWindows
        {
            get
            {
                // Builds a new list on each call, so callers may change it; MDI children that do
                // not implement IChildWindow appear as null entries, which FindDocument and
                // ForceCloseDocument skip.
                TabbedMainForm form = _MainWindow as TabbedMainForm;
                if (form == null)
                {
                    return new List<IChildWindow>();
                }

                List<IChildWindow> children  = new List<IChildWindow>();
                foreach(Form addChild in form.MdiChildren)
                {
                    children.Add(addChild as IChildWindow);
                }
                return children;
            }
        }

        public override Document FindDocument(string documentId)
        {
            // An empty id is rejected with ArgumentNullException, the same as null.
            if (string.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }
            // ChildWindows is empty before the main form exists, so null is returned then.
            foreach (IChildWindow child in ChildWindows)
            {
                // The first child whose document id matches is the one returned.
                if ((child != null) && (child.Document.DocumentId == documentId))
                {
                    return child.Document;
                }
            }

            return null;
        }

        public override void ForceCloseDocument(string documentId)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }

            // Closes only the first matching child and does nothing when none matches; a failing
            // Close is traced and swallowed rather than passed to the caller.
            foreach (IChildWindow child in ChildWindows)
            {
                if ((child != null) && (child.Document.DocumentId == documentId))
                {
                    try
                    {
                        child.Close();
                        return;
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("Clientfenster kann nicht geschlossen werden: " + ex.Message);
                        return;
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Hooked to every child in CreateChildWindow; it removes the title subscription so a
        /// closed tab's document no longer updates the main caption.
        /// </summary>
        private void TabbedChildForm_FormClosed(object sender, EventArgs e)
        {
            DecrementOpenTabs();

            Document doc = (sender as IChildWindow).Document;

            if (doc != null)
                doc.TitleChanged -= DocumentTitleChanged;
        }

        #endregion

        #region Handlers

        /// <summary>
        /// sender is the Document whose title changed, and the main form updates its caption for
        /// that document.
        /// </summary>
        private void DocumentTitleChanged(object sender, EventArgs e)
        {
            (_MainWindow as TabbedMainForm).UpdateCaption(sender as Document);
        }

        #endregion

        #region MaxOpenTabs

        /// <summary>
        /// Zero means the setting has not been read yet; MaxOpenTabs fills it on first use.
        /// </summary>
        int _maxOpenTabs;

        int MaxOpenTabs
        {
            get
            {
                // Read lazily, once: a positive integer setting is cached, for example "25" gives
                // 25, while a missing, non-numeric or non-positive value such as "abc" or "0"
                // gives 10. The cached value is never zero afterwards, so the setting is not read
                // again.
                if (_maxOpenTabs == 0)
                {
                    int maxOpenTabsFromConfig;
                    if (Int32.TryParse(ConfigurationManager.AppSettings["MaxOpenTabs"], out maxOpenTabsFromConfig) && maxOpenTabsFromConfig > 0)
                    {
                        _maxOpenTabs = maxOpenTabsFromConfig;
                    }
                    else
                    {
                        _maxOpenTabs = 10;
                    }
                }

                return _maxOpenTabs;
            }
        }

        /// <summary>
        /// Returns true if tabs could be incremented, false if limit was exceeded
        /// </summary>
        private bool TryIncrementOpenTabs()
        {
            // Counts the current MDI children, or 0 when there is no main form, and compares the
            // count with the limit using <=. With a limit of 10, creation is allowed while 0 to 10
            // children are open and refused once 11 are open.
            int count = 0;
            TabbedMainForm mainForm = _MainWindow as TabbedMainForm;
            if (mainForm != null && mainForm.MdiChildren != null)
            {
                count = mainForm.MdiChildren.Length;
            }

            return count <= MaxOpenTabs;
        }

        private void DecrementOpenTabs()
        {
        }

        /// <summary>
        /// Raises ChildWindowMaxCountExceeded before returning false, so listeners can react while
        /// CreateChildWindow just returns.
        /// </summary>
        private bool CheckMaxOpenTabs()
        {
            if (!TryIncrementOpenTabs())
            {
                OnChildWindowMaxCountExceeded(EventArgs.Empty);

                return false;
            }

            return true;
        }

        #endregion MaxOpenTabs
    }
}
