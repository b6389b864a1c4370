using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class UpdateCareProviderNumbersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateCareProviderNumbersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CareProviderNumberData[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CareProviderNumberData[])(this.results[0]));
            }
        }
    }
}
