namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Common;
    using global::Dorrezo.Fxr;
    using global::Dorrezo.Fxr.Elements;
    using SR = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.SR;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// Abstract base class for record info providers.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Record", Justification = "Insists on namespace name ending in 'core'")]
    public abstract partial class PhrRecordInfoProviderBase : IRecordInfoProvider
    {
        /// <summary>
        /// Filled only through AddSupportedForm, which keeps it free of duplicates; membership uses
        /// the key type's equality.
        /// </summary>
        private readonly IList<FormResolutionKey> _SupportedForms = new List<FormResolutionKey>();

        /// <summary>
        /// Set once in the constructor and used as argument {0} of every formatted record text.
        /// </summary>
        private string _DisplayName;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhrRecordInfoProviderBase"/> class.
        /// </summary>
        /// <param name="displayName">The display name used in the record texts.</param>
        /// <exception cref="ArgumentException">If <paramref name="displayName"/> is null, or an empty string.</exception>
        protected PhrRecordInfoProviderBase(string displayName)
        {
            // Fails early so no record text is ever built without a prefix.
            Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(displayName, "displayName");

            _DisplayName = displayName;
        }

        /// <summary>
        /// Gets the entry type of the patient record for this provider.
        /// </summary>
        /// <returns> An entry type.</returns>
        public virtual SystemEntryType GetRecordEntryType()
        {
            // Default for providers that do not override it; every provider in this namespace
            // overrides it.
            return SystemEntryType.None;
        }

        /// <summary>
        /// Adds the supported form to the list of supported forms.
        /// </summary>
        /// <param name="key">Information that describes the supported form.</param>
        public void AddSupportedForm(FormResolutionKey key)
        {
            // Contains check keeps the list duplicate-free when subclasses list the same key
            // twice.
            if (!_SupportedForms.Contains(key))
            {
                _SupportedForms.Add(key);
            }
        }

        /// <summary>
        /// Gets the form printed record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormPrintedRecordText(IForm form)
        {
            // Invariant culture applies to the format call only; the date is fixed to
            // "dd.MM.yyyy", e.g. 05.03.2024.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormPrinted,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets the form saved record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormSavedRecordText(IForm form)
        {
            // The saved text receives only the display name, no date.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormSaved,
                _DisplayName);
        }

        /// <summary>
        /// Gets the form updated record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormUpdatedRecordText(IForm form)
        {
            // Same arguments as the printed text: display name, then today's date.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecodInfo_FormUpdated,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets the form signed record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormSignedRecordText(IForm form)
        {
            // The date is when the text is built, not the signature time of the document.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormSigned,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets the form sent record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormSentRecordText(IForm form)
        {
            // The date is when the text is built, not taken from the send operation.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormSent,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets the form error on send record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormErrorOnSendRecordText(IForm form)
        {
            // Same argument layout as the other dated texts, so resource strings may use {0} and
            // {1}.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormErrorOnSend,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets the form canceled record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public virtual string GetFormCanceledRecordText(IForm form)
        {
            // Same argument layout as the other dated texts.
            return string.Format(
                CultureInfo.InvariantCulture,
                SR.RecordInfo_FormCanceled,
                _DisplayName,
                DateTime.Now.ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// Gets a value indicating whether the form with the specified key is supported.
        /// </summary>
        /// <param name="key">The resolution key.</param>
        /// <returns>A bool indicating whether the from with the specified key is supported.</returns>
        public bool IsFormSupported(FormResolutionKey key)
        {
            // Null is rejected up front rather than answered with false.
            Guard.ArgumentNotNull(key, "key");

            // Relies on the key type's equality, so a key with the same name but another date does
            // not match.
            return _SupportedForms.Contains(key);
        }

        /// <summary>
        /// Find component.
        /// </summary>
        /// <typeparam name="TElement">Component type.</typeparam>
        /// <param name="id">Id of component.</param>
        /// <param name="form">Container, used to find components.</param>
        /// <returns>Instance of component.</returns>
        protected static TElement FindComponent<TElement>(string id, IForm form)
            where TElement : FormElement
        {
            // Thin wrapper so subclasses look elements up by id in one place; whether a miss gives
            // null depends on FindByIdAndCast.
            return form.FindByIdAndCast<TElement>(id);
        }

        /// <summary>
        /// Find all components of a type, in the order the form holds them.
        /// </summary>
        /// <typeparam name="TElement">Component type.</typeparam>
        /// <param name="form">Container, used to find components.</param>
        /// <returns>The components of that type; empty when there are none.</returns>
        protected static IList<TElement> FindComponents<TElement>(IForm form)
            where TElement : FormElement
        {
            var elements = new List<TElement>();
            foreach (var component in form.FindAll(c => c is TElement))
            {
                elements.Add((TElement)component);
            }
            return elements;
        }
    }
}
