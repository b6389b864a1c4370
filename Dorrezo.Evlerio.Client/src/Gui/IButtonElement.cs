using System;

namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Button interface object.
    /// </summary>
    public interface IButtonElement : IViewElement
    {
        /// <summary>
        /// Lets a view model react to a button without depending on the control type.
        /// </summary>
        event EventHandler Click;
    }
}
