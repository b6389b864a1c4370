/*
 * A client-side endpoint behavior that passes stored credentials, optional extra headers and an
 * optional encoding to a message inspector for each client runtime it is applied to. The
 * add-binding, dispatch and validation hooks do nothing.
 */
using System.Collections.Generic;
using System.Text;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Extensions
{
    /// <summary>
    /// Defines a behavoir for send process with credentials
    /// </summary>
    public class CredentialsBehaviour : IEndpointBehavior
    {
        #region ctors

        /// <summary>
        /// Both optional arguments may stay null: no extra headers are added, and the inspector
        /// keeps its ASCII default.
        /// </summary>
        public CredentialsBehaviour(System.Net.NetworkCredential credentials
            , Dictionary<string, string> additionalHeaders = null
            , Encoding overrideEncoding=null)
        {
            _credentials = credentials;
            _additionalHeaders = additionalHeaders;
            _overrideEncoding = overrideEncoding;
        }

        #endregion ctors

        #region fields

        internal System.Net.NetworkCredential _credentials;
        internal Encoding _overrideEncoding = null;
        internal Dictionary<string, string> _additionalHeaders = null;

        #endregion fields

        #region IEndpointBehavior Members

        public virtual void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {

        }

        public virtual void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // A new inspector is created per application, but it holds the same credential and
            // dictionary references, so changes to the dictionary after this point are seen when
            // requests are sent.
            CredentialsMessageInspector inspector = new CredentialsMessageInspector(this._credentials, _additionalHeaders, _overrideEncoding);
            clientRuntime.MessageInspectors.Add(inspector);
        }

        /// <summary>
        /// Nothing happens on the service side; this behavior only affects outgoing client calls.
        /// </summary>
        public virtual void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion
    }

}
