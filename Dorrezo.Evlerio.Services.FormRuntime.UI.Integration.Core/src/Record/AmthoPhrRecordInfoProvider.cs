namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using System;
    using System.Text;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Elements;
    using JetBrains.Annotations;

    /// <summary>
    /// Phr info provider for the Amtho form.
    /// </summary>
    public class AmthoPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the Amtho form.
        /// </summary>
        private const string _DisplayName = "[Amtho]";

        /// <summary>
        /// Initializes a new instance of the <see cref="AmthoPhrRecordInfoProvider"/> class. 
        /// </summary>
        public AmthoPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Each key is registered with the base class so this provider is chosen for the Amtho
            // form; a key missing here means the form gets no provider from this class.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Override for <see cref="GetFormPrintedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            // The prefix comes first, then the optional running number, then the action and the
            // current local date, e.g. "[Amtho] 17 wurde gedruckt am 05.03.2024".
            StringBuilder text = new StringBuilder(_DisplayName);

            text.Append(GetDetailText(form));
            text.Append(" wurde gedruckt am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return text.ToString();
        }

        /// <summary>
        /// Override for <see cref="GetFormSavedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            StringBuilder text = new StringBuilder(_DisplayName);

            // Saved entries carry no date, unlike the printed and updated texts.
            text.Append(GetDetailText(form));
            text.Append(" wurde gespeichert");

            return text.ToString();
        }

        /// <summary>
        /// Override of <see cref="GetFormUpdatedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            StringBuilder text = new StringBuilder(_DisplayName);

            text.Append(GetDetailText(form));
            // The date is taken when the text is built, not when the form was filled in.
            text.Append(" wurde aktualisiert am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return text.ToString();
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.FormSichtverordnungKrankenfahrten;
        }

        private static string GetDetailText([NotNull] IForm form)
        {
            return GetLfdNrText(form);
        }

        [NotNull]
        private static string GetLfdNrText([NotNull] IForm form)
        {
            string text = string.Empty;

            // If the form has no "lbllfdnr" label, the detail stays empty and the text reads
            // "[Amtho] wurde ...".
            Label label = form.FindByIdAndCast<Label>("lbllfdnr");
            if (label != null)
            {
                // The leading space separates the number from the prefix, so an empty label text
                // still yields "[Amtho] " plus the action.
                text = " " + label.Text;
            }

            return text;
        }

        #region Fields

        /// <summary>
        /// Only this key is registered by the constructor; add further form revisions here.
        /// </summary>
        [NotNull]
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                      FormularDefinitions.AOKBYAMTHO
            };

        #endregion
    }
}
