/*
 * Implements IClientForm, IDisposable and IComponentQueryable as an inert null object. Commands
 * report failure through false, null or an empty result, and print-prevention setters discard
 * their values. Only DateCreated and IsDisposed carry state: the creation time captured when the
 * instance is built and a flag set by Dispose.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    /// <summary>
    /// A form that does nothing. Queries return null (FindAll returns an empty array),
    /// actions do nothing, and the instance id is empty. It therefore never matches an active-view
    /// lookup.
    /// </summary>
    public class NulloClientForm : IClientForm, IDisposable, IComponentQueryable
    {
        /// <summary>
        /// Captured once, in local time, when the object is built, so DateCreated stays fixed while
        /// ValidFrom and ValidTo follow the current day.
        /// </summary>
        DateTime _DateCreated = DateTime.Now;
        /// <summary>
        /// Set by Dispose; no member of this class reads it except IsDisposed, so every member
        /// keeps behaving the same after disposal.
        /// </summary>
        bool _IsDisposed;

        public ReferenceRecord Identity
        {
            get { return null; }
        }

        public string InstanceId
        {
            get { return string.Empty; }
        }

        public bool HasLoadedModel
        {
            get { return false; }
        }

        public DateTime DateCreated
        {
            get { return _DateCreated; }
        }

        public bool IsDisposed
        {
            get { return _IsDisposed; }
        }

        public object Owner
        {
            get { return null; }
        }

        public int PagesTotal
        {
            get { return 0; }
        }

        public string UniqueName
        {
            get { return string.Empty; }
        }

        public string DisplayName
        {
            get { return string.Empty; }
        }

        public string AlternativeDisplayName
        {
            get { return string.Empty; }
        }

        public string Description
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// ValidFrom and ValidTo both return today's date at call time, giving a one-day range that
        /// moves with the clock.
        /// </summary>
        public DateTime ValidFrom
        {
            get { return DateTime.Now.Date; }
        }

        public DateTime ValidTo
        {
            get { return DateTime.Now.Date; }
        }

        /// <summary>
        /// Returns a new Version 0.0 on each call.
        /// </summary>
        public Version Version
        {
            get { return new Version(0, 0); }
        }

        public string Author
        {
            get { return string.Empty; }
        }

        public string PublicationState
        {
            get { return string.Empty; }
        }

        public string CompletionState
        {
            get { return string.Empty; }
        }

        public bool IsNew
        {
            get { return false; }
        }

        /// <summary>
        /// Always read-only, never new and never dirty, so nothing on this form invites saving or
        /// editing.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsLoadedFromMenu
        {
            get { return false; }
        }

        public bool ViewIsDisplayed
        {
            get { return false; }
        }

        /// <summary>
        /// Always false, so the ViewIsActive filter in FormPluginSet's tracked-instance lookups
        /// never matches this form.
        /// </summary>
        public bool ViewIsActive
        {
            get { return false; }
        }

        public void ActivateView()
        {
        }

        public bool IsDirty()
        {
            return false;
        }

        /// <summary>
        /// Persists nothing; the returned SaveResult wraps a null record.
        /// </summary>
        public SaveResult<ReferenceRecord> Save()
        {
            return new SaveResult<ReferenceRecord>(null);
        }

        public bool TryPrint()
        {
            return false;
        }

        public bool TryPrintViaPrintPreview()
        {
            return false;
        }

        public FormularPrintDocument ToPrintDocument()
        {
            return null;
        }

        /// <summary>
        /// Returns an empty read-only list of images rather than null.
        /// </summary>
        public ReadOnlyCollection<Image> ToImage()
        {
            return new ReadOnlyCollection<Image>(new Image[] { });
        }

        public void ShowView()
        {
        }

        public void CloseView()
        {
        }

        /// <summary>
        /// The setter discards its value, so PreventFromPrint always reads true, in line with
        /// IsPreventedFromPrint.
        /// </summary>
        public bool PreventFromPrint
        {
            get { return true; }
            set { }
        }

        public bool IsPreventedFromPrint
        {
            get { return true; }
        }

        /// <summary>
        /// The setter discards its value, so this always reads false, in line with
        /// IsPreventedFromPrintButSave.
        /// </summary>
        public bool PreventFromPrintButSave
        {
            get { return false; }
            set { }
        }

        public bool IsPreventedFromPrintButSave
        {
            get { return false; }
        }

        public void EnableAllViewElements()
        {
        }

        public void DisableAllViewElements()
        {
        }

        /// <summary>
        /// Only sets the flag; calling it again changes nothing and no resources are released.
        /// </summary>
        public void Dispose()
        {
            _IsDisposed = true;
        }

        public Component Find(Predicate<Component> predicate)
        {
            return null;
        }

        /// <summary>
        /// Returns an empty array, not null, so callers such as IsFormReadonly can safely
        /// enumerate the result.
        /// </summary>
        public Component[] FindAll(Predicate<Component> predicate)
        {
            return new Component[0];
        }

        public T FindAndCast<T>(Predicate<Component> predicate) where T : Component
        {
            return null;
        }

        public Component FindById(string id)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every T and every id, so FormPluginSet helpers fall back to their
        /// defaults.
        /// </summary>
        public T FindByIdAndCast<T>(string id) where T : Component
        {
            return null;
        }

        public void ForEach(Action<Component> action)
        {
        }

        /// <summary>
        /// The action is never invoked, whatever the predicate.
        /// </summary>
        public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
        {
        }
    }
}
