using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A form that can be saved and reloaded under an identity of type TIdentity.
    /// </summary>
    public interface IPersistenceEnabledForm<TIdentity> : IForm
    {
        bool IsDirty();
        TIdentity Identity { get; }

        /// <summary>
        /// Both Save overloads return a result typed by the identity.
        /// </summary>
        SaveResult<TIdentity> Save();
        SaveResult<TIdentity> Save(OperationParameters parameters);
        void LoadByIdentity(TIdentity identity, BindingContext bindingContext);
        /// <summary>
        /// Starts a form from a template, filling it with the given data.
        /// </summary>
        void LoadWithPrefilledData(string template, DataContext dataContext, BindingContext bindingContext);

        /// <summary>
        /// Called when the information form is being asked to abort or cancel from the form.
        /// </summary>
        /// <remarks>
        /// This will not be called during a programmtic abort (see <see cref="IForm.SignalAbort"/>).
        /// </remarks>
        void SignalAbortOfWork();

        /// <summary>
        /// Called before aborting. Determines if the form will be aborted,
        /// when there would be a possibility to save and the user chooses to
        /// abort the form.
        /// </summary>
        /// <returns>Returns if the form has to be saved.</returns>
        AbortResult EventBeforeAborting();

        /// <summary>
        /// Called before the form is torn down. It returns a bool to the caller.
        /// </summary>
        bool EventBeforeTearDown();

        /// <summary>
        /// Receives the view settings when the page changes.
        /// </summary>
        void SignalPageChanged(ViewSettings settings);
        /// <summary>
        /// Validates the form and returns a notification result.
        /// </summary>
        NotificationResult Validate();
    }
}
