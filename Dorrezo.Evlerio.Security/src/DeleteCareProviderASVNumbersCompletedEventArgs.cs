using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class DeleteCareProviderASVNumbersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteCareProviderASVNumbersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }
}
