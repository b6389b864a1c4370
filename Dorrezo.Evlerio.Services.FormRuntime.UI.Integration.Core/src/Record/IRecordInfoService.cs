/*
 * Declares a registry of record providers that fills operation parameters for a form and reports
 * whether any provider handles a given form key.
 */
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    public interface IRecordInfoService
    {
        void Register(IRecordInfoProvider provider);

        void FillParamters(OperationParameters parameters, IForm form);

        bool HasProvider(FormResolutionKey key);
    }
}
