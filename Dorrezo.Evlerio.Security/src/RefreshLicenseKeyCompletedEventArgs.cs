using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    public partial class RefreshLicenseKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RefreshLicenseKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }
}
