using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class GetAllCauseOfCancellationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllCauseOfCancellationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation> Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation>)(this.results[0]));
            }
        }
    }
}
