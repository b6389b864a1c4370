/*
 * Manages the application's main form, holding it in _MainWindow, and saves and restores its
 * placement through the per-user property service. It also carries the events for child windows
 * and sub-views. Derived layouts build the main form in CreateMainWindow after calling the base
 * version, which only refuses a second main form, and they override the child-window members that
 * throw NotImplementedException here. The internal On... methods are the raise points for the
 * events, and some of them notify the affected Document first. Dispose closes the main window
 * once, and restoring or saving the placement does nothing until a main window exists.
 */
namespace Dorrezo.Evlerio.Client.Layouts
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Infragistics.Win;
    using SR = Dorrezo.Evlerio.Client.SR;

    public abstract class LayoutManagerBase : IDisposable
    {
        #region Fields

        private bool _Disposed;
        /// <summary>
        /// The single main form. Derived CreateMainWindow sets it and CloseMainWindow clears it;
        /// whether it is null decides the create guard, whether placement restore and save run, and
        /// what ActiveChildWindow returns.
        /// </summary>
        internal Form _MainWindow;

        #endregion

        #region Constructor/Destructor

        protected LayoutManagerBase()
        {
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Suppressing finalization after the explicit dispose means the finalizer's Dispose(false)
        /// does not also run for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base version is only a guard: an override calls it first, so a second main form
        /// raises InvalidOperationException, and then builds the form itself; the override shown
        /// ignores the null returned here.
        /// </summary>
        public virtual Form CreateMainWindow()
        {
            if (_MainWindow != null)
            {
                throw new InvalidOperationException(SR.MainWindowAlreadyExists);
            }
            return null;
        }

        public virtual void CloseMainWindow()
        {
            if (_MainWindow != null)
            {
                // Exceptions from Close are swallowed so that the field is still cleared and
                // Dispose can finish; CreateMainWindow can then be called again without hitting
                // its guard.
                try
                {
                    _MainWindow.Close();
                }
                catch (Exception)
                {
                }
                _MainWindow = null;
            }
        }

        public virtual void BringMainWindowToFront()
        {
        }

        public abstract void CreateChildWindow(Document document, string captionText);

        /// <summary>
        /// In TabbedLayoutManager a null caption makes the child take the document's own title.
        /// </summary>
        public virtual void CreateChildWindow(Document document)
        {
            CreateChildWindow(document, null);
        }

        public virtual IList<IChildWindow> ChildWindows
        {
            get { throw new NotImplementedException(); }
        }

        public virtual Document FindDocument(string documentId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Forces the close of a client window by force and without confirmations.
        /// </summary>
        /// <param name="documentId">The document ID (could be found by calling <see cref="Dorrezo.Evlerio.Client.DocumentView.Document.DocumentId" />).</param>
        public virtual void ForceCloseDocument(string documentId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Applies the placement stored for the current user in the workstation property container
        /// to form. Each value falls back to the form's current geometry, so with nothing stored
        /// the form keeps its bounds; ShowCmd falls back to 3 and Flags to 0.
        /// </summary>
        internal void RestoreWindowPosition(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            if (_MainWindow == null)
            {
                return;
            }

            // The container path is derived from the PlacamentAvail key path, the same path
            // SaveWindowPosition writes to, so both methods read and write one container.
            string strPlacemntAvail = UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/PlacamentAvail"));

            IPropertyContainer props = AppRuntime.PropertyService.GetPropertyContainer(AppRuntime._CurrentUserID, strPlacemntAvail, false);

            NativeMethods.WINDOWPLACEMENT wp;
            wp = new NativeMethods.WINDOWPLACEMENT();
            // 44 is the byte size of the Win32 WINDOWPLACEMENT structure, which its length member
            // is expected to hold.
            wp.length = 44u;
            wp.rcNormalPosition.left = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Left"), form.Left);
            wp.rcNormalPosition.top = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Top"), form.Top);
            // Right and bottom default to left+width and top+height, so a missing entry reproduces
            // the form's current rectangle.
            wp.rcNormalPosition.right = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Right"), (form.Left + form.Width));
            wp.rcNormalPosition.bottom = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Bottom"), (form.Top + form.Height));
            wp.ptMinPosition.X = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MinPosX"), form.Left);
            wp.ptMinPosition.Y = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MinPosY"), form.Top);
            wp.ptMaxPosition.X = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MaxPosX"), form.Left);
            wp.ptMaxPosition.Y = props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MaxPosY"), form.Top);
            wp.showCmd = (uint)props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/ShowCmd"), 3);
            wp.flags = (uint)props.GetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Flags"), 0);

            FormPlacement.RestoreFormPlacement(form, wp);

            // The normal rectangle is applied again as an explicit size: left 100, right 900, top
            // 50, bottom 650 gives 800x600. A width or height that is zero or negative, such as
            // when the stored right is not greater than left, keeps the form's current value for
            // that dimension.
            int top = wp.rcNormalPosition.top;
            int height = wp.rcNormalPosition.bottom - top;
            int left = wp.rcNormalPosition.left;
            int width = wp.rcNormalPosition.right - left;

            form.Size = new System.Drawing.Size(
                width > 0 ? width : form.Size.Width,
                height > 0 ? height : form.Size.Height);
        }

        /// <summary>
        /// Writes the form's current placement into the same container under the keys that
        /// RestoreWindowPosition reads, then persists the container.
        /// </summary>
        internal void SaveWindowPosition(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            if (_MainWindow == null)
            {
                return;
            }

            if (form.WindowState == FormWindowState.Minimized)
            {
                // if window state is minimized it does not make sense to save that
                // state because we use this info to restore window position
                return;
            }

            string strPlacemntAvail = UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/PlacamentAvail"));
            IPropertyContainer props = AppRuntime.PropertyService.GetPropertyContainer(AppRuntime._CurrentUserID, strPlacemntAvail, false);

            // SaveFormPlacement returns either a boxed WINDOWPLACEMENT, unboxed below, or null; on
            // null nothing is written or saved.
            object wp = FormPlacement.SaveFormPlacement(form);

            if (wp != null)
            {
                NativeMethods.WINDOWPLACEMENT wpla = (NativeMethods.WINDOWPLACEMENT)wp;

                // The PlacamentAvail flag is set together with the placement values before
                // SaveProperties commits the whole container.
                props.SetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/PlacamentAvail"), true);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Left"), wpla.rcNormalPosition.left);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Top"), wpla.rcNormalPosition.top);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Right"), wpla.rcNormalPosition.right);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Bottom"), wpla.rcNormalPosition.bottom);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MinPosX"), wpla.ptMinPosition.X);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MinPosY"), wpla.ptMinPosition.Y);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MaxPosX"), wpla.ptMaxPosition.X);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/MaxPosY"), wpla.ptMaxPosition.Y);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/ShowCmd"), (int)wpla.showCmd);
                props.SetInt32(UncPathHelper.ExtractKey("/Appearance/MainWindow/Flags"), (int)wpla.flags);

                AppRuntime.PropertyService.SaveProperties(props);
            }
        }

        /// <summary>
        /// In the base class the main form itself counts as the active child when it implements
        /// IChildWindow; otherwise this is null.
        /// </summary>
        public virtual IChildWindow ActiveChildWindow
        {
            get
            {
                return _MainWindow as IChildWindow;
            }
        }

        public Form MainWindow
        {
            get { return _MainWindow; }
        }

        public virtual TaskPaneView GlobalTaskPaneView
        {
            get { throw new NotImplementedException(); }
        }

        public virtual void ShowTaskPaneInToolbarList(bool show)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Public Events

        public event ChildWindowNotifyEventHandler ChildWindowCreated;
        public event ChildWindowClosingEventHandler ChildWindowClosing;
        public event ChildWindowNotifyEventHandler ChildWindowClosed;
        public event ChildWindowNotifyEventHandler ChildWindowActivated;
        public event ChildWindowNotifyEventHandler ChildWindowDeactivated;
        public event SubViewNotifyEventHandler SubViewCreated;
        public event SubViewClosingEventHandler SubViewClosing;
        public event SubViewNotifyEventHandler SubViewClosed;
        public event SubViewNotifyEventHandler ActivateSubView;
        public event SubViewNotifyEventHandler DeactivateSubView;
        public event SubViewNotifyEventHandler SubViewShowUI;
        public event SubViewNotifyEventHandler SubViewHideUI;
        /// <summary>
        /// Starts with an empty delegate, so OnChildWindowMaxCountExceeded can invoke it without
        /// the null check the other raisers need.
        /// </summary>
        public event EventHandler ChildWindowMaxCountExceeded = delegate { };

        #endregion

        #region Protected Members

        /// <summary>
        /// Runs only when Dispose was not called; it passes false so the main form, a managed
        /// object, is left alone.
        /// </summary>
        ~LayoutManagerBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// _Disposed makes Dispose close the main window at most once; the finalizer does not touch
        /// it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing)
                {
                    CloseMainWindow();
                }
                _Disposed = true;
            }
        }

        internal virtual void OnChildWindowCreated(ChildWindowNotifyEventArgs e)
        {
            if (ChildWindowCreated != null)
                ChildWindowCreated(this, e);
        }

        /// <summary>
        /// Deactivation is raised before Closing, so the document and its listeners see the window
        /// deactivated before any closing handler runs.
        /// </summary>
        internal virtual void OnChildWindowClosing(ChildWindowClosingEventArgs e)
        {
            OnChildWindowDeactivated(e);
            if (ChildWindowClosing != null)
                ChildWindowClosing(this, e);
        }

        internal virtual void OnChildWindowClosed(ChildWindowNotifyEventArgs e)
        {
            if (ChildWindowClosed != null)
                ChildWindowClosed(this, e);
        }

        /// <summary>
        /// The document's own OnActivated runs before external subscribers; e.Document must not be
        /// null here or in OnChildWindowDeactivated.
        /// </summary>
        internal virtual void OnChildWindowActivated(ChildWindowNotifyEventArgs e)
        {
            e.Document.OnActivated(e);
            if (ChildWindowActivated != null)
                ChildWindowActivated(this, e);
        }

        internal virtual void OnChildWindowDeactivated(ChildWindowNotifyEventArgs e)
        {
            e.Document.OnDeactivated(e);
            if (ChildWindowDeactivated != null)
                ChildWindowDeactivated(this, e);
        }

        internal virtual void OnSubViewCreated(SubViewNotifyEventArgs e)
        {
            if (SubViewCreated != null)
                SubViewCreated(this, e);
        }

        internal virtual void OnSubViewClosing(SubViewClosingEventArgs e)
        {
            if (SubViewClosing != null)
                SubViewClosing(this, e);
        }

        internal virtual void OnSubViewClosed(SubViewNotifyEventArgs e)
        {
            if (SubViewClosed != null)
                SubViewClosed(this, e);
        }

        internal virtual void OnActivateSubView(SubViewNotifyEventArgs e)
        {
            if (ActivateSubView != null)
                ActivateSubView(this, e);
        }

        internal virtual void OnDeactivateSubView(SubViewNotifyEventArgs e)
        {
            if (DeactivateSubView != null)
                DeactivateSubView(this, e);
        }

        internal virtual void OnSubViewShowUI(SubViewNotifyEventArgs e)
        {
            if (SubViewShowUI != null)
                SubViewShowUI(this, e);
        }

        internal virtual void OnSubViewHideUI(SubViewNotifyEventArgs e)
        {
            if (SubViewHideUI != null)
                SubViewHideUI(this, e);
        }

        /// <summary>
        /// Protected, unlike the internal raisers, so derived layouts can call it when their own
        /// limit check fails.
        /// </summary>
        protected virtual void OnChildWindowMaxCountExceeded(EventArgs e)
        {
            this.ChildWindowMaxCountExceeded(this, e);
        }

        #endregion
    }
}
