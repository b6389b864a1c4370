using System.Collections.Generic;
using System.Net;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

using Dorrezo.Evlerio.Services.Legacy.Contract.Extensions;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus
{
    public class WELDELORCredentialsBehaviour : CredentialsBehaviour
    {
        public WELDELORCredentialsBehaviour(NetworkCredential credentials, Dictionary<string, string> additionalHeaders = null, Encoding overrideEncoding = null) : base(credentials, additionalHeaders, overrideEncoding) { }

        /// <summary>
        /// Adds the WELDELOR inspector, so each request from this endpoint carries a Basic header
        /// holding the user name and a hash of fresh random data.
        /// </summary>
        public override void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            CredentialsMessageInspector inspector = new WELDELORCredentialsMessageInspector(_credentials, _additionalHeaders, _overrideEncoding);
            clientRuntime.MessageInspectors.Add(inspector);
        }
    }
}
