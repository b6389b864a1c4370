using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// The host's own access to the security data, for its World (World in the server context):
    /// each call of IAccessControlStorage is answered by the SecurityService method of the same
    /// name and parameters, straight from the database. A call SecurityService does not answer
    /// (the writes of the user administration) throws NotSupportedException.
    /// </summary>
    internal sealed class ServerAccessControlStorage : RealProxy
    {
        private readonly SecurityService _Service = new SecurityService();

        private ServerAccessControlStorage() : base(typeof(IAccessControlStorage))
        {
        }

        public static IAccessControlStorage Create()
        {
            return (IAccessControlStorage)new ServerAccessControlStorage().GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type[] parameterTypes = ((MethodInfo)call.MethodBase).GetParameters().Select(p => p.ParameterType).ToArray();
            MethodInfo method = typeof(SecurityService).GetMethod(call.MethodName, parameterTypes);
            if (method == null)
                return new ReturnMessage(new NotSupportedException("The host does not answer " + call.MethodName + "."), call);
            try
            {
                return new ReturnMessage(method.Invoke(_Service, call.InArgs), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
