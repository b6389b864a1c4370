using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;
using Component = Dorrezo.Fxr.Foundation.Component;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The root of a form model built from a template: its pages (each holding parts of form
    /// elements), the template's header values and the component managers of the form.
    /// </summary>
    public class Document : StrongTypedComposite<Page>
    {
        private readonly Guid _InternalGuid = Guid.NewGuid();
        private readonly List<IComponentManager> _Managers = new List<IComponentManager>();

        public Document(string name)
            : base(name)
        {
        }

        #region Template header

        /// <summary>
        /// Gets the unique name of the template, which is its name.
        /// </summary>
        public string UniqueName => Id;

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public string DisplayName { get; set; }

        public string AlternativeDisplayName { get; set; }

        public string Description { get; set; }

        public string Author { get; set; }

        public Version Version { get; set; }

        public string ClientVersion { get; set; }

        public string Shortcut { get; set; }

        public string CompletionState { get; set; }

        public string PublicationState { get; set; }

        public DateTime DateCreated { get; set; }

        #endregion

        /// <summary>
        /// Gets an identifier that differs for every document instance.
        /// </summary>
        public Guid GetInternalGuid()
        {
            return _InternalGuid;
        }

        #region Managers

        public ReadOnlyCollection<IComponentManager> Managers => _Managers.AsReadOnly();

        public void AddManager(IComponentManager manager)
        {
            Guard.ArgumentNotNull(manager, nameof(manager));
            ThrowOnDisposed();

            if (!_Managers.Contains(manager))
                _Managers.Add(manager);
        }

        public void ReleaseManagers()
        {
            _Managers.Clear();
        }

        #endregion

        #region Pages

        public int CountVisible => VisiblePages().Count;

        public Page FirstPage => Count > 0 ? this[0] : null;

        public Page LastPage => Count > 0 ? this[Count - 1] : null;

        public Page GetPreviousPage(Page page)
        {
            Guard.ArgumentNotNull(page, nameof(page));
            int index = IndexOf(page);
            return index > 0 ? this[index - 1] : null;
        }

        public Page GetFollowingPage(Page page)
        {
            Guard.ArgumentNotNull(page, nameof(page));
            int index = IndexOf(page);
            return index >= 0 && index < Count - 1 ? this[index + 1] : null;
        }

        /// <summary>
        /// Gets the page of a one-based number; a number out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public Page GetPageByHumanNumber(int number)
        {
            if (number < 1 || number > Count)
                throw new ArgumentOutOfRangeException(nameof(number));
            return this[number - 1];
        }

        /// <summary>
        /// Gets the visible page of a one-based number among the visible pages.
        /// </summary>
        public Page GetVisiblePageByHumanNumber(int number)
        {
            var visible = VisiblePages();
            if (number < 1 || number > visible.Count)
                throw new ArgumentOutOfRangeException(nameof(number));
            return visible[number - 1];
        }

        /// <summary>
        /// Gets the one-based number of a page among the visible pages.
        /// </summary>
        public int GetVisiblePageNumber(Page page)
        {
            Guard.ArgumentNotNull(page, nameof(page));
            int index = VisiblePages().IndexOf(page);
            if (index < 0)
                throw new ArgumentOutOfRangeException(nameof(page));
            return index + 1;
        }

        /// <summary>
        /// Gets the page that holds a part of the given name, or null.
        /// </summary>
        public Page GetPageByPartName(string partName)
        {
            for (int i = 0; i < Count; i++)
            {
                foreach (Component part in this[i])
                {
                    if (string.Equals(part.Id, partName, StringComparison.Ordinal))
                        return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Gets every form element of every page, in page and part order.
        /// </summary>
        public FormElement[] GetAllFormElements()
        {
            var interaction = new Interaction<Component>(this);
            return Array.ConvertAll(interaction.FindAll(DirectionKind.Down, Filters.FormElement), c => (FormElement)c);
        }

        private List<Page> VisiblePages()
        {
            var pages = new List<Page>();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Visible)
                    pages.Add(this[i]);
            }
            return pages;
        }

        #endregion

        /// <summary>
        /// Validates the elements and the managers that carry a verifier from the template's rules.
        /// </summary>
        public NotificationCollection Validate()
        {
            var result = new NotificationCollection();
            var context = new ValidationContext();

            foreach (var element in GetAllFormElements())
            {
                if (element.HasVerifier)
                    Append(result, element.Validate(context));
            }

            foreach (var manager in _Managers)
            {
                if (manager.HasVerifier)
                    Append(result, manager.Validate(context));
            }

            return result;
        }

        private static void Append(NotificationCollection target, NotificationCollection source)
        {
            if (source == null)
                return;
            target.AddErrors(source.Errors);
            target.AddWarnings(source.Warnings);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Managers.Clear();
            base.Dispose(disposing);
        }
    }
}
