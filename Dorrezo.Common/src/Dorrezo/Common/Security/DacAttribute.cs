using System;

namespace Dorrezo.Common.Security
{
    /// <summary>
    /// Marks a service contract whose calls are subject to data access control: the service
    /// decides per call, from the caller's rights, what it may hand out. A marker read by no code
    /// yet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
    public sealed class DacAttribute : Attribute
    {
    }
}
