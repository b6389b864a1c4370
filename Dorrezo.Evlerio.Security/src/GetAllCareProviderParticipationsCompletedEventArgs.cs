using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class GetAllCareProviderParticipationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllCareProviderParticipationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation[])(this.results[0]));
            }
        }
    }
}
