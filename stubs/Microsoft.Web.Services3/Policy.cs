// Stand-in for WSE 3.0 (Microsoft.Web.Services3): policies and their assertions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Microsoft.Web.Services3.Design
{
    /// <summary>
    /// A set of assertions applied to each message. A client proxy takes one through
    /// <see cref="WebServicesClientProtocol.SetPolicy"/>; a service names one with
    /// <see cref="PolicyAttribute"/>, which the host defines by <see cref="Register"/>.
    /// </summary>
    public class Policy
    {
        private static readonly Dictionary<string, Policy> _Named = new Dictionary<string, Policy>(StringComparer.Ordinal);

        private readonly Collection<PolicyAssertion> _Assertions = new Collection<PolicyAssertion>();

        public Collection<PolicyAssertion> Assertions
        {
            get { return _Assertions; }
        }

        /// <summary>Defines the policy that services marked [Policy(name)] run under.</summary>
        public static void Register(string name, Policy policy)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            lock (_Named)
            {
                if (policy == null)
                    _Named.Remove(name);
                else
                    _Named[name] = policy;
            }
        }

        internal static Policy Find(string name)
        {
            lock (_Named)
            {
                Policy policy;
                if (!_Named.TryGetValue(name, out policy))
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        "The policy '{0}' is not registered.", name));
                return policy;
            }
        }
    }

    /// <summary>
    /// One requirement of a policy. The client side adds what it requires to each outgoing
    /// request; the service side checks each incoming request against it.
    /// </summary>
    public abstract class PolicyAssertion
    {
        /// <summary>The filter run on a request before the client sends it, or null.</summary>
        public virtual SoapFilter CreateClientOutputFilter()
        {
            return null;
        }

        /// <summary>The filter run on a request before the service gets it, or null.</summary>
        public virtual SoapFilter CreateServiceInputFilter()
        {
            return null;
        }
    }
}

namespace Microsoft.Web.Services3
{
    /// <summary>Names the policy (see <see cref="Design.Policy.Register"/>) a service runs under.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class PolicyAttribute : Attribute
    {
        public PolicyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Works on one SOAP message: reads or adds its headers, or refuses it by throwing.</summary>
    public abstract class SoapFilter
    {
        public abstract void ProcessMessage(SoapEnvelope envelope);
    }
}
