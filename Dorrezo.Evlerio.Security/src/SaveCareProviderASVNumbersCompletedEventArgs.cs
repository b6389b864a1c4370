using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class SaveCareProviderASVNumbersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SaveCareProviderASVNumbersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CareProviderASVNumberData[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CareProviderASVNumberData[])(this.results[0]));
            }
        }
    }
}
