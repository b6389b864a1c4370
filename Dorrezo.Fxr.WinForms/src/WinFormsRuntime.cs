using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Fxr.WinForms
{
    /// <summary>
    /// Creates forms that show in Windows Forms: the form model (built from its XML template by the
    /// document model builder, loaded and saved through the entity service) joined to a
    /// presentation manager that renders each page with this widget set.
    /// </summary>
    public static class WinFormsRuntime
    {
        public static IClientForm<Control, TIdentity> CreateForm<TIdentity>(IFormEntityService<TIdentity> entityService, ServiceContainer formContext, object owner)
        {
            Guard.ArgumentNotNull(entityService, "entityService");
            Guard.ArgumentNotNull(formContext, "formContext");
            Guard.ArgumentNotNull(owner, "owner");

            var form = new PersistenceEnabledForm<TIdentity, DocumentModelBuilder>(entityService, formContext, owner);
            return new ClientForm<Control, TIdentity>(new WinFormsPresentationManager(), form);
        }
    }

    /// <summary>
    /// Renders a page as a panel of the page's size holding one part widget a part (parts one
    /// below the other); the widget factories build the part's element widgets.
    /// </summary>
    internal sealed class WinFormsPresentationManager : PresentationManager<Control>
    {
        private readonly List<IWidget> _Widgets = new List<IWidget>();

        protected override Control OnRenderView(Page page)
        {
            var view = new Panel { Name = page.Id, Size = page.Size, AutoScroll = true };
            view.SuspendLayout();
            var widgets = new List<IWidget>();
            int top = 0;
            foreach (Elements.Part part in page)
            {
                IWidgetFactory factory = WidgetFactories.GetFactory(part);
                if (factory == null)
                    continue;
                IWidget widget = factory.BuildWidget(null, part);
                widget.WidgetInstance.Top = top;
                top += widget.WidgetInstance.Height;
                view.Controls.Add(widget.WidgetInstance);
                widgets.Add(widget);
            }
            view.ResumeLayout();
            // The widgets of the page shown so far are released when that page unloads, which
            // happens after this render; the new ones are kept apart until then.
            _PendingWidgets = widgets;
            return view;
        }

        private List<IWidget> _PendingWidgets;

        protected override void OnViewRenderedInternal(Control view, ViewSettings settings)
        {
            TakePendingWidgets();
            base.OnViewRenderedInternal(view, settings);
        }

        protected override void OnFocusControl(FormElement control)
        {
            if (ActiveView == null)
                return;
            Control[] found = ActiveView.Controls.Find(control.Id, true);
            if (found.Length > 0)
                found[0].Focus();
        }

        protected override void OnForceWriteOfPendingChanges()
        {
            foreach (IWidget widget in _Widgets)
                widget.ForceWriteOfPendingChanges();
        }

        protected override void OnViewUnloading(Control unloaded)
        {
            // Called with no view before the first page is shown; the manager disposes the view
            // after this.
            base.OnViewUnloading(unloaded);
            ReleaseWidgets();
            TakePendingWidgets();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                ReleaseWidgets();
        }

        private void ReleaseWidgets()
        {
            foreach (IWidget widget in _Widgets)
                widget.ReleaseResources();
            _Widgets.Clear();
        }

        private void TakePendingWidgets()
        {
            if (_PendingWidgets != null)
            {
                _Widgets.AddRange(_PendingWidgets);
                _PendingWidgets = null;
            }
        }
    }
}
