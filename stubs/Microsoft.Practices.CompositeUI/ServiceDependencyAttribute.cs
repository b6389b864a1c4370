// Stand-in for Microsoft.Practices.CompositeUI: [ServiceDependency] marks a constructor parameter
// (or property) to be filled from the services collection when a builder creates the class. No
// part of this code base creates such classes through a builder, so only the marker is here.
using System;

namespace Microsoft.Practices.CompositeUI
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}
