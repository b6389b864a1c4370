// Stand-in for Microsoft.Practices.ObjectBuilder: [InjectionConstructor] marks the constructor a
// builder uses to create the class. No part of this code base creates such classes through a
// builder, so only the marker is here.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}
