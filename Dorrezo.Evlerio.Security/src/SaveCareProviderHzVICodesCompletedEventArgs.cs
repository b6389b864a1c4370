using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class SaveCareProviderHzVICodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SaveCareProviderHzVICodesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CareProviderHzVICodeData[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CareProviderHzVICodeData[])(this.results[0]));
            }
        }
    }
}
