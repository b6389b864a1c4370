using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class CreateHFTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateHFTemplateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public HeaderFooterTemplateData Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((HeaderFooterTemplateData)(this.results[0]));
            }
        }
    }
}
