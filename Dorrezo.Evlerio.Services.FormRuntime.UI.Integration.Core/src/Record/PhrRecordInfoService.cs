using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Service to manage the supported form details an their figures within the system:
    /// these are used when creating a Phr record for the forms. 
    /// </summary>
    /// <remarks>
    /// There is an extra class for each form, with an instance of each form
    /// there should be a record info provider. These are then all gathered together.
    /// 
    /// </remarks>
    public class PhrRecordInfoService : IRecordInfoService
    {
        /// <summary>
        /// Lookup walks this list in registration order and takes the first provider that supports
        /// a key, so order decides which provider wins when two support the same form.
        /// </summary>
        private IList<IRecordInfoProvider> _TextProviders = new List<IRecordInfoProvider>();

        /// <summary>
        /// Defines the <see cref="PhrRecordInfoService"/>.
        /// </summary>
        /// <remarks>
        /// Requires the addition of a register call for each additional <see cref="IRecordInfoProvider"/> being added.
        /// </remarks>
        public PhrRecordInfoService()
        {
            // Every provider is created and registered up front; a form whose key no provider
            // supports gets no record text or entry type at all.
            Register(new AfkPhrRecordInfoProvider());
            Register(new AKOPhrRecordInfoProvider());
            Register(new AmthoPhrRecordInfoProvider());
            Register(new AnfPhrRecordInfoProvider());
            Register(new AnfCovPhrRecordInfoProvider());
            Register(new AsPhrRecordInfoProvider());
            Register(new AukPhrRecordInfoProvider());
            Register(new AuPhrRecordInfoProvider());
            Register(new AwPhrRecordInfoProvider());
            Register(new BePhrRecordInfoProvider());
            Register(new BCEPhrRecordInfoProvider());
            Register(new BMDPhrRecordInfoProvider());
            Register(new BRPPhrRecordInfoProvider());
            Register(new BRPVPhrRecordInfoProvider());
            Register(new BtmRecipePhrRecordInfoProvider());
            Register(new DebitAdvicePhrRecordTextProvider());
            Register(new ElrPhrRecordInfoProvider());
            Register(new GreenRecipePhrRecordInfoProvider());
            Register(new GuPhrRecordInfoProvider());
            Register(new HePhrRecordInfoProvider());
            Register(new HoPhrRecordInfoProvider());
            Register(new HpPhrRecordInfoProvider());
            Register(new HsPhrRecordInfoProvider());
            Register(new HvPhrRecordInfoProvider());
            Register(new KffPhrRecordInfoProvider());
            Register(new KfmPhrRecordInfoProvider());
            Register(new KhPhrRecordInfoProvider());
            Register(new KURPhrRecordInfoProvider());
            Register(new KvRecipePhrRecordInfoProvider());
            Register(new LuePhrRecordInfoProvider());
            Register(new NotfPhrRecordInfoProvider());
            Register(new OAVPhrRecordInfoProvider());
            Register(new OEGDPhrRecordInfoProvider());
            Register(new PrivateRecipePhrRecordTextProvider());
            Register(new ReferralPhrRecordInfoProvider());
            Register(new SAPVPhrRecordInfoProvider());
            Register(new SOZBPhrRecordInfoProvider());
            Register(new SSBRecipePhrRecordInfoProvider());
            Register(new UPTPhrRecordInfoProvider());
            Register(new VhkPhrRecordInfoProvider());
            Register(new VkPhrRecordInfoProvider());
            Register(new VmrPhrRecordInfoProvider());
            Register(new VSOPhrRecordInfoProvider());
            Register(new WepPhrRecordInfoProvider());
            Register(new EEEPPhrRecordInfoProvider());
            Register(new AKIPhrRecordInfoProvider());
            Register(new BBMPhrRecordInfoProvider());
            Register(new eRpPhrRecordInfoProvider());
        }

        #region IRecordInfoService Members

        /// <summary>
        /// Adds a provider to the list of known <see cref="IRecordInfoProvider" />s.
        /// </summary>
        /// <param name="provider">The provider to add.</param>
        public void Register(IRecordInfoProvider provider)
        {
            // Registering null throws here instead of failing later inside the lookup loop.
            Guard.ArgumentNotNull(provider, "provider");

            // We can only be registered once
            if (!_TextProviders.Contains(provider))
            {
                _TextProviders.Add(provider);
            }
        }

        /// <summary>
        /// Takes a form and determines what <see cref="IRecordInfoProvider"/> is correct,
        /// then applies the <see cref="IRecordInfoProvider"/>s parameters to the form.
        /// </summary>
        /// <param name="parameters">The parameters of the operation.</param>
        /// <param name="form">The form.</param>
        /// <seealso cref="IRecordInfoProvider"/>
        public void FillParamters(OperationParameters parameters, IForm form)
        {
            // The key combines the form's unique name with its valid-from date, so two versions of
            // one form can map to different providers.
            var key = new FormResolutionKey(form.UniqueName, form.ValidFrom);

            // HasProvider and GetProvider each scan the full list, so a matched key is searched
            // twice.
            if (HasProvider(key))
            {
                var provider = GetProvider(key);
                // Every text is built from the form as it is at this call; printed and updated
                // texts stamp today's date at fill time, not at the later print or save.
                parameters.SetData("FormPrintedRecordText", provider.GetFormPrintedRecordText(form));
                parameters.SetData("FormSavedRecordText", provider.GetFormSavedRecordText(form));
                parameters.SetData("FormUpdatedRecordText", provider.GetFormUpdatedRecordText(form));
                parameters.SetData("FormSignedRecordText", provider.GetFormSignedRecordText(form));
                parameters.SetData("FormSentRecordText", provider.GetFormSentRecordText(form));
                parameters.SetData("FormErrorOnSendRecordText", provider.GetFormErrorOnSendRecordText(form));
                parameters.SetData("FormCanceledRecordText", provider.GetFormCanceledRecordText(form));
                // The entry type is stored as the enum's name string, so renaming an enum member
                // changes the stored value.
                parameters.SetData("FormEntryType", provider.GetRecordEntryType().ToString());
            }
        }

        /// <summary>
        /// Determines if we have a specific provider to do the work.
        /// </summary>
        /// <param name="key">The template key.</param>
        /// <returns>
        /// 	<see langword="true"/> if there is a provider for the expressed form, <see langword="false"/> otherwise.
        /// </returns>
        public bool HasProvider(FormResolutionKey key)
        {
            // Guard rejects a null key before the scan, where it would otherwise reach every
            // provider's IsFormSupported.
            Guard.ArgumentNotNull(key, "key");
            return GetProvider(key) != null;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Gets a provider.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>An <see cref="IRecordInfoProvider"/></returns>
        private IRecordInfoProvider GetProvider(FormResolutionKey key)
        {
            IRecordInfoProvider _provider = null;

            // First match wins and the loop stops; if nothing matches the result stays null.
            foreach (var provider in _TextProviders)
            {
                if (provider.IsFormSupported(key))
                {
                    _provider = provider;
                    break;
                }
            }

            return _provider;
        }

        #endregion
    }
}
