using System;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Says whether the designer's toolbox offers a form element type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
    public sealed class ToolboxVisibilityAttribute : Attribute
    {
        private readonly bool _Visible;

        public ToolboxVisibilityAttribute(bool visible)
        {
            _Visible = visible;
        }

        public bool Visible
        {
            get { return _Visible; }
        }
    }
}
