/*
 * Loads a client form for an entry id by wrapping the id with From.PhrRecordId and passing it to
 * the injected form factory service.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    internal class FormAccessor : IFormAccessor
    {
        private IFormFactoryService _FormFactoryService;

        public FormAccessor(IFormFactoryService formFactoryService)
        {
            // Null is rejected here, so GetFormByEntryId needs no check of its own.
            Guard.ArgumentNotNull(formFactoryService, nameof(formFactoryService));

            _FormFactoryService = formFactoryService;
        }

        public IClientForm GetFormByEntryId(long entryId)
        {
            return _FormFactoryService.LoadForm(From.PhrRecordId(entryId));
        }
    }
}
