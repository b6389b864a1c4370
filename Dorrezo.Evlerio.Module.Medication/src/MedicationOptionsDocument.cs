/*
 * Hosts the medication options editor as a document in the client layout. The constructor builds
 * the view, and the view creates its presenter. Open either brings an already registered document
 * with the same id to the front, or creates a child window and asks the presenter to show the
 * options. InitSubViews then adds and activates that view. While the document is active, the
 * ribbon save and cancel buttons are linked to the medication-options commands, which call
 * SaveOptions and Abort. Deactivation disables those commands again. A successful save or an
 * accepted abort closes the child window, and OnClosing cancels a close that the presenter's Abort
 * refuses.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication
{
    /// <summary>
    /// Medication Options document.
    /// </summary>
    public class MedicationOptionsDocument : Document
    {
        /// <summary>
        /// Id that Open uses to look up an existing document in the layout manager, so an open
        /// instance is reused instead of creating a second one.
        /// </summary>
        const string _DefaultDocumentKey = "medicationoptions";

        /// <summary>
        /// Created in the constructor; its embedded control backs MedicationOptionsView, and its
        /// presenter is used for show, save and abort.
        /// </summary>
        private MedicationOptionsView _MedicationOptionsView;

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public override string Title
        {
            get
            {
                return SR.MedicationOptions_Caption;
            }
        }

        /// <summary>
        /// Gets the long title.
        /// </summary>
        /// <value>The long title.</value>
        public override string LongTitle
        {
            get
            {
                // The long title is the same caption as Title.
                return Title;
            }
        }

        /// <summary>
        /// Gets the document id.
        /// </summary>
        /// <value>The document id.</value>
        public override string DocumentId
        {
            get
            {
                return _DefaultDocumentKey;
            }
        }

        internal Dorrezo.Evlerio.Module.Medication.Presenter.IMedicationOptionsView MedicationOptionsView
        {
            // Returns the designer-created control, typed as the presenter's view interface; the
            // same control receives the presenter in the view's constructor.
            get { return _MedicationOptionsView.medicationOptionsControl; }
        }

        /// <summary>
        /// Initializes a new instance of the MedicationOptionsDocument class.
        /// </summary>
        public MedicationOptionsDocument()
        {
            _MedicationOptionsView = new MedicationOptionsView();
        }

        /// <summary>
        /// Initializes the sub views.
        /// </summary>
        /// <param name="childWindow">The child window.</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            // AddSubView and ActivateSubView must use the same key, or the added sub view is not
            // the one activated.
            string key = "medoptionsview";

            childWindow.AddSubView(key, _MedicationOptionsView, SR.MedicationOptions_Caption);
            childWindow.ActivateSubView(key);
        }

        /// <summary>
        /// Called when [activated].
        /// </summary>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Layouts.ChildWindowNotifyEventArgs"/> instance containing the event data.</param>
        public override void OnActivated(ChildWindowNotifyEventArgs e)
        {
            base.OnActivated(e);
        
            // Without the UI service there are no ribbon buttons to wire, so activation ends after
            // the base call.
            IUIService service = ServiceManager.GetService<IUIService>();
            if (service == null)
                return;

            UIButton button;

            // The button's LinkedCommand is replaced by the medication-options command; the
            // handler is attached and the command enabled only if that command exists, otherwise
            // the button ends up linked to null.
            if((button = service.GetButton("ribbon.save")) != null)
            {
                if ((button.LinkedCommand = service["ribbon.medicationoptions.save"]) != null)
                {
                    button.LinkedCommand.CommandHandler = new CommandEventHandler(SaveOptions);
                    button.LinkedCommand.Enabled = true;
                }
            }
            if ((button = service.GetButton("ribbon.cancel")) != null)
            {
                if ((button.LinkedCommand = service["ribbon.medicationoptions.abort"]) != null)
                {
                    button.LinkedCommand.CommandHandler = new CommandEventHandler(Abort);
                    button.LinkedCommand.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Called when [deactivated].
        /// </summary>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Layouts.ChildWindowNotifyEventArgs"/> instance containing the event data.</param>
        public override void OnDeactivated(ChildWindowNotifyEventArgs e)
        {
            base.OnDeactivated(e);
        
            // Mirrors OnActivated: the same commands are relinked, then disabled and stripped of
            // their handlers, so the ribbon buttons no longer reach this document.
            IUIService service = ServiceManager.GetService<IUIService>();
            if (service == null)
                return;

            UIButton button;

            if((button = service.GetButton("ribbon.save")) != null)
            {
                if ((button.LinkedCommand = service["ribbon.medicationoptions.save"]) != null)
                {
                    button.LinkedCommand.Enabled = false;
                    button.LinkedCommand.CommandHandler = null;
                }
            }
            if ((button = service.GetButton("ribbon.cancel")) != null)
            {
                if ((button.LinkedCommand = service["ribbon.medicationoptions.abort"]) != null)
                {
                    button.LinkedCommand.Enabled = false;
                    button.LinkedCommand.CommandHandler = null;
                }
            }
        }

        /// <summary>
        /// Saves the options.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        private void SaveOptions(object sender, CommandEventArgs e)
        {
            // The presenter exists only when the view was built outside design mode; without it
            // there is nothing to save.
            if (_MedicationOptionsView == null || _MedicationOptionsView._Presenter == null)
                return;

            // The window closes only when the presenter reports a successful save; otherwise the
            // document stays open with its edits.
            if (_MedicationOptionsView._Presenter.SaveOptions())
                Close();

            // The command is marked handled whether or not the save succeeded.
            if (e != null)
                e.Handled = true;
        }

        /// <summary>
        /// Aborts the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        private void Abort(object sender, CommandEventArgs e)
        {
            // When the presenter's Abort returns false, the document stays open.
            if (!_MedicationOptionsView._Presenter.Abort())
                return;

            Close();
        }

        internal void Open()
        {
            // Without a layout manager no document can be found or created.
            LayoutManagerBase layoutManager = AppRuntime.LayoutManager;

            if (layoutManager == null)
                return;

            // A registered document with this id, possibly another instance, is brought to the
            // front instead of opening a second window.
            Document doc = layoutManager.FindDocument(DocumentId);

            if (doc != null)
            {
                IChildWindow child = doc.ChildWindow;
                if (child != null)
                {
                    child.BringToFront();
                    return;
                }
            }

            // A window is created only if no document with this id is registered and the layout
            // has a child window collection; ShowOptions then fills the new view.
            if (layoutManager.FindDocument(DocumentId) == null && layoutManager.ChildWindows != null)
            {
                layoutManager.CreateChildWindow(this);

                if (_MedicationOptionsView._Presenter != null)
                    _MedicationOptionsView._Presenter.ShowOptions();
            }

            // Brings this instance's own window forward when it has one, for example right after
            // creation.
            if (base.ChildWindow != null)
                base.ChildWindow.BringToFront();
        }

        internal void Close()
        {
            // Close does nothing when no child window was ever created.
            if (ChildWindow == null)
                return;

            ChildWindow.Close();
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // A close is cancelled when the presenter's Abort returns false; the base handler
            // still runs, with Cancel already set.
            if (!_MedicationOptionsView._Presenter.Abort())
                e.Cancel = true;

            base.OnClosing(e);
        }

    }
}
