using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class GetAllValidatorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllValidatorsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Evlerio.Security.Wrapper.AllValidators Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Security.Wrapper.AllValidators)(this.results[0]));
            }
        }
    }
}
