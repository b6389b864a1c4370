/*
 * Declares what a record provider supplies: the set of form keys it handles, one text for each
 * form event (printed, saved, updated, signed, sent, send error and canceled) and the
 * SystemEntryType of the records it produces.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    public interface IRecordInfoProvider
    {
        void AddSupportedForm(FormResolutionKey key);

        bool IsFormSupported(FormResolutionKey key);

        string GetFormPrintedRecordText(IForm form);

        string GetFormSavedRecordText(IForm form);

        string GetFormUpdatedRecordText(IForm form);

        string GetFormSignedRecordText(IForm form);

        string GetFormSentRecordText(IForm form);

        string GetFormErrorOnSendRecordText(IForm form);

        string GetFormCanceledRecordText(IForm form);

        SystemEntryType GetRecordEntryType();
    }
}
