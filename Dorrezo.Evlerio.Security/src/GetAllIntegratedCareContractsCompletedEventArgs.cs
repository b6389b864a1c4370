using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class GetAllIntegratedCareContractsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllIntegratedCareContractsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract[])(this.results[0]));
            }
        }
    }
}
