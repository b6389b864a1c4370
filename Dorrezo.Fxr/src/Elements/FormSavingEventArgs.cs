/*
 * Event data for saving a form, adding required operation parameters to the form and identity that
 * FormEventArgs carries.
 */
using Dorrezo.Common;using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    public sealed class FormSavingEventArgs : FormEventArgs
    {
        private readonly OperationParameters _Parameters;


        public FormSavingEventArgs(IForm form, object identity, OperationParameters parameters)
          : base(form, identity)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            _Parameters = parameters;
        }


        public OperationParameters Parameters => _Parameters;
    }
}
