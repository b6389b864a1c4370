using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding
{
    /// <summary>
    /// Marks a binding that coverage runs leave out, with the reason why.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExcludeFromCodeCoverageAttribute : Attribute
    {
        public ExcludeFromCodeCoverageAttribute(string justification)
        {
            Justification = justification;
        }

        public string Justification { get; }
    }
}
