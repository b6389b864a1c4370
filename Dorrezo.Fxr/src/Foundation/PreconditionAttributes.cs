using System;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Marks a parameter that must not be null; the message names the precondition. A marker for
    /// readers and tools: the methods check their arguments themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
        public NotNullAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// Marks a string parameter that must be neither null nor empty (a marker, as NotNullAttribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    public sealed class NotNullOrEmptyStringAttribute : Attribute
    {
        public NotNullOrEmptyStringAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// Marks the constructor whose single string argument is the element's identifier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class IdentifierAttribute : Attribute
    {
    }
}
